/*
 * Rounds an amount to a whole multiple of a base, with the rounding mode chosen by a numeric code.
 * execute copies the four values into fields, executePrivate computes the result into
 * AV9importeRed, and execute copies all four back to the caller. executeUdp returns only the
 * rounded amount. executeSubmit runs the same calculation on a new instance on a thread-pool
 * thread.
 */
using System;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Application;
using GeneXus.Utils;
using System.Threading;
namespace GeneXus.Programs {
   public class predond : GXProcedure
   {
      public predond( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public predond( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( ref decimal aP0_importe ,
                           ref decimal aP1_base ,
                           ref short aP2_redondeo ,
                           ref decimal aP3_importeRed )
      {
         this.AV8importe = aP0_importe;
         this.AV10base = aP1_base;
         this.AV11redondeo = aP2_redondeo;
         this.AV9importeRed = aP3_importeRed;
         initialize();
         executePrivate();
         aP0_importe=this.AV8importe;
         aP1_base=this.AV10base;
         aP2_redondeo=this.AV11redondeo;
         aP3_importeRed=this.AV9importeRed;
      }

      public decimal executeUdp( ref decimal aP0_importe ,
                                 ref decimal aP1_base ,
                                 ref short aP2_redondeo )
      {
         execute(ref aP0_importe, ref aP1_base, ref aP2_redondeo, ref aP3_importeRed);
         return AV9importeRed ;
      }

      public void executeSubmit( ref decimal aP0_importe ,
                                 ref decimal aP1_base ,
                                 ref short aP2_redondeo ,
                                 ref decimal aP3_importeRed )
      {
         predond objpredond;
         objpredond = new predond();
         objpredond.AV8importe = aP0_importe;
         objpredond.AV10base = aP1_base;
         objpredond.AV11redondeo = aP2_redondeo;
         objpredond.AV9importeRed = aP3_importeRed;
         objpredond.context.SetSubmitInitialConfig(context);
         objpredond.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new WaitCallback(executePrivateCatch)),objpredond);
         aP0_importe=objpredond.AV8importe;
         aP1_base=objpredond.AV10base;
         aP2_redondeo=objpredond.AV11redondeo;
         aP3_importeRed=objpredond.AV9importeRed;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((predond)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion",e);
            throw;
         }
      }

      void executePrivate( )
      {
         // A zero base would cause a division by zero, so in that case the amount is returned
         // unrounded.
         if ( AV10base != Convert.ToDecimal( 0 ) )
         {
            AV14cociente = (decimal)(AV8importe/ (decimal)(AV10base));
            // The cast to long truncates toward zero and throws OverflowException if the quotient
            // is out of range. For example, 237.50 / 10 = 23.75 gives 23 with a fraction of 0.75,
            // and -23.75 gives -23 with a fraction of -0.75.
            AV12entero = (long)(NumberUtil.Int( (long)(AV14cociente)));
            AV13decimal = (decimal)(AV14cociente-AV12entero);
            // A fraction smaller than 0.0001 in size is treated as exact, so a tiny leftover does
            // not push mode 9 up a step.
            if ( Math.Abs( AV13decimal) < 0.0001m )
            {
               AV13decimal = 0;
            }
            // With code 5, a fraction of 0.5 or more moves the count one step, so 23.75 becomes
            // 24. With code 9, any nonzero fraction moves it, so 23.10 becomes 24. Any other code
            // keeps the truncated count. The step is +1 for a non-negative amount and -1 for a
            // negative one.
            if ( ( ( AV11redondeo == 5 ) && ( Math.Abs( AV13decimal) >= 0.5m ) ) || ( ( AV11redondeo == 9 ) && ( AV13decimal != Convert.ToDecimal( 0 ) ) ) )
            {
               if ( AV8importe >= Convert.ToDecimal( 0 ) )
               {
                  AV12entero = (long)(AV12entero+1);
               }
               else
               {
                  AV12entero = (long)(AV12entero-1);
               }
            }
            // The result is the base times the whole count, rounded to two decimals; for example
            // 10 * 24 gives 240.00.
            AV9importeRed = (decimal)(NumberUtil.Round( AV10base*(long)(AV12entero), 2));
         }
         else
         {
            AV9importeRed = AV8importe;
         }
         cleanup();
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

      private short AV11redondeo ;
      private long AV12entero ;
      private decimal AV8importe ;
      private decimal AV10base ;
      private decimal AV9importeRed ;
      private decimal AV14cociente ;
      private decimal AV13decimal ;
      private decimal aP0_importe ;
      private decimal aP1_base ;
      private short aP2_redondeo ;
      private decimal aP3_importeRed ;
   }

}
