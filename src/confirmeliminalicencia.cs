/*
 * Asks for confirmation and, on Sí, deletes the PlanLice rows whose PLiCorrel equals AV7PLiCorrel.
 * Title, question, AV7PLiCorrel and AV8esSupervisor come from hidden fields on POST or from
 * positional URL parameters on GET, and each render writes them back as hidden fields. The Sí
 * handler walks cursor H001C2, which reads the matching rows under an update lock. It deletes each
 * row through cursor H001C3, flags PlanLice as updated in the smart cache and commits. Both
 * handlers end the page with no return parameters. confirmeliminalicencia__default defines the two
 * cursors and copies the selected column into H001C2_A1299PLiCorrel.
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
   public class confirmeliminalicencia : GXDataArea, System.Web.SessionState.IRequiresSessionState
   {
      public confirmeliminalicencia( )
      {
         context = new GxContext(  );
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public confirmeliminalicencia( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public override void webExecute( )
      {
         if ( initialized == 0 )
         {
            createObjects();
            initialize();
         }
         MasterPageObj = (GXMasterPage) ClassLoader.GetInstance("appmasterpage", "GeneXus.Programs.appmasterpage", new Object[] {new GxContext( context.handle, context.DataStores, context.HttpContext)});
         MasterPageObj.setDataArea(this,false);
         MasterPageObj.webExecute();
         cleanup();
      }

      public override short ExecuteStartEvent( )
      {
         PA1C2( ) ;
         START1C2( ) ;
         return 0 ;
      }

      protected void PA1C2( )
      {
         if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
         {
            AV5Titulo = cgiGet( "vTITULO");
            AV6Pregunta = cgiGet( "vPREGUNTA");
            // The hidden field holds the number as RenderHtmlCloseForm wrote it, without
            // separators (for example, 1234 as "1234"), and it is converted back to a long here.
            AV7PLiCorrel = (long)(context.localUtil.CToN( cgiGet( "vPLICORREL"), ",", "."));
            AV8esSupervisor = cgiGet( "vESSUPERVISOR");
         }
         else
         {
            AV5Titulo = GetNextPar( );
            AV6Pregunta = GetNextPar( );
            // GET parameters are positional: title, question, PLiCorrel, then AV8esSupervisor.
            AV7PLiCorrel = (long)(NumberUtil.Val( GetNextPar( ), "."));
            AV8esSupervisor = GetNextPar( );
         }
      }

      protected void START1C2( )
      {
         context.wjLoc = "" ;
         context.nUserReturn = 0 ;
         context.wbHandled = 0 ;
         /* Start Routine */
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV5Titulo)) )
         {
            // An empty or blank title falls back to this fixed caption, which is also the page
            // description.
            AV5Titulo = "Elimina licencia";
         }
         Form.Caption = AV5Titulo;
      }

      public override void DispatchEvents( )
      {
         sEvt = cgiGet( "_EventName");
         if ( StringUtil.StrCmp(sEvt, "E'SI'.") == 0 )
         {
            E111C2 ();
         }
         else if ( StringUtil.StrCmp(sEvt, "E'NO'.") == 0 )
         {
            E121C2 ();
         }
      }

      /// <summary>
      /// Cursor 0 is opened with AV7PLiCorrel before the loop. When no row matches, its status is
      /// already 101, so nothing is deleted, but the commit and the return to the caller still run.
      /// </summary>
      protected void E111C2( )
      {
         /* 'Si' Routine */
         /* Using cursor H001C2 */
         pr_default.execute(0, new Object[] {AV7PLiCorrel});
         while ( (pr_default.getStatus(0) != 101) )
         {
            // Each key that is read goes to the DELETE cursor 1, which is closed right after it
            // runs; readNext then moves cursor 0 to the next row, and the loop stops at status
            // 101.
            A1299PLiCorrel = H001C2_A1299PLiCorrel[0];
            /* Using cursor H001C3 */
            pr_default.execute(1, new Object[] {A1299PLiCorrel});
            pr_default.close(1);
            // Each deletion flags the PlanLice table as updated in the default data store's smart
            // cache.
            dsDefault.SmartCacheProvider.SetUpdated("PlanLice") ;
            pr_default.readNext(0);
         }
         pr_default.close(0);
         // The commit comes after cursor 0 is closed; until then, the rows read with UPDLOCK stay
         // locked by this transaction.
         context.CommitDataStores("confirmeliminalicencia",pr_default);
         context.setWebReturnParms(new Object[] {});
         context.wjLocDisableFrm = 1;
         context.nUserReturn = 1;
      }

      protected void E121C2( )
      {
         /* 'No' Routine */
         context.setWebReturnParms(new Object[] {});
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
         context.WriteHtmlTextNl( "<form id=\"MAINFORM\" autocomplete=\"off\" name=\"MAINFORM\" method=\"post\" class=\"form-horizontal Form\" novalidate action=\"" + formatLink("confirmeliminalicencia.aspx") + "\">") ;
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
         GxWebStd.gx_hidden_field( context, "vTITULO", StringUtil.RTrim( AV5Titulo));
         GxWebStd.gx_hidden_field( context, "vPREGUNTA", StringUtil.RTrim( AV6Pregunta));
         // The number is written with length 10 and no decimals, the same size as the 10-digit
         // decimal parameters of both cursors.
         GxWebStd.gx_hidden_field( context, "vPLICORREL", StringUtil.LTrimStr( (decimal)(AV7PLiCorrel), 10, 0));
         GxWebStd.gx_hidden_field( context, "vESSUPERVISOR", StringUtil.RTrim( AV8esSupervisor));
         SendState();
         context.WriteHtmlTextNl( "</form>") ;
      }

      public override GXWebForm GetForm( )
      {
         return (Form) ;
      }

      public override string GetSelfLink( )
      {
         return formatLink("confirmeliminalicencia.aspx") ;
      }

      public override String GetPgmname( )
      {
         return "ConfirmEliminaLicencia" ;
      }

      public override String GetPgmdesc( )
      {
         return "Elimina licencia" ;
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
         AV5Titulo = "";
         AV6Pregunta = "";
         AV8esSupervisor = "";
         // H001C2_A1299PLiCorrel is the one-slot buffer that getResults fills for cursor 0. The
         // second, empty buffer set belongs to the DELETE, which returns no columns.
         H001C2_A1299PLiCorrel = new long[1] ;
         pr_default = new DataStoreProvider(context, new confirmeliminalicencia__default(),
            new Object[][] {
                new Object[] {
               H001C2_A1299PLiCorrel
               }
               , new Object[] {
               }
            }
         );
         initialized = 1;
      }

      private short initialized ;
      private string sEvt ;
      private string AV5Titulo ;
      private string AV6Pregunta ;
      private string AV8esSupervisor ;
      private long AV7PLiCorrel ;
      private long A1299PLiCorrel ;
      private long[] H001C2_A1299PLiCorrel ;
      private IDataStoreProvider pr_default ;
      private GXWebForm Form ;
      private IGxDataStore dsDefault ;
   }

   /// <summary>
   /// Supplies the cursors in the order E111C2 uses them: index 0 is the locking select and index 1
   /// is the delete.
   /// </summary>
   public class confirmeliminalicencia__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new UpdateCursor(def[1])
       };
    }

    private static CursorDef[] def;
    private void cursorDefinitions( )
    {
       // def is static and built only while it is still null, so all instances share one set of
       // definitions.
       if ( def == null )
       {
          Object[] prmH001C2;
          prmH001C2 = new Object[] {
          new ParDef("@AV7PLiCorrel",GXType.Decimal,10,0)
          };
          Object[] prmH001C3;
          prmH001C3 = new Object[] {
          new ParDef("@PLiCorrel",GXType.Decimal,10,0)
          };
          // UPDLOCK keeps the selected row reserved for this transaction between the read and the
          // DELETE that follows in E111C2.
          def= new CursorDef[] {
              new CursorDef("H001C2", "SELECT [PLiCorrel] FROM [PlanLice] WITH (UPDLOCK) WHERE [PLiCorrel] = @AV7PLiCorrel ORDER BY [PLiCorrel] ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH001C2,1, GxCacheFrequency.OFF ,true,true )
             ,new CursorDef("H001C3", "DELETE FROM [PlanLice]  WHERE [PLiCorrel] = @PLiCorrel", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmH001C3)
          };
       }
    }

    public void getResults( int cursor ,
                            IFieldGetter rslt ,
                            Object[] buf )
    {
       switch ( cursor )
       {
             // Only cursor 0 returns data: column 1 of the row goes into slot 0 of the first
             // buffer, which is H001C2_A1299PLiCorrel.
             case 0 :
                ((long[]) buf[0])[0] = rslt.getLong(1);
                return;
       }
    }

 }

}
