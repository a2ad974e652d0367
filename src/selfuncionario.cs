/*
 * Lists staff records filtered by a name prefix and lets the user pick one, returning the chosen
 * id together with a pass-through value received from the caller. Inputs come from hidden fields
 * and the search box on a POST, or from four positional URL parameters otherwise.
 * RenderHtmlContent turns the search text into an upper-case prefix pattern and runs the single
 * cursor. Depending on a flag, the cursor returns everyone or only records with an active entry in
 * a second table. Pressing the search button resubmits with no event name and just re-renders; a
 * row link posts its four-digit index so E111D2 can read that row's hidden id.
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
   public class selfuncionario : GXDataArea, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Standalone entry point: creates its own context, so IsMain is true and cleanup closes the
      /// connections.
      /// </summary>
      public selfuncionario( )
      {
         context = new GxContext(  );
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      /// <summary>
      /// Shares the caller's context; IsMain is false so cleanup leaves the connections open.
      /// </summary>
      public selfuncionario( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public override void webExecute( )
      {
         // Guards initialize so the form and cursor provider are created once per instance.
         if ( initialized == 0 )
         {
            createObjects();
            initialize();
         }
         // The master page is built on a context that shares this request's handle, data stores
         // and HttpContext, and is handed this object as its data area.
         MasterPageObj = (GXMasterPage) ClassLoader.GetInstance("appmasterpage", "GeneXus.Programs.appmasterpage", new Object[] {new GxContext( context.handle, context.DataStores, context.HttpContext)});
         MasterPageObj.setDataArea(this,false);
         MasterPageObj.webExecute();
         cleanup();
      }

      public override short ExecuteStartEvent( )
      {
         // PA1D2 must run first so the filter variables exist before rendering uses them.
         PA1D2( ) ;
         START1D2( ) ;
         return 0 ;
      }

      protected void PA1D2( )
      {
         if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
         {
            // On a postback the id, flag and pass-through value come from hidden fields, while the
            // name filter comes from the visible search input.
            AV5FunId = (int)(context.localUtil.CToN( cgiGet( "vFUNID"), ",", "."));
            AV6Egresados = cgiGet( "vEGRESADOS");
            AV7FunApeNomF = cgiGet( "vFUNAPENOMF");
            AV8FunCarId = cgiGet( "vFUNCARID");
         }
         else
         {
            // GET parameters are taken in order: id, flag, name filter, then the value returned
            // unchanged.
            AV5FunId = (int)(NumberUtil.Val( GetNextPar( ), "."));
            AV6Egresados = GetNextPar( );
            AV7FunApeNomF = GetNextPar( );
            AV8FunCarId = GetNextPar( );
         }
      }

      protected void START1D2( )
      {
         context.wjLoc = "" ;
         context.nUserReturn = 0 ;
         context.wbHandled = 0 ;
         Form.Caption = "Selección de funcionario";
      }

      public override void DispatchEvents( )
      {
         sEvt = cgiGet( "_EventName");
         // Only the row-link event is handled; the search button posts an empty _EventName, so the
         // page simply renders again with the new filter.
         if ( StringUtil.StartsWith( sEvt, "E'SELECCIONAR'.") )
         {
            // Takes the four digits after the 15-character prefix, e.g. "E'SELECCIONAR'.0012"
            // gives "0012".
            sGXsfl_11_idx = StringUtil.Substring( sEvt, 16, 4);
            E111D2 ();
         }
      }

      /// <summary>
      /// Replaces the incoming id with the one in the selected row's hidden field and returns it
      /// with AV8FunCarId, which this panel never changes.
      /// </summary>
      protected void E111D2( )
      {
         /* 'Seleccionar' Routine */
         AV5FunId = (int)(context.localUtil.CToN( cgiGet( "FUNID_"+sGXsfl_11_idx), ",", "."));
         // Return order and types (int id, then string) must match what the caller receives;
         // nUserReturn = 1 ends the request with these values.
         context.setWebReturnParms(new Object[] {(int)AV5FunId,(string)AV8FunCarId});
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
         // Posting to the same page lets both the search button and the row links come back
         // through PA1D2 and DispatchEvents.
         context.WriteHtmlTextNl( "<form id=\"MAINFORM\" autocomplete=\"off\" name=\"MAINFORM\" method=\"post\" class=\"form-horizontal Form\" novalidate action=\"" + formatLink("selfuncionario.aspx") + "\">") ;
         // Filled in the browser by gxEvt when a row link is clicked; the search button leaves
         // them empty.
         GxWebStd.gx_hidden_field( context, "_EventName", "");
         GxWebStd.gx_hidden_field( context, "_EventGridId", "");
         GxWebStd.gx_hidden_field( context, "_EventRowId", "");
      }

      public override void RenderHtmlContent( )
      {
         context.WriteHtmlText( "<div class=\"gx-ct-body form-horizontal Form-fx\">") ;
         context.WriteHtmlText( "<label for=\"vFUNAPENOMF\">Apellidos y nombres</label> <input type=\"text\" id=\"vFUNAPENOMF\" name=\"vFUNAPENOMF\" value=\"") ;
         // Echoing the current filter keeps the search text in the box after each postback.
         context.SendWebValue( StringUtil.RTrim( AV7FunApeNomF)) ;
         context.WriteHtmlTextNl( "\"/> <input type=\"submit\" name=\"BTNBUSCAR\" value=\"Buscar\" class=\"Button\"/>") ;
         context.WriteHtmlTextNl( "<table class=\"Grid\" id=\"Grid1ContainerTbl\"><tr><th>Nº funcionario</th><th>Apellidos y nombres</th><th></th></tr>") ;
         // Builds a LIKE prefix pattern, e.g. " perez " becomes "PEREZ%"; an empty filter becomes
         // "%", which matches any name the upper-cased column comparison can match.
         lV7FunApeNomF = StringUtil.Upper( StringUtil.Trim( AV7FunApeNomF)) + "%";
         // Row indexes restart on every render, so they only match the grid last sent to the
         // browser.
         nGXsfl_11_idx = 0;
         /* Using cursor H001D2 */
         pr_default.execute(0, new Object[] {AV6Egresados, lV7FunApeNomF});
         // Status 101 ends the loop; each readNext overwrites the one-element buffers with the
         // next row.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A81FunId = H001D2_A81FunId[0];
            A84FunApeNom = H001D2_A84FunApeNom[0];
            nGXsfl_11_idx = (int)(nGXsfl_11_idx+1);
            // Zero-pads the row number to four digits, e.g. 7 becomes "0007", matching the form
            // DispatchEvents parses.
            sGXsfl_11_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_11_idx), 4, 0), 4, "0");
            context.WriteHtmlText( "<tr><td>"+StringUtil.LTrimStr( (decimal)(A81FunId), 9, 0)) ;
            // The id is stored per row because only the row index is posted with the event.
            GxWebStd.gx_hidden_field( context, "FUNID_"+sGXsfl_11_idx, StringUtil.LTrimStr( (decimal)(A81FunId), 9, 0));
            context.WriteHtmlText( "</td><td>") ;
            context.SendWebValue( StringUtil.RTrim( A84FunApeNom)) ;
            context.WriteHtmlTextNl( "</td><td><a href=\"#\" class=\"SelectionAttribute\" onclick=\"return gxEvt('E\\'SELECCIONAR\\'."+sGXsfl_11_idx+"','Grid1','"+sGXsfl_11_idx+"')\">Seleccionar</a></td></tr>") ;
            pr_default.readNext(0);
         }
         pr_default.close(0);
         context.WriteHtmlTextNl( "</table>") ;
         context.WriteHtmlTextNl( "</div>") ;
      }

      public override void RenderHtmlCloseForm( )
      {
         // vFUNAPENOMF is not repeated here because the visible input already posts it.
         GxWebStd.gx_hidden_field( context, "vFUNID", StringUtil.LTrimStr( (decimal)(AV5FunId), 9, 0));
         GxWebStd.gx_hidden_field( context, "vEGRESADOS", StringUtil.RTrim( AV6Egresados));
         GxWebStd.gx_hidden_field( context, "vFUNCARID", StringUtil.RTrim( AV8FunCarId));
         SendState();
         context.WriteHtmlTextNl( "</form>") ;
      }

      public override GXWebForm GetForm( )
      {
         return (Form) ;
      }

      public override string GetSelfLink( )
      {
         return formatLink("selfuncionario.aspx") ;
      }

      public override String GetPgmname( )
      {
         return "SelFuncionario" ;
      }

      public override String GetPgmdesc( )
      {
         return "Selección de funcionario" ;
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
         AV6Egresados = "";
         AV7FunApeNomF = "";
         AV8FunCarId = "";
         lV7FunApeNomF = "";
         A84FunApeNom = "";
         // One-element buffers that getResults refills for each row.
         H001D2_A81FunId = new int[1] ;
         H001D2_A84FunApeNom = new string[] {""} ;
         // Cursor 0 of the helper is bound to these buffers in column order: id, then name.
         pr_default = new DataStoreProvider(context, new selfuncionario__default(),
            new Object[][] {
                new Object[] {
               H001D2_A81FunId, H001D2_A84FunApeNom
               }
            }
         );
         initialized = 1;
      }

      private short initialized ;
      private int nGXsfl_11_idx ;
      private int AV5FunId ;
      private int A81FunId ;
      private string sEvt ;
      private string sGXsfl_11_idx ;
      private string AV6Egresados ;
      private string AV7FunApeNomF ;
      private string lV7FunApeNomF ;
      private string AV8FunCarId ;
      private string A84FunApeNom ;
      private int[] H001D2_A81FunId ;
      private string[] H001D2_A84FunApeNom ;
      private GXWebForm Form ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
   }

   /// <summary>
   /// Holds the single staff cursor and copies each row's columns into the caller's buffers.
   /// </summary>
   public class selfuncionario__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
       };
    }

    /// <summary>
    /// Static, so the definitions are built once on first use and shared by all instances.
    /// </summary>
    private static CursorDef[] def;
    private void cursorDefinitions( )
    {
       if ( def == null )
       {
          Object[] prmH001D2;
          prmH001D2 = new Object[] {
          new ParDef("@AV6Egresados",GXType.Char,1,0) ,
          new ParDef("@lV7FunApeNomF",GXType.NVarChar,60,0)
          };
          // When the flag equals 'S' the EXISTS test is skipped and every name match is returned;
          // any other value keeps only records with a FuncAlta row whose FunActEgr is 'A'. Results
          // are sorted by name.
          def= new CursorDef[] {
              new CursorDef("H001D2", "SELECT T1.[FunId], T1.[FunApeNom] FROM [Funciona] T1 WITH (NOLOCK) WHERE (@AV6Egresados = 'S' or EXISTS (SELECT 1 FROM [FuncAlta] T2 WITH (NOLOCK) WHERE T2.[FunId] = T1.[FunId] and T2.[FunActEgr] = 'A')) and (UPPER(T1.[FunApeNom]) like @lV7FunApeNomF) ORDER BY T1.[FunApeNom] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH001D2,100, GxCacheFrequency.OFF ,false,false )
          };
       }
    }

    public void getResults( int cursor ,
                            IFieldGetter rslt ,
                            Object[] buf )
    {
       switch ( cursor )
       {
             // Column 1 is the int id and column 2 the name, read as up to 60 characters.
             case 0 :
                ((int[]) buf[0])[0] = rslt.getInt(1);
                ((string[]) buf[1])[0] = rslt.getString(2, 60);
                return;
       }
    }

 }

}
