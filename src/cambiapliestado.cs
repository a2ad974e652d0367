/*
 * Sets a new PLiEstado on the PlanLice rows that match a FunId, FunAL and PLiCorrel, and writes
 * one audit entry for each row it changes. The caller passes the keys and the new state to
 * execute, or to executeSubmit for a background run. initialize builds the data-store provider
 * from the cursor helper class below. executePrivate then scans cursor 0 under an update lock,
 * gets a name from pgetfunapenom, records the audit through paudit2 and issues the update cursor
 * for each row. cleanup commits the data stores at the end.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.Procedure;
using System.Threading;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Programs {
   public class cambiapliestado : GXProcedure
   {
      /// <summary>
      /// A81FunId and A82FunAL hold the key arguments that cursor 0 binds as parameters; the
      /// fetched row never overwrites them.
      /// </summary>
      private short A82FunAL ;
      private short A1498TLicHMId ;
      /// <summary>
      /// GXt_int2 and GXt_int3 are scratch variables, because paudit2 takes every argument by ref
      /// and a constant or a property cannot be passed that way.
      /// </summary>
      private short GXt_int2 ;
      private int A81FunId ;
      private int GXt_int3 ;
      private long A1299PLiCorrel ;
      private String AV8PLiEstado ;
      private String AV11Modulos ;
      private String scmdbuf ;
      private String A1300TLicId ;
      private String A1305PLiEstado ;
      private String AV14PLiEstadoAnt ;
      private String AV9AudDescripcion ;
      private String GXt_char1 ;
      private bool AV13TieneModuloMarcas ;
      /// <summary>
      /// Null flags paired with the nullable columns; a true flag sends null instead of the value.
      /// n81FunId and n82FunAL are never set, so the key parameters are sent as values.
      /// </summary>
      private bool n81FunId ;
      private bool n82FunAL ;
      private bool n1300TLicId ;
      private bool n1305PLiEstado ;
      private bool n1498TLicHMId ;
      private IGxSession AV12WebSession ;
      private IGxDataStore dsTELLAVIO_MASTER ;
      private IGxDataStore dsMaster ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// One-element output buffers that the provider fills for each fetched row through
      /// getResults, in the index order given in initialize.
      /// </summary>
      private String[] P007C2_A1300TLicId ;
      private bool[] P007C2_n1300TLicId ;
      private long[] P007C2_A1299PLiCorrel ;
      private int[] P007C2_A81FunId ;
      private bool[] P007C2_n81FunId ;
      private short[] P007C2_A82FunAL ;
      private bool[] P007C2_n82FunAL ;
      private String[] P007C2_A1305PLiEstado ;
      private bool[] P007C2_n1305PLiEstado ;
      private short[] P007C2_A1498TLicHMId ;
      private bool[] P007C2_n1498TLicHMId ;
      /// <summary>
      /// Global data read through get_sdtglobal; its Funid is handed to paudit2 by ref and written
      /// back after the call.
      /// </summary>
      private SdtsdtGlobal AV10sdtglobal ;
      /// <summary>
      /// Used for a standalone or submitted run: creates its own context, loads the data stores and
      /// sets IsMain so that cleanup closes the connections.
      /// </summary>
      public cambiapliestado( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("GenteagCarmine");
      }

      /// <summary>
      /// Used when another procedure calls this one: it shares that caller's context and leaves
      /// IsMain false, so cleanup does not close the caller's connections.
      /// </summary>
      public cambiapliestado( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// Copies the arguments into the fields that the cursors bind. initialize must run before
      /// executePrivate because it creates pr_default and the buffers.
      /// </summary>
      public void execute( int aP0_FunId ,
                           short aP1_FunAL ,
                           long aP2_PLiCorrel ,
                           String aP3_PLiEstado )
      {
         this.A81FunId = aP0_FunId;
         this.A82FunAL = aP1_FunAL;
         this.A1299PLiCorrel = aP2_PLiCorrel;
         this.AV8PLiEstado = aP3_PLiEstado;
         initialize();
         executePrivate();
      }

      /// <summary>
      /// Runs the same work on a thread-pool thread with a fresh instance and its own context; the
      /// call returns at once, without waiting for the update.
      /// </summary>
      public void executeSubmit( int aP0_FunId ,
                                 short aP1_FunAL ,
                                 long aP2_PLiCorrel ,
                                 String aP3_PLiEstado )
      {
         cambiapliestado objcambiapliestado;
         objcambiapliestado = new cambiapliestado();
         objcambiapliestado.A81FunId = aP0_FunId;
         objcambiapliestado.A82FunAL = aP1_FunAL;
         objcambiapliestado.A1299PLiCorrel = aP2_PLiCorrel;
         objcambiapliestado.AV8PLiEstado = aP3_PLiEstado;
         // Carries the submit configuration from the calling context into the new instance's
         // context before initialize runs.
         objcambiapliestado.context.SetSubmitInitialConfig(context);
         objcambiapliestado.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new WaitCallback(executePrivateCatch)),objcambiapliestado);
      }

      /// <summary>
      /// Thread-pool entry point: writes any exception to the event log and rethrows it.
      /// </summary>
      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((cambiapliestado)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion",e);
            throw;
         }
      }

      private void executePrivate( )
      {
         new get_sdtglobal(context ).execute( out  AV10sdtglobal) ;
         // The character at position 2 (1-based) of the session's module string sets
         // AV13TieneModuloMarcas: "NSN" gives true and "SNN" gives false.
         AV11Modulos = AV12WebSession.Get("ModulosGENTE_AG");
         AV13TieneModuloMarcas = false;
         if ( StringUtil.StrCmp(StringUtil.Substring( AV11Modulos, 2, 1), "S") == 0 )
         {
            AV13TieneModuloMarcas = true;
         }
         /* Using cursor P007C2 */
         pr_default.execute(0, new Object[] {n81FunId, A81FunId, n82FunAL, A82FunAL, A1299PLiCorrel});
         // Loops until the provider reports status 101, which ends the scan; when no row matches,
         // nothing is updated and no audit entry is written.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A1300TLicId = P007C2_A1300TLicId[0] ;
            n1300TLicId = P007C2_n1300TLicId[0] ;
            A1305PLiEstado = P007C2_A1305PLiEstado[0] ;
            n1305PLiEstado = P007C2_n1305PLiEstado[0] ;
            A1498TLicHMId = P007C2_A1498TLicHMId[0] ;
            n1498TLicHMId = P007C2_n1498TLicHMId[0] ;
            A1498TLicHMId = P007C2_A1498TLicHMId[0] ;
            n1498TLicHMId = P007C2_n1498TLicHMId[0] ;
            // Keeps the stored state before replacing it with the requested one; setting
            // n1305PLiEstado to false makes the update send a value rather than null.
            AV14PLiEstadoAnt = A1305PLiEstado;
            A1305PLiEstado = AV8PLiEstado;
            n1305PLiEstado = false;
            AV9AudDescripcion = "";
            AV9AudDescripcion = "Estado = " + A1305PLiEstado;
            if ( StringUtil.StrCmp(AV9AudDescripcion, "") != 0 )
            {
               GXt_char1 = AV9AudDescripcion;
               new pgetfunapenom(context ).execute( A81FunId, out  GXt_char1) ;
               // FunId 123 with state AP gives "Modifica licencia al funcionario 123 - <name>.
               // Estado = AP"; Str pads 123 to width 10 and Trim removes the padding.
               AV9AudDescripcion = "Modifica licencia al funcionario " + StringUtil.Trim( StringUtil.Str( (decimal)(A81FunId), 10, 0)) + " - " + GXt_char1 + ". " + AV9AudDescripcion;
            }
            // Audit code 14 and the global Funid go through scratch variables, so the value
            // paudit2 returns can be copied back into the global.
            GXt_int2 = 14;
            GXt_int3 = AV10sdtglobal.gxTpr_Funid;
            new paudit2(context ).execute( ref  GXt_int2, ref  GXt_int3, ref  AV9AudDescripcion) ;
            AV10sdtglobal.gxTpr_Funid = GXt_int3;
            /* Using cursor P007C3 */
            pr_default.execute(1, new Object[] {n1305PLiEstado, A1305PLiEstado, A1299PLiCorrel});
            pr_default.close(1);
            // Marks PlanLice as changed in the smart cache so that later cached reads of that
            // table are refreshed.
            dsDefault.SmartCacheProvider.SetUpdated("PlanLice") ;
            // Advances cursor 0 only after this row's update and audit are done, because the next
            // fetch overwrites the shared buffers.
            pr_default.readNext(0);
         }
         pr_default.close(0);
         cleanup();
      }

      public override void cleanup( )
      {
         // Commits the data stores, closes connections only when this instance created its own
         // context, and then ends the run.
         context.CommitDataStores("cambiapliestado",pr_default);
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
         AV10sdtglobal = new SdtsdtGlobal(context);
         AV11Modulos = "";
         AV12WebSession = context.GetSession();
         scmdbuf = "";
         P007C2_A1300TLicId = new String[] {""} ;
         P007C2_n1300TLicId = new bool[] {false} ;
         P007C2_A1299PLiCorrel = new long[1] ;
         P007C2_A81FunId = new int[1] ;
         P007C2_n81FunId = new bool[] {false} ;
         P007C2_A82FunAL = new short[1] ;
         P007C2_n82FunAL = new bool[] {false} ;
         P007C2_A1305PLiEstado = new String[] {""} ;
         P007C2_n1305PLiEstado = new bool[] {false} ;
         P007C2_A1498TLicHMId = new short[1] ;
         P007C2_n1498TLicHMId = new bool[] {false} ;
         A1300TLicId = "";
         A1305PLiEstado = "";
         AV14PLiEstadoAnt = "";
         AV9AudDescripcion = "";
         GXt_char1 = "";
         // The buffer order for cursor 0 must match the buf indexes used in getResults; the update
         // cursor returns nothing, so it has no buffers.
         pr_default = new DataStoreProvider(context, new cambiapliestado__default(),
            new Object[][] {
                new Object[] {
               P007C2_A1300TLicId, P007C2_n1300TLicId, P007C2_A1299PLiCorrel, P007C2_A81FunId, P007C2_n81FunId, P007C2_A82FunAL, P007C2_n82FunAL, P007C2_A1305PLiEstado, P007C2_n1305PLiEstado, P007C2_A1498TLicHMId,
               P007C2_n1498TLicHMId
               }
               , new Object[] {
               }
            }
         );
         context.Gx_err = 0;
      }

   }

   public class cambiapliestado__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Returns the cursors in the index order that pr_default.execute uses: 0 is the locked
      /// select and 1 is the update.
      /// </summary>
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new UpdateCursor(def[1])
       };
   }

   /// <summary>
   /// Static, so the definitions are built once on first use and shared by every instance.
   /// </summary>
   private static CursorDef[] def;
   private void cursorDefinitions( )
   {
      if ( def == null )
      {
         Object[] prmP007C2;
         prmP007C2 = new Object[] {
         new ParDef("@FunId",GXType.Int32,9,0){Nullable=true} ,
         new ParDef("@FunAL",GXType.Int16,4,0){Nullable=true} ,
         new ParDef("@PLiCorrel",GXType.Decimal,10,0)
         } ;
         Object[] prmP007C3;
         prmP007C3 = new Object[] {
         new ParDef("@PLiEstado",GXType.NVarChar,2,0){Nullable=true} ,
         new ParDef("@PLiCorrel",GXType.Decimal,10,0)
         } ;
         // The left join keeps PlanLice rows that have no matching TipoLice row; in that case
         // TLicHMId comes back null and is flagged by n1498TLicHMId.
         def= new CursorDef[] {
             new CursorDef("P007C2", "SELECT T1.[TLicId], T1.[PLiCorrel], T1.[FunId], T1.[FunAL], T1.[PLiEstado], T2.[TLicHMId] FROM ([PlanLice] T1 WITH (UPDLOCK) LEFT JOIN [TipoLice] T2 WITH (NOLOCK) ON T2.[TLicId] = T1.[TLicId]) WHERE (T1.[FunId] = @FunId and T1.[FunAL] = @FunAL) AND (T1.[PLiCorrel] = @PLiCorrel) ORDER BY T1.[FunId], T1.[FunAL] ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP007C2,1, GxCacheFrequency.OFF ,true,false )
            ,new CursorDef("P007C3", "UPDATE [PlanLice] SET [PLiEstado]=@PLiEstado  WHERE [PLiCorrel] = @PLiCorrel", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP007C3)
         };
      }
   }

   /// <summary>
   /// Copies the current row of cursor 0 into the buffers, pairing each nullable column with its
   /// wasNull flag; TLicId is read with length 8 and PLiEstado with length 2.
   /// </summary>
   public void getResults( int cursor ,
                           IFieldGetter rslt ,
                           Object[] buf )
   {
      switch ( cursor )
      {
            case 0 :
               ((String[]) buf[0])[0] = rslt.getString(1, 8);
               ((bool[]) buf[1])[0] = rslt.wasNull(1);
               ((long[]) buf[2])[0] = rslt.getLong(2);
               ((int[]) buf[3])[0] = rslt.getInt(3);
               ((bool[]) buf[4])[0] = rslt.wasNull(3);
               ((short[]) buf[5])[0] = rslt.getShort(4);
               ((bool[]) buf[6])[0] = rslt.wasNull(4);
               ((String[]) buf[7])[0] = rslt.getString(5, 2);
               ((bool[]) buf[8])[0] = rslt.wasNull(5);
               ((short[]) buf[9])[0] = rslt.getShort(6);
               ((bool[]) buf[10])[0] = rslt.wasNull(6);
               break;
      }
   }

}

}
