/*
 * Shows the distinct non-empty values recorded for one attribute id as a grid, and hands the id
 * and the picked value back to the caller. ExecuteStartEvent first reads the id and current value,
 * from hidden fields on a POST or from positional URL parameters otherwise, then looks up a
 * description for the page caption. RenderHtmlContent runs the one cursor and gives each row a
 * hidden field and a link tagged with a four-digit row index. When a link posts back,
 * DispatchEvents recovers that index so E111E2 can read the matching hidden field and set the
 * return parameters.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class selfunatribcod : GXDataArea, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Standalone entry point: builds its own context and data stores, so IsMain is true and
      /// cleanup closes the connections afterwards.
      /// </summary>
      public selfunatribcod( )
      {
         context = new GxContext(  );
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      /// <summary>
      /// Used when called with an existing context; IsMain is false so cleanup leaves the caller's
      /// connections open.
      /// </summary>
      public selfunatribcod( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public override void webExecute( )
      {
         // initialize runs only once per instance; it creates the form and the cursor provider
         // that RenderHtmlContent depends on.
         if ( initialized == 0 )
         {
            createObjects();
            initialize();
         }
         // The master page gets a new context that shares this request's handle, data stores and
         // HttpContext, and is then executed with this object as its data area.
         MasterPageObj = (GXMasterPage) ClassLoader.GetInstance("appmasterpage", "GeneXus.Programs.appmasterpage", new Object[] {new GxContext( context.handle, context.DataStores, context.HttpContext)});
         MasterPageObj.setDataArea(this,false);
         MasterPageObj.webExecute();
         cleanup();
      }

      public override short ExecuteStartEvent( )
      {
         // PA1E2 must run before START1E2, because the caption lookup uses the id that PA1E2
         // loads.
         PA1E2( ) ;
         START1E2( ) ;
         return 0 ;
      }

      protected void PA1E2( )
      {
         if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
         {
            // On a postback the id and value come back from the hidden fields written by
            // RenderHtmlCloseForm.
            AV5FunAId = (short)(context.localUtil.CToN( cgiGet( "vFUNAID"), ",", "."));
            AV6FunAValor = cgiGet( "vFUNAVALOR");
         }
         else
         {
            // Parameters are read by position, so a caller's link must pass the id first and the
            // value second.
            AV5FunAId = (short)(NumberUtil.Val( GetNextPar( ), "."));
            AV6FunAValor = GetNextPar( );
         }
      }

      protected void START1E2( )
      {
         context.wjLoc = "" ;
         context.nUserReturn = 0 ;
         context.wbHandled = 0 ;
         // GXt_char1 is a temporary for the out parameter; the description it receives is trimmed
         // before being put into the caption.
         GXt_char1 = AV7FunADescri;
         new getfunadescripcion(context ).execute(  AV5FunAId, out  GXt_char1) ;
         AV7FunADescri = GXt_char1;
         Form.Caption = "Selección de " + StringUtil.Trim( AV7FunADescri);
      }

      public override void DispatchEvents( )
      {
         sEvt = cgiGet( "_EventName");
         // The event name is the 15-character prefix followed by the row index, e.g.
         // "E'SELECCIONAR'.0003" yields "0003", which selects the hidden field "FUNAVALOR_0003".
         if ( StringUtil.StartsWith( sEvt, "E'SELECCIONAR'.") )
         {
            sGXsfl_11_idx = StringUtil.Substring( sEvt, 16, 4);
            E111E2 ();
         }
      }

      protected void E111E2( )
      {
         /* 'Seleccionar' Routine */
         AV6FunAValor = cgiGet( "FUNAVALOR_"+sGXsfl_11_idx);
         // The order and types of the returned values (short id, then string value) must match
         // what the caller expects back; nUserReturn = 1 then ends the request with this return.
         context.setWebReturnParms(new Object[] {(short)AV5FunAId,(string)AV6FunAValor});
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
         // The form posts back to this same page, which is how a clicked link reaches
         // DispatchEvents.
         context.WriteHtmlTextNl( "<form id=\"MAINFORM\" autocomplete=\"off\" name=\"MAINFORM\" method=\"post\" class=\"form-horizontal Form\" novalidate action=\"" + formatLink("selfunatribcod.aspx") + "\">") ;
         // These hidden fields are empty on render and are filled by the gxEvt handler in the
         // browser before the form is submitted.
         GxWebStd.gx_hidden_field( context, "_EventName", "");
         GxWebStd.gx_hidden_field( context, "_EventGridId", "");
         GxWebStd.gx_hidden_field( context, "_EventRowId", "");
      }

      public override void RenderHtmlContent( )
      {
         context.WriteHtmlText( "<div class=\"gx-ct-body form-horizontal Form-fx\">") ;
         context.WriteHtmlTextNl( "<table class=\"Grid\" id=\"Grid1ContainerTbl\"><tr><th>Valor</th><th></th></tr>") ;
         // The counter restarts at zero on each render, so the row indexes match only the grid
         // most recently sent to the browser.
         nGXsfl_11_idx = 0;
         /* Using cursor H001E2 */
         pr_default.execute(0, new Object[] {AV5FunAId});
         // A status of 101 from the provider marks the end of the result set; each readNext
         // refills the one-element buffer with the next row.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A1208FunAValor = H001E2_A1208FunAValor[0];
            nGXsfl_11_idx = (int)(nGXsfl_11_idx+1);
            // Row number to a zero-padded four-digit index, e.g. 3 becomes "0003", the same form
            // DispatchEvents expects.
            sGXsfl_11_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_11_idx), 4, 0), 4, "0");
            context.WriteHtmlText( "<tr><td>") ;
            context.SendWebValue( StringUtil.RTrim( A1208FunAValor)) ;
            // Only the row index is posted with the event, so each row's value travels in its own
            // hidden field.
            GxWebStd.gx_hidden_field( context, "FUNAVALOR_"+sGXsfl_11_idx, StringUtil.RTrim( A1208FunAValor));
            context.WriteHtmlTextNl( "</td><td><a href=\"#\" class=\"SelectionAttribute\" onclick=\"return gxEvt('E\\'SELECCIONAR\\'."+sGXsfl_11_idx+"','Grid1','"+sGXsfl_11_idx+"')\">Seleccionar</a></td></tr>") ;
            pr_default.readNext(0);
         }
         pr_default.close(0);
         context.WriteHtmlTextNl( "</table>") ;
         context.WriteHtmlTextNl( "</div>") ;
      }

      public override void RenderHtmlCloseForm( )
      {
         // Writing the id and value back lets the POST branch of PA1E2 rebuild them on the next
         // request.
         GxWebStd.gx_hidden_field( context, "vFUNAID", StringUtil.LTrimStr( (decimal)(AV5FunAId), 4, 0));
         GxWebStd.gx_hidden_field( context, "vFUNAVALOR", StringUtil.RTrim( AV6FunAValor));
         SendState();
         context.WriteHtmlTextNl( "</form>") ;
      }

      public override GXWebForm GetForm( )
      {
         return (Form) ;
      }

      public override string GetSelfLink( )
      {
         return formatLink("selfunatribcod.aspx") ;
      }

      public override String GetPgmname( )
      {
         return "SelFunAtribCod" ;
      }

      public override String GetPgmdesc( )
      {
         return "Selección de valor de atributo" ;
      }

      public override void cleanup( )
      {
         if ( IsMain )
         {
            context.CloseConnections();
         }
      }

      public override void initialize( )
      {
         Form = new GXWebForm();
         sEvt = "";
         sGXsfl_11_idx = "0001";
         AV6FunAValor = "";
         AV7FunADescri = "";
         GXt_char1 = "";
         A1208FunAValor = "";
         // One-element buffer that getResults overwrites for every fetched row.
         H001E2_A1208FunAValor = new string[] {""} ;
         // The provider binds the helper's cursor 0 to this buffer list, so the order of buffers
         // must match the columns set in getResults.
         pr_default = new DataStoreProvider(context, new selfunatribcod__default(),
            new Object[][] {
                new Object[] {
               H001E2_A1208FunAValor
               }
            }
         );
         initialized = 1;
      }

      private short initialized ;
      private int nGXsfl_11_idx ;
      private short AV5FunAId ;
      private string sEvt ;
      private string sGXsfl_11_idx ;
      private string AV6FunAValor ;
      private string AV7FunADescri ;
      private string GXt_char1 ;
      private string A1208FunAValor ;
      private string[] H001E2_A1208FunAValor ;
      private GXWebForm Form ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
   }

   /// <summary>
   /// Defines the single SQL cursor used by the panel and copies each fetched row into the caller's
   /// buffers.
   /// </summary>
   public class selfunatribcod__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
       };
    }

    /// <summary>
    /// Static, so the cursor definitions are built once and shared by all instances; the null check
    /// in cursorDefinitions performs that one-time build.
    /// </summary>
    private static CursorDef[] def;
    private void cursorDefinitions( )
    {
       if ( def == null )
       {
          Object[] prmH001E2;
          prmH001E2 = new Object[] {
          new ParDef("@AV5FunAId",GXType.Int16,4,0)
          };
          // Returns each non-empty value once, sorted, for the id bound to the single Int16
          // parameter.
          def= new CursorDef[] {
              new CursorDef("H001E2", "SELECT DISTINCT [FunAValor] FROM [FunAtrVa] WITH (NOLOCK) WHERE ([FunAId] = @AV5FunAId) AND ([FunAValor] <> '') ORDER BY [FunAValor] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH001E2,100, GxCacheFrequency.OFF ,false,false )
          };
       }
    }

    public void getResults( int cursor ,
                            IFieldGetter rslt ,
                            Object[] buf )
    {
       switch ( cursor )
       {
             // Column 1 is read as a string of up to 40 characters into the first buffer.
             case 0 :
                ((string[]) buf[0])[0] = rslt.getString(1, 40);
                return;
       }
    }

 }

}
