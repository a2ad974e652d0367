/*
 * Looks up one numeric value in the Parametr table by table name, parameter name and index, and
 * hands it back as a short. execute copies the three keys and the incoming value into fields, and
 * initialize builds the data store provider over cursor P000N2. executePrivate then reads the
 * first matching row and converts its decimal value. executeUdp returns that value, and
 * executeSubmit runs the same lookup on a fresh instance on a thread-pool thread. The helper class
 * below supplies the SQL, its typed parameters and the column mapping.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class pparln40 : GXProcedure
   {
      /// <summary>
      /// Standalone use: creates and loads its own context, and IsMain set to true lets cleanup
      /// close the connections.
      /// </summary>
      public pparln40( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      /// <summary>
      /// Shares the caller's context, so cleanup leaves its connections open.
      /// </summary>
      public pparln40( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// All four arguments are passed by reference. The three keys come back unchanged because
      /// executePrivate never writes them. The value comes back converted from the row, or as it
      /// was passed in when no row matches.
      /// </summary>
      public void execute( ref string aP0_ParTabla ,
                           ref string aP1_ParParamet ,
                           ref short aP2_ParIndice ,
                           ref short aP3_ParValNum4 )
      {
         this.A309ParTabla = aP0_ParTabla;
         this.A310ParParamet = aP1_ParParamet;
         this.A311ParIndice = aP2_ParIndice;
         this.AV8ParValNum4 = aP3_ParValNum4;
         initialize();
         executePrivate();
         aP0_ParTabla=this.A309ParTabla;
         aP1_ParParamet=this.A310ParParamet;
         aP2_ParIndice=this.A311ParIndice;
         aP3_ParValNum4=this.AV8ParValNum4;
      }

      /// <summary>
      /// The value slot is the aP3_ParValNum4 field, so when no row matches the return is that
      /// field's current value, which is 0 on a new instance.
      /// </summary>
      public short executeUdp( ref string aP0_ParTabla ,
                               ref string aP1_ParParamet ,
                               ref short aP2_ParIndice )
      {
         execute(ref aP0_ParTabla, ref aP1_ParParamet, ref aP2_ParIndice, ref aP3_ParValNum4);
         return AV8ParValNum4 ;
      }

      /// <summary>
      /// Initializes a new instance, queues its lookup on the thread pool, and copies that
      /// instance's fields back into the arguments.
      /// </summary>
      public void executeSubmit( ref string aP0_ParTabla ,
                                 ref string aP1_ParParamet ,
                                 ref short aP2_ParIndice ,
                                 ref short aP3_ParValNum4 )
      {
         pparln40 objpparln40;
         objpparln40 = new pparln40();
         objpparln40.A309ParTabla = aP0_ParTabla;
         objpparln40.A310ParParamet = aP1_ParParamet;
         objpparln40.A311ParIndice = aP2_ParIndice;
         objpparln40.AV8ParValNum4 = aP3_ParValNum4;
         objpparln40.context.SetSubmitInitialConfig(context);
         objpparln40.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objpparln40);
         aP0_ParTabla=objpparln40.A309ParTabla;
         aP1_ParParamet=objpparln40.A310ParParamet;
         aP2_ParIndice=objpparln40.A311ParIndice;
         aP3_ParValNum4=objpparln40.AV8ParValNum4;
      }

      /// <summary>
      /// Thread-pool entry point; exceptions are logged under the given source name and rethrown.
      /// </summary>
      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((pparln40)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion", e);
            throw ;
         }
      }
      private void executePrivate( )
      {
         /* Using cursor P000N2 */
         pr_default.execute(0, new Object[] {A309ParTabla, A310ParParamet, A311ParIndice});
         // Status 101 ends the loop, and the unconditional break means only the first row is used.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A15ParValorNu = P000N2_A15ParValorNu[0] ;
            // The explicit decimal-to-short conversion drops any fraction toward zero, so 12.7
            // becomes 12 and -3.9 becomes -3. It throws OverflowException for values outside
            // -32768 to 32767.
            AV8ParValNum4 = (short)(A15ParValorNu) ;
            break;
         }
         // The cursor is closed whether or not a row was found.
         pr_default.close(0);
         cleanup();
      }

      /// <summary>
      /// Connections are closed only by an instance that owns its context.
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
      /// Must run before executePrivate. It creates the buffers in the same order that getResults
      /// fills buf[0] to buf[3], then clears the context error code.
      /// </summary>
      public override void initialize( )
      {
         scmdbuf = "" ;
         P000N2_A309ParTabla = new string[] {""} ;
         P000N2_A310ParParamet = new string[] {""} ;
         P000N2_A311ParIndice = new short[1] ;
         P000N2_A15ParValorNu = new decimal[1] ;
         pr_default = new DataStoreProvider(context, new pparln40__default(),
            new Object[][] {
                new Object[] {
               P000N2_A309ParTabla, P000N2_A310ParParamet, P000N2_A311ParIndice, P000N2_A15ParValorNu
               }
            }
         );
         context.Gx_err = 0;
      }

      private short A311ParIndice ;
      private short AV8ParValNum4 ;
      private decimal A15ParValorNu ;
      private string A309ParTabla ;
      private string A310ParParamet ;
      private string scmdbuf ;
      private IGxDataStore dsTELLAVIO_MASTER ;
      private IGxDataStore dsMaster ;
      private IGxDataStore dsDefault ;
      private string aP0_ParTabla ;
      private string aP1_ParParamet ;
      private short aP2_ParIndice ;
      private short aP3_ParValNum4 ;
      private IDataStoreProvider pr_default ;
      private string[] P000N2_A309ParTabla ;
      private string[] P000N2_A310ParParamet ;
      private short[] P000N2_A311ParIndice ;
      private decimal[] P000N2_A15ParValorNu ;
   }

   /// <summary>
   /// Holds the lookup query for cursor 0 and copies fetched columns into the procedure's buffers.
   /// </summary>
   public class pparln40__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      private static CursorDef[] def;
      /// <summary>
      /// Built once in the static field. The table and parameter names are typed Char of length 10
      /// and the index is Int16 with 3 digits; the query reads without shared locks.
      /// </summary>
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
          Object[] prmP000N2;
          prmP000N2 = new Object[] {
          new ParDef("@ParTabla",GXType.Char,10,0) ,
          new ParDef("@ParParamet",GXType.Char,10,0) ,
          new ParDef("@ParIndice",GXType.Int16,3,0)
          };
          def= new CursorDef[] {
              new CursorDef("P000N2", "SELECT [ParTabla], [ParParamet], [ParIndice], [ParValorNu] FROM [Parametr] WITH (NOLOCK) WHERE [ParTabla] = @ParTabla and [ParParamet] = @ParParamet and [ParIndice] = @ParIndice ORDER BY [ParTabla], [ParParamet], [ParIndice] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP000N2,1,GxCacheFrequency.OFF,false,true )
          };
       }
    }

    /// <summary>
    /// Columns are read in select order into buf[0] to buf[3], and no null flags are kept, so the
    /// value column has no separate null indicator.
    /// </summary>
    public void getResults( int cursor ,
                            IFieldGetter rslt ,
                            Object[] buf )
    {
       switch ( cursor )
       {
             case 0 :
                ((string[]) buf[0])[0] = rslt.getString(1, 10);
                ((string[]) buf[1])[0] = rslt.getString(2, 10);
                ((short[]) buf[2])[0] = rslt.getShort(3);
                ((decimal[]) buf[3])[0] = rslt.getDecimal(4);
                return;
       }
    }

 }

}
