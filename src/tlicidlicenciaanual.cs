/*
 * Looks up the id of a license type whose type code is 'LA' in the TipoLice table, taking the
 * lowest id. execute clears the result, initialize builds the provider around the one-element
 * buffers, and executePrivate opens cursor P007T2, copies the id from its single row and closes
 * the cursor. If no type matches, the result stays an empty string. executeUdp returns the same
 * id. tlicidlicenciaanual__default defines the cursor's SQL and copies result columns into the
 * buffers.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Application;
using GeneXus.Utils;
using System.Threading;
namespace GeneXus.Programs {
   public class tlicidlicenciaanual : GXProcedure
   {
      public tlicidlicenciaanual( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsTELLAVIO_MASTER = this.context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = this.context.GetDataStore("Master");
         dsDefault = this.context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public tlicidlicenciaanual( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( out string aP0_TLicIdLicAnual )
      {
         // The empty string stays the result when the query returns no row.
         this.AV8TLicIdLicAnual = "" ;
         initialize();
         executePrivate();
         aP0_TLicIdLicAnual=this.AV8TLicIdLicAnual;
      }

      public string executeUdp( )
      {
         execute(out aP0_TLicIdLicAnual);
         return AV8TLicIdLicAnual ;
      }

      public void executeSubmit( out string aP0_TLicIdLicAnual )
      {
         tlicidlicenciaanual objtlicidlicenciaanual;
         objtlicidlicenciaanual = new tlicidlicenciaanual();
         objtlicidlicenciaanual.AV8TLicIdLicAnual = "" ;
         objtlicidlicenciaanual.context.SetSubmitInitialConfig(context);
         objtlicidlicenciaanual.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new WaitCallback(executePrivateCatch)),objtlicidlicenciaanual);
         aP0_TLicIdLicAnual=this.AV8TLicIdLicAnual;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((tlicidlicenciaanual)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion",e);
            throw;
         }
      }

      void executePrivate( )
      {
         /* Using cursor P007T2 */
         pr_default.execute(0);
         // The loop breaks after its first pass, and the SQL already limits the result to one row.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A1310TLicTipo = P007T2_A1310TLicTipo[0];
            // This flag records whether the row's TLicTipo column was NULL, as filled in by
            // getResults.
            n1310TLicTipo = P007T2_n1310TLicTipo[0];
            A1300TLicId = P007T2_A1300TLicId[0];
            AV8TLicIdLicAnual = A1300TLicId;
            /* Exiting from a For First loop. */
            if (true) break;
         }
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
         AV8TLicIdLicAnual = "";
         scmdbuf = "";
         // The buffer order here matches buf[0] to buf[2] in getResults: type code, its null flag,
         // then the id.
         P007T2_A1310TLicTipo = new string[] {""} ;
         P007T2_n1310TLicTipo = new bool[] {false} ;
         P007T2_A1300TLicId = new string[] {""} ;
         A1310TLicTipo = "";
         A1300TLicId = "";
         pr_default = new DataStoreProvider(context, new tlicidlicenciaanual__default(),
            new Object[][] {
                new Object[] {
               P007T2_A1310TLicTipo, P007T2_n1310TLicTipo, P007T2_A1300TLicId
               }
            }
         );
         context.Gx_err = 0;
      }

      private string AV8TLicIdLicAnual ;
      private string scmdbuf ;
      private string A1310TLicTipo ;
      private string A1300TLicId ;
      private bool n1310TLicTipo ;
      private IGxDataStore dsTELLAVIO_MASTER ;
      private IGxDataStore dsMaster ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private string[] P007T2_A1310TLicTipo ;
      private bool[] P007T2_n1310TLicTipo ;
      private string[] P007T2_A1300TLicId ;
      private string aP0_TLicIdLicAnual ;
   }

   public class tlicidlicenciaanual__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      /// <summary>
      /// The definitions are static, built on first use and then shared by every instance.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
          Object[] prmP007T2 ;
          prmP007T2 = new Object[] {
          } ;
          // TOP 1 combined with ORDER BY TLicId returns the smallest id among the 'LA' types. The
          // filter is written into the SQL text, so the parameter list is empty.
          def= new CursorDef[] {
              new CursorDef("P007T2", "SELECT TOP 1 [TLicTipo], [TLicId] FROM [TipoLice] WITH (NOLOCK) WHERE [TLicTipo] = 'LA' ORDER BY [TLicId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP007T2,1,GxCacheFrequency.OFF,false,true )
          };
       }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // The type code is read as 2 characters, its null state goes into buf[1], and the
               // id is read as 8 characters into buf[2].
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 2);
                  ((bool[]) buf[1])[0] = rslt.wasNull(1);
                  ((string[]) buf[2])[0] = rslt.getString(2, 8);
                  return;
         }
      }

      /// <summary>
      /// The explicit interface method forwards to the inherited setParameters; this cursor binds
      /// no parameters.
      /// </summary>
      void IDataStoreHelper.setParameters( int cursor ,
                                           IFieldSetter stmt ,
                                           Object[] parms )
      {
         setParameters( cursor ,
                        stmt ,
                        parms );
      }

   }

}
