/*
 * Computes leave-day figures for one employee for the year before the calculation date and for the
 * calculation year itself. execute copies its parameters into fields, initialize builds the cursor
 * buffers and data store provider, and executePrivate reads two configuration values through
 * pparln40. It then reads the base row (DiLAnios = 0) of table DiasLic1 and calls S111 once per
 * year. S111 looks up the row matching the seniority years, prorates it over the worked part of
 * the year and passes it to predond. Results return through the ref and out parameters, and
 * pcalcdiaslicencia__default defines the two SQL cursors that fill the buffers.
 */
using System;
using System.Threading;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
	/// <summary>
	/// All working values live in instance fields, so S111 reads and writes the same fields that
	/// executePrivate sets before each call.
	/// </summary>
	public class pcalcdiaslicencia : GXProcedure
	{
		/// <summary>
		/// Standalone entry: builds its own context and sets IsMain, so cleanup closes the
		/// connections it opened.
		/// </summary>
		public pcalcdiaslicencia( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsSAICO_MASTER = context.GetDataStore("SAICO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
			IsMain = true ;
			context.SetDefaultTheme("GenteagCarmine");
		}

		/// <summary>
		/// Runs inside a caller's context; IsMain is false, so cleanup leaves the caller's
		/// connections open.
		/// </summary>
		public pcalcdiaslicencia( IGxContext context )
		{
			this.context = context;
			IsMain = false ;
			dsSAICO_MASTER = context.GetDataStore("SAICO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
		}

		/// <summary>
		/// initialize must run before executePrivate because it creates pr_default and the buffers
		/// the cursors fill; every ref argument is written back, so the two day totals come out
		/// replaced, not added to.
		/// </summary>
		public void execute( ref short aP0_DiLId ,
							 ref DateTime aP1_FunFecReco ,
							 ref DateTime aP2_FunFecBaja ,
							 string aP3_FunMenJor ,
							 short aP4_FunDiasTrabajoAnual ,
							 ref DateTime aP5_FecCalculo ,
							 ref decimal aP6_CfRedLicen ,
							 decimal aP7_DiasTraAnt ,
							 decimal aP8_DiasTraCor ,
							 ref decimal aP9_DiasAnteri ,
							 ref decimal aP10_DiasCorrie ,
							 out short aP11_DiasLicBase ,
							 out short aP12_DiasAntigCor ,
							 out short aP13_DiasAntigAnt )
		{
			this.AV9DiLId = aP0_DiLId;
			this.AV10FunFecReco = aP1_FunFecReco;
			this.AV11FunFecBaja = aP2_FunFecBaja;
			this.AV28FunMenJor = aP3_FunMenJor;
			this.AV33FunDiasTrabajoAnual = aP4_FunDiasTrabajoAnual;
			this.AV12FecCalculo = aP5_FecCalculo;
			this.AV8CfRedLicen = aP6_CfRedLicen;
			this.AV30DiasTraAnt = aP7_DiasTraAnt;
			this.AV32DiasTraCor = aP8_DiasTraCor;
			this.AV13DiasAnteri = aP9_DiasAnteri;
			this.AV14DiasCorrie = aP10_DiasCorrie;
			// Outputs start at zero, so any branch that does not set them, such as a recognition
			// date after the calculation date, returns 0.
			this.AV25DiasLicBase = 0 ;
			this.AV24DiasAntigCor = 0 ;
			this.AV23DiasAntigAnt = 0 ;
			initialize();
			executePrivate();
			aP0_DiLId=this.AV9DiLId;
			aP1_FunFecReco=this.AV10FunFecReco;
			aP2_FunFecBaja=this.AV11FunFecBaja;
			aP5_FecCalculo=this.AV12FecCalculo;
			aP6_CfRedLicen=this.AV8CfRedLicen;
			aP9_DiasAnteri=this.AV13DiasAnteri;
			aP10_DiasCorrie=this.AV14DiasCorrie;
			aP11_DiasLicBase=this.AV25DiasLicBase;
			aP12_DiasAntigCor=this.AV24DiasAntigCor;
			aP13_DiasAntigAnt=this.AV23DiasAntigAnt;
		}

		/// <summary>
		/// Same calculation as execute, but the seniority days for the previous year come back as
		/// the return value instead of a final out parameter.
		/// </summary>
		public short executeUdp( ref short aP0_DiLId ,
								 ref DateTime aP1_FunFecReco ,
								 ref DateTime aP2_FunFecBaja ,
								 string aP3_FunMenJor ,
								 short aP4_FunDiasTrabajoAnual ,
								 ref DateTime aP5_FecCalculo ,
								 ref decimal aP6_CfRedLicen ,
								 decimal aP7_DiasTraAnt ,
								 decimal aP8_DiasTraCor ,
								 ref decimal aP9_DiasAnteri ,
								 ref decimal aP10_DiasCorrie ,
								 out short aP11_DiasLicBase ,
								 out short aP12_DiasAntigCor )
		{
			execute(ref aP0_DiLId, ref aP1_FunFecReco, ref aP2_FunFecBaja, aP3_FunMenJor, aP4_FunDiasTrabajoAnual, ref aP5_FecCalculo, ref aP6_CfRedLicen, aP7_DiasTraAnt, aP8_DiasTraCor, ref aP9_DiasAnteri, ref aP10_DiasCorrie, out aP11_DiasLicBase, out aP12_DiasAntigCor, out aP13_DiasAntigAnt);
			return AV23DiasAntigAnt ;
		}

		/// <summary>
		/// Runs the calculation on a fresh instance on a thread-pool thread; the method copies
		/// values back and returns without waiting for that run to finish.
		/// </summary>
		public void executeSubmit( ref short aP0_DiLId ,
								   ref DateTime aP1_FunFecReco ,
								   ref DateTime aP2_FunFecBaja ,
								   string aP3_FunMenJor ,
								   short aP4_FunDiasTrabajoAnual ,
								   ref DateTime aP5_FecCalculo ,
								   ref decimal aP6_CfRedLicen ,
								   decimal aP7_DiasTraAnt ,
								   decimal aP8_DiasTraCor ,
								   ref decimal aP9_DiasAnteri ,
								   ref decimal aP10_DiasCorrie ,
								   out short aP11_DiasLicBase ,
								   out short aP12_DiasAntigCor ,
								   out short aP13_DiasAntigAnt )
		{
			pcalcdiaslicencia objpcalcdiaslicencia;
			objpcalcdiaslicencia = new pcalcdiaslicencia();
			objpcalcdiaslicencia.AV9DiLId = aP0_DiLId;
			objpcalcdiaslicencia.AV10FunFecReco = aP1_FunFecReco;
			objpcalcdiaslicencia.AV11FunFecBaja = aP2_FunFecBaja;
			objpcalcdiaslicencia.AV28FunMenJor = aP3_FunMenJor;
			objpcalcdiaslicencia.AV33FunDiasTrabajoAnual = aP4_FunDiasTrabajoAnual;
			objpcalcdiaslicencia.AV12FecCalculo = aP5_FecCalculo;
			objpcalcdiaslicencia.AV8CfRedLicen = aP6_CfRedLicen;
			objpcalcdiaslicencia.AV30DiasTraAnt = aP7_DiasTraAnt;
			objpcalcdiaslicencia.AV32DiasTraCor = aP8_DiasTraCor;
			objpcalcdiaslicencia.AV13DiasAnteri = aP9_DiasAnteri;
			objpcalcdiaslicencia.AV14DiasCorrie = aP10_DiasCorrie;
			objpcalcdiaslicencia.AV25DiasLicBase = 0 ;
			objpcalcdiaslicencia.AV24DiasAntigCor = 0 ;
			objpcalcdiaslicencia.AV23DiasAntigAnt = 0 ;
			objpcalcdiaslicencia.context.SetSubmitInitialConfig(context);
			objpcalcdiaslicencia.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objpcalcdiaslicencia);
			aP0_DiLId=objpcalcdiaslicencia.AV9DiLId;
			aP1_FunFecReco=objpcalcdiaslicencia.AV10FunFecReco;
			aP2_FunFecBaja=objpcalcdiaslicencia.AV11FunFecBaja;
			aP5_FecCalculo=objpcalcdiaslicencia.AV12FecCalculo;
			aP6_CfRedLicen=objpcalcdiaslicencia.AV8CfRedLicen;
			aP9_DiasAnteri=objpcalcdiaslicencia.AV13DiasAnteri;
			aP10_DiasCorrie=objpcalcdiaslicencia.AV14DiasCorrie;
			aP11_DiasLicBase=this.AV25DiasLicBase;
			aP12_DiasAntigCor=this.AV24DiasAntigCor;
			aP13_DiasAntigAnt=this.AV23DiasAntigAnt;
		}

		/// <summary>
		/// Records any exception in the event log and rethrows it, so the worker thread still
		/// fails.
		/// </summary>
		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((pcalcdiaslicencia)stateInfo).executePrivate();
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
			GXt_char1 = "DiasLic";
			GXt_char2 = "ModoCalc";
			GXt_int3 = 0;
			// A stored ModoCalc of 0 is treated as mode 1; S111 treats mode 1 one way and every
			// other value another way.
			new pparln40(context ).execute( ref  GXt_char1, ref  GXt_char2, ref  GXt_int3, ref  AV26ModoDiasLic) ;
			if ( AV26ModoDiasLic == 0 )
			{
				AV26ModoDiasLic = (short)(1) ;
			}
			// ModCalJorn starts at 1 and is only read from configuration when FunMenJor is "J";
			// only the value 2 selects the days-worked formulas in S111.
			if ( StringUtil.StrCmp(AV28FunMenJor, "J") == 0 )
			{
				AV35ModCalJorn = 1 ;
				GXt_char2 = "DiasLic";
				GXt_char1 = "ModCalJorn";
				GXt_int3 = 0;
				new pparln40(context ).execute( ref  GXt_char2, ref  GXt_char1, ref  GXt_int3, ref  AV35ModCalJorn) ;
			}
			/* Using cursor P00672 */
			pr_default.execute(0, new Object[] {AV9DiLId});
			// Cursor 0 returns the base row (DiLAnios = 0) for this DiLId; only the first row is
			// used, and if none exists the base stays 0.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A474DiLAnios = P00672_A474DiLAnios[0] ;
				A149DiLId = P00672_A149DiLId[0] ;
				A475DiLDias = P00672_A475DiLDias[0] ;
				n475DiLDias = P00672_n475DiLDias[0] ;
				AV25DiasLicBase = A475DiLDias ;
				/* Exiting from a For First loop. */
				if (true) break;
			}
			pr_default.close(0);
			// With no recognition date, or one after the calculation date, both totals become 0
			// and no year is computed.
			if ( (DateTime.MinValue==AV10FunFecReco) || ( DateTimeUtil.ResetTime(AV10FunFecReco) > DateTimeUtil.ResetTime( AV12FecCalculo ) ) )
			{
				AV13DiasAnteri = 0 ;
				AV14DiasCorrie = 0 ;
			}
			else
			{
				// A leave date in any year before the calculation year zeroes the previous-year
				// figures without calling S111.
				if ( ( DateTime.MinValue != AV11FunFecBaja ) && ( DateTimeUtil.Year( AV11FunFecBaja) < DateTimeUtil.Year( AV12FecCalculo) ) )
				{
					AV13DiasAnteri = 0 ;
					AV23DiasAntigAnt = 0 ;
				}
				else
				{
					// Previous-year pass: S111 uses AV15CalculAnio and AV29DiasTrabajados as
					// inputs and returns results in AV16DiasAux and AV27DiasAntig.
					AV15CalculAnio = (short)(DateTimeUtil.Year( AV12FecCalculo)-1) ;
					AV29DiasTrabajados = AV30DiasTraAnt ;
					S111 ();
					if ( returnInSub )
					{
						cleanup();
						return;
					}
					AV13DiasAnteri = AV16DiasAux ;
					AV23DiasAntigAnt = AV27DiasAntig ;
				}
				// The current year is always computed here; if the leave date is in an earlier
				// year, S111 returns 0 days.
				AV15CalculAnio = (short)(DateTimeUtil.Year( AV12FecCalculo)) ;
				AV29DiasTrabajados = AV32DiasTraCor ;
				S111 ();
				if ( returnInSub )
				{
					cleanup();
					return;
				}
				AV14DiasCorrie = AV16DiasAux ;
				AV24DiasAntigCor = AV27DiasAntig ;
			}
			cleanup();
		}

		/// <summary>
		/// Takes the year in AV15CalculAnio and the base in AV25DiasLicBase, and leaves the
		/// prorated days in AV16DiasAux and the extra over base in AV27DiasAntig.
		/// </summary>
		protected void S111( )
		{
			/* 'CALCULO' Routine */
			returnInSub = false;
			// If the employee was not present at any point in the year, the result is 0 and
			// AV27DiasAntig keeps its previous value.
			if ( ( DateTimeUtil.Year( AV10FunFecReco) > AV15CalculAnio ) || ( ( DateTime.MinValue != AV11FunFecBaja ) && ( DateTimeUtil.Year( AV11FunFecBaja) < AV15CalculAnio ) ) )
			{
				AV16DiasAux = 0 ;
			}
			else
			{
				/* Calcular antigüedad */
				AV20antig = 0 ;
				if ( DateTimeUtil.Year( AV10FunFecReco) < AV15CalculAnio )
				{
					// Whole calendar years between recognition and the target year; recognized
					// 2015-06-10 gives 5 for 2020, while 2015-01-01 gives 6 because the first year
					// counts in full. Recognition within the target year gives 0.
					AV20antig = (short)(AV15CalculAnio-DateTimeUtil.Year( AV10FunFecReco)) ;
					if ( ( DateTimeUtil.Day( AV10FunFecReco) == 1 ) && ( DateTimeUtil.Month( AV10FunFecReco) == 1 ) )
					{
						AV20antig = (short)(AV20antig+1) ;
					}
				}
				AV39GXLvl112 = 0 ;
				/* Using cursor P00673 */
				pr_default.execute(1, new Object[] {AV9DiLId, AV20antig});
				// Cursor 1 must match DiLAnios exactly; with base 20 and a row of 25, DiasAux
				// becomes 25 and DiasAntig 5.
				while ( (pr_default.getStatus(1) != 101) )
				{
					A474DiLAnios = P00673_A474DiLAnios[0] ;
					A149DiLId = P00673_A149DiLId[0] ;
					A475DiLDias = P00673_A475DiLDias[0] ;
					n475DiLDias = P00673_n475DiLDias[0] ;
					AV39GXLvl112 = 1 ;
					AV16DiasAux = A475DiLDias ;
					AV27DiasAntig = (short)(A475DiLDias-AV25DiasLicBase) ;
					/* Exiting from a For First loop. */
					if (true) break;
				}
				pr_default.close(1);
				// No matching row adds a message naming the code and years, and both results
				// become 0 before proration.
				if ( AV39GXLvl112 == 0 )
				{
					Gx_msg = "Falta cargar tabla de días de licencia (código=" + StringUtil.Str( (decimal)(AV9DiLId), 2, 0) + ", años=" + StringUtil.Str( (decimal)(AV20antig), 4, 0);
					GX_msglist.addItem(Gx_msg);
					AV16DiasAux = 0 ;
					AV27DiasAntig = 0 ;
				}
				// The period is the calendar year cut to the recognition date, calculation date
				// and leave date; recognized 2023-03-15 and calculated 2023-10-31 gives 15 March
				// to 31 October.
				AV21FecIni = context.localUtil.YMDToD( AV15CalculAnio, 1, 1);
				if ( DateTimeUtil.ResetTime(AV10FunFecReco) > DateTimeUtil.ResetTime( AV21FecIni ) )
				{
					AV21FecIni = AV10FunFecReco ;
				}
				AV17FecFin = context.localUtil.YMDToD( AV15CalculAnio, 12, 31);
				if ( DateTimeUtil.ResetTime(AV12FecCalculo) < DateTimeUtil.ResetTime( AV17FecFin ) )
				{
					AV17FecFin = AV12FecCalculo ;
				}
				if ( ( DateTime.MinValue != AV11FunFecBaja ) && ( DateTimeUtil.ResetTime(AV11FunFecBaja) < DateTimeUtil.ResetTime( AV17FecFin ) ) )
				{
					AV17FecFin = AV11FunFecBaja ;
				}
				// pmestrabajados returns the complete months and the leftover days of that period,
				// which the month-based formulas below use.
				new pmestrabajados(context ).execute(  AV21FecIni,  AV17FecFin, out  AV34MesesTrabajados, out  AV31DiasTrabajadosMesIncompleto) ;
				// Mode 1 prorates the whole entitlement; any other mode prorates only the base and
				// adds the seniority extra in full.
				if ( AV26ModoDiasLic == 1 )
				{
					if ( ( StringUtil.StrCmp(AV28FunMenJor, "J") == 0 ) && ( AV35ModCalJorn == 2 ) )
					{
						// More days worked than the annual figure gives the full base plus extra.
						// Otherwise it uses the ratio: 25 days with 110 of 220 worked gives 12.5.
						// An annual figure of 0 makes the decimal division throw.
						if ( AV29DiasTrabajados > Convert.ToDecimal( AV33FunDiasTrabajoAnual ) )
						{
							AV16DiasAux = (decimal)(AV25DiasLicBase+AV27DiasAntig) ;
						}
						else
						{
							AV16DiasAux = AV16DiasAux*AV29DiasTrabajados/ (decimal)(AV33FunDiasTrabajoAnual) ;
						}
					}
					else
					{
						// Whole months count as twelfths and leftover days as thirtieths of a
						// twelfth: 24 days with 7 months and 15 days gives 14 + 1 = 15.
						AV16DiasAux = AV16DiasAux*AV34MesesTrabajados/ (decimal)(12) + AV16DiasAux*AV31DiasTrabajadosMesIncompleto/ (decimal)(12)/ (decimal)(30) ;
					}
				}
				else
				{
					if ( ( StringUtil.StrCmp(AV28FunMenJor, "J") == 0 ) && ( AV35ModCalJorn == 2 ) )
					{
						if ( AV29DiasTrabajados > Convert.ToDecimal( AV33FunDiasTrabajoAnual ) )
						{
							AV16DiasAux = (decimal)(AV25DiasLicBase+AV27DiasAntig) ;
						}
						else
						{
							// Base 20, row 25, 110 of 220 days gives 20*110/220 + 5 = 15.
							AV16DiasAux = AV25DiasLicBase*AV29DiasTrabajados/ (decimal)(AV33FunDiasTrabajoAnual) + AV16DiasAux-AV25DiasLicBase ;
						}
					}
					else
					{
						// Uses 30-day months and a 360-day year: base 20, row 25, 6 months and 10
						// days gives 190 days, so 20*190/360 + 5 ≈ 15.56.
						AV19DiasTrab = (short)(AV31DiasTrabajadosMesIncompleto+AV34MesesTrabajados*30) ;
						AV16DiasAux = AV25DiasLicBase*AV19DiasTrab/ (decimal)(360) + (AV16DiasAux-AV25DiasLicBase) ;
					}
				}
				// predond gets the value and CfRedLicen, or 0.01 when that coefficient is zero;
				// its result, returned in GXt_decimal4, replaces DiasAux.
				if ( AV8CfRedLicen != Convert.ToDecimal( 0 ) )
				{
					GXt_decimal4 = AV16DiasAux;
					GXt_int3 = 9;
					new predond(context ).execute( ref  AV16DiasAux, ref  AV8CfRedLicen, ref  GXt_int3, ref  GXt_decimal4) ;
					AV16DiasAux = GXt_decimal4;
				}
				else
				{
					GXt_decimal4 = AV16DiasAux;
					GXt_decimal5 = (decimal)(0.01);
					GXt_int3 = 9;
					new predond(context ).execute( ref  AV16DiasAux, ref  GXt_decimal5, ref  GXt_int3, ref  GXt_decimal4) ;
					AV16DiasAux = GXt_decimal4;
				}
			}
		}

		/// <summary>
		/// Connections are closed only by the standalone instance, so a procedure sharing a
		/// caller's context does not cut off the caller.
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

		protected void CloseOpenCursors( )
		{
		}

		/// <summary>
		/// The order of the buffer arrays here must match the buf indexes used by getResults, and
		/// cursor 0 and cursor 1 must keep the order used by pr_default.execute.
		/// </summary>
		public override void initialize( )
		{
			GXt_char2 = "";
			GXt_char1 = "";
			scmdbuf = "";
			P00672_A474DiLAnios = new short[1] ;
			P00672_A149DiLId = new short[1] ;
			P00672_A475DiLDias = new short[1] ;
			P00672_n475DiLDias = new bool[] {false} ;
			P00673_A474DiLAnios = new short[1] ;
			P00673_A149DiLId = new short[1] ;
			P00673_A475DiLDias = new short[1] ;
			P00673_n475DiLDias = new bool[] {false} ;
			Gx_msg = "";
			AV21FecIni = DateTime.MinValue;
			AV17FecFin = DateTime.MinValue;
			pr_default = new DataStoreProvider(context, new pcalcdiaslicencia__default(),
				new Object[][ ] {
					new Object[] {
					P00672_A474DiLAnios, P00672_A149DiLId, P00672_A475DiLDias, P00672_n475DiLDias
					}
					, new Object[] {
					P00673_A474DiLAnios, P00673_A149DiLId, P00673_A475DiLDias, P00673_n475DiLDias
					}
				}
			);
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private short AV9DiLId ;
		private short AV33FunDiasTrabajoAnual ;
		/// <summary>
		/// Base days from the DiLAnios = 0 row, subtracted in S111 to get the seniority extra.
		/// </summary>
		private short AV25DiasLicBase ;
		private short AV24DiasAntigCor ;
		private short AV23DiasAntigAnt ;
		private short AV26ModoDiasLic ;
		private short AV35ModCalJorn ;
		private short A474DiLAnios ;
		private short A149DiLId ;
		private short A475DiLDias ;
		private short AV15CalculAnio ;
		private short AV27DiasAntig ;
		private short AV20antig ;
		private short AV39GXLvl112 ;
		private short AV34MesesTrabajados ;
		private short AV31DiasTrabajadosMesIncompleto ;
		private short AV19DiasTrab ;
		private short GXt_int3 ;
		private decimal AV8CfRedLicen ;
		private decimal AV30DiasTraAnt ;
		private decimal AV32DiasTraCor ;
		private decimal AV13DiasAnteri ;
		private decimal AV14DiasCorrie ;
		private decimal AV29DiasTrabajados ;
		/// <summary>
		/// Holds the looked-up full-year days, then the prorated value, then the value returned by
		/// predond.
		/// </summary>
		private decimal AV16DiasAux ;
		private decimal GXt_decimal4 ;
		private decimal GXt_decimal5 ;
		private string AV28FunMenJor ;
		private string GXt_char2 ;
		private string GXt_char1 ;
		private string scmdbuf ;
		private string Gx_msg ;
		private DateTime AV10FunFecReco ;
		private DateTime AV11FunFecBaja ;
		private DateTime AV12FecCalculo ;
		private DateTime AV21FecIni ;
		private DateTime AV17FecFin ;
		private bool n475DiLDias ;
		private bool returnInSub ;
		private IGxDataStore dsSAICO_MASTER ;
		private IGxDataStore dsMaster ;
		private IGxDataStore dsDefault ;
		private short aP0_DiLId ;
		private DateTime aP1_FunFecReco ;
		private DateTime aP2_FunFecBaja ;
		private DateTime aP5_FecCalculo ;
		private decimal aP6_CfRedLicen ;
		private decimal aP9_DiasAnteri ;
		private decimal aP10_DiasCorrie ;
		private IDataStoreProvider pr_default ;
		private short[] P00672_A474DiLAnios ;
		private short[] P00672_A149DiLId ;
		private short[] P00672_A475DiLDias ;
		private bool[] P00672_n475DiLDias ;
		private short[] P00673_A474DiLAnios ;
		private short[] P00673_A149DiLId ;
		private short[] P00673_A475DiLDias ;
		private bool[] P00673_n475DiLDias ;
		private short aP11_DiasLicBase ;
		private short aP12_DiasAntigCor ;
		private short aP13_DiasAntigAnt ;
	}

	/// <summary>
	/// Supplies the SQL and result mapping for the two cursors used by pcalcdiaslicencia.
	/// </summary>
	public class pcalcdiaslicencia__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Static, so the definitions are built once on first use and shared by every instance.
		/// </summary>
		private static CursorDef[] def;

		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
					  new ForEachCursor(def[0])
					 ,new ForEachCursor(def[1])
			};
		}

		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				 Object[] prmP00672;
				 prmP00672 = new Object[] {
				new ParDef("@AV9DiLId",GXType.Int16,2,0)
				};
				 Object[] prmP00673;
				 prmP00673 = new Object[] {
				new ParDef("@AV9DiLId",GXType.Int16,2,0) ,
				new ParDef("@AV20antig",GXType.Int16,3,0)
				};
				// Both queries read DiasLic1 with NOLOCK; P00672 fixes DiLAnios at 0, while P00673
				// takes the seniority years as a parameter.
				def= new CursorDef[] {
						new CursorDef("P00672", "SELECT [DiLAnios], [DiLId], [DiLDias] FROM [DiasLic1] WITH (NOLOCK) WHERE [DiLId] = @AV9DiLId and [DiLAnios] = 0 ORDER BY [DiLId], [DiLAnios] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this, prmP00672,1, GxCacheFrequency.OFF ,false,true )
						,new CursorDef("P00673", "SELECT [DiLAnios], [DiLId], [DiLDias] FROM [DiasLic1] WITH (NOLOCK) WHERE [DiLId] = @AV9DiLId and [DiLAnios] = @AV20antig ORDER BY [DiLId], [DiLAnios] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this, prmP00673,1, GxCacheFrequency.OFF ,false,true )
			};
			}
		}

		/// <summary>
		/// Copies columns 1 to 3 into element 0 of each buffer and records whether DiLDias was
		/// NULL.
		/// </summary>
		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
					case 0 :
						((short[]) buf[0])[0] = rslt.getShort(1);
						((short[]) buf[1])[0] = rslt.getShort(2);
						((short[]) buf[2])[0] = rslt.getShort(3);
						((bool[]) buf[3])[0] = rslt.wasNull(3);
						return;
					case 1 :
						((short[]) buf[0])[0] = rslt.getShort(1);
						((short[]) buf[1])[0] = rslt.getShort(2);
						((short[]) buf[2])[0] = rslt.getShort(3);
						((bool[]) buf[3])[0] = rslt.wasNull(3);
						return;
			}
		}

		public void setParameters( int cursor ,
									  IFieldSetter stmt ,
									  Object[] parms)
		{
			base.setParameters(cursor, stmt, parms);
		}

	}

}
