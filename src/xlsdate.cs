using System;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.Application;
using GeneXus.Utils;
using System.Threading;
namespace GeneXus.Programs {
   public class xlsdate : GXProcedure
   {
      public xlsdate( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public xlsdate( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( ref GeneXus.Office.ExcelDocumentI aP0_ExcelDocument ,
                           ref int aP1_row ,
                           ref int aP2_col ,
                           short aP3_newline ,
                           string aP4_formato ,
                           DateTime aP5_fecha )
      {
         this.AV8ExcelDocument = aP0_ExcelDocument;
         this.AV13row = aP1_row;
         this.AV9col = aP2_col;
         this.AV11newline = aP3_newline;
         this.AV14formato = aP4_formato;
         this.AV10fecha = aP5_fecha;
         initialize();
         executePrivate();
         aP0_ExcelDocument=this.AV8ExcelDocument;
         aP1_row=this.AV13row;
         aP2_col=this.AV9col;
      }

      public void executeSubmit( ref GeneXus.Office.ExcelDocumentI aP0_ExcelDocument ,
                                 ref int aP1_row ,
                                 ref int aP2_col ,
                                 short aP3_newline ,
                                 string aP4_formato ,
                                 DateTime aP5_fecha )
      {
         xlsdate objxlsdate;
         objxlsdate = new xlsdate();
         objxlsdate.AV8ExcelDocument = aP0_ExcelDocument;
         objxlsdate.AV13row = aP1_row;
         objxlsdate.AV9col = aP2_col;
         objxlsdate.AV11newline = aP3_newline;
         objxlsdate.AV14formato = aP4_formato;
         objxlsdate.AV10fecha = aP5_fecha;
         objxlsdate.context.SetSubmitInitialConfig(context);
         objxlsdate.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new WaitCallback(executePrivateCatch)),objxlsdate);
         aP0_ExcelDocument=objxlsdate.AV8ExcelDocument;
         aP1_row=objxlsdate.AV13row;
         aP2_col=objxlsdate.AV9col;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((xlsdate)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion",e);
            throw;
         }
      }

      void executePrivate( )
      {
         if ( AV11newline == 1 )
         {
            AV13row = (int)(AV13row+1);
            AV9col = 0;
         }
         AV9col = (int)(AV9col+1);
         AV8ExcelDocument.SetDateFormat(context, 8, 5, 0, 3, "/", ":", " ");
         AV8ExcelDocument.get_Cells(AV13row, AV9col, 1, 1).Date = AV10fecha;
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV14formato)) )
         {
            AV15xlsFormato.FromXml(AV14formato, null, "", "");
            new xlsformatear(context ).execute( ref  AV8ExcelDocument,  AV15xlsFormato,  AV13row,  AV9col) ;
         }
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
         AV15xlsFormato = new SdtxlsFormato(context);
         context.Gx_err = 0;
      }

      private short AV11newline ;
      private int AV13row ;
      private int AV9col ;
      private string AV14formato ;
      private DateTime AV10fecha ;
      private GeneXus.Office.ExcelDocumentI aP0_ExcelDocument ;
      private int aP1_row ;
      private int aP2_col ;
      private GeneXus.Office.ExcelDocumentI AV8ExcelDocument ;
      private SdtxlsFormato AV15xlsFormato ;
   }

}

namespace GeneXus.Programs {
   public class pdownload : GXProcedure
   {
      IGxDataStore dsTELLAVIO_MASTER ;
      IGxDataStore dsMaster ;
      IGxDataStore dsDefault ;
      public pdownload( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsTELLAVIO_MASTER = this.context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = this.context.GetDataStore("Master");
         dsDefault = this.context.GetDataStore("Default");
         IsMain = true;
      }

      public pdownload( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( ref string aP0_NomArch ,
                           string aP1_tipo ,
                           string aP2_arch )
      {
         this.AV2NomArch = aP0_NomArch;
         this.AV3tipo = aP1_tipo;
         this.AV4arch = aP2_arch;
         initialize();
         executePrivate();
         aP0_NomArch=this.AV2NomArch;
      }

      public void executeSubmit( ref string aP0_NomArch ,
                                 string aP1_tipo ,
                                 string aP2_arch )
      {
         pdownload objpdownload;
         objpdownload = new pdownload();
         objpdownload.AV2NomArch = aP0_NomArch;
         objpdownload.AV3tipo = aP1_tipo;
         objpdownload.AV4arch = aP2_arch;
         objpdownload.context.SetSubmitInitialConfig(context);
         objpdownload.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new WaitCallback(executePrivateCatch)),objpdownload);
         aP0_NomArch=objpdownload.AV2NomArch;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((pdownload)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion",e);
            throw;
         }
      }

