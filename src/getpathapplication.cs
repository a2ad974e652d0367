/*
 * Returns the application's root folder path, always ending with a directory separator. It takes
 * the ASP.NET application path when one is set and otherwise the base directory of the current app
 * domain. executeSubmit runs the same work on a thread-pool instance.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class getpathapplication : GXProcedure
   {
      public getpathapplication( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("GenteagCarmine");
      }

      public getpathapplication( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( out string aP0_Path )
      {
         this.AV8Path = "" ;
         initialize();
         executePrivate();
         aP0_Path=this.AV8Path;
      }

      /// <summary>
      /// The out target is a field, so the path is read back from AV8Path after the call.
      /// </summary>
      public String executeUdp( )
      {
         execute(out aP0_Path);
         return AV8Path ;
      }

      public void executeSubmit( out string aP0_Path )
      {
         getpathapplication objgetpathapplication;
         objgetpathapplication = new getpathapplication();
         objgetpathapplication.AV8Path = "" ;
         objgetpathapplication.context.SetSubmitInitialConfig(context);
         objgetpathapplication.initialize();
         // The queued work runs through executePrivateCatch, which logs an exception and rethrows
         // it.
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgetpathapplication);
         aP0_Path=this.AV8Path;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((getpathapplication)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion", e);
            throw ;
         }
      }

      void executePrivate( )
      {
         /* GeneXus formulas */
         /* User Code */
          AV8Path = System.Web.HttpRuntime.AppDomainAppPath ?? AppDomain.CurrentDomain.BaseDirectory;
         // The separator is appended only when missing, so "C:\app" becomes "C:\app\" while
         // "C:\app\" is left as is; callers can then append file names directly.
         if ( ! AV8Path.EndsWith( System.IO.Path.DirectorySeparatorChar.ToString()) )
         {
            AV8Path = AV8Path + System.IO.Path.DirectorySeparatorChar ;
         }
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections() ;
         }
         ExitApp();
      }

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         // The path starts empty before executePrivate computes it.
         AV8Path = "" ;
         context.Gx_err = 0 ;
      }

      private string aP0_Path ;
      private string AV8Path ;
   }
}
