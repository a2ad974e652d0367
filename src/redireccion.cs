/*
 * Serves a web page that opens one link in a new browser window and sends the current window on to
 * a second link. PA1F2 reads the two links from the request parameters in order and passes each
 * through LinkLocal, which lets through only a bare page name. webExecute initializes the page on
 * its first call and hands it to the master page object as its data area. The render methods write
 * a form holding both links plus a script that picks between them.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class redireccion : GXDataArea, System.Web.SessionState.IRequiresSessionState
   {
      public redireccion( )
      {
         context = new GxContext(  );
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public redireccion( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public override void webExecute( )
      {
         // The initialized flag, set in initialize, keeps createObjects and initialize to the
         // first request handled by this instance.
         if ( initialized == 0 )
         {
            createObjects();
            initialize();
         }
         // The master page receives a new context that shares this context's handle, data stores
         // and HTTP context, and it takes this page as its content area.
         MasterPageObj = (GXMasterPage) ClassLoader.GetInstance("appmasterpage", "GeneXus.Programs.appmasterpage", new Object[] {new GxContext( context.handle, context.DataStores, context.HttpContext)});
         MasterPageObj.setDataArea(this,false);
         MasterPageObj.webExecute();
         cleanup();
      }

      public override short ExecuteStartEvent( )
      {
         PA1F2( ) ;
         START1F2( ) ;
         return 0 ;
      }

      protected void PA1F2( )
      {
         // The first request parameter is the link to open and the second is the one to go back
         // to.
         AV5Link = LinkLocal( GetNextPar( ));
         AV6Link1 = LinkLocal( GetNextPar( ));
      }

      protected string LinkLocal( string sLink )
      {
         /* Only a page of this site's folder (no scheme, host or path); any other link goes back to the panel */
         string sPage = StringUtil.RTrim( sLink).Split('?')[0] ;
         // Only the text before the first '?' is checked, so "page.aspx?x=1" passes through with
         // its query intact. A value whose page part contains ':', '/' or '\\', or that is empty
         // after trimming, is replaced by the fallback page.
         if ( String.IsNullOrEmpty( sPage) || ( sPage.IndexOfAny( new char[] {':', '/', '\\'}) >= 0 ) )
         {
            return "planlicenciasupervisor.aspx" ;
         }
         return sLink ;
      }

      protected void START1F2( )
      {
         context.wjLoc = "" ;
         context.nUserReturn = 0 ;
         context.wbHandled = 0 ;
         Form.Caption = "Redirección";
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
         MasterPageObj.master_styles( ) ;
         context.CloseHtmlHeader( ) ;
         context.WriteHtmlTextNl( "<body class=\"form-horizontal Form\">") ;
         // The form posts back to this page's own link.
         context.WriteHtmlTextNl( "<form id=\"MAINFORM\" autocomplete=\"off\" name=\"MAINFORM\" method=\"post\" class=\"form-horizontal Form\" novalidate action=\"" + formatLink("redireccion.aspx") + "\">") ;
         GxWebStd.gx_hidden_field( context, "_EventName", "");
         GxWebStd.gx_hidden_field( context, "_EventGridId", "");
         GxWebStd.gx_hidden_field( context, "_EventRowId", "");
      }

      public override void RenderHtmlContent( )
      {
         /* The link opens in a new window and this window goes on to Link1; when the browser blocks the window, the link opens here */
         context.WriteHtmlText( "<div class=\"gx-ct-body form-horizontal Form-fx\">") ;
         context.WriteHtmlText( "<a id=\"LINK\" target=\"_blank\" href=\"") ;
         context.SendWebValue( StringUtil.RTrim( AV5Link)) ;
         context.WriteHtmlText( "\">Abrir</a> <a id=\"LINK1\" href=\"") ;
         context.SendWebValue( StringUtil.RTrim( AV6Link1)) ;
         context.WriteHtmlTextNl( "\">Volver</a>") ;
         // window.open returns null when the window is blocked, which picks LINK. location.replace
         // swaps out the current history entry, so the Back button does not return to this
         // redirect page.
         context.WriteHtmlTextNl( "<script>location.replace(document.getElementById(window.open(document.getElementById('LINK').href,'_blank')?'LINK1':'LINK').href);</script>") ;
         context.WriteHtmlTextNl( "</div>") ;
      }

      public override void RenderHtmlCloseForm( )
      {
         SendState();
         context.WriteHtmlTextNl( "</form>") ;
      }

      public override GXWebForm GetForm( )
      {
         return (Form) ;
      }

      public override string GetSelfLink( )
      {
         return formatLink("redireccion.aspx") ;
      }

      public override String GetPgmname( )
      {
         return "Redireccion" ;
      }

      public override String GetPgmdesc( )
      {
         return "Redirección" ;
      }

      /// <summary>
      /// Unlike the procedures, this page does not call ExitApp; it only closes connections, and
      /// only when it was built as main.
      /// </summary>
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
         AV5Link = "";
         AV6Link1 = "";
         initialized = 1;
      }

      private short initialized ;
      private string AV5Link ;
      private string AV6Link1 ;
      private GXWebForm Form ;
      private IGxDataStore dsDefault ;
   }

}
