/*
 * Loads license types from the TipoLice table into a collection of SDTTipLicenciaItem records
 * holding each type's id and description, sorted by id. The caller's mode and supervisor flag
 * choose the filter. In mode "INS", a supervisor ("S") gets only types whose TLicPermSu is 'M' and
 * anyone else only those whose TLicPermFu is 'M'; any other mode gets every row. execute calls
 * initialize, which sets up the one-row buffers and the data provider, then executePrivate, which
 * binds the parameters, walks the cursor and copies each row into a new item. The helper class
 * cargatiplic__default builds the SQL text and maps the result columns into those buffers.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Text;
using System.Threading;
namespace GeneXus.Programs {
	public class cargatiplic : GXProcedure {
      string Gx_mode ;
      string AV10esSupervisor ;
      IDataStoreProvider pr_default ;
      string scmdbuf ;
      string A1314TLicPermFu ;
      string A1315TLicPermSu ;
      string A1300TLicId ;
      string A1309TLicDes ;
      bool n1315TLicPermSu ;
      bool n1314TLicPermFu ;
      bool n1309TLicDes ;
      IGxDataStore dsSAICO_MASTER ;
      IGxDataStore dsMaster ;
      IGxDataStore dsDefault ;
      /// <summary>
      /// One-element buffers that getResults overwrites for each fetched row; the n-prefixed bool
      /// arrays record whether the matching column was NULL.
      /// </summary>
      string[] P007S2_A1315TLicPermSu;
      bool[] P007S2_n1315TLicPermSu;
      string[] P007S2_A1314TLicPermFu;
      bool[] P007S2_n1314TLicPermFu;
      string[] P007S2_A1300TLicId;
      string[] P007S2_A1309TLicDes;
      bool[] P007S2_n1309TLicDes;
      GXBaseCollection<SdtSDTTipLicencia_SDTTipLicenciaItem> aP2_SdtTipLicencia ;
      GXBaseCollection<SdtSDTTipLicencia_SDTTipLicenciaItem> AV8SdtTipLicencia ;
      SdtSDTTipLicencia_SDTTipLicenciaItem AV9SdtTipLicenciaItem ;
		/// <summary>
		/// Standalone entry point: it creates and owns its own context, so IsMain is true and
		/// cleanup will close that context's connections.
		/// </summary>
		public cargatiplic( )
		{
			context = new GxContext( );
            DataStoreUtil.LoadDataStores( context);
			dsSAICO_MASTER = this.context.GetDataStore("SAICO_MASTER");
			dsMaster = this.context.GetDataStore("Master");
			dsDefault = this.context.GetDataStore("Default");
			IsMain = true;
	    	context.SetDefaultTheme("GenteagCarmine");
		}

		/// <summary>
		/// Used when another program calls this one: it shares the caller's context, and IsMain
		/// false leaves closing the connections to the caller.
		/// </summary>
		public cargatiplic( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsSAICO_MASTER = this.context.GetDataStore("SAICO_MASTER");
			dsMaster = this.context.GetDataStore("Master");
			dsDefault = this.context.GetDataStore("Default");
		}

      /// <summary>
      /// Synchronous call that returns the filled collection through aP2_SdtTipLicencia. initialize
      /// must run before executePrivate because it creates pr_default and the buffers the cursor
      /// writes into.
      /// </summary>
      public void execute( string aP0_Gx_mode ,
                           string aP1_esSupervisor ,
                           out GXBaseCollection<SdtSDTTipLicencia_SDTTipLicenciaItem> aP2_SdtTipLicencia )
      {
         this.Gx_mode = aP0_Gx_mode;
         this.AV10esSupervisor = aP1_esSupervisor;
         this.AV8SdtTipLicencia = new GXBaseCollection<SdtSDTTipLicencia_SDTTipLicenciaItem>( context, "SDTTipLicenciaItem", "GenteAGv2") ;
         initialize();
         executePrivate();
         // Hands back the collection that initialize assigned and executePrivate filled.
         aP2_SdtTipLicencia=this.AV8SdtTipLicencia;
      }

      public GXBaseCollection<SdtSDTTipLicencia_SDTTipLicenciaItem> executeUdp( string aP0_Gx_mode ,
                                                                                string aP1_esSupervisor )
      {
         // Passes the instance field as the out target; the value returned is the same collection
         // that execute just assigned to AV8SdtTipLicencia.
         execute(aP0_Gx_mode, aP1_esSupervisor, out aP2_SdtTipLicencia);
         return AV8SdtTipLicencia ;
      }

      /// <summary>
      /// Asynchronous call: it prepares a separate instance with its own context, copies the submit
      /// configuration from this context, and queues that instance's executePrivate on the thread
      /// pool, so it returns before the query runs.
      /// </summary>
      public void executeSubmit( string aP0_Gx_mode ,
                                 string aP1_esSupervisor ,
                                 out GXBaseCollection<SdtSDTTipLicencia_SDTTipLicenciaItem> aP2_SdtTipLicencia )
      {
         cargatiplic objcargatiplic;
         objcargatiplic = new cargatiplic();
         objcargatiplic.Gx_mode = aP0_Gx_mode;
         objcargatiplic.AV10esSupervisor = aP1_esSupervisor;
         objcargatiplic.AV8SdtTipLicencia = new GXBaseCollection<SdtSDTTipLicencia_SDTTipLicenciaItem>( context, "SDTTipLicenciaItem", "GenteAGv2") ;
         objcargatiplic.context.SetSubmitInitialConfig(context);
         objcargatiplic.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objcargatiplic);
         aP2_SdtTipLicencia=this.AV8SdtTipLicencia;
      }

      /// <summary>
      /// Thread-pool callback: it logs any exception from the background run under the
      /// "PlanCapacitacion" event source and then rethrows it.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((cargatiplic)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion", e);
            throw;
         }
      }

      void executePrivate( )
      {
         AV8SdtTipLicencia.Clear();
         // Hands the current values to the dynamic cursor in the order conditional_P007S2 receives
         // them; there only the mode and the supervisor flag shape the WHERE clause.
         pr_default.dynParam(0, new Object[]{ new Object[]{
                                              Gx_mode ,
                                              AV10esSupervisor ,
                                              A1314TLicPermFu ,
                                              A1315TLicPermSu } ,
                                              new int[]{
                                              10, 10
                                              }
         });
         /* Using cursor P007S2 */
         pr_default.execute(0);
         // The loop ends when the cursor reports status 101 after readNext runs out of rows; when
         // no row matches, the collection stays empty.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A1315TLicPermSu = P007S2_A1315TLicPermSu[0];
            n1315TLicPermSu = P007S2_n1315TLicPermSu[0];
            A1314TLicPermFu = P007S2_A1314TLicPermFu[0];
            n1314TLicPermFu = P007S2_n1314TLicPermFu[0];
            A1300TLicId = P007S2_A1300TLicId[0];
            A1309TLicDes = P007S2_A1309TLicDes[0];
            n1309TLicDes = P007S2_n1309TLicDes[0];
            // Each row becomes a new item carrying only the license id and description.
            AV9SdtTipLicenciaItem = new SdtSDTTipLicencia_SDTTipLicenciaItem(context);
            AV9SdtTipLicenciaItem.gxTpr_Tlicid = A1300TLicId;
            AV9SdtTipLicenciaItem.gxTpr_Tlicdes = A1309TLicDes;
            AV8SdtTipLicencia.Add(AV9SdtTipLicenciaItem, 0);
            pr_default.readNext(0);
         }
         // Cursor 0 is closed before cleanup; cleanup then closes connections only for a
         // standalone instance and calls ExitApp.
         pr_default.close(0);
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

      protected void CloseOpenCursors()
      {
      }

      /// <summary>
      /// Resets every working value and builds pr_default, registering the P007S2 buffers in the
      /// same order as getResults writes them, buf[0] through buf[6].
      /// </summary>
      public override void initialize( )
      {
         AV8SdtTipLicencia = new GXBaseCollection<SdtSDTTipLicencia_SDTTipLicenciaItem>( context, "SDTTipLicenciaItem", "GenteAGv2");
         scmdbuf = "";
         A1314TLicPermFu = "";
         A1315TLicPermSu = "";
         P007S2_A1315TLicPermSu = new string[] {""} ;
         P007S2_n1315TLicPermSu = new bool[] {false} ;
         P007S2_A1314TLicPermFu = new string[] {""} ;
         P007S2_n1314TLicPermFu = new bool[] {false} ;
         P007S2_A1300TLicId = new string[] {""} ;
         P007S2_A1309TLicDes = new string[] {""} ;
         P007S2_n1309TLicDes = new bool[] {false} ;
         A1300TLicId = "";
         A1309TLicDes = "";
         AV9SdtTipLicenciaItem = new SdtSDTTipLicencia_SDTTipLicenciaItem(context);
         pr_default = new DataStoreProvider(context, new cargatiplic__default(),
            new Object[][] {
                new Object[] {
               P007S2_A1315TLicPermSu, P007S2_n1315TLicPermSu, P007S2_A1314TLicPermFu, P007S2_n1314TLicPermFu, P007S2_A1300TLicId, P007S2_A1309TLicDes, P007S2_n1309TLicDes
               }
            }
         );
         context.Gx_err = (short)(0) ;
      }

   }

   public class cargatiplic__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Static, so the definition is built once per process and shared by every instance.
      /// </summary>
      private static CursorDef[] def;

      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      /// <summary>
      /// Lazily creates the single definition for cursor P007S2 with no fixed parameters; the
      /// statement text is built at run time in conditional_P007S2, because the WHERE clause
      /// depends on the caller's values.
      /// </summary>
      private void cursorDefinitions( )
      {
         if ( def == null ) {
            Object[] prmP007S2 ;
            prmP007S2 = new Object[] {
            } ;
            def = new CursorDef[] {
                  new CursorDef("P007S2", "scmdbuf", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP007S2,100, GxCacheFrequency.OFF ,false,false )
             };
         }
      }

      /// <summary>
      /// Routes cursor 0 to conditional_P007S2, casting the four constraint values in the order
      /// executePrivate passed them; any other cursor number goes to the base class.
      /// </summary>
      public override object[] getDynamicStatement( int cursor ,
                                                    IGxContext context ,
                                                    Object[] dynConstraints )
      {
         switch ( cursor )
         {
               case 0 :
                     return conditional_P007S2(context, (string)dynConstraints[0] , (string)dynConstraints[1] , (string)dynConstraints[2] , (string)dynConstraints[3] );
         }
         return base.getDynamicStatement(cursor, context, dynConstraints);
      }

      /// <summary>
      /// Copies the current row into the buffers. Columns 1 and 2 are the one-character permission
      /// flags, column 3 is the id read at length 8 and column 4 the description read at length 30;
      /// TLicId gets no NULL flag.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
                     ((string[]) buf[0])[0] = rslt.getString(1, 1);
                     ((bool[]) buf[1])[0] = rslt.wasNull(1);
                     ((string[]) buf[2])[0] = rslt.getString(2, 1);
                     ((bool[]) buf[3])[0] = rslt.wasNull(2);
                     ((string[]) buf[4])[0] = rslt.getString(3, 8);
                     ((string[]) buf[5])[0] = rslt.getString(4, 30);
                     ((bool[]) buf[6])[0] = rslt.wasNull(4);
                     return;
         }
      }

      /// <summary>
      /// Builds the SELECT text. Mode "INS" with esSupervisor "N" adds [TLicPermFu] = 'M', and mode
      /// "INS" with "S" adds [TLicPermSu] = 'M'. Mode "UPD" adds nothing, so every row is returned.
      /// The two conditions exclude each other, so at most one filter is added.
      /// </summary>
      protected Object[] conditional_P007S2( IGxContext context ,
                                             string Gx_mode ,
                                             string AV10esSupervisor ,
                                             string A1314TLicPermFu ,
                                             string A1315TLicPermSu )
      {
         StringBuilder sWhereString = new StringBuilder();
         string scmdbuf;
         Object[] GXv_Object1 = new Object[2];
         scmdbuf = "SELECT [TLicPermSu], [TLicPermFu], [TLicId], [TLicDes] FROM [TipoLice] WITH (NOLOCK)";
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( StringUtil.StrCmp(AV10esSupervisor, "S") != 0 ) )
         {
            AddWhere(sWhereString, "([TLicPermFu] = 'M')");
         }
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( StringUtil.StrCmp(AV10esSupervisor, "S") == 0 ) )
         {
            AddWhere(sWhereString, "([TLicPermSu] = 'M')");
         }
         // The condition goes in before ORDER BY so that it lands inside the statement; the rows
         // always come back sorted by TLicId.
         scmdbuf = scmdbuf + sWhereString;
         scmdbuf = scmdbuf + " ORDER BY [TLicId]";
         GXv_Object1[0] = scmdbuf;
         return GXv_Object1 ;
      }

	}

}
