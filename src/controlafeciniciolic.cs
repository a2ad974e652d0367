/*
 * Checks whether a license plan row, found by its correlative number, passes a start-date test,
 * and returns true unless the test fails. Each entry point sets the key and result, then calls
 * initialize to build the data store provider and its one-element buffers. executePrivate then
 * opens cursor P007Z2 from the helper class below and copies the first row's columns into fields.
 * It compares the row's start date with a date returned by pparlf and closes the cursor. The
 * helper class holds the SQL, its single parameter and the mapping from result columns into the
 * buffers.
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
   public class controlafeciniciolic : GXProcedure
   {
      /// <summary>
      /// Standalone use: builds its own context and loads the data stores, and IsMain set to true
      /// makes cleanup close the connections afterwards.
      /// </summary>
      public controlafeciniciolic( )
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
      /// Use inside a caller's context: IsMain false leaves the shared connections open when
      /// cleanup runs.
      /// </summary>
      public controlafeciniciolic( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( long aP0_PLiCorrel ,
                           out bool aP1_retorno )
      {
         this.A1299PLiCorrel = aP0_PLiCorrel;
         // The result starts false here, but executePrivate sets it to true before querying, so a
         // key with no matching row yields true.
         this.AV8retorno = false ;
         initialize();
         executePrivate();
         aP1_retorno=this.AV8retorno;
      }

      /// <summary>
      /// Function-style wrapper over execute that returns the result instead of passing it through
      /// an out parameter.
      /// </summary>
      public bool executeUdp( long aP0_PLiCorrel )
      {
         execute(aP0_PLiCorrel, out aP1_retorno);
         return AV8retorno ;
      }

      /// <summary>
      /// Runs the check on a fresh instance on a thread-pool thread; that instance takes this
      /// context's submit configuration and is initialized here before it is queued.
      /// </summary>
      public void executeSubmit( long aP0_PLiCorrel ,
                                 out bool aP1_retorno )
      {
         controlafeciniciolic objcontrolafeciniciolic;
         objcontrolafeciniciolic = new controlafeciniciolic();
         objcontrolafeciniciolic.A1299PLiCorrel = aP0_PLiCorrel;
         objcontrolafeciniciolic.AV8retorno = false ;
         objcontrolafeciniciolic.context.SetSubmitInitialConfig(context);
         objcontrolafeciniciolic.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objcontrolafeciniciolic);
         aP1_retorno=this.AV8retorno;
      }

      /// <summary>
      /// Thread-pool entry point: any exception is written to the event log under the given source
      /// name and then rethrown.
      /// </summary>
      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((controlafeciniciolic)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion", e);
            throw ;
         }
      }
      private void executePrivate( )
      {
         // Default outcome, which stands if no row matches the key or if any of the three
         // conditions below fails.
         AV8retorno = true ;
         /* Using cursor P007Z2 */
         pr_default.execute(0, new Object[] {A1299PLiCorrel});
         // Status 101 ends the loop, and because the body always breaks, at most the first row is
         // examined.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A1300TLicId = P007Z2_A1300TLicId[0] ;
            n1300TLicId = P007Z2_n1300TLicId[0] ;
            A1302PLiFecInic = P007Z2_A1302PLiFecInic[0] ;
            n1302PLiFecInic = P007Z2_n1302PLiFecInic[0] ;
            A1342TLicTLId = P007Z2_A1342TLicTLId[0] ;
            n1342TLicTLId = P007Z2_n1342TLicTLId[0] ;
            A1305PLiEstado = P007Z2_A1305PLiEstado[0] ;
            n1305PLiEstado = P007Z2_n1305PLiEstado[0] ;
            A1342TLicTLId = P007Z2_A1342TLicTLId[0] ;
            n1342TLicTLId = P007Z2_n1342TLicTLId[0] ;
            // These three values go to pparlf by reference, so they are set again right before the
            // call.
            GXt_char1 = "PLANLICE";
            GXt_char2 = "FECULTGEN";
            GXt_int3 = 0;
            // The result turns false only when all three conditions hold: the state is not CO, the
            // joined TLicTLId is not the empty string, and the start date is earlier than the date
            // from pparlf, with the time parts dropped on both sides. For example, a start date
            // one day before the returned date, with any state other than CO and a non-empty
            // TLicTLId, gives false; if the start date equals the returned date, the result stays
            // true. The null flags read above play no part in this test.
            if ( ( StringUtil.StrCmp(A1305PLiEstado, "CO") != 0 ) && ( StringUtil.StrCmp(A1342TLicTLId, "") != 0 ) && ( DateTimeUtil.ResetTime( A1302PLiFecInic ) < DateTimeUtil.ResetTime( new pparlf(context).executeUdp( ref  GXt_char1, ref  GXt_char2, ref  GXt_int3) ) ) )
            {
               AV8retorno = false ;
            }
            break;
         }
         // Closes the cursor before cleanup, whether or not a row was read.
         pr_default.close(0);
         cleanup();
      }

      /// <summary>
      /// Connections are closed only by an instance that created its own context.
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
      /// Must run before executePrivate. It creates the one-element buffers and hands them to the
      /// provider in the same order that getResults fills buf[0] to buf[8], then clears the context
      /// error code.
      /// </summary>
      public override void initialize( )
      {
         scmdbuf = "" ;
         P007Z2_A1300TLicId = new string[] {""} ;
         P007Z2_n1300TLicId = new bool[] {false} ;
         P007Z2_A1299PLiCorrel = new long[1] ;
         P007Z2_A1302PLiFecInic = new DateTime[] {DateTime.MinValue} ;
         P007Z2_n1302PLiFecInic = new bool[] {false} ;
         P007Z2_A1342TLicTLId = new string[] {""} ;
         P007Z2_n1342TLicTLId = new bool[] {false} ;
         P007Z2_A1305PLiEstado = new string[] {""} ;
         P007Z2_n1305PLiEstado = new bool[] {false} ;
         A1300TLicId = "" ;
         A1302PLiFecInic = DateTime.MinValue ;
         A1342TLicTLId = "" ;
         A1305PLiEstado = "" ;
         GXt_char1 = "" ;
         GXt_char2 = "" ;
         pr_default = new DataStoreProvider(context, new controlafeciniciolic__default(),
            new Object[][] {
                new Object[] {
               P007Z2_A1300TLicId, P007Z2_n1300TLicId, P007Z2_A1299PLiCorrel, P007Z2_A1302PLiFecInic, P007Z2_n1302PLiFecInic, P007Z2_A1342TLicTLId, P007Z2_n1342TLicTLId, P007Z2_A1305PLiEstado, P007Z2_n1305PLiEstado
               }
            }
         );
         context.Gx_err = 0;
      }

      private short GXt_int3 ;
      private long A1299PLiCorrel ;
      private string scmdbuf ;
      private string A1300TLicId ;
      private string A1342TLicTLId ;
      private string A1305PLiEstado ;
      private string GXt_char1 ;
      private string GXt_char2 ;
      private DateTime A1302PLiFecInic ;
      private bool AV8retorno ;
      private bool n1300TLicId ;
      private bool n1302PLiFecInic ;
      private bool n1342TLicTLId ;
      private bool n1305PLiEstado ;
      private IGxDataStore dsTELLAVIO_MASTER ;
      private IGxDataStore dsMaster ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private string[] P007Z2_A1300TLicId ;
      private bool[] P007Z2_n1300TLicId ;
      private long[] P007Z2_A1299PLiCorrel ;
      private DateTime[] P007Z2_A1302PLiFecInic ;
      private bool[] P007Z2_n1302PLiFecInic ;
      private string[] P007Z2_A1342TLicTLId ;
      private bool[] P007Z2_n1342TLicTLId ;
      private string[] P007Z2_A1305PLiEstado ;
      private bool[] P007Z2_n1305PLiEstado ;
      private bool aP1_retorno ;
   }

   /// <summary>
   /// Supplies the SQL for cursor 0 and copies each fetched row into the procedure's buffers.
   /// </summary>
   public class controlafeciniciolic__default : DataStoreHelperBase, IDataStoreHelper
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
      /// Built once and kept in the static field for every instance. The query reads the plan row
      /// with the matching correlative, left-joins its license type to get TLicTLId, and reads
      /// without shared locks.
      /// </summary>
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
          Object[] prmP007Z2;
          prmP007Z2 = new Object[] {
          new ParDef("@PLiCorrel",GXType.Decimal,10,0)
          };
          def= new CursorDef[] {
              new CursorDef("P007Z2", "SELECT T1.[TLicId], T1.[PLiCorrel], T1.[PLiFecInic], T2.[TLicTLId], T1.[PLiEstado] FROM ([PlanLice] T1 WITH (NOLOCK) LEFT JOIN [TipoLice] T2 WITH (NOLOCK) ON T2.[TLicId] = T1.[TLicId]) WHERE T1.[PLiCorrel] = @PLiCorrel ORDER BY T1.[PLiCorrel] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP007Z2,1,GxCacheFrequency.OFF,true,true )
          };
       }
    }

    /// <summary>
    /// For cursor 0, writes columns 1 to 5 into the buffers. Each nullable column also gets a null
    /// flag from wasNull, while the correlative in column 2 has none; the string columns are read
    /// with lengths 8, 1 and 2.
    /// </summary>
    public void getResults( int cursor ,
                            IFieldGetter rslt ,
                            Object[] buf )
    {
       switch ( cursor )
       {
             case 0 :
                ((string[]) buf[0])[0] = rslt.getString(1, 8);
                ((bool[]) buf[1])[0] = rslt.wasNull(1);
                ((long[]) buf[2])[0] = rslt.getLong(2);
                ((DateTime[]) buf[3])[0] = rslt.getGXDate(3);
                ((bool[]) buf[4])[0] = rslt.wasNull(3);
                ((string[]) buf[5])[0] = rslt.getString(4, 1);
                ((bool[]) buf[6])[0] = rslt.wasNull(4);
                ((string[]) buf[7])[0] = rslt.getString(5, 2);
                ((bool[]) buf[8])[0] = rslt.wasNull(5);
                return;
       }
    }

 }

}
