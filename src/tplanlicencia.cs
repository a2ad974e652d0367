/*
 * Serves a web form that adds or edits one licence row in the PlanLice table for the employee
 * given by FunId and FunAL, within one year. Parameters come either through execute or, in order,
 * from the URL in INITWEB; webExecute then runs the master page with this object set as its data
 * area. On a GET the start routine fills defaults (insert) or loads the row (edit). On a POST the
 * typed values are read back, and the ENTER event checks them against the allowed licence types,
 * the year and the closing date before it inserts or updates and commits. The
 * tplanlicencia__default helper defines the four SQL cursors, whose indexes the page passes to
 * pr_default.execute.
 */
using System;
using System.Web;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>
   /// The AV fields hold the form values across the request phases: they are loaded by the start
   /// routine or read from the post, checked and saved by the ENTER routine, and written out again
   /// by the render methods.
   /// </summary>
   public class tplanlicencia : GXDataArea, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Entry point when the page is requested directly: it builds its own context and data stores
      /// and sets IsMain, so cleanup later closes the connections it opened.
      /// </summary>
      public tplanlicencia( )
      {
         context = new GxContext(  );
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      /// <summary>
      /// Used when another object embeds the page with its own context; IsMain stays false, so
      /// cleanup leaves that context's connections open.
      /// </summary>
      public tplanlicencia( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// Takes the nine parameters from a calling program, in the same order INITWEB reads them
      /// from the URL; nGotPars = 1 makes INITWEB skip the URL so these values are kept.
      /// </summary>
      public void execute( int aP0_FunId ,
                           short aP1_FunAL ,
                           long aP2_PLiCorrel ,
                           string aP3_TLicId ,
                           short aP4_dias ,
                           short aP5_anio ,
                           string aP6_Gx_mode ,
                           DateTime aP7_FechaCierre ,
                           string aP8_esSupervisor )
      {
         this.AV8FunId = aP0_FunId;
         this.AV9FunAL = aP1_FunAL;
         this.AV10PLiCorrel = aP2_PLiCorrel;
         this.AV11TLicId = aP3_TLicId;
         this.AV12dias = aP4_dias;
         this.AV13anio = aP5_anio;
         this.Gx_mode = aP6_Gx_mode;
         this.AV14FechaCierre = aP7_FechaCierre;
         this.AV15esSupervisor = aP8_esSupervisor;
         nGotPars = 1;
         executePrivate();
      }

      void executePrivate( )
      {
         webExecute();
      }

      protected void INITWEB( )
      {
         // Parameters arrive by position in the URL: FunId, FunAL, PLiCorrel, TLicId, dias, anio,
         // mode, closing date, supervisor flag. A link that changes this order shifts every value.
         // Numbers are parsed with '.' as the decimal separator and then cast to the field's type.
         if ( nGotPars == 0 )
         {
            AV8FunId = (int)(NumberUtil.Val( GetNextPar( ), "."));
            AV9FunAL = (short)(NumberUtil.Val( GetNextPar( ), "."));
            AV10PLiCorrel = (long)(NumberUtil.Val( GetNextPar( ), "."));
            AV11TLicId = GetNextPar( );
            AV12dias = (short)(NumberUtil.Val( GetNextPar( ), "."));
            AV13anio = (short)(NumberUtil.Val( GetNextPar( ), "."));
            Gx_mode = GetNextPar( );
            AV14FechaCierre = context.localUtil.ParseDateParm( GetNextPar( ));
            AV15esSupervisor = GetNextPar( );
            nGotPars = 1;
         }
      }

      public override void webExecute( )
      {
         // createObjects and initialize run only on the first call of this instance; initialize
         // sets initialized to 1 and creates pr_default, which the event routines need.
         if ( initialized == 0 )
         {
            createObjects();
            initialize();
         }
         INITWEB( ) ;
         // The master page gets a new context that shares this one's handle, data stores and HTTP
         // context, and is given this page as its data area before it runs; cleanup follows once
         // it has finished.
         MasterPageObj = (GXMasterPage) ClassLoader.GetInstance("appmasterpage", "GeneXus.Programs.appmasterpage", new Object[] {new GxContext( context.handle, context.DataStores, context.HttpContext)});
         MasterPageObj.setDataArea(this,false);
         MasterPageObj.webExecute();
         cleanup();
      }

      public override short ExecuteStartEvent( )
      {
         // Both procedures run on every request, GET or POST. The allowed licence types depend on
         // the mode and the supervisor flag, and both the ENTER check and the type select iterate
         // over this list.
         new cargatiplic(context ).execute(  Gx_mode,  AV15esSupervisor, out  AV16SdtTipLicencia) ;
         new pgetfunapenom(context ).execute(  AV8FunId, out  AV17FunApeNom) ;
         // On a post the form fields are read back instead of reloading the row, so what the user
         // typed survives a failed check; on a GET the start routine fills the fields.
         if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
         {
            STRUP4B0( ) ;
         }
         else
         {
            E114B2( ) ;
         }
         return 0 ;
      }

      /// <summary>
      /// Reads each form field by its control name. The three dates go through STRUPDATE, which may
      /// set AnyError. vPLIFECINICANT is the hidden copy of the start date as it was loaded, used
      /// by the closing-date check.
      /// </summary>
      protected void STRUP4B0( )
      {
         /* Read the posted values */
         AV11TLicId = cgiGet( "vTLICID");
         AV18PLiEstado = cgiGet( "vPLIESTADO");
         AV19PLiAceptad = cgiGet( "vPLIACEPTAD");
         AV20PLiObsFun = cgiGet( "vPLIOBSFUN");
         AV21PLiObsSupe = cgiGet( "vPLIOBSSUPE");
         AV22PLiDias = (int)(NumberUtil.Val( cgiGet( "vPLIDIAS"), "."));
         AV23PLiFecInic = STRUPDATE( "vPLIFECINIC", "Fecha inicio");
         AV24PLiFecFin = STRUPDATE( "vPLIFECFIN", "Fecha fin");
         AV25PLiFecRein = STRUPDATE( "vPLIFECREIN", "Fecha reintegro");
         AV26PLiFecInicAnt = context.localUtil.ParseDateParm( cgiGet( "vPLIFECINICANT"));
      }

      /// <summary>
      /// Checks the posted text with VCDate and converts it with CToD, both with format argument 2.
      /// When the check fails it queues a message on that control, sets AnyError and returns
      /// DateTime.MinValue, the value the rest of the page treats as an empty date.
      /// </summary>
      DateTime STRUPDATE( string ctrl ,
                          string caption )
      {
         if ( context.localUtil.VCDate( cgiGet( ctrl), 2) == 0 )
         {
            GX_msglist.addItem(caption+" no es una fecha válida", 1, ctrl);
            AnyError = 1;
            return DateTime.MinValue ;
         }
         return context.localUtil.CToD( cgiGet( ctrl), 2) ;
      }

      public override void DispatchEvents( )
      {
         // The event name comes from the hidden _EventName field written at the start of the form.
         // An unknown or empty name runs no event, so the page is simply drawn again with the
         // posted values.
         sEvt = cgiGet( "_EventName");
         if ( StringUtil.StrCmp(sEvt, "ENTER.") == 0 )
         {
            E124B2( ) ;
         }
         else if ( StringUtil.StrCmp(sEvt, "ECANCEL.") == 0 )
         {
            // Cancel saves nothing and only flags the page to return to its caller.
            context.nUserReturn = 1;
         }
      }

      /// <summary>
      /// Start routine for a GET. In insert mode it presets state SO (listed as Solicitud), not
      /// accepted, and the day count passed in, while TLicId keeps the URL value so that type is
      /// preselected. In edit mode it loads, through cursor 0, the row matching PLiCorrel, FunId
      /// and FunAL.
      /// </summary>
      protected void E114B2( )
      {
         /* Start Routine */
         if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
         {
            AV18PLiEstado = "SO";
            AV19PLiAceptad = "N";
            AV22PLiDias = AV12dias;
         }
         else
         {
            /* Using cursor H004B2 */
            pr_default.execute(0, new Object[] {AV10PLiCorrel, AV8FunId, AV9FunAL});
            // Status 101 is taken as no row found, as the else branch shows: the message is queued
            // and the fields keep their earlier values.
            if ( pr_default.getStatus(0) != 101 )
            {
               AV11TLicId = H004B2_A1300TLicId[0];
               AV18PLiEstado = H004B2_A1305PLiEstado[0];
               AV23PLiFecInic = H004B2_A1302PLiFecInic[0];
               AV24PLiFecFin = H004B2_A1303PLiFecFin[0];
               AV25PLiFecRein = H004B2_A1304PLiFecRein[0];
               AV22PLiDias = H004B2_A1301PLiDias[0];
               AV19PLiAceptad = H004B2_A1306PLiAceptad[0];
               AV20PLiObsFun = H004B2_A1307PLiObsFun[0];
               AV21PLiObsSupe = H004B2_A1308PLiObsSupe[0];
            }
            else
            {
               GX_msglist.addItem("No existe la licencia");
            }
            pr_default.close(0);
            // Keeps the start date as loaded. It travels through the hidden vPLIFECINICANT field
            // so that a POST can tell whether the user changed it.
            AV26PLiFecInicAnt = AV23PLiFecInic;
         }
      }

      protected void E124B2( )
      {
         /* Enter Routine */
         if ( AnyError != 0 )
         {
            return  ;
         }
         AV27TLicOk = false;
         // Item is indexed from 1 to Count here. Both ids are right-trimmed because TLicId is a
         // fixed 8-character column and may carry padding. An empty list leaves TLicOk false, so
         // the type is refused.
         AV28i = 1;
         while ( AV28i <= AV16SdtTipLicencia.Count )
         {
            if ( StringUtil.StrCmp(StringUtil.RTrim( ((SdtSDTTipLicencia_SDTTipLicenciaItem)AV16SdtTipLicencia.Item(AV28i)).gxTpr_Tlicid), StringUtil.RTrim( AV11TLicId)) == 0 )
            {
               AV27TLicOk = true;
            }
            AV28i = (int)(AV28i+1);
         }
         // The checks form one else-if chain, so only the first failing rule is reported and
         // nothing is saved. Empty dates (MinValue) skip their own tests: with anio 2024, a start
         // of 15/12/2023 fails the year rule, while an empty start with an end of 10/01/2024
         // passes it.
         if ( ! AV27TLicOk )
         {
            GX_msglist.addItem("No tiene permiso para este tipo de licencia", 1, "vTLICID");
         }
         else if ( ( ! (DateTime.MinValue==AV23PLiFecInic) && ( DateTimeUtil.Year( AV23PLiFecInic) != AV13anio ) ) || ( ! (DateTime.MinValue==AV24PLiFecFin) && ( DateTimeUtil.Year( AV24PLiFecFin) != AV13anio ) ) )
         {
            GX_msglist.addItem("Las fechas de inicio y fin deben ser del año "+StringUtil.Str( (decimal)(AV13anio), 4, 0), 1, "vPLIFECINIC");
         }
         else if ( ! (DateTime.MinValue==AV24PLiFecFin) && ( AV24PLiFecFin < AV23PLiFecInic ) )
         {
            GX_msglist.addItem("La fecha fin no puede ser anterior a la fecha de inicio", 1, "vPLIFECFIN");
         }
         else if ( ! (DateTime.MinValue==AV25PLiFecRein) && ( AV25PLiFecRein <= AV24PLiFecFin ) )
         {
            GX_msglist.addItem("La fecha de reintegro debe ser posterior a la fecha fin", 1, "vPLIFECREIN");
         }
         else if ( ! (DateTime.MinValue==AV23PLiFecInic) && ( AV23PLiFecInic <= AV14FechaCierre ) && ( AV23PLiFecInic != AV26PLiFecInicAnt ) )
         {
            GX_msglist.addItem("La fecha de inicio es de un período ya liquidado", 1, "vPLIFECINIC");
         }
         else
         {
            if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
            {
               /* Using cursor H004B3 */
               pr_default.execute(1);
               AV10PLiCorrel = 1;
               if ( pr_default.getStatus(1) != 101 )
               {
                  AV10PLiCorrel = (long)(H004B3_A1299PLiCorrel[0]+1);
               }
               pr_default.close(1);
               /* Using cursor H004B4 */
               pr_default.execute(2, new Object[] {AV10PLiCorrel, AV11TLicId, AV8FunId, AV9FunAL, AV18PLiEstado, (DateTime.MinValue==AV23PLiFecInic), AV23PLiFecInic, (DateTime.MinValue==AV24PLiFecFin), AV24PLiFecFin, (DateTime.MinValue==AV25PLiFecRein), AV25PLiFecRein, AV22PLiDias, AV12dias, AV13anio, AV19PLiAceptad, AV20PLiObsFun, AV21PLiObsSupe, DateTimeUtil.ServerDate( context, pr_default)});
               pr_default.close(2);
            }
            else
            {
               /* Using cursor H004B5 */
               pr_default.execute(3, new Object[] {AV11TLicId, AV18PLiEstado, (DateTime.MinValue==AV23PLiFecInic), AV23PLiFecInic, (DateTime.MinValue==AV24PLiFecFin), AV24PLiFecFin, (DateTime.MinValue==AV25PLiFecRein), AV25PLiFecRein, AV22PLiDias, AV19PLiAceptad, AV20PLiObsFun, AV21PLiObsSupe, AV10PLiCorrel});
               pr_default.close(3);
            }
            // Marks PlanLice as changed in the smart cache, commits, and flags the page to return
            // to its caller. When any check above fails, none of this runs and the form is drawn
            // again with the message.
            dsDefault.SmartCacheProvider.SetUpdated("PlanLice") ;
            context.CommitDataStores("tplanlicencia",pr_default);
            context.nUserReturn = 1;
         }
      }

      public override string GetPgmdesc( )
      {
         return (StringUtil.StrCmp(Gx_mode, "INS")==0 ? "Agregar licencia" : "Licencia") ;
      }

      public override void RenderHtmlHeaders( )
      {
         context.WriteHtmlTextNl( "<!DOCTYPE html>") ;
         context.WriteHtmlTextNl( "<html>") ;
         context.WriteHtmlTextNl( "<head>") ;
         context.WriteHtmlTextNl( "<meta charset=\"utf-8\"/>") ;
      }

      public override void RenderHtmlOpenForm( )
      {
         context.WriteHtmlText( "<title>") ;
         context.SendWebValue( "Licencia") ;
         context.WriteHtmlTextNl( "</title>") ;
         AddThemeStyleSheetFile("", context.GetTheme( )+".css", "?"+GetCacheInvalidationToken( ));
         MasterPageObj.master_styles( ) ;
         context.CloseHtmlHeader( ) ;
         context.WriteHtmlTextNl( "<body class=\"Form\">") ;
         // The form posts back to the same page with the original query string appended. That way
         // INITWEB gets the same nine parameters on the POST, and the mode, ids and closing date
         // carry over.
         context.WriteHtmlTextNl( "<form id=\"MAINFORM\" name=\"MAINFORM\" method=\"post\" action=\""+formatLink("tplanlicencia.aspx")+HttpUtility.HtmlAttributeEncode( context.HttpContext.Request.Url.Query)+"\">") ;
         // DispatchEvents reads _EventName to choose the event. vPLIFECINICANT carries the loaded
         // start date through the post for the closing-date check.
         GxWebStd.gx_hidden_field( context, "_EventName", "");
         GxWebStd.gx_hidden_field( context, "_EventGridId", "");
         GxWebStd.gx_hidden_field( context, "_EventRowId", "");
         GxWebStd.gx_hidden_field( context, "vPLIFECINICANT", DateTimeUtil.FormatDateParm( AV26PLiFecInicAnt));
      }

      public override void RenderHtmlContent( )
      {
         context.WriteHtmlText( "<p>") ;
         // Heading such as 123 - name (2024): the id trimmed, the name right-trimmed, and the year
         // from Str with width 4.
         context.SendWebValue( StringUtil.Trim( StringUtil.Str( (decimal)(AV8FunId), 9, 0))+" - "+StringUtil.RTrim( AV17FunApeNom)+" ("+StringUtil.Str( (decimal)(AV13anio), 4, 0)+")") ;
         context.WriteHtmlTextNl( "</p>") ;
         // Shows the messages queued during this request by loading or by the checks.
         GxWebStd.gx_msg_list( context, "", GX_msglist.DisplayMode, "", "ErrorViewer", "", "false");
         context.WriteHtmlTextNl( "<table class=\"Table\">") ;
         context.WriteHtmlText( "<tr><td>Tipo</td><td><select name=\"vTLICID\" id=\"vTLICID\">") ;
         // Options come from the allowed types loaded in ExecuteStartEvent, and the current TLicId
         // is marked selected. A type missing from the list has no option, so the browser shows
         // and posts the first one.
         AV28i = 1;
         while ( AV28i <= AV16SdtTipLicencia.Count )
         {
            AV29Item = ((SdtSDTTipLicencia_SDTTipLicenciaItem)AV16SdtTipLicencia.Item(AV28i));
            RenderOption( AV29Item.gxTpr_Tlicid, AV29Item.gxTpr_Tlicdes, AV11TLicId);
            AV28i = (int)(AV28i+1);
         }
         context.WriteHtmlTextNl( "</select></td></tr>") ;
         // An empty date (MinValue) is drawn as a blank field; a set date uses the 99/99/9999
         // picture, which STRUPDATE reads back on the post.
         RenderEdit( "Fecha inicio", "vPLIFECINIC", (DateTime.MinValue==AV23PLiFecInic ? "" : context.localUtil.Format( AV23PLiFecInic, "99/99/9999")));
         RenderEdit( "Fecha fin", "vPLIFECFIN", (DateTime.MinValue==AV24PLiFecFin ? "" : context.localUtil.Format( AV24PLiFecFin, "99/99/9999")));
         RenderEdit( "Fecha reintegro", "vPLIFECREIN", (DateTime.MinValue==AV25PLiFecRein ? "" : context.localUtil.Format( AV25PLiFecRein, "99/99/9999")));
         RenderEdit( "Días", "vPLIDIAS", StringUtil.LTrimStr( (decimal)(AV22PLiDias), 6, 0));
         context.WriteHtmlText( "<tr><td>Estado</td><td><select name=\"vPLIESTADO\" id=\"vPLIESTADO\">") ;
         RenderOption( "N", "Sin estado", AV18PLiEstado);
         RenderOption( "SO", "Solicitud", AV18PLiEstado);
         RenderOption( "CO", "Confirmada", AV18PLiEstado);
         RenderOption( "LI", "Liquidada", AV18PLiEstado);
         RenderOption( "SU", "Suspendida", AV18PLiEstado);
         // An empty state or TR gets an extra option of its own. Without it no option would be
         // selected, the browser would take the first one, and a post would change the state to N.
         if ( StringUtil.StrCmp(AV18PLiEstado, "")==0 || StringUtil.StrCmp(AV18PLiEstado, "TR")==0 )
         {
            RenderOption( AV18PLiEstado, AV18PLiEstado, AV18PLiEstado);
         }
         context.WriteHtmlTextNl( "</select></td></tr>") ;
         context.WriteHtmlText( "<tr><td>Aceptada</td><td><select name=\"vPLIACEPTAD\" id=\"vPLIACEPTAD\">") ;
         RenderOption( "N", "No", AV19PLiAceptad);
         RenderOption( "S", "Sí", AV19PLiAceptad);
         context.WriteHtmlTextNl( "</select></td></tr>") ;
         RenderEdit( "Observación funcionario", "vPLIOBSFUN", AV20PLiObsFun);
         RenderEdit( "Observación supervisor", "vPLIOBSSUPE", AV21PLiObsSupe);
         context.WriteHtmlTextNl( "</table>") ;
         GxWebStd.gx_button_ctrl( context, "BTNENTER", "Confirmar", 1, "Button", "ENTER.");
         GxWebStd.gx_button_ctrl( context, "BTNCANCEL", "Cancelar", 1, "Button", "ECANCEL.");
      }

      void RenderEdit( string caption ,
                       string ctrl ,
                       string value )
      {
         // Only the value is right-trimmed and attribute-encoded; caption and ctrl go in as they
         // are, so callers pass fixed text.
         context.WriteHtmlText( "<tr><td><label for=\""+ctrl+"\">"+caption+"</label></td><td><input type=\"text\" name=\""+ctrl+"\" id=\""+ctrl+"\" value=\""+HttpUtility.HtmlAttributeEncode( StringUtil.RTrim( value))+"\"/></td></tr>") ;
         context.WriteHtmlTextNl( "") ;
      }

      void RenderOption( string value ,
                         string text ,
                         string current )
      {
         // The option is selected when value and current match after right-trimming, so a padded
         // fixed-length value still matches. The text is HTML-encoded by SendWebValue.
         context.WriteHtmlText( "<option value=\""+HttpUtility.HtmlAttributeEncode( StringUtil.RTrim( value))+"\""+(StringUtil.StrCmp(StringUtil.RTrim( value), StringUtil.RTrim( current))==0 ? " selected" : "")+">") ;
         context.SendWebValue( StringUtil.RTrim( text)) ;
         context.WriteHtmlText( "</option>") ;
      }

      public override void RenderHtmlCloseForm( )
      {
         SendState();
         context.WriteHtmlTextNl( "</form>") ;
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
      }

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         AV11TLicId = "";
         Gx_mode = "";
         AV15esSupervisor = "";
         AV17FunApeNom = "";
         AV18PLiEstado = "";
         AV19PLiAceptad = "";
         AV20PLiObsFun = "";
         AV21PLiObsSupe = "";
         sEvt = "";
         // Each result column gets a one-element array: getResults writes the current row into
         // slot 0, and the event routines read it from there after execute.
         H004B2_A1300TLicId = new string[] {""} ;
         H004B2_A1305PLiEstado = new string[] {""} ;
         H004B2_A1302PLiFecInic = new DateTime[] {DateTime.MinValue} ;
         H004B2_A1303PLiFecFin = new DateTime[] {DateTime.MinValue} ;
         H004B2_A1304PLiFecRein = new DateTime[] {DateTime.MinValue} ;
         H004B2_A1301PLiDias = new int[1] ;
         H004B2_A1306PLiAceptad = new string[] {""} ;
         H004B2_A1307PLiObsFun = new string[] {""} ;
         H004B2_A1308PLiObsSupe = new string[] {""} ;
         H004B3_A1299PLiCorrel = new long[1] ;
         // The buffer groups are ordered by cursor number, 0 to 3, matching the cursor order in
         // tplanlicencia__default. The insert and update cursors return no columns, so their
         // groups are empty.
         pr_default = new DataStoreProvider(context, new tplanlicencia__default(),
            new Object[][] {
                new Object[] {
               H004B2_A1300TLicId, H004B2_A1305PLiEstado, H004B2_A1302PLiFecInic, H004B2_A1303PLiFecFin, H004B2_A1304PLiFecRein, H004B2_A1301PLiDias, H004B2_A1306PLiAceptad, H004B2_A1307PLiObsFun, H004B2_A1308PLiObsSupe
               }
               , new Object[] {
               H004B3_A1299PLiCorrel
               }
               , new Object[] {
               }
               , new Object[] {
               }
            }
         );
         initialized = 1;
      }

      /// <summary>
      /// Set to 1 once the parameters are in, either by execute or by INITWEB.
      /// </summary>
      private short nGotPars ;
      private short initialized ;
      /// <summary>
      /// Set by STRUPDATE when a posted date is invalid; the ENTER routine then stops before
      /// saving.
      /// </summary>
      private short AnyError ;
      private short AV9FunAL ;
      private short AV12dias ;
      private short AV13anio ;
      private int AV8FunId ;
      private int AV22PLiDias ;
      /// <summary>
      /// Loop counter shared by the type check and the type select.
      /// </summary>
      private int AV28i ;
      private long AV10PLiCorrel ;
      private bool AV27TLicOk ;
      private string AV11TLicId ;
      private string Gx_mode ;
      private string AV15esSupervisor ;
      private string AV17FunApeNom ;
      private string AV18PLiEstado ;
      private string AV19PLiAceptad ;
      private string AV20PLiObsFun ;
      private string AV21PLiObsSupe ;
      private string sEvt ;
      /// <summary>
      /// Closing date of the last settled period; a start date on or before it may only stay
      /// unchanged.
      /// </summary>
      private DateTime AV14FechaCierre ;
      private DateTime AV23PLiFecInic ;
      private DateTime AV24PLiFecFin ;
      private DateTime AV25PLiFecRein ;
      /// <summary>
      /// Start date as loaded from the table, carried through the hidden vPLIFECINICANT field.
      /// </summary>
      private DateTime AV26PLiFecInicAnt ;
      private GXBaseCollection<SdtSDTTipLicencia_SDTTipLicenciaItem> AV16SdtTipLicencia ;
      private SdtSDTTipLicencia_SDTTipLicenciaItem AV29Item ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private string[] H004B2_A1300TLicId ;
      private string[] H004B2_A1305PLiEstado ;
      private DateTime[] H004B2_A1302PLiFecInic ;
      private DateTime[] H004B2_A1303PLiFecFin ;
      private DateTime[] H004B2_A1304PLiFecRein ;
      private int[] H004B2_A1301PLiDias ;
      private string[] H004B2_A1306PLiAceptad ;
      private string[] H004B2_A1307PLiObsFun ;
      private string[] H004B2_A1308PLiObsSupe ;
      private long[] H004B3_A1299PLiCorrel ;
   }

   /// <summary>
   /// Defines the page's four SQL Server statements and copies result columns into the buffers that
   /// tplanlicencia allocates in initialize.
   /// </summary>
   public class tplanlicencia__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         // The position in this array is the index each pr_default.execute call uses: 0 loads one
         // row, 1 reads the highest PLiCorrel, 2 inserts and 3 updates.
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
         ,new UpdateCursor(def[2])
         ,new UpdateCursor(def[3])
       };
      }

      /// <summary>
      /// Static, so the definitions are built on first use and then shared by every instance.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmH004B2;
            // Each ParDef list follows the order of the values passed to pr_default.execute for
            // that cursor, leaving out the null flag in front of each nullable date.
            prmH004B2 = new Object[] {
            new ParDef("@PLiCorrel",GXType.Decimal,10,0) ,
            new ParDef("@FunId",GXType.Int32,9,0) ,
            new ParDef("@FunAL",GXType.Int16,4,0)
            } ;
            Object[] prmH004B3;
            prmH004B3 = new Object[] {
            } ;
            Object[] prmH004B4;
            prmH004B4 = new Object[] {
            new ParDef("@PLiCorrel",GXType.Decimal,10,0) ,
            new ParDef("@TLicId",GXType.Char,8,0) ,
            new ParDef("@FunId",GXType.Int32,9,0) ,
            new ParDef("@FunAL",GXType.Int16,4,0) ,
            new ParDef("@PLiEstado",GXType.NVarChar,2,0) ,
            new ParDef("@PLiFecInic",GXType.Date,8,0){Nullable=true} ,
            new ParDef("@PLiFecFin",GXType.Date,8,0){Nullable=true} ,
            new ParDef("@PLiFecRein",GXType.Date,8,0){Nullable=true} ,
            new ParDef("@PLiDias",GXType.Int32,6,0) ,
            new ParDef("@PLiCantDia",GXType.Int16,4,0) ,
            new ParDef("@PLiAnioGoz",GXType.Int16,4,0) ,
            new ParDef("@PLiAceptad",GXType.Char,1,0) ,
            new ParDef("@PLiObsFun",GXType.NVarChar,200,0) ,
            new ParDef("@PLiObsSupe",GXType.NVarChar,200,0) ,
            new ParDef("@PLiFecModi",GXType.Date,8,0)
            } ;
            Object[] prmH004B5;
            prmH004B5 = new Object[] {
            new ParDef("@TLicId",GXType.Char,8,0) ,
            new ParDef("@PLiEstado",GXType.NVarChar,2,0) ,
            new ParDef("@PLiFecInic",GXType.Date,8,0){Nullable=true} ,
            new ParDef("@PLiFecFin",GXType.Date,8,0){Nullable=true} ,
            new ParDef("@PLiFecRein",GXType.Date,8,0){Nullable=true} ,
            new ParDef("@PLiDias",GXType.Int32,6,0) ,
            new ParDef("@PLiAceptad",GXType.Char,1,0) ,
            new ParDef("@PLiObsFun",GXType.NVarChar,200,0) ,
            new ParDef("@PLiObsSupe",GXType.NVarChar,200,0) ,
            new ParDef("@PLiCorrel",GXType.Decimal,10,0)
            } ;
            // H004B2 reads with NOLOCK, so in SQL Server it does not wait on other transactions'
            // locks and may see uncommitted rows.
            def= new CursorDef[] {
                new CursorDef("H004B2", "SELECT [TLicId], [PLiEstado], [PLiFecInic], [PLiFecFin], [PLiFecRein], [PLiDias], [PLiAceptad], [PLiObsFun], [PLiObsSupe] FROM [PlanLice] WITH (NOLOCK) WHERE [PLiCorrel] = @PLiCorrel and [FunId] = @FunId and [FunAL] = @FunAL ORDER BY [PLiCorrel] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH004B2,1, GxCacheFrequency.OFF ,false,true )
               ,new CursorDef("H004B3", "SELECT TOP 1 [PLiCorrel] FROM [PlanLice] WITH (UPDLOCK) ORDER BY [PLiCorrel] DESC ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH004B3,1, GxCacheFrequency.OFF ,true,true )
               ,new CursorDef("H004B4", "INSERT INTO [PlanLice]([PLiCorrel], [TLicId], [FunId], [FunAL], [PLiEstado], [PLiFecInic], [PLiFecFin], [PLiFecRein], [PLiDias], [PLiCantDia], [PLiAnioGoz], [PLiAceptad], [PLiObsFun], [PLiObsSupe], [PLiFecModi]) VALUES(@PLiCorrel, @TLicId, @FunId, @FunAL, @PLiEstado, @PLiFecInic, @PLiFecFin, @PLiFecRein, @PLiDias, @PLiCantDia, @PLiAnioGoz, @PLiAceptad, @PLiObsFun, @PLiObsSupe, @PLiFecModi)", GxErrorMask.GX_NOMASK,prmH004B4)
               ,new CursorDef("H004B5", "UPDATE [PlanLice] SET [TLicId]=@TLicId, [PLiEstado]=@PLiEstado, [PLiFecInic]=@PLiFecInic, [PLiFecFin]=@PLiFecFin, [PLiFecRein]=@PLiFecRein, [PLiDias]=@PLiDias, [PLiAceptad]=@PLiAceptad, [PLiObsFun]=@PLiObsFun, [PLiObsSupe]=@PLiObsSupe  WHERE [PLiCorrel] = @PLiCorrel", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmH004B5)
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Columns are read by position, 1 to 9 in SELECT order, into slot 0 of each buffer.
               // The string lengths follow the column sizes: 8 for TLicId, 2 for the state, 1 for
               // the accepted flag and 200 for each note.
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 8);
                  ((string[]) buf[1])[0] = rslt.getString(2, 2);
                  ((DateTime[]) buf[2])[0] = rslt.getGXDate(3);
                  ((DateTime[]) buf[3])[0] = rslt.getGXDate(4);
                  ((DateTime[]) buf[4])[0] = rslt.getGXDate(5);
                  ((int[]) buf[5])[0] = rslt.getInt(6);
                  ((string[]) buf[6])[0] = rslt.getString(7, 1);
                  ((string[]) buf[7])[0] = rslt.getString(8, 200);
                  ((string[]) buf[8])[0] = rslt.getString(9, 200);
                  return;
               case 1 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  return;
         }
      }

   }

}