      void executePrivate( )
      {
         args = new Object[] {AV2NomArch, AV3tipo, AV4arch} ;
         ClassLoader.Execute("apdownload", "GeneXus.Programs", "apdownload", new Object[] {context}, "execute", args);
         if ( ( args != null ) && ( args.Length == 3 ) )
         {
            AV2NomArch = (string)(args[0]);
         }
         this.cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
      }

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         context.Gx_err = 0;
      }

      private string AV2NomArch ;
      private string AV3tipo ;
      private string AV4arch ;
      private string aP0_NomArch ;
      private Object[] args ;
   }

}

namespace GeneXus.Programs {
   public class get_sdtglobal : GXProcedure
   {
      public get_sdtglobal( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public get_sdtglobal( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( out SdtsdtGlobal aP0_SdtGlobal )
      {
         this.AV9SdtGlobal = new SdtsdtGlobal(context) ;
         initialize();
         executePrivate();
         aP0_SdtGlobal=this.AV9SdtGlobal;
      }

      public SdtsdtGlobal executeUdp( )
      {
         execute(out aP0_SdtGlobal);
         return AV9SdtGlobal ;
      }

      public void executeSubmit( out SdtsdtGlobal aP0_SdtGlobal )
      {
         get_sdtglobal objget_sdtglobal;
         objget_sdtglobal = new get_sdtglobal();
         objget_sdtglobal.AV9SdtGlobal = new SdtsdtGlobal(context) ;
         objget_sdtglobal.context.SetSubmitInitialConfig(context);
         objget_sdtglobal.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new WaitCallback(executePrivateCatch)),objget_sdtglobal);
         aP0_SdtGlobal=this.AV9SdtGlobal;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((get_sdtglobal)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion",e);
            throw;
         }
      }

      void executePrivate( )
      {
         AV9SdtGlobal.FromXml(AV8Session.Get("global"), null, "", "");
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
         AV9SdtGlobal = new SdtsdtGlobal(context);
         AV8Session = context.GetSession();
         context.Gx_err = 0;
      }

      private GeneXus.Http.IGxSession AV8Session ;
      private SdtsdtGlobal aP0_SdtGlobal ;
      private SdtsdtGlobal AV9SdtGlobal ;
   }

}

namespace GeneXus.Programs {
   public class pgetfunapenom : GXProcedure
   {
      public pgetfunapenom( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsTELLAVIO_MASTER = this.context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = this.context.GetDataStore("Master");
         dsDefault = this.context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public pgetfunapenom( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( int aP0_FunId ,
                           out string aP1_FunApeNom )
      {
         this.A81FunId = aP0_FunId;
         this.AV8FunApeNom = "" ;
         initialize();
         executePrivate();
         aP1_FunApeNom=this.AV8FunApeNom;
      }

      public string executeUdp( int aP0_FunId )
      {
         execute(aP0_FunId, out aP1_FunApeNom);
         return AV8FunApeNom ;
      }

      public void executeSubmit( int aP0_FunId ,
                                 out string aP1_FunApeNom )
      {
         pgetfunapenom objpgetfunapenom;
         objpgetfunapenom = new pgetfunapenom();
         objpgetfunapenom.A81FunId = aP0_FunId;
         objpgetfunapenom.AV8FunApeNom = "" ;
         objpgetfunapenom.context.SetSubmitInitialConfig(context);
         objpgetfunapenom.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new WaitCallback(executePrivateCatch)),objpgetfunapenom);
         aP1_FunApeNom=this.AV8FunApeNom;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((pgetfunapenom)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion",e);
            throw;
         }
      }

      void executePrivate( )
      {
         AV8FunApeNom = "";
         /* Using cursor P004A2 */
         pr_default.execute(0, new Object[] {A81FunId});
         while ( (pr_default.getStatus(0) != 101) )
         {
            A84FunApeNom = P004A2_A84FunApeNom[0];
            AV8FunApeNom = A84FunApeNom;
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
         AV8FunApeNom = "";
         scmdbuf = "";
         P004A2_A81FunId = new int[1] ;
         P004A2_A84FunApeNom = new string[] {""} ;
         A84FunApeNom = "";
         pr_default = new DataStoreProvider(context, new pgetfunapenom__default(),
            new Object[][] {
                new Object[] {
               P004A2_A81FunId, P004A2_A84FunApeNom
               }
            }
         );
         context.Gx_err = 0;
      }

      private int A81FunId ;
      private string AV8FunApeNom ;
      private string scmdbuf ;
      private string A84FunApeNom ;
      private IGxDataStore dsTELLAVIO_MASTER ;
      private IGxDataStore dsMaster ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private int[] P004A2_A81FunId ;
      private string[] P004A2_A84FunApeNom ;
      private string aP1_FunApeNom ;
   }

