/*
 * Provides the teardown and the field setup for the planlicenciasupervisor web page class. cleanup
 * flushes the pending response, calls the cursor-closing hook and closes the database connections
 * only when this object is the main one. initialize resets the page's working variables to empty
 * strings, DateTime.MinValue or fresh collections, and creates the form, grid and session objects.
 * It also allocates one-element result buffers for each query and hands them to a
 * DataStoreProvider, so it must run before any cursor is read. Finally it resets the error code
 * and locks the grid's editable columns.
 */
using System;
using System.Xml.Serialization;
using GeneXus;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Application;
using GeneXus.WebControls;
using GeneXus.Data;
using GeneXus.Data.NTier;
namespace GeneXus.Programs {
   public partial class planlicenciasupervisor : GXDataArea, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Has an empty body, so the call from cleanup releases no cursors; any cursor that still
      /// needs closing must be closed elsewhere before cleanup runs.
      /// </summary>
      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Teardown order is flush output, then cursors, then connections, so the response is
      /// complete before data access ends.
      /// </summary>
      public override void cleanup( )
      {
         // Flushing first sends whatever has been written to the response buffer, so no output is
         // lost when the connections close.
         base.flushBuffer();
         CloseOpenCursors();
         // Only the main object closes the context's connections. When this page runs nested
         // inside another object, the caller keeps its connections open.
         if ( IsMain )
         {
            context.CloseConnections();
         }
      }

