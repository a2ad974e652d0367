/*
 * Shows a question with Sí and No buttons inside the app master page and returns the answer to its
 * caller. PA1B2 reads title, question and answer from the posted hidden fields on POST, or from
 * positional URL parameters otherwise. START1B2 puts a default title in place and sets the
 * caption, and DispatchEvents runs the handler of the pressed button. Each handler stores "S" or
 * "N", hands it back as the single return parameter and ends the page. The render methods write
 * the question, the two buttons and the hidden fields that carry all three values to the next
 * post.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class confirm : GXDataArea, System.Web.SessionState.IRequiresSessionState
   {
      public confirm( )
      {
         context = new GxContext(  );
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public confirm( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public override void webExecute( )
      {
         // initialized makes createObjects and initialize run once per instance; initialize sets
         // it to 1 after creating the form and clearing the variables.
         if ( initialized == 0 )
         {
            createObjects();
            initialize();
         }
         // The master page gets a new context that shares this one's handle, data stores and HTTP
         // context, and it is given this page as its data area before it runs.
         MasterPageObj = (GXMasterPage) ClassLoader.GetInstance("appmasterpage", "GeneXus.Programs.appmasterpage", new Object[] {new GxContext( context.handle, context.DataStores, context.HttpContext)});
         MasterPageObj.setDataArea(this,false);
         MasterPageObj.webExecute();
         cleanup();
      }

      public override short ExecuteStartEvent( )
      {
         PA1B2( ) ;
         START1B2( ) ;
         return 0 ;
      }

      protected void PA1B2( )
      {
         // On GET the parameters are taken by position, so callers must pass title, question and
         // answer in that order.
         if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
         {
            AV5Titulo = cgiGet( "vTITULO");
            AV6Pregunta = cgiGet( "vPREGUNTA");
            AV7respuesta = cgiGet( "vRESPUESTA");
         }
         else
         {
            AV5Titulo = GetNextPar( );
            AV6Pregunta = GetNextPar( );
            AV7respuesta = GetNextPar( );
         }
      }

      protected void START1B2( )
      {
         context.wjLoc = "" ;
         context.nUserReturn = 0 ;
         context.wbHandled = 0 ;
         /* Start Routine */
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV5Titulo)) )
         {
            // A title that is empty or only blanks, such as "  ", becomes the fixed caption
            // because RTrim reduces it to empty.
            AV5Titulo = "Confirmación";
         }
         Form.Caption = AV5Titulo;
      }

      public override void DispatchEvents( )
      {
         // _EventName carries the event tag of the pressed button, "E'SI'." or "E'NO'." as given
         // to gx_button_ctrl in RenderHtmlContent; any other value runs no handler.
         sEvt = cgiGet( "_EventName");
         if ( StringUtil.StrCmp(sEvt, "E'SI'.") == 0 )
         {
            E111B2 ();
         }
         else if ( StringUtil.StrCmp(sEvt, "E'NO'.") == 0 )
         {
            E121B2 ();
         }
      }

      protected void E111B2( )
      {
         /* 'Si' Routine */
         AV7respuesta = "S";
         // The answer becomes the single return parameter. The two flags set next are the same in
         // both handlers, which differ only in returning "S" or "N".
         context.setWebReturnParms(new Object[] {(string)AV7respuesta});
         context.wjLocDisableFrm = 1;
         context.nUserReturn = 1;
      }

      protected void E121B2( )
      {
         /* 'No' Routine */
         AV7respuesta = "N";
         context.setWebReturnParms(new Object[] {(string)AV7respuesta});
         context.wjLocDisableFrm = 1;
         context.nUserReturn = 1;
      }

      public override void RenderHtmlHeaders( )
      {
         GxWebStd.gx_html_headers( context, 0, "", "",Form.Meta, Form.Metaequiv, true);
      }

      public override void RenderHtmlOpenForm( )
      {
         context.WriteHtmlText( "<title>") ;
         context.SendWebValue( Form.Caption) ;
         context.WriteHtmlTextNl( "</title>") ;
         AddThemeStyleSheetFile("", context.GetTheme( )+".css", "?"+GetCacheInvalidationToken( ));
         MasterPageObj.master_styles( ) ;
         context.CloseHtmlHeader( ) ;
         context.WriteHtmlTextNl( "<body class=\"form-horizontal Form\">") ;
         context.WriteHtmlTextNl( "<form id=\"MAINFORM\" autocomplete=\"off\" name=\"MAINFORM\" method=\"post\" class=\"form-horizontal Form\" novalidate action=\"" + formatLink("confirm.aspx") + "\">") ;
         GxWebStd.gx_hidden_field( context, "_EventName", "");
         GxWebStd.gx_hidden_field( context, "_EventGridId", "");
         GxWebStd.gx_hidden_field( context, "_EventRowId", "");
      }

      public override void RenderHtmlContent( )
      {
         context.WriteHtmlText( "<div class=\"gx-ct-body form-horizontal Form-fx\">") ;
         context.WriteHtmlText( "<p class=\"TextBlock\">") ;
         context.SendWebValue( AV6Pregunta) ;
         context.WriteHtmlTextNl( "</p>") ;
         GxWebStd.gx_button_ctrl( context, "BTNSI", "Sí", 1, "BtnEnter", "E'SI'.");
         GxWebStd.gx_button_ctrl( context, "BTNNO", "No", 1, "BtnCancel", "E'NO'.");
         context.WriteHtmlTextNl( "</div>") ;
      }

      public override void RenderHtmlCloseForm( )
      {
         // These fields are how title, question and answer reach PA1B2 on the next POST; dropping
         // one means that value is no longer posted back.
         GxWebStd.gx_hidden_field( context, "vTITULO", StringUtil.RTrim( AV5Titulo));
         GxWebStd.gx_hidden_field( context, "vPREGUNTA", StringUtil.RTrim( AV6Pregunta));
         GxWebStd.gx_hidden_field( context, "vRESPUESTA", StringUtil.RTrim( AV7respuesta));
         SendState();
         context.WriteHtmlTextNl( "</form>") ;
      }

      public override GXWebForm GetForm( )
      {
         return (Form) ;
      }

      public override string GetSelfLink( )
      {
         return formatLink("confirm.aspx") ;
      }

      public override String GetPgmname( )
      {
         return "Confirm" ;
      }

      public override String GetPgmdesc( )
      {
         return "Confirmación" ;
      }

      public override void cleanup( )
      {
         // Only a page that built its own context in the parameterless constructor has IsMain set
         // and closes the connections.
         if ( IsMain )
         {
            context.CloseConnections();
         }
      }

      public override void initialize( )
      {
         Form = new GXWebForm();
         sEvt = "";
         AV5Titulo = "";
         AV6Pregunta = "";
         AV7respuesta = "";
         initialized = 1;
      }

      private short initialized ;
      private string sEvt ;
      private string AV5Titulo ;
      private string AV6Pregunta ;
      private string AV7respuesta ;
      private GXWebForm Form ;
      private IGxDataStore dsDefault ;
   }

}
