/*
 * Appends an audit entry to the Auditori table, split into lines that share one correlative.
 * execute takes a task code, a FunId and the text. executePrivate reads the highest existing
 * AudCorrela and takes the server date and time. It then wraps the text at 200 characters and
 * inserts one row per line, numbered by AudLinea from 1. cambiapliestado calls it with a shared
 * context, cleanup commits the data stores, and the ref arguments come back unchanged.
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
   public class paudit2 : GXProcedure
   {
      private short AV13TarCodigo ;
      private short A76AudLinea ;
      private short AV9nLin ;
      private short AV10i ;
      private short A80TarCodigo ;
      private int AV18FunId ;
      private int GX_INS10 ;
      private int A1228AudFunId ;
      private long A75AudCorrela ;
      /// <summary>
      /// Highest AudCorrela read from the table; in a new instance it stays 0 when the table is
      /// empty, so the first entry gets correlative 1.
      /// </summary>
      private long AV12AudCorrelativo ;
      private String AV11Linea ;
      private String scmdbuf ;
      private String AV16Hora ;
      private String AV8AudDescripcion ;
      private String A78AudHora ;
      private String A16AudDescrip ;
      private String Gx_emsg ;
      private DateTime AV15Fecha ;
      private DateTime A77AudFecha ;
      private bool n77AudFecha ;
      private bool n78AudHora ;
      private bool n1228AudFunId ;
      private bool n80TarCodigo ;
      private bool n16AudDescrip ;
      private IGxDataStore dsTELLAVIO_MASTER ;
      private IGxDataStore dsMaster ;
      private IGxDataStore dsDefault ;
      private short aP0_TarCodigo ;
      private int aP1_FunId ;
      private String aP2_Linea ;
      private IDataStoreProvider pr_default ;
      private long[] P007A2_A75AudCorrela ;
      private short[] P007A2_A76AudLinea ;
      private SdtsdtGlobal AV19sdtglobal ;
      public paudit2( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("GenteagCarmine");
      }

      public paudit2( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// Copies the arguments into fields, runs the work and copies them back; executePrivate
      /// assigns none of them, so callers get the same values back.
      /// </summary>
      public void execute( ref short aP0_TarCodigo ,
                           ref int aP1_FunId ,
                           ref String aP2_Linea )
      {
         this.AV13TarCodigo = aP0_TarCodigo;
         this.AV18FunId = aP1_FunId;
         this.AV11Linea = aP2_Linea;
         initialize();
         executePrivate();
         aP0_TarCodigo=this.AV13TarCodigo;
         aP1_FunId=this.AV18FunId;
         aP2_Linea=this.AV11Linea;
      }

      public String executeUdp( ref short aP0_TarCodigo ,
                                ref int aP1_FunId )
      {
         execute(ref aP0_TarCodigo, ref aP1_FunId, ref aP2_Linea);
         return AV11Linea ;
      }

      /// <summary>
      /// Queues the insert on a thread-pool thread with a new instance and returns without waiting;
      /// the ref values are copied back from that instance straight away.
      /// </summary>
      public void executeSubmit( ref short aP0_TarCodigo ,
                                 ref int aP1_FunId ,
                                 ref String aP2_Linea )
      {
         paudit2 objpaudit2;
         objpaudit2 = new paudit2();
         objpaudit2.AV13TarCodigo = aP0_TarCodigo;
         objpaudit2.AV18FunId = aP1_FunId;
         objpaudit2.AV11Linea = aP2_Linea;
         objpaudit2.context.SetSubmitInitialConfig(context);
         objpaudit2.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new WaitCallback(executePrivateCatch)),objpaudit2);
         aP0_TarCodigo=objpaudit2.AV13TarCodigo;
         aP1_FunId=objpaudit2.AV18FunId;
         aP2_Linea=objpaudit2.AV11Linea;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((paudit2)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion",e);
            throw;
         }
      }

      private void executePrivate( )
      {
         new get_sdtglobal(context ).execute( out  AV19sdtglobal) ;
         /* Using cursor P007A2 */
         pr_default.execute(0);
         while ( (pr_default.getStatus(0) != 101) )
         {
            A75AudCorrela = P007A2_A75AudCorrela[0] ;
            A76AudLinea = P007A2_A76AudLinea[0] ;
            AV12AudCorrelativo = (long)(A75AudCorrela);
            if (true) break;
         }
         pr_default.close(0);
         // The date and time come from the database server through pr_default, and every line of
         // one entry shares them.
         AV15Fecha = DateTimeUtil.ServerDate( context, pr_default);
         AV16Hora = DateTimeUtil.ServerTime( context, pr_default);
         // Number of lines the text wraps into at width 200, which matches the 200-character
         // AudDescrip column; when the count is 0, the loop inserts no row.
         AV9nLin = (short)(LVCharUtil.LinesWrap( AV11Linea, (decimal)(200)));
         AV10i = 1;
         while ( AV10i <= AV9nLin )
         {
            AV8AudDescripcion = LVCharUtil.GetLineWrap( AV11Linea, AV10i, (short)(200));
            // Every line uses the same correlative, the last one plus 1: with a last AudCorrela of
            // 41 and 3 lines, the rows are (42,1), (42,2) and (42,3).
            A75AudCorrela = (long)(AV12AudCorrelativo+1);
            A76AudLinea = AV10i;
            A77AudFecha = AV15Fecha;
            n77AudFecha = false;
            A78AudHora = AV16Hora;
            n78AudHora = false;
            A1228AudFunId = AV18FunId;
            n1228AudFunId = false;
            A80TarCodigo = AV13TarCodigo;
            n80TarCodigo = false;
            A16AudDescrip = AV8AudDescripcion;
            n16AudDescrip = false;
            /* Using cursor P007A3 */
            pr_default.execute(1, new Object[] {A75AudCorrela, A76AudLinea, n77AudFecha, A77AudFecha, n78AudHora, A78AudHora, n80TarCodigo, A80TarCodigo, n16AudDescrip, A16AudDescrip, n1228AudFunId, A1228AudFunId});
            pr_default.close(1);
            dsDefault.SmartCacheProvider.SetUpdated("Auditori") ;
            // Status 1 from the insert sets Gx_err and the GXM_noupdate message, and the loop
            // still goes on to the next line.
            if ( (pr_default.getStatus(1) == 1) )
            {
               context.Gx_err = 1;
               Gx_emsg = context.GetMessage( "GXM_noupdate", "");
            }
            else
            {
               context.Gx_err = 0;
               Gx_emsg = "";
            }
            AV10i = (short)(AV10i+1);
         }
         cleanup();
      }

      public override void cleanup( )
      {
         // Commits the data stores under this procedure's name, then closes connections only when
         // this instance owns its context.
         context.CommitDataStores("paudit2",pr_default);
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
         AV19sdtglobal = new SdtsdtGlobal(context);
         scmdbuf = "";
         P007A2_A75AudCorrela = new long[1] ;
         P007A2_A76AudLinea = new short[1] ;
         AV15Fecha = DateTime.MinValue;
         AV16Hora = "";
         AV8AudDescripcion = "";
         A77AudFecha = DateTime.MinValue;
         A78AudHora = "";
         A16AudDescrip = "";
         Gx_emsg = "";
         pr_default = new DataStoreProvider(context, new paudit2__default(),
            new Object[][] {
                new Object[] {
               P007A2_A75AudCorrela, P007A2_A76AudLinea
               }
               , new Object[] {
               }
            }
         );
         context.Gx_err = 0;
      }

   }

   public class paudit2__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new UpdateCursor(def[1])
       };
   }

   /// <summary>
   /// Static, built once on first use and shared by all instances.
   /// </summary>
   private static CursorDef[] def;
   private void cursorDefinitions( )
   {
      if ( def == null )
      {
         Object[] prmP007A3;
         prmP007A3 = new Object[] {
         new ParDef("@AudCorrela",GXType.Decimal,18,0) ,
         new ParDef("@AudLinea",GXType.Int16,4,0) ,
         new ParDef("@AudFecha",GXType.Date,8,0){Nullable=true} ,
         new ParDef("@AudHora",GXType.NVarChar,8,0){Nullable=true} ,
         new ParDef("@TarCodigo",GXType.Int16,3,0){Nullable=true} ,
         new ParDef("@AudDescrip",GXType.NVarChar,200,0){Nullable=true} ,
         new ParDef("@AudFunId",GXType.Int32,9,0){Nullable=true}
         } ;
         Object[] prmP007A2;
         prmP007A2 = new Object[] {
         } ;
         // The select takes no parameters and reads with NOLOCK; the insert fills UsuNombre with
         // an empty string.
         def= new CursorDef[] {
             new CursorDef("P007A2", "SELECT TOP 1 [AudCorrela], [AudLinea] FROM [Auditori] WITH (NOLOCK) ORDER BY [AudCorrela] DESC ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP007A2,1, GxCacheFrequency.OFF ,false,true )
            ,new CursorDef("P007A3", "INSERT INTO [Auditori]([AudCorrela], [AudLinea], [AudFecha], [AudHora], [TarCodigo], [AudDescrip], [AudFunId], [UsuNombre]) VALUES(@AudCorrela, @AudLinea, @AudFecha, @AudHora, @TarCodigo, @AudDescrip, @AudFunId, '')", GxErrorMask.GX_NOMASK,prmP007A3)
         };
      }
   }

   /// <summary>
   /// Copies the single row of cursor 0 into the buffers: AudCorrela as a long and AudLinea as a
   /// short.
   /// </summary>
   public void getResults( int cursor ,
                           IFieldGetter rslt ,
                           Object[] buf )
   {
      switch ( cursor )
      {
            case 0 :
               ((long[]) buf[0])[0] = rslt.getLong(1);
               ((short[]) buf[1])[0] = rslt.getShort(2);
               break;
      }
   }

}

}