   public class pgetfunapenom__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
          Object[] prmP004A2 ;
          prmP004A2 = new Object[] {
          new ParDef("@FunId",GXType.Int32,9,0)
          };
          def= new CursorDef[] {
              new CursorDef("P004A2", "SELECT [FunId], [FunApeNom] FROM [Funciona] WITH (NOLOCK) WHERE [FunId] = @FunId ORDER BY [FunId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP004A2,1,GxCacheFrequency.OFF,false,true )
          };
       }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  ((string[]) buf[1])[0] = rslt.getString(2, 35);
                  return;
         }
      }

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
         while ( (pr_default.getStatus(0) != 101) )
         {
            A1310TLicTipo = P007T2_A1310TLicTipo[0];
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

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
          Object[] prmP007T2 ;
          prmP007T2 = new Object[] {
          } ;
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
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 2);
                  ((bool[]) buf[1])[0] = rslt.wasNull(1);
                  ((string[]) buf[2])[0] = rslt.getString(2, 8);
                  return;
         }
      }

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

namespace GeneXus.Programs {
   public class pmestrabajados : GXProcedure
   {
      public pmestrabajados( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public pmestrabajados( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( DateTime aP0_FecIni ,
                           DateTime aP1_FecFin ,
                           out short aP2_MesesTrab ,
                           out short aP3_DiasTrab )
      {
         this.AV10FecIni = aP0_FecIni;
         this.AV9FecFin = aP1_FecFin;
         this.AV11MesesTrab = 0 ;
         this.AV8DiasTrab = 0 ;
         initialize();
         executePrivate();
         aP2_MesesTrab=this.AV11MesesTrab;
         aP3_DiasTrab=this.AV8DiasTrab;
      }

      public short executeUdp( DateTime aP0_FecIni ,
                               DateTime aP1_FecFin ,
                               out short aP2_MesesTrab )
      {
         execute(aP0_FecIni, aP1_FecFin, out aP2_MesesTrab, out aP3_DiasTrab);
         return AV8DiasTrab ;
      }

      public void executeSubmit( DateTime aP0_FecIni ,
                                 DateTime aP1_FecFin ,
                                 out short aP2_MesesTrab ,
                                 out short aP3_DiasTrab )
      {
         pmestrabajados objpmestrabajados;
         objpmestrabajados = new pmestrabajados();
         objpmestrabajados.AV10FecIni = aP0_FecIni;
         objpmestrabajados.AV9FecFin = aP1_FecFin;
         objpmestrabajados.AV11MesesTrab = 0 ;
         objpmestrabajados.AV8DiasTrab = 0 ;
         objpmestrabajados.context.SetSubmitInitialConfig(context);
         objpmestrabajados.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new WaitCallback(executePrivateCatch)),objpmestrabajados);
         aP2_MesesTrab=this.AV11MesesTrab;
         aP3_DiasTrab=this.AV8DiasTrab;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((pmestrabajados)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion",e);
            throw;
         }
      }

      void executePrivate( )
      {
         if ( ( DateTimeUtil.Year( AV10FecIni) != DateTimeUtil.Year( AV9FecFin) ) || ( DateTimeUtil.Month( AV10FecIni) != DateTimeUtil.Month( AV9FecFin) ) )
         {
            AV11MesesTrab = (short)((DateTimeUtil.Year( AV9FecFin)-DateTimeUtil.Year( AV10FecIni))*12+DateTimeUtil.Month( AV9FecFin)-DateTimeUtil.Month( AV10FecIni)-1);
            if ( DateTimeUtil.Day( AV10FecIni) == 1 )
            {
               AV11MesesTrab = (short)(AV11MesesTrab+1);
               AV8DiasTrab = 0;
            }
            else
            {
               AV8DiasTrab = (short)(DateTimeUtil.Day( DateTimeUtil.DateEndOfMonth( AV10FecIni))-DateTimeUtil.Day( AV10FecIni)+1);
            }
            if ( DateTimeUtil.Day( AV9FecFin) == DateTimeUtil.Day( DateTimeUtil.DateEndOfMonth( AV9FecFin)) )
            {
               AV11MesesTrab = (short)(AV11MesesTrab+1);
            }
            else
            {
               AV8DiasTrab = (short)(AV8DiasTrab+DateTimeUtil.Day( AV9FecFin));
            }
         }
         else
         {
            if ( ( DateTimeUtil.Day( AV10FecIni) == 1 ) && ( DateTimeUtil.Day( AV9FecFin) == DateTimeUtil.Day( DateTimeUtil.DateEndOfMonth( AV9FecFin)) ) )
            {
               AV11MesesTrab = 1;
               AV8DiasTrab = 0;
            }
            else
            {
               AV11MesesTrab = 0;
               AV8DiasTrab = (short)(DateTimeUtil.Day( AV9FecFin)-DateTimeUtil.Day( AV10FecIni)+1);
            }
         }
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
         context.Gx_err = 0;
      }

