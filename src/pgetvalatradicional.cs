/*
 * Reads the stored value of one attribute FunAId for one FunId from FunAtrVa joined with FunAtrib.
 * The value is returned in the output that matches the attribute's type: numeric, date or text.
 * The procedure passes FunId and FunAId to the helper's cursor, which fills the P006T2 buffer
 * arrays row by row, and executePrivate walks every row and decides whether it applies. Attributes
 * whose FunATabla is "F" apply whatever FunAl is, and the others apply only when the row's FunAL
 * equals the FunAl argument. Outputs that no applicable row sets stay at DateTime.MinValue, 0 and
 * the empty string.
 */
using System;
using System.Threading;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Application;
namespace GeneXus.Programs {
   public class pgetvalatradicional : GXProcedure
   {
      /// <summary>
      /// Standalone use: this constructor owns a new context, so cleanup closes its connections.
      /// </summary>
      public pgetvalatradicional( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsSAICO_MASTER = context.GetDataStore("SAICO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("GenteagCarmine");
      }

      /// <summary>
      /// Nested use: this constructor shares the caller's context, and cleanup leaves its
      /// connections open.
      /// </summary>
      public pgetvalatradicional( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsSAICO_MASTER = context.GetDataStore("SAICO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// FunId and FunAId become query parameters, while FunAl is only checked in code against each
      /// fetched row.
      /// </summary>
      public void execute( int aP0_FunId ,
                           short aP1_FunAl ,
                           short aP2_FunAId ,
                           out DateTime aP3_FunAValF ,
                           out decimal aP4_FunAValN ,
                           out string aP5_FunAValor )
      {
         this.AV11FunId = aP0_FunId;
         this.AV12FunAl = aP1_FunAl;
         this.AV13FunAId = aP2_FunAId;
         this.AV8FunAValF = DateTime.MinValue ;
         this.AV9FunAValN = 0 ;
         this.AV10FunAValor = "" ;
         initialize();
         executePrivate();
         aP3_FunAValF=this.AV8FunAValF;
         aP4_FunAValN=this.AV9FunAValN;
         aP5_FunAValor=this.AV10FunAValor;
      }

      public String executeUdp( int aP0_FunId ,
                                short aP1_FunAl ,
                                short aP2_FunAId ,
                                out DateTime aP3_FunAValF ,
                                out decimal aP4_FunAValN )
      {
         // Only the text value is returned; the date and numeric values still come out through the
         // out parameters.
         execute(aP0_FunId, aP1_FunAl, aP2_FunAId, out aP3_FunAValF, out aP4_FunAValN, out aP5_FunAValor);
         return AV10FunAValor ;
      }

      public void executeSubmit( int aP0_FunId ,
                                 short aP1_FunAl ,
                                 short aP2_FunAId ,
                                 out DateTime aP3_FunAValF ,
                                 out decimal aP4_FunAValN ,
                                 out string aP5_FunAValor )
      {
         pgetvalatradicional objpgetvalatradicional;
         objpgetvalatradicional = new pgetvalatradicional();
         objpgetvalatradicional.AV11FunId = aP0_FunId;
         objpgetvalatradicional.AV12FunAl = aP1_FunAl;
         objpgetvalatradicional.AV13FunAId = aP2_FunAId;
         objpgetvalatradicional.AV8FunAValF = DateTime.MinValue ;
         objpgetvalatradicional.AV9FunAValN = 0 ;
         objpgetvalatradicional.AV10FunAValor = "" ;
         objpgetvalatradicional.context.SetSubmitInitialConfig(context);
         objpgetvalatradicional.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objpgetvalatradicional);
         // These are read right after queuing, from this instance and not the background one, so
         // they carry the defaults set above.
         aP3_FunAValF=this.AV8FunAValF;
         aP4_FunAValN=this.AV9FunAValN;
         aP5_FunAValor=this.AV10FunAValor;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((pgetvalatradicional)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // The exception is logged under the PlanCapacitacion source and rethrown, so a
            // background failure is not lost.
            GXUtil.SaveToEventLog("PlanCapacitacion", e);
            throw ;
         }
      }

      void executePrivate( )
      {
         /* GeneXus formulas */
         AV8FunAValF = DateTime.MinValue ;
         AV9FunAValN = 0 ;
         AV10FunAValor = "" ;
         /* Using cursor P006T2 */
         pr_default.execute(0, new Object[] {AV11FunId, AV13FunAId});
         // Status 101 is treated as end of data. Unlike a first-row lookup, this loop visits every
         // matching row and advances with readNext at the bottom.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A81FunId = P006T2_A81FunId[0] ;
            A1205FunAId = P006T2_A1205FunAId[0] ;
            A1207FunATabla = P006T2_A1207FunATabla[0] ;
            A1206FunATipo = P006T2_A1206FunATipo[0] ;
            A1210FunAValN = P006T2_A1210FunAValN[0] ;
            A1209FunAValF = P006T2_A1209FunAValF[0] ;
            A1208FunAValor = P006T2_A1208FunAValor[0] ;
            A82FunAL = P006T2_A82FunAL[0] ;
            A1207FunATabla = P006T2_A1207FunATabla[0] ;
            A1206FunATipo = P006T2_A1206FunATipo[0] ;
            // For example, a row with FunATabla "F" and FunATipo "NU" sets the numeric output
            // whatever FunAL holds. A row with any other FunATabla and FunATipo "FE" sets the date
            // output only when FunAL equals the argument, such as FunAL 2 with an argument of 2.
            if ( StringUtil.StrCmp(A1207FunATabla, "F") == 0 )
            {
               // Any type other than "NU" and "FE", a blank type included, falls through to the
               // text output.
               if ( StringUtil.StrCmp(A1206FunATipo, "NU") == 0 )
               {
                  AV9FunAValN = A1210FunAValN ;
               }
               else if ( StringUtil.StrCmp(A1206FunATipo, "FE") == 0 )
               {
                  AV8FunAValF = A1209FunAValF ;
               }
               else
               {
                  AV10FunAValor = A1208FunAValor ;
               }
            }
            else
            {
               // A row whose FunAL differs from the argument leaves all outputs as they were.
               if ( A82FunAL == AV12FunAl )
               {
                  if ( StringUtil.StrCmp(A1206FunATipo, "NU") == 0 )
                  {
                     AV9FunAValN = A1210FunAValN ;
                  }
                  else if ( StringUtil.StrCmp(A1206FunATipo, "FE") == 0 )
                  {
                     AV8FunAValF = A1209FunAValF ;
                  }
                  else
                  {
                     AV10FunAValor = A1208FunAValor ;
                  }
               }
            }
            // A later applicable row of the same type overwrites an earlier one. The ORDER BY is
            // on FunId, which the filter fixes to one value, so the query does not set which of
            // several such rows wins.
            pr_default.readNext(0);
         }
         // The cursor is closed after the loop whether or not any row was read.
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

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         AV8FunAValF = DateTime.MinValue ;
         AV10FunAValor = "" ;
         scmdbuf = "" ;
         P006T2_A81FunId = new int[1] ;
         P006T2_A1205FunAId = new short[1] ;
         P006T2_A1207FunATabla = new string[] {""} ;
         P006T2_A1206FunATipo = new string[] {""} ;
         P006T2_A1210FunAValN = new decimal[1] ;
         P006T2_A1209FunAValF = new DateTime[] {DateTime.MinValue} ;
         P006T2_A1208FunAValor = new string[] {""} ;
         P006T2_A82FunAL = new short[1] ;
         A1207FunATabla = "" ;
         A1206FunATipo = "" ;
         A1209FunAValF = DateTime.MinValue ;
         A1208FunAValor = "" ;
         // The buffers are listed in the same order as getResults' buf indexes 0 to 7, which is
         // how each column lands in its array.
         pr_default = new DataStoreProvider(context, new pgetvalatradicional__default(),
            new Object[][] {
                new Object[] {
               P006T2_A81FunId, P006T2_A1205FunAId, P006T2_A1207FunATabla, P006T2_A1206FunATipo, P006T2_A1210FunAValN, P006T2_A1209FunAValF, P006T2_A1208FunAValor, P006T2_A82FunAL
               }
            }
         );
         /* Execute Start event if defined. */
         context.Gx_err = 0 ;
      }

      /// <summary>
      /// The FunAl argument is compared with each row's FunAL when the attribute's FunATabla is not
      /// "F".
      /// </summary>
      private short AV12FunAl ;
      private short AV13FunAId ;
      private short A1205FunAId ;
      private short A82FunAL ;
      private int AV11FunId ;
      private int A81FunId ;
      private decimal AV9FunAValN ;
      private decimal A1210FunAValN ;
      private string AV10FunAValor ;
      private string scmdbuf ;
      private string A1207FunATabla ;
      private string A1206FunATipo ;
      private string A1208FunAValor ;
      private DateTime AV8FunAValF ;
      private DateTime A1209FunAValF ;
      private IGxDataStore dsSAICO_MASTER ;
      private IGxDataStore dsMaster ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private int[] P006T2_A81FunId ;
      private short[] P006T2_A1205FunAId ;
      private string[] P006T2_A1207FunATabla ;
      private string[] P006T2_A1206FunATipo ;
      private decimal[] P006T2_A1210FunAValN ;
      private DateTime[] P006T2_A1209FunAValF ;
      private string[] P006T2_A1208FunAValor ;
      private short[] P006T2_A82FunAL ;
      private DateTime aP3_FunAValF ;
      private decimal aP4_FunAValN ;
      private string aP5_FunAValor ;
   }

