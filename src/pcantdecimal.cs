/*
 * Converts a quantity whose fractional digits count sub-units into a decimal quantity. The whole
 * part is kept, the fractional part is divided by the conversion factor ConFracc, and the sum is
 * rounded to three places. A factor of zero passes the input through unchanged. All three values
 * are ref parameters, and executeUdp returns the computed cantSal.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class pcantdecimal : GXProcedure
   {
      public pcantdecimal( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("GenteagCarmine");
      }

      public pcantdecimal( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /// <summary>
      /// The incoming cantSal is overwritten by the computation, while cantEnt and ConFracc come
      /// back unchanged.
      /// </summary>
      public void execute( ref decimal aP0_cantEnt ,
                           ref decimal aP1_ConFracc ,
                           ref decimal aP2_cantSal )
      {
         this.AV8cantEnt = aP0_cantEnt;
         this.AV10ConFracc = aP1_ConFracc;
         this.AV9cantSal = aP2_cantSal;
         initialize();
         executePrivate();
         aP0_cantEnt=this.AV8cantEnt;
         aP1_ConFracc=this.AV10ConFracc;
         aP2_cantSal=this.AV9cantSal;
      }

      public decimal executeUdp( ref decimal aP0_cantEnt ,
                                 ref decimal aP1_ConFracc )
      {
         execute(ref aP0_cantEnt, ref aP1_ConFracc, ref aP2_cantSal);
         return AV9cantSal ;
      }

      public void executeSubmit( ref decimal aP0_cantEnt ,
                                 ref decimal aP1_ConFracc ,
                                 ref decimal aP2_cantSal )
      {
         pcantdecimal objpcantdecimal;
         objpcantdecimal = new pcantdecimal();
         objpcantdecimal.AV8cantEnt = aP0_cantEnt;
         objpcantdecimal.AV10ConFracc = aP1_ConFracc;
         objpcantdecimal.AV9cantSal = aP2_cantSal;
         objpcantdecimal.context.SetSubmitInitialConfig(context);
         objpcantdecimal.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objpcantdecimal);
         // These are read right after queuing, without waiting for the work item, so cantSal may
         // not yet hold the background result.
         aP0_cantEnt=objpcantdecimal.AV8cantEnt;
         aP1_ConFracc=objpcantdecimal.AV10ConFracc;
         aP2_cantSal=objpcantdecimal.AV9cantSal;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((pcantdecimal)stateInfo).executePrivate();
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
         if ( Convert.ToDecimal(0) == AV10ConFracc )
         {
            // A zero factor is handled before the division, so the formula below never divides by
            // zero.
            AV9cantSal = AV8cantEnt ;
         }
         else
         {
            // The (long) cast truncates toward zero and throws OverflowException outside the long
            // range. For example, 2.5 with factor 10 gives 2 + 0.5/10 = 2.05, -2.5 gives -2 +
            // (-0.5)/10 = -2.05, and 3.333 with factor 4 gives 3 + 0.08325, rounded to 3.083.
            AV9cantSal = NumberUtil.Round( NumberUtil.Int( (long)(AV8cantEnt)) + (AV8cantEnt- NumberUtil.Int( (long)(AV8cantEnt)))/ (decimal)(AV10ConFracc), 3) ;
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
         // There is no other state to reset, because the inputs are copied into fields before this
         // runs.
         context.Gx_err = 0 ;
      }

      private decimal aP0_cantEnt ;
      private decimal aP1_ConFracc ;
      private decimal aP2_cantSal ;
      private decimal AV8cantEnt ;
      private decimal AV10ConFracc ;
      private decimal AV9cantSal ;
   }
}
