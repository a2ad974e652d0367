/*
 * Passes a file name, a type and a file argument to the apdownload program, which is loaded and
 * run by name, and returns the file name that program may have changed through the ref parameter.
 * Three data stores are taken from the context on construction; the called program is built with
 * that same context. execute runs the work synchronously, while executeSubmit queues it on the
 * thread pool with a new instance.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.Application;
using GeneXus.Utils;
using System.Threading;
namespace GeneXus.Programs {
   public class pdownload : GXProcedure
   {
      IGxDataStore dsTELLAVIO_MASTER ;
      IGxDataStore dsMaster ;
      IGxDataStore dsDefault ;
      public pdownload( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsTELLAVIO_MASTER = this.context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = this.context.GetDataStore("Master");
         dsDefault = this.context.GetDataStore("Default");
         IsMain = true;
      }

      public pdownload( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( ref string aP0_NomArch ,
                           string aP1_tipo ,
                           string aP2_arch )
      {
         this.AV2NomArch = aP0_NomArch;
         this.AV3tipo = aP1_tipo;
         this.AV4arch = aP2_arch;
         initialize();
         executePrivate();
         aP0_NomArch=this.AV2NomArch;
      }

      public void executeSubmit( ref string aP0_NomArch ,
                                 string aP1_tipo ,
                                 string aP2_arch )
      {
         pdownload objpdownload;
         objpdownload = new pdownload();
         objpdownload.AV2NomArch = aP0_NomArch;
         objpdownload.AV3tipo = aP1_tipo;
         objpdownload.AV4arch = aP2_arch;
         objpdownload.context.SetSubmitInitialConfig(context);
         objpdownload.initialize();
         // Exceptions in the queued work are written to the event log by executePrivateCatch and
         // rethrown.
         System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new WaitCallback(executePrivateCatch)),objpdownload);
         aP0_NomArch=objpdownload.AV2NomArch;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((pdownload)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion",e);
            throw;
         }
      }

      void executePrivate( )
      {
         // The arguments travel in an array so the called execute can write values back into it.
         args = new Object[] {AV2NomArch, AV3tipo, AV4arch} ;
         // The class is found by name in the GeneXus.Programs namespace, constructed with this
         // procedure's context and then has its execute method invoked with the array.
         ClassLoader.Execute("apdownload", "GeneXus.Programs", "apdownload", new Object[] {context}, "execute", args);
         // The name is copied back only when the array still holds three items; otherwise the name
         // passed in is kept.
         if ( ( args != null ) && ( args.Length == 3 ) )
         {
            AV2NomArch = (string)(args[0]);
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
      }

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         context.Gx_err = 0;
      }

      private string AV2NomArch ;
      private string AV3tipo ;
      private string AV4arch ;
      private string aP0_NomArch ;
      private Object[] args ;
   }

}
