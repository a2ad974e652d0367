/*
 * Master page that wraps each content page in a MasterTable div. Inside it are a header showing
 * the content page's description, the message viewer, and then the content page's own markup.
 */
using System;
using GeneXus.Application;
using GeneXus.Http;
namespace GeneXus.Programs {
   public class appmasterpage : GXMasterPage
   {
      public appmasterpage( )
      {
         context = new GxContext(  );
         IsMain = true;
      }

      public appmasterpage( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public String GetPgmname( )
      {
         return "AppMasterPage" ;
      }

      public override void master_styles( )
      {
         context.WriteHtmlTextNl( "<style>body{opacity:1 !important;}</style>") ;
      }

      public override void RenderHtmlContent( )
      {
         // This div is closed by the gx_div_end call after the content renders, so the content
         // page's markup nests inside it.
         GxWebStd.gx_div_start( context, "MASTERTABLE", 1, 0, "px", 0, "px", "MasterTable", "left", "top", "", "", "div");
         context.WriteHtmlText( "<div class=\"MasterHeader\"><h1>") ;
         context.SendWebValue( getDataAreaObject().GetPgmdesc( )) ;
         context.WriteHtmlTextNl( "</h1></div>") ;
         // The component prefix MP gives the message viewer the id MPgxErrorViewer.
         GxWebStd.gx_msg_list( context, "", context.GX_msglist.DisplayMode, "", "ErrorViewer", "MP", "true");
         /* Content placeholder */
         getDataAreaObject().RenderHtmlContent( ) ;
         GxWebStd.gx_div_end( context, "left", "top", "div");
      }

   }

}
