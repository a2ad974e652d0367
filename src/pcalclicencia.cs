/*
 * Computes ten decimal leave figures for one employee over two periods. The previous period runs
 * from January 1 to December 31 of the year before the calculation date, and the current period
 * from January 1 of that date's year up to the calculation date; both are clipped by the
 * employee's start and end dates. executePrivate reads history movements from cursor 0 and turns
 * each quantity into a signed amount through multiplier and divisor codes. It adds LiqCurso rows
 * when asked, then derives proportional and rounded results through pdiastanual,
 * pcalcdiaslicencia, pparln40 and predond. pcalclicencia__default holds the five SQL cursors and
 * fills the one-element buffers that executePrivate reads after each fetch.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
namespace GeneXus.Programs {
   /// <summary>
   /// Every entry point copies its inputs into the AV fields and calls initialize before
   /// executePrivate, because the buffer arrays and pr_default exist only after initialize.
   /// </summary>
   public class pcalclicencia : GXProcedure
   {
      /// <summary>
      /// Standalone constructor: it builds its own GxContext and sets IsMain to true, so cleanup
      /// also closes that context's connections.
      /// </summary>
      public pcalclicencia( )
      {
         context = new GxContext( );
         IsMain = true;
         DataStoreUtil.LoadDataStores( context);
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
         context.SetDefaultTheme("FennovanCarmine");
      }

      /// <summary>
      /// Constructor for calls from another procedure that shares its context. IsMain is false, so
      /// cleanup leaves the caller's connections open.
      /// </summary>
      public pcalclicencia( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// Runs synchronously on this instance. aP21_IncLiqEnCurso is both an input, which decides
      /// whether LiqCurso is read, and an output; executePrivate only reads AV36IncLiqEnCurso, so
      /// the value handed back equals the value passed in.
      /// </summary>
      public void execute( int aP0_FunId ,
                           short aP1_FunDiasLic ,
                           short aP2_FunDiasTra ,
                           decimal aP3_FunHrsDiar ,
                           DateTime aP4_FunFecReco ,
                           DateTime aP5_FunFecBaja ,
                           string aP6_FunMenJor ,
                           DateTime aP7_FecCalculo ,
                           decimal aP8_CfRedLicen ,
                           short aP9_modoLiqAntGen ,
                           DateTime aP10_FechaUltLiq ,
                           out decimal aP11_GozAntGen ,
                           out decimal aP12_GozAntGoz ,
                           out decimal aP13_GozAntNog ,
                           out decimal aP14_LiqAntGen ,
                           out decimal aP15_LiqAntLiq ,
                           out decimal aP16_LiqAntNol ,
                           out decimal aP17_GozCorGen ,
                           out decimal aP18_LiqCorGen ,
                           out decimal aP19_DiasTraAnt ,
                           out decimal aP20_DiasTraCor ,
                           ref short aP21_IncLiqEnCurso )
      {
         this.AV15FunId = aP0_FunId;
         this.AV16FunDiasLic = aP1_FunDiasLic;
         this.AV17FunDiasTra = aP2_FunDiasTra;
         this.AV18FunHrsDiar = aP3_FunHrsDiar;
         this.AV19FunFecReco = aP4_FunFecReco;
         this.AV20FunFecBaja = aP5_FunFecBaja;
         this.AV51FunMenJor = aP6_FunMenJor;
         this.AV21FecCalculo = aP7_FecCalculo;
         this.AV22CfRedLicen = aP8_CfRedLicen;
         this.AV44modoLiqAntGen = aP9_modoLiqAntGen;
         this.AV46FechaUltLiq = aP10_FechaUltLiq;
         // GozAntGen and GozCorGen are later passed by ref into pcalcdiaslicencia, so the zero set
         // here is the value that call receives. The other outputs are either reset again or fully
         // assigned in executePrivate.
         this.AV23GozAntGen = 0 ;
         this.AV24GozAntGoz = 0 ;
         this.AV25GozAntNog = 0 ;
         this.AV26LiqAntGen = 0 ;
         this.AV27LiqAntLiq = 0 ;
         this.AV28LiqAntNol = 0 ;
         this.AV29GozCorGen = 0 ;
         this.AV30LiqCorGen = 0 ;
         this.AV31DiasTraAnt = 0 ;
         this.AV32DiasTraCor = 0 ;
         this.AV36IncLiqEnCurso = aP21_IncLiqEnCurso;
         // initialize must come first: it allocates the buffer arrays and builds pr_default, which
         // executePrivate uses straight away.
         initialize();
         executePrivate();
         // Results are copied out only after executePrivate returns; the cleanup call at its end
         // does not clear these fields.
         aP11_GozAntGen=this.AV23GozAntGen;
         aP12_GozAntGoz=this.AV24GozAntGoz;
         aP13_GozAntNog=this.AV25GozAntNog;
         aP14_LiqAntGen=this.AV26LiqAntGen;
         aP15_LiqAntLiq=this.AV27LiqAntLiq;
         aP16_LiqAntNol=this.AV28LiqAntNol;
         aP17_GozCorGen=this.AV29GozCorGen;
         aP18_LiqCorGen=this.AV30LiqCorGen;
         aP19_DiasTraAnt=this.AV31DiasTraAnt;
         aP20_DiasTraCor=this.AV32DiasTraCor;
         aP21_IncLiqEnCurso=this.AV36IncLiqEnCurso;
      }

      /// <summary>
      /// Same calculation, but it returns AV36IncLiqEnCurso as the result. It has no IncLiqEnCurso
      /// parameter, so the ref argument in the call binds to the private field aP21_IncLiqEnCurso.
      /// That field starts at 0 and execute writes the same value back, so calls made this way skip
      /// the LiqCurso pass.
      /// </summary>
      public short executeUdp( int aP0_FunId ,
                               short aP1_FunDiasLic ,
                               short aP2_FunDiasTra ,
                               decimal aP3_FunHrsDiar ,
                               DateTime aP4_FunFecReco ,
                               DateTime aP5_FunFecBaja ,
                               string aP6_FunMenJor ,
                               DateTime aP7_FecCalculo ,
                               decimal aP8_CfRedLicen ,
                               short aP9_modoLiqAntGen ,
                               DateTime aP10_FechaUltLiq ,
                               out decimal aP11_GozAntGen ,
                               out decimal aP12_GozAntGoz ,
                               out decimal aP13_GozAntNog ,
                               out decimal aP14_LiqAntGen ,
                               out decimal aP15_LiqAntLiq ,
                               out decimal aP16_LiqAntNol ,
                               out decimal aP17_GozCorGen ,
                               out decimal aP18_LiqCorGen ,
                               out decimal aP19_DiasTraAnt ,
                               out decimal aP20_DiasTraCor )
      {
         execute(aP0_FunId, aP1_FunDiasLic, aP2_FunDiasTra, aP3_FunHrsDiar, aP4_FunFecReco, aP5_FunFecBaja, aP6_FunMenJor, aP7_FecCalculo, aP8_CfRedLicen, aP9_modoLiqAntGen, aP10_FechaUltLiq, out aP11_GozAntGen, out aP12_GozAntGoz, out aP13_GozAntNog, out aP14_LiqAntGen, out aP15_LiqAntLiq, out aP16_LiqAntNol, out aP17_GozCorGen, out aP18_LiqCorGen, out aP19_DiasTraAnt, out aP20_DiasTraCor, ref aP21_IncLiqEnCurso);
         return AV36IncLiqEnCurso ;
      }

      /// <summary>
      /// Queues the calculation on the thread pool on a fresh pcalclicencia and returns without
      /// waiting for it. The inputs are copied into the new instance, not into this one.
      /// </summary>
      public void executeSubmit( int aP0_FunId ,
                                 short aP1_FunDiasLic ,
                                 short aP2_FunDiasTra ,
                                 decimal aP3_FunHrsDiar ,
                                 DateTime aP4_FunFecReco ,
                                 DateTime aP5_FunFecBaja ,
                                 string aP6_FunMenJor ,
                                 DateTime aP7_FecCalculo ,
                                 decimal aP8_CfRedLicen ,
                                 short aP9_modoLiqAntGen ,
                                 DateTime aP10_FechaUltLiq ,
                                 out decimal aP11_GozAntGen ,
                                 out decimal aP12_GozAntGoz ,
                                 out decimal aP13_GozAntNog ,
                                 out decimal aP14_LiqAntGen ,
                                 out decimal aP15_LiqAntLiq ,
                                 out decimal aP16_LiqAntNol ,
                                 out decimal aP17_GozCorGen ,
                                 out decimal aP18_LiqCorGen ,
                                 out decimal aP19_DiasTraAnt ,
                                 out decimal aP20_DiasTraCor ,
                                 ref short aP21_IncLiqEnCurso )
      {
         pcalclicencia objpcalclicencia;
         objpcalclicencia = new pcalclicencia();
         objpcalclicencia.AV15FunId = aP0_FunId;
         objpcalclicencia.AV16FunDiasLic = aP1_FunDiasLic;
         objpcalclicencia.AV17FunDiasTra = aP2_FunDiasTra;
         objpcalclicencia.AV18FunHrsDiar = aP3_FunHrsDiar;
         objpcalclicencia.AV19FunFecReco = aP4_FunFecReco;
         objpcalclicencia.AV20FunFecBaja = aP5_FunFecBaja;
         objpcalclicencia.AV51FunMenJor = aP6_FunMenJor;
         objpcalclicencia.AV21FecCalculo = aP7_FecCalculo;
         objpcalclicencia.AV22CfRedLicen = aP8_CfRedLicen;
         objpcalclicencia.AV44modoLiqAntGen = aP9_modoLiqAntGen;
         objpcalclicencia.AV46FechaUltLiq = aP10_FechaUltLiq;
         objpcalclicencia.AV23GozAntGen = 0 ;
         objpcalclicencia.AV24GozAntGoz = 0 ;
         objpcalclicencia.AV25GozAntNog = 0 ;
         objpcalclicencia.AV26LiqAntGen = 0 ;
         objpcalclicencia.AV27LiqAntLiq = 0 ;
         objpcalclicencia.AV28LiqAntNol = 0 ;
         objpcalclicencia.AV29GozCorGen = 0 ;
         objpcalclicencia.AV30LiqCorGen = 0 ;
         objpcalclicencia.AV31DiasTraAnt = 0 ;
         objpcalclicencia.AV32DiasTraCor = 0 ;
         objpcalclicencia.AV36IncLiqEnCurso = aP21_IncLiqEnCurso;
         // Runs before initialize on the new instance, because initialize builds that instance's
         // pr_default on its context.
         objpcalclicencia.context.SetSubmitInitialConfig(context);
         objpcalclicencia.initialize();
         // PropagateCulture wraps the callback so the worker thread gets the caller's culture. The
         // new instance is passed as the state object, which executePrivateCatch casts back.
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objpcalclicencia);
         aP11_GozAntGen=this.AV23GozAntGen;
         aP12_GozAntGoz=this.AV24GozAntGoz;
         aP13_GozAntNog=this.AV25GozAntNog;
         aP14_LiqAntGen=this.AV26LiqAntGen;
         aP15_LiqAntLiq=this.AV27LiqAntLiq;
         aP16_LiqAntNol=this.AV28LiqAntNol;
         aP17_GozCorGen=this.AV29GozCorGen;
         aP18_LiqCorGen=this.AV30LiqCorGen;
         aP19_DiasTraAnt=this.AV31DiasTraAnt;
         aP20_DiasTraCor=this.AV32DiasTraCor;
         // The new instance never changes AV36IncLiqEnCurso, so this returns the caller's own
         // flag.
         aP21_IncLiqEnCurso=objpcalclicencia.AV36IncLiqEnCurso;
      }

      /// <summary>
      /// Thread-pool entry for executeSubmit. It runs executePrivate on the instance passed as
      /// state, records any exception with GXUtil.SaveToEventLog under a fixed source label, and
      /// then rethrows it.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((pcalclicencia)stateInfo).executePrivate();
         }
         catch ( Exception ex )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion", ex);
            throw;
         }
      }

      /// <summary>
      /// Sets up the two periods, then makes one pass over the employee's movement rows (cursor 0)
      /// and an optional pass over LiqCurso (cursors 1 and 2), filling GozAntGoz, LiqAntLiq,
      /// DiasTraAnt and DiasTraCor. It then prorates the generated amounts by the days counted and
      /// applies rounding. Every date comparison uses ResetTime, so time-of-day parts never affect
      /// which period a row falls in.
      /// </summary>
      private void executePrivate( )
      {
         // Previous period start. For a calculation date in year Y this is January 1 of Y−1, moved
         // forward to FunFecReco when the employee started later.
         AV8fecIniAnt = context.localUtil.YMDToD( DateTimeUtil.Year( AV21FecCalculo) - 1, 1, 1) ;
         if ( DateTimeUtil.ResetTime(AV19FunFecReco) > DateTimeUtil.ResetTime(AV8fecIniAnt) )
         {
            AV8fecIniAnt = AV19FunFecReco ;
         }
         // Previous period end: December 31 of Y−1. It is moved back to FunFecBaja only when an
         // end date is set (not DateTime.MinValue) and falls earlier.
         AV9fecFinAnt = context.localUtil.YMDToD( DateTimeUtil.Year( AV21FecCalculo) - 1, 12, 31) ;
         if ( ! (DateTime.MinValue==AV20FunFecBaja) && ( DateTimeUtil.ResetTime(AV20FunFecBaja) < DateTimeUtil.ResetTime(AV9fecFinAnt) ) )
         {
            AV9fecFinAnt = AV20FunFecBaja ;
         }
         // Current period start: January 1 of Y, or FunFecReco when later. If FunFecReco falls
         // inside Y, the previous period's start is after its end, and no row can match it.
         AV33fecIniCor = context.localUtil.YMDToD( DateTimeUtil.Year( AV21FecCalculo), 1, 1) ;
         if ( DateTimeUtil.ResetTime(AV19FunFecReco) > DateTimeUtil.ResetTime(AV33fecIniCor) )
         {
            AV33fecIniCor = AV19FunFecReco ;
         }
         // Current period end: the calculation date itself, cut back to FunFecBaja when that is
         // set and earlier.
         AV34fecFinCor = AV21FecCalculo ;
         if ( ! (DateTime.MinValue==AV20FunFecBaja) && ( DateTimeUtil.ResetTime(AV20FunFecBaja) < DateTimeUtil.ResetTime(AV34fecFinCor) ) )
         {
            AV34fecFinCor = AV20FunFecBaja ;
         }
         // AV40HCorLiqAnt starts at 0, so S111 looks up the first row's HCorLiq unless that value
         // is itself 0.
         AV24GozAntGoz = 0 ;
         AV27LiqAntLiq = 0 ;
         AV31DiasTraAnt = 0 ;
         AV32DiasTraCor = 0 ;
         AV40HCorLiqAnt = 0 ;
         /* Using cursor P00692 */
         pr_default.execute(0, new Object[] {AV15FunId, AV8fecIniAnt, AV34fecFinCor});
         // Cursor 0 is run once, from the previous period's start to the current period's end, so
         // one pass covers both periods. Rows come ordered by FunId, HCorLiq and HCorLin; this
         // keeps each HCorLiq's rows together, which S111's single-value cache relies on. The loop
         // runs until getStatus reports 101, and readNext advances it.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A573HConId = P00692_A573HConId[0] ;
            A572HConTipo = P00692_A572HConTipo[0] ;
            A605HConDTD = P00692_A605HConDTD[0] ;
            n605HConDTD = P00692_n605HConDTD[0] ;
            A604HConDTM = P00692_A604HConDTM[0] ;
            n604HConDTM = P00692_n604HConDTM[0] ;
            A603HConDLLD = P00692_A603HConDLLD[0] ;
            n603HConDLLD = P00692_n603HConDLLD[0] ;
            A602HConDLLM = P00692_A602HConDLLM[0] ;
            n602HConDLLM = P00692_n602HConDLLM[0] ;
            A601HConDLGD = P00692_A601HConDLGD[0] ;
            n601HConDLGD = P00692_n601HConDLGD[0] ;
            A600HConDLGM = P00692_A600HConDLGM[0] ;
            n600HConDLGM = P00692_n600HConDLGM[0] ;
            A12TLId = P00692_A12TLId[0] ;
            A898TLAdelanto = P00692_A898TLAdelanto[0] ;
            n898TLAdelanto = P00692_n898TLAdelanto[0] ;
            A567HPLFch = P00692_A567HPLFch[0] ;
            A81FunId = P00692_A81FunId[0] ;
            A568HCorLiq = P00692_A568HCorLiq[0] ;
            A574HMovCant = P00692_A574HMovCant[0] ;
            A606HConFracc = P00692_A606HConFracc[0] ;
            n606HConFracc = P00692_n606HConFracc[0] ;
            A569HCorLin = P00692_A569HCorLin[0] ;
            A605HConDTD = P00692_A605HConDTD[0] ;
            n605HConDTD = P00692_n605HConDTD[0] ;
            A604HConDTM = P00692_A604HConDTM[0] ;
            n604HConDTM = P00692_n604HConDTM[0] ;
            A603HConDLLD = P00692_A603HConDLLD[0] ;
            n603HConDLLD = P00692_n603HConDLLD[0] ;
            A602HConDLLM = P00692_A602HConDLLM[0] ;
            n602HConDLLM = P00692_n602HConDLLM[0] ;
            A601HConDLGD = P00692_A601HConDLGD[0] ;
            n601HConDLGD = P00692_n601HConDLGD[0] ;
            A600HConDLGM = P00692_A600HConDLGM[0] ;
            n600HConDLGM = P00692_n600HConDLGM[0] ;
            A606HConFracc = P00692_A606HConFracc[0] ;
            n606HConFracc = P00692_n606HConFracc[0] ;
            A898TLAdelanto = P00692_A898TLAdelanto[0] ;
            n898TLAdelanto = P00692_n898TLAdelanto[0] ;
            // S111 must run before the three blocks below, because it sets AV41HLTLNoAcCantidad
            // for this row's HCorLiq.
            AV39HCorLiq = A568HCorLiq ;
            S111();
            if ( returnInSub )
            {
               pr_default.close(0);
               this.cleanup();
               return;
            }
            // Sign rule: HConTipo 0 or 1 adds and any higher type subtracts, and a zero quantity
            // counts as one unit. For example, type 1 with quantity 3.5 gives 3.5, while type 2
            // with quantity 0 gives −1.
            if ( A572HConTipo <= 1 )
            {
               if ( A574HMovCant == Convert.ToDecimal( 0 ) )
               {
                  AV10HMovCantS = 1 ;
               }
               else
               {
                  AV10HMovCantS = A574HMovCant ;
               }
            }
            else
            {
               if ( A574HMovCant == Convert.ToDecimal( 0 ) )
               {
                  AV10HMovCantS = -1 ;
               }
               else
               {
                  AV10HMovCantS = -A574HMovCant ;
               }
            }
            // Each of the three blocks runs only when AV41HLTLNoAcCantidad is 0. A nonzero
            // TLNoAcCant on the liquidation's type keeps the row out of every accumulator.
            if ( AV41HLTLNoAcCantidad == 0 )
            {
               // When both the multiplier code and the divisor code are 0, the concept does not
               // count toward this accumulator at all.
               if ( (0==A600HConDLGM) && (0==A601HConDLGD) )
               {
                  /* No action required. */
               }
               else
               {
                  // GozAntGoz takes only rows whose plan date lies in the current period, even
                  // though the cursor also returned previous-period rows.
                  if ( ( DateTimeUtil.ResetTime(A567HPLFch) >= DateTimeUtil.ResetTime(AV33fecIniCor) ) && ( DateTimeUtil.ResetTime(A567HPLFch) <= DateTimeUtil.ResetTime(AV34fecFinCor) ) )
                  {
                     // Multiplier code: 99 multiplies by FunHrsDiar, −99 does the same and
                     // negates, any other nonzero code multiplies by the code itself, and 0 leaves
                     // the amount unchanged. Example: quantity 2 with code 99 and FunHrsDiar 8
                     // gives 16.
                     if ( A600HConDLGM == 99 )
                     {
                        AV35HMovCantAux = AV10HMovCantS*AV18FunHrsDiar ;
                     }
                     else if ( A600HConDLGM == -99 )
                     {
                        AV35HMovCantAux = -AV10HMovCantS*AV18FunHrsDiar ;
                     }
                     else if ( A600HConDLGM != 0 )
                     {
                        AV35HMovCantAux = AV10HMovCantS*A600HConDLGM ;
                     }
                     else
                     {
                        AV35HMovCantAux = AV10HMovCantS ;
                     }
                     // Divisor code, using the same scheme as division. Example: 16 with code 99
                     // and FunHrsDiar 8 gives 2; code 4 gives 4. A FunHrsDiar of 0 with ±99 makes
                     // the decimal division throw DivideByZeroException.
                     if ( A601HConDLGD == 99 )
                     {
                        AV35HMovCantAux = AV35HMovCantAux/ (decimal)(AV18FunHrsDiar) ;
                     }
                     else if ( A601HConDLGD == -99 )
                     {
                        AV35HMovCantAux = -AV35HMovCantAux/ (decimal)(AV18FunHrsDiar) ;
                     }
                     else if ( A601HConDLGD != 0 )
                     {
                        AV35HMovCantAux = AV35HMovCantAux/ (decimal)(A601HConDLGD) ;
                     }
                     AV24GozAntGoz = (decimal)(AV24GozAntGoz+AV35HMovCantAux) ;
                  }
               }
            }
            if ( AV41HLTLNoAcCantidad == 0 )
            {
               if ( (0==A602HConDLLM) && (0==A603HConDLLD) )
               {
                  /* No action required. */
               }
               else
               {
                  // Same current-period filter and code scheme as above, using the DLLM and DLLD
                  // codes, and the result is added to LiqAntLiq.
                  if ( ( DateTimeUtil.ResetTime(A567HPLFch) >= DateTimeUtil.ResetTime(AV33fecIniCor) ) && ( DateTimeUtil.ResetTime(A567HPLFch) <= DateTimeUtil.ResetTime(AV34fecFinCor) ) )
                  {
                     if ( A602HConDLLM == 99 )
                     {
                        AV35HMovCantAux = AV10HMovCantS*AV18FunHrsDiar ;
                     }
                     else if ( A602HConDLLM == -99 )
                     {
                        AV35HMovCantAux = -AV10HMovCantS*AV18FunHrsDiar ;
                     }
                     else if ( A602HConDLLM != 0 )
                     {
                        AV35HMovCantAux = AV10HMovCantS*A602HConDLLM ;
                     }
                     else
                     {
                        AV35HMovCantAux = AV10HMovCantS ;
                     }
                     if ( A603HConDLLD == 99 )
                     {
                        AV35HMovCantAux = AV35HMovCantAux/ (decimal)(AV18FunHrsDiar) ;
                     }
                     else if ( A603HConDLLD == -99 )
                     {
                        AV35HMovCantAux = -AV35HMovCantAux/ (decimal)(AV18FunHrsDiar) ;
                     }
                     else if ( A603HConDLLD != 0 )
                     {
                        AV35HMovCantAux = AV35HMovCantAux/ (decimal)(A603HConDLLD) ;
                     }
                     AV27LiqAntLiq = (decimal)(AV27LiqAntLiq+AV35HMovCantAux) ;
                  }
               }
            }
            if ( AV41HLTLNoAcCantidad == 0 )
            {
               // The day codes DTM and DTD are converted before any date test, because the period
               // the amount belongs to is only chosen afterwards.
               if ( (0==A604HConDTM) && (0==A605HConDTD) )
               {
                  /* No action required. */
               }
               else
               {
                  // pcantdecimal gets the signed quantity and HConFracc. Its third ref argument,
                  // seeded with the current quantity, replaces AV10HMovCantS for the rest of this
                  // row.
                  GXt_decimal1 = AV10HMovCantS ;
                  new pcantdecimal(context ).execute( ref  AV10HMovCantS, ref  A606HConFracc, ref  GXt_decimal1) ;
                  AV10HMovCantS = GXt_decimal1 ;
                  if ( A604HConDTM == 99 )
                  {
                     AV35HMovCantAux = AV10HMovCantS*AV18FunHrsDiar ;
                  }
                  else if ( A604HConDTM == -99 )
                  {
                     AV35HMovCantAux = -AV10HMovCantS*AV18FunHrsDiar ;
                  }
                  else if ( A604HConDTM != 0 )
                  {
                     AV35HMovCantAux = AV10HMovCantS*A604HConDTM ;
                  }
                  else
                  {
                     AV35HMovCantAux = AV10HMovCantS ;
                  }
                  if ( A605HConDTD == 99 )
                  {
                     AV35HMovCantAux = AV35HMovCantAux/ (decimal)(AV18FunHrsDiar) ;
                  }
                  else if ( A605HConDTD == -99 )
                  {
                     AV35HMovCantAux = -AV35HMovCantAux/ (decimal)(AV18FunHrsDiar) ;
                  }
                  else if ( A605HConDTD != 0 )
                  {
                     AV35HMovCantAux = AV35HMovCantAux/ (decimal)(A605HConDTD) ;
                  }
                  // In C# && binds tighter than ||, so this reads: inside the previous period AND
                  // (mode 0 OR (mode 1 AND plan date no later than FechaUltLiq)). Any other mode
                  // never counts previous-period rows. A mode-1 row after FechaUltLiq also fails
                  // the current-period test and is dropped; that stretch is covered later by
                  // AV38DiasTraAntResto instead.
                  if ( ( DateTimeUtil.ResetTime(A567HPLFch) >= DateTimeUtil.ResetTime(AV8fecIniAnt) ) && ( DateTimeUtil.ResetTime(A567HPLFch) <= DateTimeUtil.ResetTime(AV9fecFinAnt) ) && ( (AV44modoLiqAntGen==0) || ( AV44modoLiqAntGen == 1 ) && ( DateTimeUtil.ResetTime(A567HPLFch) <= DateTimeUtil.ResetTime(AV46FechaUltLiq) ) ) )
                  {
                     AV31DiasTraAnt = (decimal)(AV31DiasTraAnt+AV35HMovCantAux) ;
                  }
                  else if ( ( DateTimeUtil.ResetTime(A567HPLFch) >= DateTimeUtil.ResetTime(AV33fecIniCor) ) && ( DateTimeUtil.ResetTime(A567HPLFch) <= DateTimeUtil.ResetTime(AV34fecFinCor) ) )
                  {
                     AV32DiasTraCor = (decimal)(AV32DiasTraCor+AV35HMovCantAux) ;
                  }
               }
            }
            pr_default.readNext(0);
         }
         pr_default.close(0);
         // LiqCurso rows are added only when the caller passed 1. All of their amounts go to the
         // current-period day count.
         if ( AV36IncLiqEnCurso == 1 )
         {
            /* Using cursor P00693 */
            pr_default.execute(1);
            // Cursor 1 has no parameters and no WHERE clause, so every LiqCurso row is processed,
            // in WId order, whatever the FunId.
            while ( (pr_default.getStatus(1) != 101) )
            {
               A961WConId = P00693_A961WConId[0] ;
               A968WConTipo = P00693_A968WConTipo[0] ;
               A959WTLId = P00693_A959WTLId[0] ;
               A962WCant = P00693_A962WCant[0] ;
               A958WId = P00693_A958WId[0] ;
               // S121 looks up TLNoAcCant for every row without caching, because LiqCurso rows are
               // not grouped by type.
               AV45WTLId = A959WTLId;
               S121();
               if ( returnInSub )
               {
                  pr_default.close(1);
                  this.cleanup();
                  return;
               }
               // Same sign rule as the movement rows: type 0 or 1 adds, higher types subtract, and
               // quantity 0 counts as ±1.
               if ( A968WConTipo <= 1 )
               {
                  if ( A962WCant == Convert.ToDecimal( 0 ) )
                  {
                     AV10HMovCantS = 1 ;
                  }
                  else
                  {
                     AV10HMovCantS = A962WCant ;
                  }
               }
               else
               {
                  if ( A962WCant == Convert.ToDecimal( 0 ) )
                  {
                     AV10HMovCantS = -1 ;
                  }
                  else
                  {
                     AV10HMovCantS = -A962WCant ;
                  }
               }
               /* Using cursor P00694 */
               pr_default.execute(2, new Object[] {A961WConId});
               // Cursor 2 fetches the concept for this row's WConId. Only its DTM and DTD codes
               // and its fraction are used, and there is no date check, so the amount is always
               // added to DiasTraCor.
               while ( (pr_default.getStatus(2) != 101) )
               {
                  A28ConId = P00694_A28ConId[0] ;
                  A268ConDTD = P00694_A268ConDTD[0] ;
                  n268ConDTD = P00694_n268ConDTD[0] ;
                  A267ConDTM = P00694_A267ConDTM[0] ;
                  n267ConDTM = P00694_n267ConDTM[0] ;
                  A232ConFracc = P00694_A232ConFracc[0] ;
                  n232ConFracc = P00694_n232ConFracc[0] ;
                  if ( AV41HLTLNoAcCantidad == 0 )
                  {
                     if ( (0==A267ConDTM) && (0==A268ConDTD) )
                     {
                        /* No action required. */
                     }
                     else
                     {
                        GXt_decimal1 = AV10HMovCantS ;
                        new pcantdecimal(context ).execute( ref  AV10HMovCantS, ref  A232ConFracc, ref  GXt_decimal1) ;
                        AV10HMovCantS = GXt_decimal1 ;
                        if ( A267ConDTM == 99 )
                        {
                           AV35HMovCantAux = AV10HMovCantS*AV18FunHrsDiar ;
                        }
                        else if ( A267ConDTM == -99 )
                        {
                           AV35HMovCantAux = -AV10HMovCantS*AV18FunHrsDiar ;
                        }
                        else if ( A267ConDTM != 0 )
                        {
                           AV35HMovCantAux = AV10HMovCantS*A267ConDTM ;
                        }
                        else
                        {
                           AV35HMovCantAux = AV10HMovCantS ;
                        }
                        if ( A268ConDTD == 99 )
                        {
                           AV35HMovCantAux = AV35HMovCantAux/ (decimal)(AV18FunHrsDiar) ;
                        }
                        else if ( A268ConDTD == -99 )
                        {
                           AV35HMovCantAux = -AV35HMovCantAux/ (decimal)(AV18FunHrsDiar) ;
                        }
                        else if ( A268ConDTD != 0 )
                        {
                           AV35HMovCantAux = AV35HMovCantAux/ (decimal)(A268ConDTD) ;
                        }
                        AV32DiasTraCor = (decimal)(AV32DiasTraCor+AV35HMovCantAux) ;
                     }
                  }
                  // Only the first concept row returned is used.
                  break;
               }
               // Cursor 2 is closed before cursor 1 advances, so it can be executed again with the
               // next row's WConId.
               pr_default.close(2);
               pr_default.readNext(1);
            }
            pr_default.close(1);
         }
         // pdiastanual is given each period's bounds and FunDiasTra. Its results AV13DiasAnuAnt
         // and AV14DiasAnuCor become the denominators of the proration below.
         GXt_decimal1 = AV13DiasAnuAnt ;
         new pdiastanual(context ).execute(  AV8fecIniAnt,  AV9fecFinAnt,  AV17FunDiasTra, out  GXt_decimal1) ;
         AV13DiasAnuAnt = GXt_decimal1 ;
         GXt_decimal1 = AV14DiasAnuCor ;
         new pdiastanual(context ).execute(  AV33fecIniCor,  AV34fecFinCor,  AV17FunDiasTra, out  GXt_decimal1) ;
         AV14DiasAnuCor = GXt_decimal1 ;
         // Reads a parameter keyed "DiasLic"/"ModoCalc" into AV43ModoDiasLic through the ref
         // argument. A result of 0 is treated as mode 1, which selects the simple proration
         // formula.
         GXt_char2 = "DiasLic" ;
         GXt_char3 = "ModoCalc" ;
         GXt_int4 = 0 ;
         new pparln40(context ).execute( ref  GXt_char2, ref  GXt_char3, ref  GXt_int4, ref  AV43ModoDiasLic) ;
         if ( AV43ModoDiasLic == 0 )
         {
            AV43ModoDiasLic = 1 ;
         }
         if ( AV44modoLiqAntGen == 1 )
         {
            GXt_decimal1 = AV38DiasTraAntResto ;
            new pdiastanual(context ).execute(  DateTimeUtil.DAdd( AV46FechaUltLiq,1),  AV9fecFinAnt,  AV17FunDiasTra, out  GXt_decimal1) ;
            AV38DiasTraAntResto = GXt_decimal1 ;
         }
         else
         {
            AV38DiasTraAntResto = 0 ;
         }
         // GXt_decimal1 is reset to 0.00 before it is passed by ref. The previous-period day total
         // given here already includes AV38DiasTraAntResto. This call fills GozAntGen and
         // GozCorGen and the three out values that the mode-2 formulas use.
         GXt_decimal1 = 0.00m ;
         new pcalcdiaslicencia(context ).execute( ref  AV16FunDiasLic, ref  AV19FunFecReco, ref  AV20FunFecBaja,  AV51FunMenJor,  AV17FunDiasTra, ref  AV21FecCalculo, ref  GXt_decimal1,  AV31DiasTraAnt+AV38DiasTraAntResto,  AV32DiasTraCor, ref  AV23GozAntGen, ref  AV29GozCorGen, out  AV37DiasLicBase, out  AV47DiasAntigCor, out  AV48DiasAntigAnt) ;
         // Previous-period share. A total of 0 days or fewer gives 0, and a total of at least
         // DiasAnuAnt gives all of GozAntGen. A DiasAnuAnt of 0 or less also gives all of
         // GozAntGen, and it also avoids a division by zero.
         if ( AV13DiasAnuAnt > Convert.ToDecimal( 0 ) )
         {
            if ( AV31DiasTraAnt+AV38DiasTraAntResto <= Convert.ToDecimal( 0 ) )
            {
               AV26LiqAntGen = 0 ;
            }
            else if ( AV31DiasTraAnt+AV38DiasTraAntResto >= AV13DiasAnuAnt )
            {
               AV26LiqAntGen = AV23GozAntGen ;
            }
            else
            {
               if ( AV43ModoDiasLic == 1 )
               {
                  AV26LiqAntGen = NumberUtil.Round( AV23GozAntGen*(AV31DiasTraAnt+AV38DiasTraAntResto)/ (decimal)(AV13DiasAnuAnt), 2) ;
               }
               else
               {
                  // Other modes: pdiastanual scales DiasLicBase to the previous period. That
                  // figure is prorated by days and DiasAntigAnt is added before rounding.
                  GXt_decimal1 = AV49diasLicBaseFracc ;
                  new pdiastanual(context ).execute(  AV8fecIniAnt,  AV9fecFinAnt,  AV37DiasLicBase, out  GXt_decimal1) ;
                  AV49diasLicBaseFracc = GXt_decimal1 ;
                  AV26LiqAntGen = NumberUtil.Round( AV49diasLicBaseFracc*(AV31DiasTraAnt+AV38DiasTraAntResto)/ (decimal)(AV13DiasAnuAnt)+(decimal)(AV48DiasAntigAnt), 2) ;
               }
            }
         }
         else
         {
            AV26LiqAntGen = AV23GozAntGen ;
         }
         // Current-period share. Here only an exact 0 gives 0, so a negative day total reaches the
         // proportional branch and yields a negative share.
         if ( AV14DiasAnuCor > Convert.ToDecimal( 0 ) )
         {
            if ( AV32DiasTraCor == Convert.ToDecimal( 0 ) )
            {
               AV30LiqCorGen = 0 ;
            }
            else if ( AV32DiasTraCor >= AV14DiasAnuCor )
            {
               AV30LiqCorGen = AV29GozCorGen ;
            }
            else
            {
               if ( AV43ModoDiasLic == 1 )
               {
                  AV30LiqCorGen = NumberUtil.Round( AV29GozCorGen*AV32DiasTraCor/ (decimal)(AV14DiasAnuCor), 2) ;
               }
               else
               {
                  GXt_decimal1 = AV49diasLicBaseFracc ;
                  new pdiastanual(context ).execute(  AV33fecIniCor,  AV34fecFinCor,  AV37DiasLicBase, out  GXt_decimal1) ;
                  AV49diasLicBaseFracc = GXt_decimal1 ;
                  AV30LiqCorGen = NumberUtil.Round( AV49diasLicBaseFracc*AV32DiasTraCor/ (decimal)(AV14DiasAnuCor)+(decimal)(AV47DiasAntigCor), 2) ;
               }
            }
         }
         else
         {
            AV30LiqCorGen = AV29GozCorGen ;
         }
         // 9 is the rounding mode that stays if pparln40 leaves the ref value unchanged for keys
         // "PLANLICEN"/"REDONDEOM".
         AV50redondeoModo = 9 ;
         GXt_char3 = "PLANLICEN" ;
         GXt_char2 = "REDONDEOM" ;
         GXt_int4 = 0 ;
         new pparln40(context ).execute( ref  GXt_char3, ref  GXt_char2, ref  GXt_int4, ref  AV50redondeoModo) ;
         // Both generated shares are rounded with CfRedLicen and the mode only when the factor is
         // nonzero. predond returns its result in the fourth ref argument.
         if ( AV22CfRedLicen != Convert.ToDecimal( 0 ) )
         {
            GXt_decimal1 = AV26LiqAntGen ;
            new predond(context ).execute( ref  AV26LiqAntGen, ref  AV22CfRedLicen, ref  AV50redondeoModo, ref  GXt_decimal1) ;
            AV26LiqAntGen = GXt_decimal1 ;
            GXt_decimal1 = AV30LiqCorGen ;
            new predond(context ).execute( ref  AV30LiqCorGen, ref  AV22CfRedLicen, ref  AV50redondeoModo, ref  GXt_decimal1) ;
            AV30LiqCorGen = GXt_decimal1 ;
         }
         // The pending amount is the rounded LiqAntGen minus what was accumulated in LiqAntLiq,
         // floored at 0. For example, 10 − 12 gives −2, which becomes 0.
         AV28LiqAntNol = NumberUtil.Round( AV26LiqAntGen - AV27LiqAntLiq, 2) ;
         if ( AV28LiqAntNol < Convert.ToDecimal( 0 ) )
         {
            AV28LiqAntNol = 0 ;
         }
         // GozAntGen and GozCorGen are rounded with a fixed factor of 1.00 and the same mode. The
         // temporaries swap roles between the two calls, but each call still returns through its
         // fourth argument.
         GXt_decimal1 = AV23GozAntGen ;
         GXt_decimal5 = 1.00m ;
         new predond(context ).execute( ref  AV23GozAntGen, ref  GXt_decimal5, ref  AV50redondeoModo, ref  GXt_decimal1) ;
         AV23GozAntGen = GXt_decimal1 ;
         GXt_decimal5 = AV29GozCorGen ;
         GXt_decimal1 = 1.00m ;
         new predond(context ).execute( ref  AV29GozCorGen, ref  GXt_decimal1, ref  AV50redondeoModo, ref  GXt_decimal5) ;
         AV29GozCorGen = GXt_decimal5 ;
         AV25GozAntNog = NumberUtil.Round( AV23GozAntGen - AV24GozAntGoz, 2) ;
         if ( AV25GozAntNog < Convert.ToDecimal( 0 ) )
         {
            AV25GozAntNog = 0 ;
         }
         // Runs only after every output field has been set; execute copies them out after this
         // returns.
         this.cleanup();
      }

      /// <summary>
      /// Finds TLNoAcCant for the liquidation number in AV39HCorLiq, but only when it differs from
      /// the last one looked up. Between lookups AV41HLTLNoAcCantidad keeps its value for the
      /// following rows. When no HisLiq row matches, it stays at 0. Only the first matching row is
      /// read.
      /// </summary>
      protected void S111( )
      {
         returnInSub = false;
         if ( AV39HCorLiq != AV40HCorLiqAnt )
         {
            AV41HLTLNoAcCantidad = 0 ;
            /* Using cursor P00695 */
            pr_default.execute(3, new Object[] {AV39HCorLiq});
            while ( (pr_default.getStatus(3) != 101) )
            {
               A414HLTLId = P00695_A414HLTLId[0] ;
               A413HLCorLiq = P00695_A413HLCorLiq[0] ;
               A1350HLTLNoAcCa = P00695_A1350HLTLNoAcCa[0] ;
               A1350HLTLNoAcCa = P00695_A1350HLTLNoAcCa[0] ;
               AV41HLTLNoAcCantidad = A1350HLTLNoAcCa ;
               break;
            }
            pr_default.close(3);
            AV40HCorLiqAnt = AV39HCorLiq ;
         }
      }

      /// <summary>
      /// Finds TLNoAcCant for the type in AV45WTLId on every call. It resets the value to 0 first,
      /// so an unknown type counts as 0.
      /// </summary>
      protected void S121( )
      {
         returnInSub = false;
         AV41HLTLNoAcCantidad = 0 ;
         /* Using cursor P00696 */
         pr_default.execute(4, new Object[] {AV45WTLId});
         while ( (pr_default.getStatus(4) != 101) )
         {
            A12TLId = P00696_A12TLId[0] ;
            A1351TLNoAcCant = P00696_A1351TLNoAcCant[0] ;
            AV41HLTLNoAcCantidad = A1351TLNoAcCant ;
            if (true) break;
         }
         pr_default.close(4);
      }

      /// <summary>
      /// Connections are closed only by an instance built with the parameterless constructor.
      /// Instances that share a caller's context leave them open.
      /// </summary>
      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         ExitApp();
      }

      /// <summary>
      /// Has an empty body. executePrivate and the two subroutines close every cursor they open
      /// themselves.
      /// </summary>
      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Resets the period dates and allocates one-element buffer arrays, then hands them to a
      /// DataStoreProvider. Within each cursor's Object[], the order must match the buf indexes in
      /// getResults, or values land in the wrong fields.
      /// </summary>
      public override void initialize( )
      {
         AV8fecIniAnt = (DateTime)(DateTime.MinValue) ;
         AV9fecFinAnt = (DateTime)(DateTime.MinValue) ;
         AV33fecIniCor = (DateTime)(DateTime.MinValue) ;
         AV34fecFinCor = (DateTime)(DateTime.MinValue) ;
         scmdbuf = "" ;
         P00692_A573HConId = new short[1] ;
         P00692_A572HConTipo = new short[1] ;
         P00692_A605HConDTD = new short[1] ;
         P00692_n605HConDTD = new bool[] {false} ;
         P00692_A604HConDTM = new short[1] ;
         P00692_n604HConDTM = new bool[] {false} ;
         P00692_A603HConDLLD = new short[1] ;
         P00692_n603HConDLLD = new bool[] {false} ;
         P00692_A602HConDLLM = new short[1] ;
         P00692_n602HConDLLM = new bool[] {false} ;
         P00692_A601HConDLGD = new short[1] ;
         P00692_n601HConDLGD = new bool[] {false} ;
         P00692_A600HConDLGM = new short[1] ;
         P00692_n600HConDLGM = new bool[] {false} ;
         P00692_A12TLId = new string[] {""} ;
         P00692_A898TLAdelanto = new string[] {""} ;
         P00692_n898TLAdelanto = new bool[] {false} ;
         P00692_A567HPLFch = new DateTime[] {DateTime.MinValue} ;
         P00692_A81FunId = new int[1] ;
         P00692_A568HCorLiq = new int[1] ;
         P00692_A574HMovCant = new decimal[1] ;
         P00692_A606HConFracc = new decimal[1] ;
         P00692_n606HConFracc = new bool[] {false} ;
         P00692_A569HCorLin = new short[1] ;
         A12TLId = "" ;
         A898TLAdelanto = "" ;
         A567HPLFch = DateTime.MinValue ;
         P00693_A961WConId = new short[1] ;
         P00693_A968WConTipo = new short[1] ;
         P00693_A959WTLId = new string[] {""} ;
         P00693_A962WCant = new decimal[1] ;
         P00693_A958WId = new short[1] ;
         A959WTLId = "" ;
         AV45WTLId = "" ;
         P00694_A28ConId = new short[1] ;
         P00694_A268ConDTD = new short[1] ;
         P00694_n268ConDTD = new bool[] {false} ;
         P00694_A267ConDTM = new short[1] ;
         P00694_n267ConDTM = new bool[] {false} ;
         P00694_A232ConFracc = new decimal[1] ;
         P00694_n232ConFracc = new bool[] {false} ;
         GXt_char3 = "" ;
         GXt_char2 = "" ;
         A414HLTLId = "" ;
         P00695_A414HLTLId = new string[] {""} ;
         P00695_A413HLCorLiq = new int[1] ;
         P00695_A1350HLTLNoAcCa = new short[1] ;
         P00696_A12TLId = new string[] {""} ;
         P00696_A1351TLNoAcCant = new short[1] ;
         // The five groups line up with cursor numbers 0 to 4 as used in pr_default.execute and
         // getCursors.
         pr_default = new DataStoreProvider(context, new pcalclicencia__default(),
            new Object[][] {
                new Object[] {
               P00692_A573HConId, P00692_A572HConTipo, P00692_A605HConDTD, P00692_n605HConDTD, P00692_A604HConDTM, P00692_n604HConDTM, P00692_A603HConDLLD, P00692_n603HConDLLD, P00692_A602HConDLLM, P00692_n602HConDLLM,
               P00692_A601HConDLGD, P00692_n601HConDLGD, P00692_A600HConDLGM, P00692_n600HConDLGM, P00692_A12TLId, P00692_A898TLAdelanto, P00692_n898TLAdelanto, P00692_A567HPLFch, P00692_A81FunId, P00692_A568HCorLiq,
               P00692_A574HMovCant, P00692_A606HConFracc, P00692_n606HConFracc, P00692_A569HCorLin
               }
               , new Object[] {
               P00693_A961WConId, P00693_A968WConTipo, P00693_A959WTLId, P00693_A962WCant, P00693_A958WId
               }
               , new Object[] {
               P00694_A28ConId, P00694_A268ConDTD, P00694_n268ConDTD, P00694_A267ConDTM, P00694_n267ConDTM, P00694_A232ConFracc, P00694_n232ConFracc
               }
               , new Object[] {
               P00695_A414HLTLId, P00695_A413HLCorLiq, P00695_A1350HLTLNoAcCa
               }
               ,
               new Object[] {
               P00696_A12TLId, P00696_A1351TLNoAcCant
               }
            }
         );
         context.Gx_err = 0;
      }

      /// <summary>
      /// The fields holding a cursor column are overwritten on every fetch, while the period dates
      /// and accumulators persist across the whole run.
      /// </summary>
      private short AV16FunDiasLic ;
      private short AV17FunDiasTra ;
      private short AV44modoLiqAntGen ;
      private short AV36IncLiqEnCurso ;
      private short A573HConId ;
      private short A572HConTipo ;
      private short A605HConDTD ;
      private short A604HConDTM ;
      private short A603HConDLLD ;
      private short A602HConDLLM ;
      private short A601HConDLGD ;
      private short A600HConDLGM ;
      private short A569HCorLin ;
      private short AV41HLTLNoAcCantidad ;
      private short A961WConId ;
      private short A968WConTipo ;
      private short A958WId ;
      private short A28ConId ;
      private short A268ConDTD ;
      private short A267ConDTM ;
      private short AV43ModoDiasLic ;
      private short AV37DiasLicBase ;
      private short AV47DiasAntigCor ;
      private short AV48DiasAntigAnt ;
      private short AV50redondeoModo ;
      private short GXt_int4 ;
      private short A1350HLTLNoAcCa ;
      private short A1351TLNoAcCant ;
      private int AV15FunId ;
      private int AV40HCorLiqAnt ;
      private int A81FunId ;
      private int A568HCorLiq ;
      private int AV39HCorLiq ;
      private int A413HLCorLiq ;
      private decimal AV18FunHrsDiar ;
      private decimal AV22CfRedLicen ;
      private decimal AV23GozAntGen ;
      private decimal AV24GozAntGoz ;
      private decimal AV25GozAntNog ;
      private decimal AV26LiqAntGen ;
      private decimal AV27LiqAntLiq ;
      private decimal AV28LiqAntNol ;
      private decimal AV29GozCorGen ;
      private decimal AV30LiqCorGen ;
      private decimal AV31DiasTraAnt ;
      private decimal AV32DiasTraCor ;
      private decimal A574HMovCant ;
      private decimal A606HConFracc ;
      private decimal AV10HMovCantS ;
      private decimal AV35HMovCantAux ;
      private decimal A962WCant ;
      private decimal A232ConFracc ;
      private decimal AV13DiasAnuAnt ;
      private decimal AV14DiasAnuCor ;
      private decimal AV38DiasTraAntResto ;
      private decimal AV49diasLicBaseFracc ;
      private decimal GXt_decimal5 ;
      private decimal GXt_decimal1 ;
      private string AV51FunMenJor ;
      private string scmdbuf ;
      private string A12TLId ;
      private string A898TLAdelanto ;
      private string A959WTLId ;
      private string AV45WTLId ;
      private string GXt_char3 ;
      private string GXt_char2 ;
      private string A414HLTLId ;
      private DateTime AV19FunFecReco ;
      private DateTime AV20FunFecBaja ;
      private DateTime AV21FecCalculo ;
      private DateTime AV46FechaUltLiq ;
      private DateTime AV8fecIniAnt ;
      private DateTime AV9fecFinAnt ;
      private DateTime AV33fecIniCor ;
      private DateTime AV34fecFinCor ;
      private DateTime A567HPLFch ;
      /// <summary>
      /// Null flags filled from rslt.wasNull for the nullable columns of cursors 0 and 2.
      /// </summary>
      private bool n605HConDTD ;
      private bool n604HConDTM ;
      private bool n603HConDLLD ;
      private bool n602HConDLLM ;
      private bool n601HConDLGD ;
      private bool n600HConDLGM ;
      private bool n898TLAdelanto ;
      private bool n606HConFracc ;
      /// <summary>
      /// Cleared at the start of both S111 and S121 and tested after each call to them.
      /// </summary>
      private bool returnInSub ;
      private bool n268ConDTD ;
      private bool n267ConDTM ;
      private bool n232ConFracc ;
      private IGxDataStore dsTELLAVIO_MASTER ;
      private IGxDataStore dsMaster ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private short[] P00692_A573HConId ;
      private short[] P00692_A572HConTipo ;
      private short[] P00692_A605HConDTD ;
      private bool[] P00692_n605HConDTD ;
      private short[] P00692_A604HConDTM ;
      private bool[] P00692_n604HConDTM ;
      private short[] P00692_A603HConDLLD ;
      private bool[] P00692_n603HConDLLD ;
      private short[] P00692_A602HConDLLM ;
      private bool[] P00692_n602HConDLLM ;
      private short[] P00692_A601HConDLGD ;
      private bool[] P00692_n601HConDLGD ;
      private short[] P00692_A600HConDLGM ;
      private bool[] P00692_n600HConDLGM ;
      private string[] P00692_A12TLId ;
      private string[] P00692_A898TLAdelanto ;
      private bool[] P00692_n898TLAdelanto ;
      private DateTime[] P00692_A567HPLFch ;
      private int[] P00692_A81FunId ;
      private int[] P00692_A568HCorLiq ;
      private decimal[] P00692_A574HMovCant ;
      private decimal[] P00692_A606HConFracc ;
      private bool[] P00692_n606HConFracc ;
      private short[] P00692_A569HCorLin ;
      private short[] P00693_A961WConId ;
      private short[] P00693_A968WConTipo ;
      private string[] P00693_A959WTLId ;
      private decimal[] P00693_A962WCant ;
      private short[] P00693_A958WId ;
      private short[] P00694_A28ConId ;
      private short[] P00694_A268ConDTD ;
      private bool[] P00694_n268ConDTD ;
      private short[] P00694_A267ConDTM ;
      private bool[] P00694_n267ConDTM ;
      private decimal[] P00694_A232ConFracc ;
      private bool[] P00694_n232ConFracc ;
      private string[] P00695_A414HLTLId ;
      private int[] P00695_A413HLCorLiq ;
      private short[] P00695_A1350HLTLNoAcCa ;
      private string[] P00696_A12TLId ;
      private short[] P00696_A1351TLNoAcCant ;
      private decimal aP11_GozAntGen ;
      private decimal aP12_GozAntGoz ;
      private decimal aP13_GozAntNog ;
      private decimal aP14_LiqAntGen ;
      private decimal aP15_LiqAntLiq ;
      private decimal aP16_LiqAntNol ;
      private decimal aP17_GozCorGen ;
      private decimal aP18_LiqCorGen ;
      private decimal aP19_DiasTraAnt ;
      private decimal aP20_DiasTraCor ;
      /// <summary>
      /// executeUdp passes this field as the ref IncLiqEnCurso argument, because it has no
      /// parameter of its own for it.
      /// </summary>
      private short aP21_IncLiqEnCurso ;
   }

   /// <summary>
   /// Defines the five SQL statements with their parameters, and copies each fetched row into the
   /// caller's buffer arrays by position.
   /// </summary>
   public class pcalclicencia__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Returns the cursors in definition order, so index n here is cursor n in
      /// pr_default.execute(n).
      /// </summary>
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
         ,new ForEachCursor(def[2])
         ,new ForEachCursor(def[3])
         ,new ForEachCursor(def[4])
       };
    }

    /// <summary>
    /// Static, so the definitions are built on the first getCursors call and shared by every
    /// instance after that.
    /// </summary>
    private static CursorDef[] def;
    private void cursorDefinitions( )
    {
       if ( def == null )
       {
          Object[] prmP00692 ;
          // The parameter order must match the Object[] passed to pr_default.execute(0): FunId,
          // then previous-period start, then current-period end.
          prmP00692 = new Object[] {
          new ParDef("@AV15FunId",GXType.Int32,9,0) ,
          new ParDef("@AV8fecIniAnt",GXType.Date,8,0) ,
          new ParDef("@AV34fecFinCor",GXType.Date,8,0)
          } ;
          Object[] prmP00693 ;
          prmP00693 = new Object[] {
          } ;
          Object[] prmP00694 ;
          prmP00694 = new Object[] {
          new ParDef("@WConId",GXType.Int16,4,0)
          } ;
          Object[] prmP00695 ;
          prmP00695 = new Object[] {
          new ParDef("@AV39HCorLiq",GXType.Int32,9,0)
          } ;
          Object[] prmP00696 ;
          prmP00696 = new Object[] {
          new ParDef("@AV45WTLId",GXType.Char,3,0)
          } ;
          // Cursor 0 inner-joins plan and concept tables and left-joins TipoLiq, so a movement
          // whose type is missing from TipoLiq is still returned, with TLAdelanto null. Cursors 2
          // to 4 are read once per execution and then closed.
          def= new CursorDef[] {
              new CursorDef("P00692", "SELECT T3.[HConId], T3.[HConTipo], T3.[HConDTD], T3.[HConDTM], T3.[HConDLLD], T3.[HConDLLM], T3.[HConDLGD], T3.[HConDLGM], T2.[TLId], T4.[TLAdelanto], T2.[HPLFch], T1.[FunId], T1.[HCorLiq], T1.[HMovCant], T3.[HConFracc], T1.[HCorLin] FROM ((([HisMov] T1 WITH (NOLOCK) INNER JOIN [HisPlan] T2 WITH (NOLOCK) ON T2.[FunId] = T1.[FunId] AND T2.[HCorLiq] = T1.[HCorLiq]) INNER JOIN [HisConc] T3 WITH (NOLOCK) ON T3.[HConId] = T1.[HConId]) LEFT JOIN [TipoLiq] T4 WITH (NOLOCK) ON T4.[TLId] = T2.[TLId]) WHERE (T1.[FunId] = @AV15FunId) AND (T2.[HPLFch] >= @AV8fecIniAnt) AND (T2.[HPLFch] <= @AV34fecFinCor) ORDER BY T1.[FunId], T1.[HCorLiq], T1.[HCorLin] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00692,100, GxCacheFrequency.OFF ,false,false )
             ,new CursorDef("P00693", "SELECT [WConId], [WConTipo], [WTLId], [WCant], [WId] FROM [LiqCurso] WITH (NOLOCK) ORDER BY [WId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00693,100, GxCacheFrequency.OFF ,false,false )
             ,new CursorDef("P00694", "SELECT [ConId], [ConDTD], [ConDTM], [ConFracc] FROM [Concepto] WITH (NOLOCK) WHERE [ConId] = @WConId ORDER BY [ConId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00694,1, GxCacheFrequency.OFF ,false,true )
             ,new CursorDef("P00695", "SELECT T1.[HLTLId] AS HLTLId, T1.[HLCorLiq], T2.[TLNoAcCant] AS HLTLNoAcCa FROM ([HisLiq] T1 WITH (NOLOCK) INNER JOIN [TipoLiq] T2 WITH (NOLOCK) ON T2.[TLId] = T1.[HLTLId]) WHERE T1.[HLCorLiq] = @AV39HCorLiq ORDER BY T1.[HLCorLiq] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00695,1, GxCacheFrequency.OFF ,false,true )
             ,new CursorDef("P00696", "SELECT [TLId], [TLNoAcCant] FROM [TipoLiq] WITH (NOLOCK) WHERE [TLId] = @AV45WTLId ORDER BY [TLId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00696,1, GxCacheFrequency.OFF ,false,true )
          };
       }
    }

    /// <summary>
    /// Copies the current row into buf slot by slot, using 1-based column ordinals in SELECT order.
    /// Each wasNull is checked straight after reading the same ordinal.
    /// </summary>
    public void getResults( int cursor ,
                            IFieldGetter rslt ,
                            Object[] buf )
    {
       switch ( cursor )
       {
             // The 16 columns of cursor 0 fill 24 slots, because the nullable columns each add a
             // flag slot after their value.
             case 0 :
                ((short[]) buf[0])[0] = rslt.getShort(1);
                ((short[]) buf[1])[0] = rslt.getShort(2);
                ((short[]) buf[2])[0] = rslt.getShort(3);
                ((bool[]) buf[3])[0] = rslt.wasNull(3);
                ((short[]) buf[4])[0] = rslt.getShort(4);
                ((bool[]) buf[5])[0] = rslt.wasNull(4);
                ((short[]) buf[6])[0] = rslt.getShort(5);
                ((bool[]) buf[7])[0] = rslt.wasNull(5);
                ((short[]) buf[8])[0] = rslt.getShort(6);
                ((bool[]) buf[9])[0] = rslt.wasNull(6);
                ((short[]) buf[10])[0] = rslt.getShort(7);
                ((bool[]) buf[11])[0] = rslt.wasNull(7);
                ((short[]) buf[12])[0] = rslt.getShort(8);
                ((bool[]) buf[13])[0] = rslt.wasNull(8);
                ((string[]) buf[14])[0] = rslt.getString(9, 3);
                ((string[]) buf[15])[0] = rslt.getString(10, 1);
                ((bool[]) buf[16])[0] = rslt.wasNull(10);
                ((DateTime[]) buf[17])[0] = rslt.getGXDate(11);
                ((int[]) buf[18])[0] = rslt.getInt(12);
                ((int[]) buf[19])[0] = rslt.getInt(13);
                ((decimal[]) buf[20])[0] = rslt.getDecimal(14);
                ((decimal[]) buf[21])[0] = rslt.getDecimal(15);
                ((bool[]) buf[22])[0] = rslt.wasNull(15);
                ((short[]) buf[23])[0] = rslt.getShort(16);
                return;
             // LiqCurso row: concept, type, liquidation type (read with length 3), quantity and
             // WId.
             case 1 :
                ((short[]) buf[0])[0] = rslt.getShort(1);
                ((short[]) buf[1])[0] = rslt.getShort(2);
                ((string[]) buf[2])[0] = rslt.getString(3, 3);
                ((decimal[]) buf[3])[0] = rslt.getDecimal(4);
                ((short[]) buf[4])[0] = rslt.getShort(5);
                return;
             // Concept row: the three nullable columns each get a flag right after their value.
             case 2 :
                ((short[]) buf[0])[0] = rslt.getShort(1);
                ((short[]) buf[1])[0] = rslt.getShort(2);
                ((bool[]) buf[2])[0] = rslt.wasNull(2);
                ((short[]) buf[3])[0] = rslt.getShort(3);
                ((bool[]) buf[4])[0] = rslt.wasNull(3);
                ((decimal[]) buf[5])[0] = rslt.getDecimal(4);
                ((bool[]) buf[6])[0] = rslt.wasNull(4);
                return;
             // HisLiq/TipoLiq row. Slot 2 receives TLNoAcCant through its alias HLTLNoAcCa.
             case 3 :
                ((string[]) buf[0])[0] = rslt.getString(1, 3);
                ((int[]) buf[1])[0] = rslt.getInt(2);
                ((short[]) buf[2])[0] = rslt.getShort(3);
                return;
             // TipoLiq row: its id and TLNoAcCant, which S121 copies into AV41HLTLNoAcCantidad.
             case 4 :
                ((string[]) buf[0])[0] = rslt.getString(1, 3);
                ((short[]) buf[1])[0] = rslt.getShort(2);
                return;
       }
    }

 }

}