   public class pgetvalatradicional__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      /// <summary>
      /// The field is static, so the definitions are built on first use and shared by every helper
      /// instance.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP006T2;
            prmP006T2 = new Object[] {
            new ParDef("@AV11FunId",GXType.Int32,9,0) ,
            new ParDef("@AV13FunAId",GXType.Int16,4,0)
            };
            // The two parameters bind in order to the FunId and FunAId values passed to execute.
            // NOLOCK reads without shared locks, so rows not yet committed can be returned.
            def= new CursorDef[] {
                new CursorDef("P006T2", "SELECT T1.[FunId], T1.[FunAId], T2.[FunATabla], T2.[FunATipo], T1.[FunAValN], T1.[FunAValF], T1.[FunAValor], T1.[FunAL] FROM ([FunAtrVa] T1 WITH (NOLOCK) INNER JOIN [FunAtrib] T2 WITH (NOLOCK) ON T2.[FunAId] = T1.[FunAId]) WHERE (T1.[FunId] = @AV11FunId) AND (T1.[FunAId] = @AV13FunAId) ORDER BY T1.[FunId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP006T2, 100, GxCacheFrequency.OFF,false,false )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // FunATabla is read at 1 character and FunATipo at 2, matching the "F", "NU" and
               // "FE" comparisons, while FunAValor is read at up to 200 characters and the date
               // through getGXDate.
               case 0 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  ((short[]) buf[1])[0] = rslt.getShort(2);
                  ((string[]) buf[2])[0] = rslt.getString(3, 1);
                  ((string[]) buf[3])[0] = rslt.getString(4, 2);
                  ((decimal[]) buf[4])[0] = rslt.getDecimal(5);
                  ((DateTime[]) buf[5])[0] = rslt.getGXDate(6);
                  ((string[]) buf[6])[0] = rslt.getString(7, 200);
                  ((short[]) buf[7])[0] = rslt.getShort(8);
                  return;
         }
      }

   }

}