      private short AV11MesesTrab ;
      private short AV8DiasTrab ;
      private DateTime AV10FecIni ;
      private DateTime AV9FecFin ;
      private short aP2_MesesTrab ;
      private short aP3_DiasTrab ;
   }

}

namespace GeneXus.Programs {
   public class predond : GXProcedure
   {
      public predond( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public predond( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( ref decimal aP0_importe ,
                           ref decimal aP1_base ,
                           ref short aP2_redondeo ,
                           ref decimal aP3_importeRed )
      {
         this.AV8importe = aP0_importe;
         this.AV10base = aP1_base;
         this.AV11redondeo = aP2_redondeo;
         this.AV9importeRed = aP3_importeRed;
         initialize();
         executePrivate();
         aP0_importe=this.AV8importe;
         aP1_base=this.AV10base;
         aP2_redondeo=this.AV11redondeo;
         aP3_importeRed=this.AV9importeRed;
      }

      public decimal executeUdp( ref decimal aP0_importe ,
                                 ref decimal aP1_base ,
                                 ref short aP2_redondeo )
      {
         execute(ref aP0_importe, ref aP1_base, ref aP2_redondeo, ref aP3_importeRed);
         return AV9importeRed ;
      }

      public void executeSubmit( ref decimal aP0_importe ,
                                 ref decimal aP1_base ,
                                 ref short aP2_redondeo ,
                                 ref decimal aP3_importeRed )
      {
         predond objpredond;
         objpredond = new predond();
         objpredond.AV8importe = aP0_importe;
         objpredond.AV10base = aP1_base;
         objpredond.AV11redondeo = aP2_redondeo;
         objpredond.AV9importeRed = aP3_importeRed;
         objpredond.context.SetSubmitInitialConfig(context);
         objpredond.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new WaitCallback(executePrivateCatch)),objpredond);
         aP0_importe=objpredond.AV8importe;
         aP1_base=objpredond.AV10base;
         aP2_redondeo=objpredond.AV11redondeo;
         aP3_importeRed=objpredond.AV9importeRed;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((predond)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion",e);
            throw;
         }
      }

      void executePrivate( )
      {
         if ( AV10base != Convert.ToDecimal( 0 ) )
         {
            AV14cociente = (decimal)(AV8importe/ (decimal)(AV10base));
            AV12entero = (long)(NumberUtil.Int( (long)(AV14cociente)));
            AV13decimal = (decimal)(AV14cociente-AV12entero);
            if ( Math.Abs( AV13decimal) < 0.0001m )
            {
               AV13decimal = 0;
            }
            if ( ( ( AV11redondeo == 5 ) && ( Math.Abs( AV13decimal) >= 0.5m ) ) || ( ( AV11redondeo == 9 ) && ( AV13decimal != Convert.ToDecimal( 0 ) ) ) )
            {
               if ( AV8importe >= Convert.ToDecimal( 0 ) )
               {
                  AV12entero = (long)(AV12entero+1);
               }
               else
               {
                  AV12entero = (long)(AV12entero-1);
               }
            }
            AV9importeRed = (decimal)(NumberUtil.Round( AV10base*(long)(AV12entero), 2));
         }
         else
         {
            AV9importeRed = AV8importe;
         }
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
         context.Gx_err = 0;
      }

      private short AV11redondeo ;
      private long AV12entero ;
      private decimal AV8importe ;
      private decimal AV10base ;
      private decimal AV9importeRed ;
      private decimal AV14cociente ;
      private decimal AV13decimal ;
      private decimal aP0_importe ;
      private decimal aP1_base ;
      private short aP2_redondeo ;
      private decimal aP3_importeRed ;
   }

}
