/*
 * Reads one date value from the Parametr table, keyed by table code, parameter code and index.
 * initialize builds the data-store provider around one-element buffers that the cursor fills.
 * executePrivate opens cursor P000O2 with the three keys, copies the first row's date into the
 * result and closes the cursor. execute passes all four values by ref, so when no row matches the
 * caller gets its own date back unchanged. pparlf__default holds the cursor's SQL and parameter
 * definitions and copies each result column into its buffer.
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
   public class pparlf : GXProcedure
   {
      public pparlf( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public pparlf( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( ref string aP0_ParTabla ,
                           ref string aP1_ParParamet ,
                           ref short aP2_ParIndice ,
                           ref DateTime aP3_ParValFec )
      {
         this.A309ParTabla = aP0_ParTabla;
         this.A310ParParamet = aP1_ParParamet;
         this.A311ParIndice = aP2_ParIndice;
         this.AV8ParValFec = aP3_ParValFec;
         initialize();
         executePrivate();
         aP0_ParTabla=this.A309ParTabla;
         aP1_ParParamet=this.A310ParParamet;
         aP2_ParIndice=this.A311ParIndice;
         aP3_ParValFec=this.AV8ParValFec;
      }

      public DateTime executeUdp( ref string aP0_ParTabla ,
                               ref string aP1_ParParamet ,
                               ref short aP2_ParIndice )
      {
         // The starting date is this instance's own aP3_ParValFec field. execute writes the result
         // back into that field, so after a call with no matching row, the return is whatever the
         // field held: DateTime.MinValue's default on a fresh instance, or an earlier call's
         // result.
         execute(ref aP0_ParTabla, ref aP1_ParParamet, ref aP2_ParIndice, ref aP3_ParValFec);
         return AV8ParValFec ;
      }

      public void executeSubmit( ref string aP0_ParTabla ,
                                 ref string aP1_ParParamet ,
                                 ref short aP2_ParIndice ,
                                 ref DateTime aP3_ParValFec )
      {
         pparlf objpparlf;
         objpparlf = new pparlf();
         objpparlf.A309ParTabla = aP0_ParTabla;
         objpparlf.A310ParParamet = aP1_ParParamet;
         objpparlf.A311ParIndice = aP2_ParIndice;
         objpparlf.AV8ParValFec = aP3_ParValFec;
         objpparlf.context.SetSubmitInitialConfig(context);
         objpparlf.initialize();
         // QueueUserWorkItem returns without waiting for the worker. The ref values copied back on
         // the next lines are whatever the new instance holds at that moment.
         System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objpparlf);
         aP0_ParTabla=objpparlf.A309ParTabla;
         aP1_ParParamet=objpparlf.A310ParParamet;
         aP2_ParIndice=objpparlf.A311ParIndice;
         aP3_ParValFec=objpparlf.AV8ParValFec;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((pparlf)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // An exception on the worker thread is written to the event log under this source name
            // and then rethrown.
            GXUtil.SaveToEventLog("PlanCapacitacion", e);
            throw ;
         }
      }
      private void executePrivate( )
      {
         /* Using cursor P000O2 */
         pr_default.execute(0, new Object[] {A309ParTabla, A310ParParamet, A311ParIndice});
         // The loop runs while the cursor status is not 101 and breaks after the first row, so at
         // most one row is ever read.
         while ( (pr_default.getStatus(0) != 101) )
         {
            // getResults has already placed the row's date in element 0 of this buffer.
            A16ParValorFe = P000O2_A16ParValorFe[0] ;
            AV8ParValFec = A16ParValorFe ;
            break;
         }
         // The cursor is closed before cleanup, on both the found and the not-found path.
         pr_default.close(0);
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
         scmdbuf = "" ;
         // Each buffer is a single-element array handed to the provider below. getResults writes
         // row values into element 0 in the order listed, buf[0] through buf[3].
         P000O2_A309ParTabla = new string[] {""} ;
         P000O2_A310ParParamet = new string[] {""} ;
         P000O2_A311ParIndice = new short[1] ;
         P000O2_A16ParValorFe = new DateTime[] {DateTime.MinValue} ;
         pr_default = new DataStoreProvider(context, new pparlf__default(),
            new Object[][] {
                new Object[] {
               P000O2_A309ParTabla, P000O2_A310ParParamet, P000O2_A311ParIndice, P000O2_A16ParValorFe
               }
            }
         );
         context.Gx_err = 0;
      }

      private short A311ParIndice ;
      private DateTime AV8ParValFec ;
      private DateTime A16ParValorFe ;
      private string A309ParTabla ;
      private string A310ParParamet ;
      private string scmdbuf ;
      private IGxDataStore dsTELLAVIO_MASTER ;
      private IGxDataStore dsMaster ;
      private IGxDataStore dsDefault ;
      private string aP0_ParTabla ;
      private string aP1_ParParamet ;
      private short aP2_ParIndice ;
      private DateTime aP3_ParValFec ;
      private IDataStoreProvider pr_default ;
      private string[] P000O2_A309ParTabla ;
      private string[] P000O2_A310ParParamet ;
      private short[] P000O2_A311ParIndice ;
      private DateTime[] P000O2_A16ParValorFe ;
   }

   public class pparlf__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      /// <summary>
      /// The definitions are static, built once on first use and then shared by every instance.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
          Object[] prmP000O2;
          prmP000O2 = new Object[] {
          new ParDef("@ParTabla",GXType.Char,10,0) ,
          new ParDef("@ParParamet",GXType.Char,10,0) ,
          new ParDef("@ParIndice",GXType.Int16,3,0)
          };
          // The WHERE clause matches on all three keys, and NOLOCK reads without taking shared
          // locks, so uncommitted rows can be returned.
          def= new CursorDef[] {
              new CursorDef("P000O2", "SELECT [ParTabla], [ParParamet], [ParIndice], [ParValorFe] FROM [Parametr] WITH (NOLOCK) WHERE [ParTabla] = @ParTabla and [ParParamet] = @ParParamet and [ParIndice] = @ParIndice ORDER BY [ParTabla], [ParParamet], [ParIndice] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP000O2,1,GxCacheFrequency.OFF,false,true )
          };
       }
    }

    public void getResults( int cursor ,
                            IFieldGetter rslt ,
                            Object[] buf )
    {
       switch ( cursor )
       {
             // Columns 1 and 2 are read as 10-character strings to match their parameter
             // definitions, column 3 as a short, and column 4 (the date) goes into buf[3], which
             // is P000O2_A16ParValorFe.
             case 0 :
                ((string[]) buf[0])[0] = rslt.getString(1, 10);
                ((string[]) buf[1])[0] = rslt.getString(2, 10);
                ((short[]) buf[2])[0] = rslt.getShort(3);
                ((DateTime[]) buf[3])[0] = rslt.getGXDate(4);
                return;
       }
    }

 }

}
