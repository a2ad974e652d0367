/*
 * Prorates an annual number of working days over a date range. Whole months count one twelfth
 * each, and leftover days count one 360th each, since each day is divided by 30 and then by 12.
 * Times are ignored, and when the start falls after the end the result stays 0. The raw figure
 * goes to predond with 0.01 and 9, and the value predond writes into its last argument is
 * returned.
 */
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Threading;

namespace GeneXus.Programs
{
    public class pdiastanual : GXProcedure
    {
        private short AV10FunDiasTrabajoAnual;
        private short AV12Meses;
        private short AV11Dias;
        private short GXt_int3;
        private decimal AV13Resultado;
        private decimal GXt_decimal1;
        private decimal GXt_decimal2;
        private DateTime AV8FechaInicio;
        private DateTime AV9FechaFin;
        private decimal aP3_Resultado;

        public pdiastanual()
        {
            context = new GxContext();
            DataStoreUtil.LoadDataStores( context);
            IsMain = true;
            context.SetDefaultTheme("GenteagCarmine");
        }

        public pdiastanual( IGxContext context )
        {
            this.context = context;
            IsMain = false;
        }

        public void execute( DateTime aP0_FechaInicio ,
                             DateTime aP1_FechaFin ,
                             short aP2_FunDiasTrabajoAnual ,
                             out decimal aP3_Resultado )
        {
            this.AV8FechaInicio = aP0_FechaInicio;
            this.AV9FechaFin = aP1_FechaFin;
            this.AV10FunDiasTrabajoAnual = aP2_FunDiasTrabajoAnual;
            this.AV13Resultado = 0 ;
            initialize();
            executePrivate();
            aP3_Resultado=this.AV13Resultado;
        }

        public decimal executeUdp( DateTime aP0_FechaInicio ,
                                   DateTime aP1_FechaFin ,
                                   short aP2_FunDiasTrabajoAnual )
        {
            execute(aP0_FechaInicio, aP1_FechaFin, aP2_FunDiasTrabajoAnual, out aP3_Resultado);
            return AV13Resultado ;
        }

        /// <summary>
        /// Queues the calculation on a fresh instance. The out value is read from this instance
        /// right away, before the worker runs.
        /// </summary>
        public void executeSubmit( DateTime aP0_FechaInicio ,
                                   DateTime aP1_FechaFin ,
                                   short aP2_FunDiasTrabajoAnual ,
                                   out decimal aP3_Resultado )
        {
            pdiastanual objpdiastanual;
            objpdiastanual = new pdiastanual();
            objpdiastanual.AV8FechaInicio = aP0_FechaInicio;
            objpdiastanual.AV9FechaFin = aP1_FechaFin;
            objpdiastanual.AV10FunDiasTrabajoAnual = aP2_FunDiasTrabajoAnual;
            objpdiastanual.AV13Resultado = 0 ;
            objpdiastanual.context.SetSubmitInitialConfig(context);
            objpdiastanual.initialize();
            System.Threading.ThreadPool.QueueUserWorkItem(GeneXus.Procedure.GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objpdiastanual);
            aP3_Resultado=this.AV13Resultado;
        }

        /// <summary>
        /// Worker body: logs any exception under the PlanCapacitacion source and rethrows it.
        /// </summary>
        private void executePrivateCatch( Object stateInfo )
        {
            try
            {
                ((pdiastanual)stateInfo).executePrivate();
            }
            catch ( Exception e )
            {
                GXUtil.SaveToEventLog("PlanCapacitacion", e);
                throw;
            }
        }

        private void executePrivate( )
        {
            AV13Resultado = 0 ;
            if ( DateTimeUtil.ResetTime( AV8FechaInicio ) <= DateTimeUtil.ResetTime( AV9FechaFin ) )
            {
               // Same calendar month: a range from day 1 to the month's last day counts as one
               // whole month. Otherwise the days are counted inclusively; for example, day 10 to
               // day 20 gives 11 days.
               if ( ( DateTimeUtil.Year( AV9FechaFin) == DateTimeUtil.Year( AV8FechaInicio) ) && ( DateTimeUtil.Month( AV9FechaFin) == DateTimeUtil.Month( AV8FechaInicio) ) )
               {
                  AV12Meses = 0;
                  if ( ( DateTimeUtil.Day( AV8FechaInicio) == 1 ) && ( DateTimeUtil.Day( AV9FechaFin) == DateTimeUtil.Day( DateTimeUtil.DateEndOfMonth( AV9FechaFin)) ) )
                  {
                     AV12Meses = (short)(AV12Meses+1);
                     AV11Dias = 0;
                  }
                  else
                  {
                     AV11Dias = (short)(DateTimeUtil.Day( AV9FechaFin)-DateTimeUtil.Day( AV8FechaInicio)+1);
                  }
               }
               else
               {
                  // Different months: start with the full months strictly between the two.
                  // Example: start on day 15 of a 31-day month and end on the last day of the
                  // month two later; that gives 0*12+2-1 = 1 month.
                  AV12Meses = (short)((DateTimeUtil.Year( AV9FechaFin)-DateTimeUtil.Year( AV8FechaInicio))*12+DateTimeUtil.Month( AV9FechaFin)-DateTimeUtil.Month( AV8FechaInicio)-1);
                  // A start on day 1 makes the first month whole. Otherwise the rest of that
                  // month, inclusive, is counted: 31-15+1 = 17 days in the example.
                  if ( DateTimeUtil.Day( AV8FechaInicio) == 1 )
                  {
                     AV12Meses = (short)(AV12Meses+1);
                     AV11Dias = 0;
                  }
                  else
                  {
                     AV11Dias = (short)(DateTimeUtil.Day( DateTimeUtil.DateEndOfMonth( AV8FechaInicio))-DateTimeUtil.Day( AV8FechaInicio)+1);
                  }
                  // An end on the month's last day makes the last month whole, which raises the
                  // example to 2 months. Otherwise the days up to the end day are added.
                  if ( DateTimeUtil.Day( AV9FechaFin) == DateTimeUtil.Day( DateTimeUtil.DateEndOfMonth( AV9FechaFin)) )
                  {
                     AV12Meses = (short)(AV12Meses+1);
                  }
                  else
                  {
                     AV11Dias = (short)(AV11Dias+DateTimeUtil.Day( AV9FechaFin));
                  }
               }
               // Continuing the example with 20 annual days: 20*2/12 = 3.3333 plus 20*17/30/12 =
               // 0.9444, about 4.2778 before predond.
               AV13Resultado = (decimal)(AV10FunDiasTrabajoAnual*AV12Meses)/ (decimal)(12) + (decimal)(AV10FunDiasTrabajoAnual*AV11Dias)/ (decimal)(30)/ (decimal)(12);
               GXt_decimal1 = AV13Resultado;
               GXt_decimal2 = (decimal)(0.01);
               GXt_int3 = 9;
               // GXt_decimal1 is preloaded with the raw value and receives predond's output, which
               // then replaces AV13Resultado.
               new predond(context ).execute( ref  AV13Resultado, ref  GXt_decimal2, ref  GXt_int3, ref  GXt_decimal1) ;
               AV13Resultado = GXt_decimal1;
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

    }

}