      /// <summary>
      /// Puts every field this method touches into a known empty state and builds the data
      /// provider. The event and grid code assume these objects already exist and are not null.
      /// </summary>
      public override void initialize( )
      {
         // Strings start as "" rather than null, so later comparisons and concatenations work
         // without null checks.
         gxfirstwebparm = "";
         gxfirstwebparm_bkp = "";
         // DateTime.MinValue is the empty date for the filter, record and temporary date fields in
         // this method, for example the start and end date filters here.
         AV57PLiFecInicioF = DateTime.MinValue;
         AV56PLiFecFinF = DateTime.MinValue;
         AV97flagRefresh = "";
         AV98respuesta = "";
         // The collection is created with a context, an item type name and a namespace string. It
         // starts empty, so a grid load before any rows are added shows nothing.
         AV17SDTPlanLicenciaGrid = new GXBaseCollection<SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem>( context, "SDTPlanLicenciaGridItem", "GenteAGv2");
         AV62TLicIdF = "";
         AV63TLicIdFAnt = "";
         A1300TLicId = "";
         A1310TLicTipo = "";
         A87FunApe1 = "";
         A88FunApe2 = "";
         A85FunNom1 = "";
         A86FunNom2 = "";
         A147FunFecReco = DateTime.MinValue;
         // Built with the shared context, like the other SDT objects in this method.
         AV16SdtGlobal = new SdtsdtGlobal(context);
         A118FunActEgr = "";
         A145FunFecIngr = DateTime.MinValue;
         A151FunFecBaja = DateTime.MinValue;
         A84FunApeNom = "";
         A101CalFerDsc = "";
         // Starts with no entries. Any membership check against it before it is filled finds
         // nothing.
         AV43gruposSupervisados = new GxSimpleCollection<string>();
         AV42grupoLicenciaF = "";
         A122FunMenJor = "";
         AV77FechaCierre = DateTime.MinValue;
         A1302PLiFecInic = DateTime.MinValue;
         A1305PLiEstado = "";
         AV104SDTFunIdFunAL = new GXBaseCollection<SdtSDTFunIdFunAL_SDTFunIdFunALItem>( context, "SDTFunIdFunALItem", "GenteAGv2");
         A1315TLicPermSu = "";
         AV55PLiEstadoF = "";
         A1313TLicReqAce = "";
         A1306PLiAceptad = "";
         AV53PLiAceptadaF = "";
         A1303PLiFecFin = DateTime.MinValue;
         A1309TLicDes = "";
         A1317TLicAbrevi = "";
         A1304PLiFecRein = DateTime.MinValue;
         A1307PLiObsFun = "";
         A1308PLiObsSupe = "";
         A1346PLiFecModi = DateTime.MinValue;
         AV18TLicTipo = "";
         AV75TLicIdLicAnual = "";
         AV69TLicId = "";
         AV70TLicDes = "";
         AV71TLicPermSuper = "";
         sDynURL = "";
         FormProcess = "";
         bodyStyle = "";
         GXKey = "";
         GX_FocusControl = "";
         // The form, grid, row and column objects are created once here and reused for every
         // render of the page.
         Form = new GXWebForm();
         sPrefix = "";
         ClassString = "";
         StyleString = "";
         // The grid container is bound to the context so it can write its rows into the page
         // output.
         GridplanlicenciaContainer = new GXWebGrid( context);
         sStyleString = "";
         sEvt = "";
         EvtGridId = "";
         EvtRowId = "";
         sEvtType = "";
         AV30confirmada = "";
         AV134Confirmada_GXI = "";
         AV38formAceptacion = "";
         AV133Formaceptacion_GXI = "";
         AV67ver = "";
         AV135Ver_GXI = "";
         AV20agregar = "";
         AV130Agregar_GXI = "";
         AV51modificar = "";
         AV131Modificar_GXI = "";
         AV34eliminar = "";
         AV132Eliminar_GXI = "";
         gxdynajaxctrlcodr = new GxStringCollection();
         gxdynajaxctrldescr = new GxStringCollection();
         gxwrpcisep = "";
         scmdbuf = "";
         // Each H003Xn array has one element and holds one column of the current row for query n.
         // The n-prefixed bool array next to it carries the matching null flag, and both start as
         // empty or false.
         H003X2_A1300TLicId = new string[] {""} ;
         H003X2_n1300TLicId = new bool[] {false} ;
         H003X2_A1309TLicDes = new string[] {""} ;
         H003X2_n1309TLicDes = new bool[] {false} ;
         H003X2_A1315TLicPermSu = new string[] {""} ;
         H003X2_n1315TLicPermSu = new bool[] {false} ;
         AV72esSupervisorPlanLicencia = "";
         AV73SDTFuncSupervisados = new GXBaseCollection<SdtSDTFuncSupervisados_SDTFuncSupervisadosItem>( context, "SDTFuncSupervisadosItem", "GenteAGv2");
         // The session is taken from the context once here and stored for later reads and writes
         // by the page's event code.
         AV19WebSession = context.GetSession();
         // Numeric buffers such as new short[1] start at 0, while string and date buffers are
         // seeded explicitly with "" and DateTime.MinValue.
         H003X3_A347CfId = new short[1] ;
         H003X3_A376CfFchCierr = new DateTime[] {DateTime.MinValue} ;
         H003X3_n376CfFchCierr = new bool[] {false} ;
         A376CfFchCierr = DateTime.MinValue;
         H003X4_A1291SupFunAId = new short[1] ;
         H003X4_A1290SupFunId = new int[1] ;
         H003X4_A1292SupA = new string[] {""} ;
         A1292SupA = "";
         GXt_char1 = "";
         GXt_char2 = "";
         // A single working item, separate from the grid collection, that the event code can fill
         // before it is added.
         AV59SDTPlanLicenciaGridItem = new SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem(context);
         GXEncryptionTmp = "";
         AV74SdtTipLicencia = new GXBaseCollection<SdtSDTTipLicencia_SDTTipLicenciaItem>( context, "SDTTipLicenciaItem", "GenteAGv2");
         AV35extension = "";
         AV46Link = "";
         AV47Link1 = "";
         // One reusable row object for the licence grid. Its cells are rewritten for each row
         // instead of allocating a new row per record.
         GridplanlicenciaRow = new GXWebRow();
         AV108anioD = DateTime.MinValue;
         AV111anioH = DateTime.MinValue;
         // Buffers for the fifth query span the longest column set in this method, mixing keys,
         // employee names and dates. Each value array sits next to its null-flag array.
         H003X5_A1299PLiCorrel = new long[1] ;
         H003X5_A100CalFerId = new string[] {""} ;
         H003X5_n100CalFerId = new bool[] {false} ;
         H003X5_A1300TLicId = new string[] {""} ;
         H003X5_n1300TLicId = new bool[] {false} ;
         H003X5_A151FunFecBaja = new DateTime[] {DateTime.MinValue} ;
         H003X5_n151FunFecBaja = new bool[] {false} ;
         H003X5_A145FunFecIngr = new DateTime[] {DateTime.MinValue} ;
         H003X5_n145FunFecIngr = new bool[] {false} ;
         H003X5_A118FunActEgr = new string[] {""} ;
         H003X5_n118FunActEgr = new bool[] {false} ;
         H003X5_A81FunId = new int[1] ;
         H003X5_n81FunId = new bool[] {false} ;
         H003X5_A84FunApeNom = new string[] {""} ;
         H003X5_A82FunAL = new short[1] ;
         H003X5_n82FunAL = new bool[] {false} ;
         H003X5_A101CalFerDsc = new string[] {""} ;
         H003X5_A149DiLId = new short[1] ;
         H003X5_n149DiLId = new bool[] {false} ;
         H003X5_A155FunHrsDiar = new decimal[1] ;
         H003X5_n155FunHrsDiar = new bool[] {false} ;
         H003X5_A122FunMenJor = new string[] {""} ;
         H003X5_n122FunMenJor = new bool[] {false} ;
         H003X5_A148FunDiasTra = new short[1] ;
         H003X5_n148FunDiasTra = new bool[] {false} ;
         H003X5_A1310TLicTipo = new string[] {""} ;
         H003X5_n1310TLicTipo = new bool[] {false} ;
         H003X5_A1349PLiCantDia = new short[1] ;
         H003X5_n1349PLiCantDia = new bool[] {false} ;
         H003X5_A147FunFecReco = new DateTime[] {DateTime.MinValue} ;
         H003X5_n147FunFecReco = new bool[] {false} ;
         H003X5_A86FunNom2 = new string[] {""} ;
         H003X5_n86FunNom2 = new bool[] {false} ;
         H003X5_A85FunNom1 = new string[] {""} ;
         H003X5_n85FunNom1 = new bool[] {false} ;
         H003X5_A88FunApe2 = new string[] {""} ;
         H003X5_n88FunApe2 = new bool[] {false} ;
         H003X5_A87FunApe1 = new string[] {""} ;
         H003X5_n87FunApe1 = new bool[] {false} ;
         // Plain A and AV fields such as these hold values copied out of the buffers or computed
         // from them, so they get their own empty defaults.
         A100CalFerId = "";
         AV9FunApeNom = "";
         AV5CalFerDsc = "";
         AV14FunFecRecono = DateTime.MinValue;
         AV13FunFecBaja = DateTime.MinValue;
         AV10FunAValF = DateTime.MinValue;
         AV12FunAValor = "";
         AV44grupoSupervisado = "";
         AV96FunMenJor = "";
         AV36FecCalculo = DateTime.MinValue;
         AV105SDTFunIdFunALItem = new SdtSDTFunIdFunAL_SDTFunIdFunALItem(context);
         AV61TLicDesAnt = "";
         H003X6_A1299PLiCorrel = new long[1] ;
         H003X6_A1305PLiEstado = new string[] {""} ;
         H003X6_n1305PLiEstado = new bool[] {false} ;
         H003X6_A1300TLicId = new string[] {""} ;
         H003X6_n1300TLicId = new bool[] {false} ;
         H003X6_A1302PLiFecInic = new DateTime[] {DateTime.MinValue} ;
         H003X6_n1302PLiFecInic = new bool[] {false} ;
         H003X6_A82FunAL = new short[1] ;
         H003X6_n82FunAL = new bool[] {false} ;
         H003X6_A81FunId = new int[1] ;
         H003X6_n81FunId = new bool[] {false} ;
         H003X6_A1301PLiDias = new int[1] ;
         H003X6_n1301PLiDias = new bool[] {false} ;
         H003X7_A1303PLiFecFin = new DateTime[] {DateTime.MinValue} ;
         H003X7_n1303PLiFecFin = new bool[] {false} ;
         H003X7_A1306PLiAceptad = new string[] {""} ;
         H003X7_n1306PLiAceptad = new bool[] {false} ;
         H003X7_A1313TLicReqAce = new string[] {""} ;
         H003X7_n1313TLicReqAce = new bool[] {false} ;
         H003X7_A1305PLiEstado = new string[] {""} ;
         H003X7_n1305PLiEstado = new bool[] {false} ;
         H003X7_A1300TLicId = new string[] {""} ;
         H003X7_n1300TLicId = new bool[] {false} ;
         H003X7_A1348PLiAnioGoz = new short[1] ;
         H003X7_n1348PLiAnioGoz = new bool[] {false} ;
         H003X7_A1302PLiFecInic = new DateTime[] {DateTime.MinValue} ;
         H003X7_n1302PLiFecInic = new bool[] {false} ;
         H003X7_A1315TLicPermSu = new string[] {""} ;
         H003X7_n1315TLicPermSu = new bool[] {false} ;
         H003X7_A82FunAL = new short[1] ;
         H003X7_n82FunAL = new bool[] {false} ;
         H003X7_A81FunId = new int[1] ;
         H003X7_n81FunId = new bool[] {false} ;
         H003X7_A1310TLicTipo = new string[] {""} ;
         H003X7_n1310TLicTipo = new bool[] {false} ;
         H003X7_A1349PLiCantDia = new short[1] ;
         H003X7_n1349PLiCantDia = new bool[] {false} ;
         H003X7_A1312TLicCantMa = new short[1] ;
         H003X7_n1312TLicCantMa = new bool[] {false} ;
         H003X7_A1299PLiCorrel = new long[1] ;
         H003X7_A1309TLicDes = new string[] {""} ;
         H003X7_n1309TLicDes = new bool[] {false} ;
         H003X7_A1317TLicAbrevi = new string[] {""} ;
         H003X7_n1317TLicAbrevi = new bool[] {false} ;
         H003X7_A1301PLiDias = new int[1] ;
         H003X7_n1301PLiDias = new bool[] {false} ;
         H003X7_A1304PLiFecRein = new DateTime[] {DateTime.MinValue} ;
         H003X7_n1304PLiFecRein = new bool[] {false} ;
         H003X7_A1307PLiObsFun = new string[] {""} ;
         H003X7_n1307PLiObsFun = new bool[] {false} ;
         H003X7_A1308PLiObsSupe = new string[] {""} ;
         H003X7_n1308PLiObsSupe = new bool[] {false} ;
         H003X7_A1346PLiFecModi = new DateTime[] {DateTime.MinValue} ;
         H003X7_n1346PLiFecModi = new bool[] {false} ;
         H003X8_A1300TLicId = new string[] {""} ;
         H003X8_n1300TLicId = new bool[] {false} ;
         H003X8_A1309TLicDes = new string[] {""} ;
         H003X8_n1309TLicDes = new bool[] {false} ;
         H003X8_A1315TLicPermSu = new string[] {""} ;
         H003X8_n1315TLicPermSu = new bool[] {false} ;
         H003X9_A1310TLicTipo = new string[] {""} ;
         H003X9_n1310TLicTipo = new bool[] {false} ;
         H003X9_A1300TLicId = new string[] {""} ;
         H003X9_n1300TLicId = new bool[] {false} ;
         H003X9_A1309TLicDes = new string[] {""} ;
         H003X9_n1309TLicDes = new bool[] {false} ;
         H003X9_A1315TLicPermSu = new string[] {""} ;
         H003X9_n1315TLicPermSu = new bool[] {false} ;
         H003X10_A1300TLicId = new string[] {""} ;
         H003X10_n1300TLicId = new bool[] {false} ;
         H003X10_A1310TLicTipo = new string[] {""} ;
         H003X10_n1310TLicTipo = new bool[] {false} ;
         H003X10_A1312TLicCantMa = new short[1] ;
         H003X10_n1312TLicCantMa = new bool[] {false} ;
         // Unlike most buffers here, this value buffer is a bool array, so this column is read as
         // a flag and not as a string or number.
         H003X10_A1347TLicCantDi = new bool[] {false} ;
         H003X10_n1347TLicCantDi = new bool[] {false} ;
         AV64TLicTipoF = "";
         GXt_char4 = "";
         H003X11_A1215FunADescri = new string[] {""} ;
         H003X11_A1205FunAId = new short[1] ;
         A1215FunADescri = "";
         AV109GrupoLicenciaNombre = "";
         GXt_char5 = "";
         H003X12_A1300TLicId = new string[] {""} ;
         H003X12_n1300TLicId = new bool[] {false} ;
         H003X12_A1310TLicTipo = new string[] {""} ;
         H003X12_n1310TLicTipo = new bool[] {false} ;
         TempTags = "";
         lblTbgrupolicencia_Jsonclick = "";
         sImgUrl = "";
         imgImgbuscagrupo_Jsonclick = "";
         imgImage1_Jsonclick = "";
         lblTbcondiaspendientes_Jsonclick = "";
         lblTextblock5_Jsonclick = "";
         bttRenovar_Jsonclick = "";
         imgImgconfirmartodos_Jsonclick = "";
         imgImgimpresion_Jsonclick = "";
         imgImgexcel2_Jsonclick = "";
         subGridplanlicencia_Linesclass = "";
         GridplanlicenciaColumn = new GXWebColumn();
         lblTbmasde400_Jsonclick = "";
         bttButton1_Jsonclick = "";
         // Two separate message lists are created, so messages can be held in one list while the
         // other is used.
         BackMsgLst = new msglist();
         LclMsgLst = new msglist();
         ROClassString = "";
         GXCCtl = "";
         // The provider receives one inner array per statement of planlicenciasupervisor__default,
         // in statement order, with each array's buffers in the order that statement's columns are
         // filled. Moving, adding or removing an entry in one place without the other writes row
         // values into the wrong fields. The buffers must be allocated above before this call,
         // because the provider keeps these exact array references.
         pr_default = new DataStoreProvider(context, new planlicenciasupervisor__default(),
            new Object[][] {
                new Object[] {
               H003X2_A1300TLicId, H003X2_A1309TLicDes, H003X2_n1309TLicDes, H003X2_A1315TLicPermSu, H003X2_n1315TLicPermSu
               }
               , new Object[] {
               H003X3_A347CfId, H003X3_A376CfFchCierr, H003X3_n376CfFchCierr
               }
               , new Object[] {
               H003X4_A1291SupFunAId, H003X4_A1290SupFunId, H003X4_A1292SupA
               }
               , new Object[] {
               H003X5_A1299PLiCorrel, H003X5_A100CalFerId, H003X5_n100CalFerId, H003X5_A1300TLicId, H003X5_n1300TLicId, H003X5_A151FunFecBaja, H003X5_n151FunFecBaja, H003X5_A145FunFecIngr, H003X5_n145FunFecIngr, H003X5_A118FunActEgr,
               H003X5_n118FunActEgr, H003X5_A81FunId, H003X5_n81FunId, H003X5_A84FunApeNom, H003X5_A82FunAL, H003X5_n82FunAL, H003X5_A101CalFerDsc, H003X5_A149DiLId, H003X5_n149DiLId, H003X5_A155FunHrsDiar,
               H003X5_n155FunHrsDiar, H003X5_A122FunMenJor, H003X5_n122FunMenJor, H003X5_A148FunDiasTra, H003X5_n148FunDiasTra, H003X5_A1310TLicTipo, H003X5_n1310TLicTipo, H003X5_A1349PLiCantDia, H003X5_n1349PLiCantDia, H003X5_A147FunFecReco,
               H003X5_n147FunFecReco, H003X5_A86FunNom2, H003X5_n86FunNom2, H003X5_A85FunNom1, H003X5_n85FunNom1, H003X5_A88FunApe2, H003X5_n88FunApe2, H003X5_A87FunApe1, H003X5_n87FunApe1
               }
               , new Object[] {
               H003X6_A1299PLiCorrel, H003X6_A1305PLiEstado, H003X6_n1305PLiEstado, H003X6_A1300TLicId, H003X6_n1300TLicId, H003X6_A1302PLiFecInic, H003X6_n1302PLiFecInic, H003X6_A82FunAL, H003X6_n82FunAL, H003X6_A81FunId,
               H003X6_n81FunId, H003X6_A1301PLiDias, H003X6_n1301PLiDias
               }
               , new Object[] {
               H003X7_A1303PLiFecFin, H003X7_n1303PLiFecFin, H003X7_A1306PLiAceptad, H003X7_n1306PLiAceptad, H003X7_A1313TLicReqAce, H003X7_n1313TLicReqAce, H003X7_A1305PLiEstado, H003X7_n1305PLiEstado, H003X7_A1300TLicId, H003X7_n1300TLicId,
               H003X7_A1348PLiAnioGoz, H003X7_n1348PLiAnioGoz, H003X7_A1302PLiFecInic, H003X7_n1302PLiFecInic, H003X7_A1315TLicPermSu, H003X7_n1315TLicPermSu, H003X7_A82FunAL, H003X7_n82FunAL, H003X7_A81FunId, H003X7_n81FunId,
               H003X7_A1310TLicTipo, H003X7_n1310TLicTipo, H003X7_A1349PLiCantDia, H003X7_n1349PLiCantDia, H003X7_A1312TLicCantMa, H003X7_n1312TLicCantMa, H003X7_A1299PLiCorrel, H003X7_A1309TLicDes, H003X7_n1309TLicDes, H003X7_A1317TLicAbrevi,
               H003X7_n1317TLicAbrevi, H003X7_A1301PLiDias, H003X7_n1301PLiDias, H003X7_A1304PLiFecRein, H003X7_n1304PLiFecRein, H003X7_A1307PLiObsFun, H003X7_n1307PLiObsFun, H003X7_A1308PLiObsSupe, H003X7_n1308PLiObsSupe, H003X7_A1346PLiFecModi,
               H003X7_n1346PLiFecModi
               }
               , new Object[] {
               H003X8_A1300TLicId, H003X8_A1309TLicDes, H003X8_n1309TLicDes, H003X8_A1315TLicPermSu, H003X8_n1315TLicPermSu
               }
               , new Object[] {
               H003X9_A1310TLicTipo, H003X9_n1310TLicTipo, H003X9_A1300TLicId, H003X9_A1309TLicDes, H003X9_n1309TLicDes, H003X9_A1315TLicPermSu, H003X9_n1315TLicPermSu
               }
               , new Object[] {
               H003X10_A1300TLicId, H003X10_A1310TLicTipo, H003X10_n1310TLicTipo, H003X10_A1312TLicCantMa, H003X10_n1312TLicCantMa, H003X10_A1347TLicCantDi, H003X10_n1347TLicCantDi
               }
               , new Object[] {
               H003X11_A1215FunADescri, H003X11_A1205FunAId
               }
               , new Object[] {
               H003X12_A1300TLicId, H003X12_A1310TLicTipo, H003X12_n1310TLicTipo
               }
            }
         );
         // Resets the context error code after setup, so a later check of Gx_err does not pick up
         // a value left from an earlier step.
         context.Gx_err = 0;
         // Setting Enabled to 0 makes each of these grid columns read-only, so the grid only
         // displays employee, licence type, day counts, dates, state and key values and users
         // cannot edit them in place.
         edtavCtlfunapenom_Enabled = 0;
         edtavCtlcalferdsc_Enabled = 0;
         edtavCtltlicdesgrid_Enabled = 0;
         edtavCtltotaldias_Enabled = 0;
         edtavCtlplidiase_Enabled = 0;
         edtavCtlplifecinicio_Enabled = 0;
         edtavCtlplifecfin_Enabled = 0;
         edtavCtlplifecreintegro_Enabled = 0;
         // The combo box and checkbox are disabled through their Enabled property, while the text
         // edits use separate _Enabled integer fields. All of them end up read-only.
         cmbavCtlpliestado.Enabled = 0;
         chkavCtlpliaceptada.Enabled = 0;
         edtavCtlfunid_Enabled = 0;
         edtavCtlfunal_Enabled = 0;
         edtavCtlplicorrel_Enabled = 0;
      }
   }

}
