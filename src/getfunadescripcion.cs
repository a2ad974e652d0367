/*
 * Looks up the description text of one FunAtrib row by its FunAId and returns it trimmed. It
 * returns an empty string when the id is 0 or when no row matches. The procedure class builds a
 * DataStoreProvider over the helper class in initialize, and the helper's single cursor copies
 * each fetched row into the P007Q2 buffer arrays that executePrivate then reads. Callers run it
 * synchronously through execute or executeUdp, or queue a fresh instance on the thread pool
 * through executeSubmit.
 */
using System;
using System.Threading;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Application;
namespace GeneXus.Programs {
   public class getfunadescripcion : GXProcedure
   {
      /// <summary>
      /// Standalone use: this constructor creates and owns its own context, so IsMain is true and
      /// cleanup closes that context's connections when the run ends.
      /// </summary>
      public getfunadescripcion( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsSAICO_MASTER = context.GetDataStore("SAICO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("GenteagCarmine");
      }

      /// <summary>
      /// Nested use: this constructor shares the caller's context, and IsMain false makes cleanup
      /// leave the caller's connections open.
      /// </summary>
      public getfunadescripcion( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsSAICO_MASTER = context.GetDataStore("SAICO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( short aP0_FunAId ,
                           out string aP1_FunADescripcion )
      {
         this.A1205FunAId = aP0_FunAId;
         this.AV8FunADescripcion = "" ;
         // initialize must run before executePrivate because it creates pr_default and the buffer
         // arrays that the cursor fills; without it the query has nothing to run on.
         initialize();
         executePrivate();
         aP1_FunADescripcion=this.AV8FunADescripcion;
      }

      public String executeUdp( short aP0_FunAId )
      {
         // The out argument goes into a spare field; the value returned is read back from
         // AV8FunADescripcion, which execute has already set.
         execute(aP0_FunAId, out aP1_FunADescripcion);
         return AV8FunADescripcion ;
      }

      public void executeSubmit( short aP0_FunAId ,
                                 out string aP1_FunADescripcion )
      {
         getfunadescripcion objgetfunadescripcion;
         objgetfunadescripcion = new getfunadescripcion();
         objgetfunadescripcion.A1205FunAId = aP0_FunAId;
         objgetfunadescripcion.AV8FunADescripcion = "" ;
         // The new instance keeps its own context and only copies the submit settings from this
         // one before it is queued.
         objgetfunadescripcion.context.SetSubmitInitialConfig(context);
         objgetfunadescripcion.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgetfunadescripcion);
         // This is read right after queuing, without waiting for the background run, so it does
         // not carry that run's result.
         aP1_FunADescripcion=this.AV8FunADescripcion;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((getfunadescripcion)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // The exception is written to the event log under the PlanCapacitacion source and then
            // rethrown, so a failure on the pool thread is not silently lost.
            GXUtil.SaveToEventLog("PlanCapacitacion", e);
            throw ;
         }
      }

      void executePrivate( )
      {
         /* GeneXus formulas */
         AV8FunADescripcion = "" ;
         // An id of 0 skips the query entirely and leaves the result as the empty string.
         if ( ! (0==A1205FunAId) )
         {
            /* Using cursor P007Q2 */
            pr_default.execute(0, new Object[] {A1205FunAId});
            // Status 101 is treated as end of data; with the break below the body runs at most
            // once, and no match leaves the result empty.
            while ( (pr_default.getStatus(0) != 101) )
            {
               A1215FunADescri = P007Q2_A1215FunADescri[0] ;
               // Blanks around the column value are removed, for example "Peso   " becomes "Peso".
               AV8FunADescripcion = StringUtil.Trim( A1215FunADescri) ;
               /* Exiting from a For First loop. */
               break;
            }
            // The cursor is closed whether or not a row was found.
            pr_default.close(0);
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
         AV8FunADescripcion = "" ;
         scmdbuf = "" ;
         P007Q2_A1205FunAId = new short[1] ;
         P007Q2_A1215FunADescri = new string[] {""} ;
         A1215FunADescri = "" ;
         // The arrays handed over here are the same ones getResults writes into, which is how the
         // row values reach executePrivate.
         pr_default = new DataStoreProvider(context, new getfunadescripcion__default(),
            new Object[][] {
                new Object[] {
               P007Q2_A1205FunAId, P007Q2_A1215FunADescri
               }
            }
         );
         /* Execute Start event if defined. */
         context.Gx_err = 0 ;
      }

      private short A1205FunAId ;
      private string AV8FunADescripcion ;
      private string scmdbuf ;
      private string A1215FunADescri ;
      private IGxDataStore dsSAICO_MASTER ;
      private IGxDataStore dsMaster ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private short[] P007Q2_A1205FunAId ;
      private string[] P007Q2_A1215FunADescri ;
      private string aP1_FunADescripcion ;
   }

   public class getfunadescripcion__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      /// <summary>
      /// The field is static, so the cursor definitions are built on first use and then shared by
      /// every helper instance.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP007Q2;
            prmP007Q2 = new Object[] {
            new ParDef("@FunAId",GXType.Int16,4,0)
            };
            // @FunAId is bound from the single-element value array passed to execute. NOLOCK reads
            // without shared locks, so rows not yet committed can be returned.
            def= new CursorDef[] {
                new CursorDef("P007Q2", "SELECT [FunAId], [FunADescri] FROM [FunAtrib] WITH (NOLOCK) WHERE [FunAId] = @FunAId ORDER BY [FunAId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP007Q2, 1, GxCacheFrequency.OFF,false,true )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Column 1 fills the id buffer, and column 2, read at up to 50 characters, fills
               // the description buffer.
               case 0 :
                  ((short[]) buf[0])[0] = rslt.getShort(1);
                  ((string[]) buf[1])[0] = rslt.getString(2, 50);
                  return;
         }
      }

   }

}
