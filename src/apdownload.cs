/*
 * Streams a server file to the HTTP response as a download. execute stores the name offered to the
 * browser, an optional content type and the server path. executePrivate then clears the response
 * and answers 404 when the path does not exist. Otherwise it derives a content type from the
 * offered name when none was given, adds an attachment Content-Disposition header and writes the
 * file. With no HTTP context nothing is written and only cleanup runs. aP0_NomArch is a ref
 * parameter but comes back unchanged.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class apdownload : GXProcedure
   {
      public apdownload( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public apdownload( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( ref string aP0_NomArch ,
                           string aP1_tipo ,
                           string aP2_arch )
      {
         this.AV8NomArch = aP0_NomArch;
         this.AV9tipo = aP1_tipo;
         this.AV10arch = aP2_arch;
         initialize();
         executePrivate();
         aP0_NomArch=this.AV8NomArch;
      }

      void executePrivate( )
      {
         AV11HttpContext = context.HttpContext;
         if ( AV11HttpContext != null )
         {
            AV11HttpContext.Response.Clear();
            if ( ! System.IO.File.Exists( StringUtil.RTrim( AV10arch)) )
            {
               AV11HttpContext.Response.StatusCode = 404;
               this.cleanup();
               // cleanup runs before the early return, so the 404 path also closes connections
               // when IsMain is set and still calls ExitApp.
               if (true) return;
            }
            if ( String.IsNullOrEmpty(StringUtil.RTrim( AV9tipo)) )
            {
               // A blank type such as "" or "   " is replaced by the type GetMimeMapping maps from
               // the name's extension; for example, "x.pdf" gives "application/pdf".
               AV9tipo = System.Web.MimeMapping.GetMimeMapping( StringUtil.RTrim( AV8NomArch));
            }
            AV11HttpContext.Response.ContentType = StringUtil.RTrim( AV9tipo);
            AV11HttpContext.Response.AddHeader("Content-Disposition", "attachment; filename=\"" + StringUtil.RTrim( AV8NomArch) + "\"");
            AV11HttpContext.Response.WriteFile( StringUtil.RTrim( AV10arch));
         }
         this.cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         ExitApp();
      }

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         context.Gx_err = 0;
      }

      private string AV8NomArch ;
      private string AV9tipo ;
      private string AV10arch ;
      private System.Web.HttpContext AV11HttpContext ;
   }

}
