/*
 * Decides whether a staff member (FunId) supervises anyone under a given mode and, if so, builds
 * the list of the staff they supervise. The mode CO, PL or MA is turned into an attribute id
 * through pparln40. The Supervi1 rows for that staff member and attribute id give the attribute
 * values they supervise. For each value, S111 checks that some FunAtrVa row holds it and sets the
 * flag to S; S121 then adds the supervisor and every employee holding that value to the list. The
 * nested funidessupervisor__default class supplies the three SQL cursors that pr_default runs by
 * index.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;

namespace GeneXus.Programs
{
	public class funidessupervisor : GXProcedure
	{
		/// <summary>
		/// Standalone entry: creates its own context, loads the configured data stores and sets
		/// IsMain, so cleanup later closes the connections this instance opened.
		/// </summary>
		public funidessupervisor( )
		{
			context = new GxContext();
			DataStoreUtil.LoadDataStores( context);
			dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("GenteagCarmine");

		}

		/// <summary>
		/// Nested call: reuses the caller's context and its connections; IsMain false keeps cleanup
		/// from closing them.
		/// </summary>
		public funidessupervisor( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
		}

		/// <summary>
		/// Copies the inputs to fields and resets the outputs. It runs initialize before
		/// executePrivate, because executePrivate reads through the cursor provider built there,
		/// then copies the flag and the list back. The flag ends as S only if a supervised value
		/// was found, otherwise N.
		/// </summary>
		public void execute( int aP0_FunId ,
							string aP1_modalidad ,
							out string aP2_es ,
							out GXBaseCollection<SdtSDTFuncSupervisados_SDTFuncSupervisadosItem> aP3_SDTFuncSupervisados )
		{
			this.AV10FunId = aP0_FunId;
			this.AV13modalidad = aP1_modalidad;
			this.AV9es = "" ;
			this.AV14SDTFuncSupervisados = new GXBaseCollection<SdtSDTFuncSupervisados_SDTFuncSupervisadosItem>( context, "SDTFuncSupervisadosItem", "GenteAGv2") ;
			initialize();
			executePrivate();
			aP2_es=this.AV9es;
			aP3_SDTFuncSupervisados=this.AV14SDTFuncSupervisados;
		}

		/// <summary>
		/// Function-style form of execute that returns the list as its result; the list out
		/// argument is written into the aP3_SDTFuncSupervisados field.
		/// </summary>
		public GXBaseCollection<SdtSDTFuncSupervisados_SDTFuncSupervisadosItem> executeUdp( int aP0_FunId ,
															string aP1_modalidad ,
															out string aP2_es )
		{
			execute(aP0_FunId, aP1_modalidad, out aP2_es, out aP3_SDTFuncSupervisados);
			return AV14SDTFuncSupervisados ;
		}

		/// <summary>
		/// Runs the work on a fresh instance on a thread pool thread, with a submit copy of this
		/// context. The outputs are read from this instance right after queuing, without waiting
		/// for the worker.
		/// </summary>
		public void executeSubmit( int aP0_FunId ,
									string aP1_modalidad ,
									out string aP2_es ,
									out GXBaseCollection<SdtSDTFuncSupervisados_SDTFuncSupervisadosItem> aP3_SDTFuncSupervisados )
		{
			funidessupervisor objfunidessupervisor;
			objfunidessupervisor = new funidessupervisor();
			objfunidessupervisor.AV10FunId = aP0_FunId;
			objfunidessupervisor.AV13modalidad = aP1_modalidad;
			objfunidessupervisor.AV9es = "" ;
			objfunidessupervisor.AV14SDTFuncSupervisados = new GXBaseCollection<SdtSDTFuncSupervisados_SDTFuncSupervisadosItem>( context, "SDTFuncSupervisadosItem", "GenteAGv2") ;
			objfunidessupervisor.context.SetSubmitInitialConfig(context);
			objfunidessupervisor.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(GeneXus.Procedure.GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objfunidessupervisor);
			aP2_es=this.AV9es;
			aP3_SDTFuncSupervisados=this.AV14SDTFuncSupervisados;
		}

		/// <summary>
		/// Worker body for executeSubmit: any exception is written to the event log under the
		/// PlanCapacitacion source and rethrown on the pool thread.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((funidessupervisor)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw;
			}
		}

		private void executePrivate( )
		{
			// N is the default answer; only S111 changes it, and only to S.
			AV9es = "N";
			AV14SDTFuncSupervisados.Clear();
			// Each known mode names a parameter group that is passed to pparln40 with the key
			// FunAId. Its fourth ref argument delivers the attribute id into AV11FunAId. GXt_char1
			// and GXt_char2 swap roles between branches but carry the same two values.
			if ( StringUtil.StrCmp(AV13modalidad, "CO") == 0 )
			{
				GXt_char1 = "CONTACTO";
				GXt_char2 = "FunAId";
				GXt_int3 = 0;
				new pparln40(context ).execute( ref  GXt_char1, ref  GXt_char2, ref  GXt_int3, ref  AV11FunAId) ;
			}
			else if ( StringUtil.StrCmp(AV13modalidad, "PL") == 0 )
			{
				GXt_char2 = "PLANLICEN";
				GXt_char1 = "FunAId";
				GXt_int3 = 0;
				new pparln40(context ).execute( ref  GXt_char2, ref  GXt_char1, ref  GXt_int3, ref  AV11FunAId) ;
			}
			else if ( StringUtil.StrCmp(AV13modalidad, "MA") == 0 )
			{
				GXt_char2 = "MARCAS";
				GXt_char1 = "FunAId";
				GXt_int3 = 0;
				new pparln40(context ).execute( ref  GXt_char2, ref  GXt_char1, ref  GXt_int3, ref  AV11FunAId) ;
			}
			// Zero means no attribute id was obtained. For an unknown mode the lookup is skipped,
			// so the field keeps its prior value, which is 0 on a new instance. The procedure then
			// ends with N and an empty list.
			if ( 0 == AV11FunAId )
			{
				cleanup();
				return  ;
			}
			/* Using cursor P00732 */
			pr_default.execute(0, new Object[] {AV10FunId, AV11FunAId});
			while ( (pr_default.getStatus(0) != 101) )
			{
				A1291SupFunAId = P00732_A1291SupFunAId[0];
				A1290SupFunId = P00732_A1290SupFunId[0];
				A1292SupA = P00732_A1292SupA[0];
				// The supervised value becomes the parameter that cursors 1 and 2 share in S111
				// and S121.
				AV12FunAValor = A1292SupA;
				S111 ();
				if (returnInSub) 
				{
					pr_default.close(0);
					cleanup();
					return;
				}
				// The flag is not reset inside the loop, so in MA mode every row after the first
				// match also runs S121.
				if ( StringUtil.StrCmp(AV9es, "S") == 0 )
				{
					S121 ();
					if (returnInSub) 
					{
						pr_default.close(0);
						cleanup();
						return;
					}
					// For CO and PL the first matching value is enough and the loop stops. MA
					// keeps reading, so employees from all supervised values are merged into one
					// list. Example: in MA mode with values A and B, each held by two different
					// employees, the list ends with the supervisor plus four entries.
					if ( StringUtil.StrCmp(AV13modalidad, "MA") != 0 )
					{
						break;
					}
				}
				pr_default.readNext(0);
			}
			// Cursor 0 is closed on both the break path and the end-of-rows path before cleanup.
			pr_default.close(0);
			cleanup();
		}

		/// <summary>
		/// Existence test: cursor 1 asks for the top FunAtrVa row with the attribute id, FunAL zero
		/// and the supervised value, and any row sets the flag to S. The loop body breaks at once,
		/// so at most one row is read; no row leaves the flag unchanged.
		/// </summary>
		protected void S111( )
		{
			returnInSub = false;
			/* Using cursor P00733 */
			pr_default.execute(1, new Object[] {AV11FunAId, AV12FunAValor});
			while ( (pr_default.getStatus(1) != 101) )
			{
				A1208FunAValor = P00733_A1208FunAValor[0];
				A1205FunAId = P00733_A1205FunAId[0];
				A82FunAL = P00733_A82FunAL[0];
				A81FunId = P00733_A81FunId[0];
				AV9es = "S";
				break;
			}
			pr_default.close(1);
		}

		/// <summary>
		/// Fills the list in two steps. The supervisor is added first, but only while the list is
		/// empty, so repeated calls in MA mode add them once. Then every employee whose FunAtrVa
		/// row has FunAL zero and the same attribute id and value is added, joined to Funciona for
		/// the name and FunOrdPMov.
		/// </summary>
		protected void S121( )
		{
			returnInSub = false;
			/* 'BUSCAR Y COLOCAR FUNCIONARIOS SUPERVISADOS' */
			/* 'COLOCAR AL FUNCIONARIO PRINCIPAL EN LA LISTA' */
			AV15SDTFuncSupervisadosItem = new SdtSDTFuncSupervisados_SDTFuncSupervisadosItem(context);
			AV15SDTFuncSupervisadosItem.gxTpr_Funid = AV10FunId;
			GXt_char2 = "";
			// pgetfunapenom returns the supervisor's name through its out argument.
			new pgetfunapenom(context ).execute(  AV10FunId, out  GXt_char2) ;
			AV15SDTFuncSupervisadosItem.gxTpr_Funapenom = GXt_char2;
			if ( AV14SDTFuncSupervisados.Count == 0 )
			{
				AV14SDTFuncSupervisados.Add(AV15SDTFuncSupervisadosItem, 0);
			}
			/* Using cursor P00734 */
			pr_default.execute(2, new Object[] {AV11FunAId, AV12FunAValor});
			while ( (pr_default.getStatus(2) != 101) )
			{
				A82FunAL = P00734_A82FunAL[0];
				A1205FunAId = P00734_A1205FunAId[0];
				A1208FunAValor = P00734_A1208FunAValor[0];
				A81FunId = P00734_A81FunId[0];
				A84FunApeNom = P00734_A84FunApeNom[0];
				A543FunOrdPMov = P00734_A543FunOrdPMov[0];
				n543FunOrdPMov = P00734_n543FunOrdPMov[0];
				A84FunApeNom = P00734_A84FunApeNom[0];
				A543FunOrdPMov = P00734_A543FunOrdPMov[0];
				n543FunOrdPMov = P00734_n543FunOrdPMov[0];
				AV16existeFunId = false;
				AV22GXV1 = 1;
				// Scans the current list by 1-based index and skips a FunId that is already
				// present, the supervisor included, so each FunId appears once. The work grows
				// with list size times rows read.
				while ( AV22GXV1 <= AV14SDTFuncSupervisados.Count )
				{
					AV15SDTFuncSupervisadosItem = ((SdtSDTFuncSupervisados_SDTFuncSupervisadosItem)AV14SDTFuncSupervisados.Item(AV22GXV1));
					if ( AV15SDTFuncSupervisadosItem.gxTpr_Funid == A81FunId )
					{
						AV16existeFunId = true;
						break;
					}
					AV22GXV1 = (int)(AV22GXV1+1);
				}
				if ( ! AV16existeFunId )
				{
					AV15SDTFuncSupervisadosItem = new SdtSDTFuncSupervisados_SDTFuncSupervisadosItem(context);
					AV15SDTFuncSupervisadosItem.gxTpr_Funid = A81FunId;
					// Name and attribute value are trimmed. FunOrdPMov is copied even when its
					// null flag is set.
					AV15SDTFuncSupervisadosItem.gxTpr_Funapenom = StringUtil.Trim( A84FunApeNom);
					AV15SDTFuncSupervisadosItem.gxTpr_Funordpmov = A543FunOrdPMov;
					AV15SDTFuncSupervisadosItem.gxTpr_Funavalor = StringUtil.Trim( A1208FunAValor);
					AV14SDTFuncSupervisados.Add(AV15SDTFuncSupervisadosItem, 0);
				}
				pr_default.readNext(2);
			}
			pr_default.close(2);
		}

		/// <summary>
		/// Runs at the end of every path. Connections are closed only when this instance owns its
		/// context (IsMain), then ExitApp ends the procedure.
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
		/// Resets the outputs and builds pr_default, binding the one-element arrays for each cursor
		/// in the order getResults fills them. Each fetched row overwrites element 0, which
		/// executePrivate, S111 and S121 copy into fields. This must run before executePrivate.
		/// </summary>
		public override void initialize( )
		{
			AV9es = "";
			AV14SDTFuncSupervisados = new GXBaseCollection<SdtSDTFuncSupervisados_SDTFuncSupervisadosItem>( context, "SDTFuncSupervisadosItem", "GenteAGv2");
			GXt_char1 = "";
			scmdbuf = "";
			P00732_A1291SupFunAId = new short[1] ;
			P00732_A1290SupFunId = new int[1] ;
			P00732_A1292SupA = new string[] {""} ;
			A1292SupA = "";
			AV12FunAValor = "";
			P00733_A1208FunAValor = new string[] {""} ;
			P00733_A1205FunAId = new short[1] ;
			P00733_A82FunAL = new short[1] ;
			P00733_A81FunId = new int[1] ;
			A1208FunAValor = "";
			AV15SDTFuncSupervisadosItem = new SdtSDTFuncSupervisados_SDTFuncSupervisadosItem(context);
			GXt_char2 = "";
			P00734_A82FunAL = new short[1] ;
			P00734_A1205FunAId = new short[1] ;
			P00734_A1208FunAValor = new string[] {""} ;
			P00734_A81FunId = new int[1] ;
			P00734_A84FunApeNom = new string[] {""} ;
			P00734_A543FunOrdPMov = new short[1] ;
			P00734_n543FunOrdPMov = new bool[] {false} ;
			A84FunApeNom = "";
			pr_default = new DataStoreProvider(context, new funidessupervisor__default(),
				new Object[][] {
					new Object[] {
					P00732_A1291SupFunAId, P00732_A1290SupFunId, P00732_A1292SupA
					}
					, new Object[] {
					P00733_A1208FunAValor, P00733_A1205FunAId, P00733_A82FunAL, P00733_A81FunId
					}
					, new Object[] {
					P00734_A82FunAL, P00734_A1205FunAId, P00734_A1208FunAValor, P00734_A81FunId, P00734_A84FunApeNom, P00734_A543FunOrdPMov, P00734_n543FunOrdPMov
					}
				}
			);
			context.Gx_err = 0;
		}

		private short AV11FunAId ;
		private short GXt_int3 ;
		private short A1291SupFunAId ;
		private short A1205FunAId ;
		private short A82FunAL ;
		private short A543FunOrdPMov ;
		private int AV10FunId ;
		private int A1290SupFunId ;
		private int A81FunId ;
		private int AV22GXV1 ;
		private string AV13modalidad ;
		private string AV9es ;
		private string GXt_char1 ;
		private string scmdbuf ;
		private string A1292SupA ;
		private string AV12FunAValor ;
		private string A1208FunAValor ;
		private string GXt_char2 ;
		private string A84FunApeNom ;
		private bool returnInSub ;
		private bool n543FunOrdPMov ;
		private bool AV16existeFunId ;
		private IGxDataStore dsTELLAVIO_MASTER ;
		private IGxDataStore dsMaster ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private short[] P00732_A1291SupFunAId ;
		private int[] P00732_A1290SupFunId ;
		private string[] P00732_A1292SupA ;
		private string[] P00733_A1208FunAValor ;
		private short[] P00733_A1205FunAId ;
		private short[] P00733_A82FunAL ;
		private int[] P00733_A81FunId ;
		private short[] P00734_A82FunAL ;
		private short[] P00734_A1205FunAId ;
		private string[] P00734_A1208FunAValor ;
		private int[] P00734_A81FunId ;
		private string[] P00734_A84FunApeNom ;
		private short[] P00734_A543FunOrdPMov ;
		private bool[] P00734_n543FunOrdPMov ;
		private string aP2_es ;
		private GXBaseCollection<SdtSDTFuncSupervisados_SDTFuncSupervisadosItem> aP3_SDTFuncSupervisados ;
		private GXBaseCollection<SdtSDTFuncSupervisados_SDTFuncSupervisadosItem> AV14SDTFuncSupervisados ;
		private SdtSDTFuncSupervisados_SDTFuncSupervisadosItem AV15SDTFuncSupervisadosItem ;
	}

	/// <summary>
	/// Cursor helper for pr_default: indexes 0, 1 and 2 correspond to P00732, P00733 and P00734.
	/// </summary>
	public class funidessupervisor__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
				new ForEachCursor(def[0])
				,new ForEachCursor(def[1])
				,new ForEachCursor(def[2])
			};
		}

		private static CursorDef[] def;

		/// <summary>
		/// The definitions are built once into the static def array and shared by all instances.
		/// All three queries read WITH (NOLOCK), and P00733 selects only TOP 1.
		/// </summary>
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				 def = new CursorDef[] {
					new CursorDef("P00732", "SELECT [SupFunAId], [SupFunId], [SupA] FROM [Supervi1] WITH (NOLOCK) WHERE [SupFunId] = @AV10FunId and [SupFunAId] = @AV11FunAId ORDER BY [SupFunId], [SupFunAId], [SupA] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,new Object[] {new ParDef("@AV10FunId",GXType.Int32,9,0) ,new ParDef("@AV11FunAId",GXType.Int16,4,0)}, 100, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("P00733", "SELECT TOP 1 [FunAValor], [FunAId], [FunAL], [FunId] FROM [FunAtrVa] WITH (NOLOCK) WHERE ([FunAId] = @AV11FunAId) AND ([FunAL] = 0) AND ([FunAValor] = @AV12FunAValor) ORDER BY [FunAId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,new Object[] {new ParDef("@AV11FunAId",GXType.Int16,4,0) ,new ParDef("@AV12FunAValor",GXType.Char,200,0)}, 1, GxCacheFrequency.OFF ,false,true )
					,new CursorDef("P00734", "SELECT T1.[FunAL], T1.[FunAId], T1.[FunAValor], T1.[FunId], T2.[FunApeNom], T2.[FunOrdPMov] FROM ([FunAtrVa] T1 WITH (NOLOCK) INNER JOIN [Funciona] T2 WITH (NOLOCK) ON T2.[FunId] = T1.[FunId]) WHERE (T1.[FunAL] = 0 and T1.[FunAId] = @AV11FunAId) AND (T1.[FunAValor] = @AV12FunAValor) ORDER BY T1.[FunAL], T1.[FunAId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,new Object[] {new ParDef("@AV11FunAId",GXType.Int16,4,0) ,new ParDef("@AV12FunAValor",GXType.Char,200,0)}, 100, GxCacheFrequency.OFF ,false,false )
				};
			}
		}

		/// <summary>
		/// Copies the current row into the buffers given to DataStoreProvider, in column order.
		/// Strings are read with lengths 200 for attribute values and 35 for FunApeNom. For cursor
		/// 2, column 6 also sets the null flag.
		/// </summary>
		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
					case 0 :
						((short[]) buf[0])[0] = rslt.getShort(1);
						((int[]) buf[1])[0] = rslt.getInt(2);
						((string[]) buf[2])[0] = rslt.getString(3, 200);
						return;
					case 1 :
						((string[]) buf[0])[0] = rslt.getString(1, 200);
						((short[]) buf[1])[0] = rslt.getShort(2);
						((short[]) buf[2])[0] = rslt.getShort(3);
						((int[]) buf[3])[0] = rslt.getInt(4);
						return;
					case 2 :
						((short[]) buf[0])[0] = rslt.getShort(1);
						((short[]) buf[1])[0] = rslt.getShort(2);
						((string[]) buf[2])[0] = rslt.getString(3, 200);
						((int[]) buf[3])[0] = rslt.getInt(4);
						((string[]) buf[4])[0] = rslt.getString(5, 35);
						((short[]) buf[5])[0] = rslt.getShort(6);
						((bool[]) buf[6])[0] = rslt.wasNull(6);
						return;
			}
		}

		/// <summary>
		/// The base class binds the parameters from the ParDef lists in cursorDefinitions.
		/// </summary>
		void IDataStoreHelper.setParameters( int cursor ,
									IFieldSetter stmt ,
									Object[] parms )
		{
			base.setParameters(cursor, stmt, parms);
		}

	}

}
