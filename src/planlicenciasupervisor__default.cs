/*
 * Supplies the SQL cursors of a page over PlanLice and related tables and copies each fetched row
 * into the page's buffers. cursorDefinitions builds, once, eleven definitions over TipoLice,
 * Config, Supervi1, PlanLice, FuncAlta, Funciona, CalFeria and FunAtrib. Cursors 3, 4 and 5 get
 * their SQL at run time from getDynamicStatement. It calls conditional_H003X5, _H003X6 or _H003X7,
 * which build the WHERE clause from filter values and return it with flags for the parameters left
 * out. The prm lists, the flag slots and the getResults cases must stay aligned with each cursor's
 * parameters and columns.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>
   /// Cursor indexes 0 to 10 mean the same cursor in getCursors, getDynamicStatement and
   /// getResults, so a change to one cursor has to be made at the same index in all three.
   /// </summary>
   public class planlicenciasupervisor__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Builds cursor 3: PlanLice rows joined to FuncAlta on FunId and FunAL, to Funciona, and by
      /// left joins to CalFeria and TipoLice. It excludes the FunId of the first parameter, filters
      /// by the year AV21anio on FunFecIngr and FunFecBaja, and optionally limits the rows to one
      /// FunId.
      /// </summary>
      protected Object[] conditional_H003X5( IGxContext context ,
                                             int AV40FunIdF ,
                                             int A81FunId ,
                                             int AV16SdtGlobal_gxTpr_Funid ,
                                             string A118FunActEgr ,
                                             DateTime A145FunFecIngr ,
                                             short AV21anio ,
                                             DateTime A151FunFecBaja )
      {
         System.Text.StringBuilder sWhereString = new System.Text.StringBuilder();
         string scmdbuf;
         // GXv_int1 has one slot per entry of prmH003X5. A 1 in slot i marks parameter i as absent
         // from the SQL, so slot 3 matches @AV40FunIdF, and the first three parameters are always
         // sent.
         short[] GXv_int1 = new short[4];
         Object[] GXv_Object2 = new Object[2];
         scmdbuf = "SELECT T1.[PLiCorrel], T2.[CalFerId], T1.[TLicId], T2.[FunFecBaja], T2.[FunFecIngr], T2.[FunActEgr], T1.[FunId], T3.[FunApeNom], T1.[FunAL], T4.[CalFerDsc], T2.[DiLId], T2.[FunHrsDiar], T2.[FunMenJor], T2.[FunDiasTra], T5.[TLicTipo], T1.[PLiCantDia], T2.[FunFecReco], T3.[FunNom2], T3.[FunNom1], T3.[FunApe2], T3.[FunApe1] FROM (((([PlanLice] T1 WITH (NOLOCK) INNER JOIN [FuncAlta] T2 WITH (NOLOCK) ON T2.[FunId] = T1.[FunId] AND T2.[FunAL] = T1.[FunAL]) INNER JOIN [Funciona] T3 WITH (NOLOCK) ON T3.[FunId] = T1.[FunId]) LEFT JOIN [CalFeria] T4 WITH (NOLOCK) ON T4.[CalFerId] = T2.[CalFerId]) LEFT JOIN [TipoLice] T5 WITH (NOLOCK) ON T5.[TLicId] = T1.[TLicId])";
         AddWhere(sWhereString, "(T1.[FunId] <> @AV16SdtG_1Funid)");
         // For year Y, a row qualifies when YEAR(FunFecIngr) is at most Y and either FunActEgr is
         // 'A' or YEAR(FunFecBaja) is at least Y. For example, FunFecIngr in Y-2 and FunFecBaja in
         // Y-1 with FunActEgr not 'A' is excluded.
         AddWhere(sWhereString, "(YEAR(T2.[FunFecIngr]) <= @AV21anio)");
         AddWhere(sWhereString, "(T2.[FunActEgr] = 'A' or YEAR(T2.[FunFecBaja]) >= @AV21anio1)");
         // An AV40FunIdF of 0 means no FunId condition, and slot 3 is flagged instead.
         if ( ! (0==AV40FunIdF) )
         {
            AddWhere(sWhereString, "(T1.[FunId] = @AV40FunIdF)");
         }
         else
         {
            GXv_int1[3] = 1;
         }
         scmdbuf = scmdbuf + sWhereString;
         // Ordering by FunId then PLiCorrel keeps the rows of each FunId together, in PLiCorrel
         // order.
         scmdbuf = scmdbuf + " ORDER BY T1.[FunId], T1.[PLiCorrel]";
         GXv_Object2[0] = scmdbuf;
         GXv_Object2[1] = GXv_int1;
         return GXv_Object2 ;
      }

      /// <summary>
      /// Builds cursor 4: PlanLice rows whose PLiFecInic falls in year AV21anio and whose PLiEstado
      /// is neither 'SU' nor 'TR', optionally of one TLicId, ordered by PLiCorrel. Only AV62TLicIdF
      /// changes the statement.
      /// </summary>
      protected Object[] conditional_H003X6( IGxContext context ,
                                             string AV62TLicIdF ,
                                             string A1300TLicId ,
                                             DateTime A1302PLiFecInic ,
                                             short AV21anio ,
                                             string A1305PLiEstado )
      {
         System.Text.StringBuilder sWhereString = new System.Text.StringBuilder();
         string scmdbuf;
         short[] GXv_int3 = new short[2];
         Object[] GXv_Object4 = new Object[2];
         scmdbuf = "SELECT T1.[PLiCorrel], T1.[PLiEstado], T1.[TLicId], T1.[PLiFecInic], T1.[FunAL], T1.[FunId], T1.[PLiDias] FROM [PlanLice] T1 WITH (NOLOCK)";
         AddWhere(sWhereString, "(YEAR(T1.[PLiFecInic]) = @AV21anio)");
         AddWhere(sWhereString, "(T1.[PLiEstado] <> 'SU' and T1.[PLiEstado] <> 'TR')");
         // A blank AV62TLicIdF such as "   " drops the type condition and flags slot 1, the only
         // optional entry of prmH003X6.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV62TLicIdF)) )
         {
            AddWhere(sWhereString, "(T1.[TLicId] = @AV62TLicIdF)");
         }
         else
         {
            GXv_int3[1] = 1;
         }
         scmdbuf = scmdbuf + sWhereString;
         scmdbuf = scmdbuf + " ORDER BY T1.[PLiCorrel]";
         GXv_Object4[0] = scmdbuf;
         GXv_Object4[1] = GXv_int3;
         return GXv_Object4 ;
      }

      /// <summary>
      /// Builds cursor 5: PlanLice rows joined to TipoLice whose PLiFecInic falls in year AV21anio
      /// or whose PLiAnioGoz equals it, limited to types with TLicPermSu 'M'. Optional type, state,
      /// acceptance and date filters narrow the result.
      /// </summary>
      protected Object[] conditional_H003X7( IGxContext context ,
                                             string AV62TLicIdF ,
                                             string AV55PLiEstadoF ,
                                             string AV53PLiAceptadaF ,
                                             DateTime AV57PLiFecInicioF ,
                                             DateTime AV56PLiFecFinF ,
                                             string A1300TLicId ,
                                             string A1305PLiEstado ,
                                             string A1313TLicReqAce ,
                                             string A1306PLiAceptad ,
                                             DateTime A1302PLiFecInic ,
                                             DateTime A1303PLiFecFin ,
                                             string A1315TLicPermSu ,
                                             short AV21anio ,
                                             short A1348PLiAnioGoz )
      {
         System.Text.StringBuilder sWhereString = new System.Text.StringBuilder();
         string scmdbuf;
         // Fifteen flag slots, one per entry of prmH003X7; slots 0 and 1, the two year parameters,
         // are never flagged because the first condition always uses them.
         short[] GXv_int5 = new short[15];
         Object[] GXv_Object6 = new Object[2];
         scmdbuf = "SELECT T1.[PLiFecFin], T1.[PLiAceptad], T2.[TLicReqAce], T1.[PLiEstado], T1.[TLicId], T1.[PLiAnioGoz], T1.[PLiFecInic], T2.[TLicPermSu], T1.[FunAL], T1.[FunId], T2.[TLicTipo], T1.[PLiCantDia], T2.[TLicCantMa], T1.[PLiCorrel], T2.[TLicDes], T2.[TLicAbrevi], T1.[PLiDias], T1.[PLiFecRein], T1.[PLiObsFun], T1.[PLiObsSupe], T1.[PLiFecModi] FROM ([PlanLice] T1 WITH (NOLOCK) LEFT JOIN [TipoLice] T2 WITH (NOLOCK) ON T2.[TLicId] = T1.[TLicId])";
         AddWhere(sWhereString, "(YEAR(T1.[PLiFecInic]) = @AV21anio or T1.[PLiAnioGoz] = @AV21anio1)");
         AddWhere(sWhereString, "(T2.[TLicPermSu] = 'M')");
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV62TLicIdF)) )
         {
            AddWhere(sWhereString, "(T1.[TLicId] = @AV62TLicIdF)");
         }
         else
         {
            GXv_int5[2] = 1;
         }
         // An empty state and the value "TO" both mean no state condition, and both flag slot 3.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV55PLiEstadoF)) && ( StringUtil.StrCmp(AV55PLiEstadoF, "TO") != 0 ) )
         {
            AddWhere(sWhereString, "(T1.[PLiEstado] = @AV55PLiEstadoF)");
         }
         else
         {
            GXv_int5[3] = 1;
         }
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV53PLiAceptadaF)) )
         {
            // The acceptance filter also requires TLicReqAce 'S', so rows whose type has any other
            // TLicReqAce never pass it.
            AddWhere(sWhereString, "(T2.[TLicReqAce] = 'S' and T1.[PLiAceptad] = @AV53PLiAceptadaF)");
         }
         else
         {
            GXv_int5[4] = 1;
         }
         // With both dates set, a row passes if PLiFecInic lies in the range, PLiFecFin lies in
         // it, or the row's span covers it whole. For a range from the 10th to the 20th, a row
         // from the 5th to the 25th passes only the third test, and one from the 1st to the 8th
         // fails all three. Otherwise slots 5 to 9 and 11, the six parameters of this clause, are
         // flagged.
         if ( ! (DateTime.MinValue==AV57PLiFecInicioF) && ! (DateTime.MinValue==AV56PLiFecFinF) )
         {
            AddWhere(sWhereString, "((T1.[PLiFecInic] >= @AV57PLiFecInicioF and T1.[PLiFecInic] <= @AV56PLiFecFinF) or (T1.[PLiFecFin] >= @AV57PLiFecInicioF1 and T1.[PLiFecFin] <= @AV56PLiFecFinF1) or (T1.[PLiFecInic] <= @AV57PLiFecInicioF2 and T1.[PLiFecFin] >= @AV56PLiFecFinF2))");
         }
         else
         {
            GXv_int5[5] = 1;
            GXv_int5[6] = 1;
            GXv_int5[7] = 1;
            GXv_int5[8] = 1;
            GXv_int5[9] = 1;
            GXv_int5[11] = 1;
         }
         // Slots 10 and 12, @AV57PLiFecInicioF3 and @AV56PLiFecFinF3, are flagged in every case
         // because no branch writes them into the SQL.
         GXv_int5[10] = 1;
         GXv_int5[12] = 1;
         // With only a start date, rows whose PLiFecFin is on or after it pass; otherwise slot 13
         // is flagged.
         if ( ! (DateTime.MinValue==AV57PLiFecInicioF) && (DateTime.MinValue==AV56PLiFecFinF) )
         {
            AddWhere(sWhereString, "(T1.[PLiFecFin] >= @AV57PLiFecInicioF4)");
         }
         else
         {
            GXv_int5[13] = 1;
         }
         // With only an end date, rows whose PLiFecInic is on or before it pass. With neither
         // date, no date condition is added at all, and slots 5 to 9 and 11 to 14 are all flagged.
         if ( (DateTime.MinValue==AV57PLiFecInicioF) && ! (DateTime.MinValue==AV56PLiFecFinF) )
         {
            AddWhere(sWhereString, "(T1.[PLiFecInic] <= @AV56PLiFecFinF4)");
         }
         else
         {
            GXv_int5[14] = 1;
         }
         scmdbuf = scmdbuf + sWhereString;
         // Ordering by FunId, FunAL and PLiFecInic keeps the rows of each FunId and FunAL pair
         // together, in start order.
         scmdbuf = scmdbuf + " ORDER BY T1.[FunId], T1.[FunAL], T1.[PLiFecInic]";
         GXv_Object6[0] = scmdbuf;
         GXv_Object6[1] = GXv_int5;
         return GXv_Object6 ;
      }

      /// <summary>
      /// Routes cursors 3, 4 and 5 to their builders, unboxing dynConstraints by position. Each
      /// value must have the exact type the cast expects (for example, a short for the year), or
      /// the unboxing throws InvalidCastException. Other cursor indexes go to the base
      /// implementation.
      /// </summary>
      public override Object [] getDynamicStatement( int cursor ,
                                                     IGxContext context ,
                                                     Object [] dynConstraints )
      {
         switch ( cursor )
         {
               case 3 :
                     return conditional_H003X5(context, (int)dynConstraints[0] , (int)dynConstraints[1] , (int)dynConstraints[2] , (string)dynConstraints[3] , (DateTime)dynConstraints[4] , (short)dynConstraints[5] , (DateTime)dynConstraints[6] );
               case 4 :
                     return conditional_H003X6(context, (string)dynConstraints[0] , (string)dynConstraints[1] , (DateTime)dynConstraints[2] , (short)dynConstraints[3] , (string)dynConstraints[4] );
               case 5 :
                     return conditional_H003X7(context, (string)dynConstraints[0] , (string)dynConstraints[1] , (string)dynConstraints[2] , (DateTime)dynConstraints[3] , (DateTime)dynConstraints[4] , (string)dynConstraints[5] , (string)dynConstraints[6] , (string)dynConstraints[7] , (string)dynConstraints[8] , (DateTime)dynConstraints[9] , (DateTime)dynConstraints[10] , (string)dynConstraints[11] , (short)dynConstraints[12] , (short)dynConstraints[13] );
         }
         return base.getDynamicStatement(cursor, context, dynConstraints);
      }

      /// <summary>
      /// Each entry is a ForEachCursor built from def in the same order, so a position in this
      /// array is the cursor index used by getDynamicStatement and getResults.
      /// </summary>
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
         ,new ForEachCursor(def[2])
         ,new ForEachCursor(def[3])
         ,new ForEachCursor(def[4])
         ,new ForEachCursor(def[5])
         ,new ForEachCursor(def[6])
         ,new ForEachCursor(def[7])
         ,new ForEachCursor(def[8])
         ,new ForEachCursor(def[9])
         ,new ForEachCursor(def[10])
       };
    }

    private static CursorDef[] def;
    private void cursorDefinitions( )
    {
       // def is static and filled only while it is still null, so every instance reuses the
       // definitions built first.
       if ( def == null )
       {
          // Parameter order in each prm list must match the order in which values are passed when
          // the cursor runs; for cursors 3 to 5 it is also the slot order of the flag arrays.
          Object[] prmH003X2 ;
          prmH003X2 = new Object[] {
          } ;
          Object[] prmH003X3 ;
          prmH003X3 = new Object[] {
          } ;
          Object[] prmH003X4 ;
          prmH003X4 = new Object[] {
          new ParDef("@AV16SdtG_1Funid",GXType.Int32,9,0) ,
          new ParDef("@AV7FunAId",GXType.Int16,4,0)
          } ;
          Object[] prmH003X5 ;
          prmH003X5 = new Object[] {
          new ParDef("@AV16SdtG_1Funid",GXType.Int32,9,0) ,
          new ParDef("@AV21anio",GXType.Int16,4,0) ,
          new ParDef("@AV21anio1",GXType.Int16,4,0) ,
          new ParDef("@AV40FunIdF",GXType.Int32,9,0)
          } ;
          Object[] prmH003X6 ;
          prmH003X6 = new Object[] {
          new ParDef("@AV21anio",GXType.Int16,4,0) ,
          new ParDef("@AV62TLicIdF",GXType.Char,8,0)
          } ;
          Object[] prmH003X7 ;
          prmH003X7 = new Object[] {
          new ParDef("@AV21anio",GXType.Int16,4,0) ,
          new ParDef("@AV21anio1",GXType.Int16,4,0) ,
          new ParDef("@AV62TLicIdF",GXType.Char,8,0) ,
          new ParDef("@AV55PLiEstadoF",GXType.Char,2,0) ,
          new ParDef("@AV53PLiAceptadaF",GXType.Char,1,0) ,
          new ParDef("@AV57PLiFecInicioF",GXType.Date,8,0) ,
          new ParDef("@AV57PLiFecInicioF1",GXType.Date,8,0) ,
          new ParDef("@AV56PLiFecFinF",GXType.Date,8,0) ,
          new ParDef("@AV56PLiFecFinF1",GXType.Date,8,0) ,
          new ParDef("@AV57PLiFecInicioF2",GXType.Date,8,0) ,
          new ParDef("@AV57PLiFecInicioF3",GXType.Date,8,0) ,
          new ParDef("@AV56PLiFecFinF2",GXType.Date,8,0) ,
          new ParDef("@AV56PLiFecFinF3",GXType.Date,8,0) ,
          new ParDef("@AV57PLiFecInicioF4",GXType.Date,8,0) ,
          new ParDef("@AV56PLiFecFinF4",GXType.Date,8,0)
          } ;
          Object[] prmH003X8 ;
          prmH003X8 = new Object[] {
          new ParDef("@AV75TLicIdLicAnual",GXType.Char,8,0)
          } ;
          Object[] prmH003X9 ;
          prmH003X9 = new Object[] {
          } ;
          Object[] prmH003X10 ;
          prmH003X10 = new Object[] {
          new ParDef("@AV62TLicIdF",GXType.Char,8,0)
          } ;
          Object[] prmH003X11 ;
          prmH003X11 = new Object[] {
          } ;
          Object[] prmH003X12 ;
          prmH003X12 = new Object[] {
          new ParDef("@AV62TLicIdF",GXType.Char,8,0)
          } ;
          // H003X3 and H003X9 use TOP 1 with ORDER BY, so they return only the Config row with the
          // lowest CfId and the 'LA' type with the lowest TLicId. H003X11 uppercases FunADescri,
          // so any description that starts with GRUPO and contains LICENCIA later matches in any
          // case, such as "Grupo de licencias". H003X10 and H003X12 read the same TipoLice row by
          // AV62TLicIdF but return different columns.
          def= new CursorDef[] {
              new CursorDef("H003X2", "SELECT [TLicId], [TLicDes], [TLicPermSu] FROM [TipoLice] WITH (NOLOCK) WHERE [TLicPermSu] = 'M' ORDER BY [TLicDes] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH003X2,0, GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("H003X3", "SELECT TOP 1 [CfId], [CfFchCierr] FROM [Config] WITH (NOLOCK) ORDER BY [CfId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH003X3,1, GxCacheFrequency.OFF ,false,true )
             ,new CursorDef("H003X4", "SELECT [SupFunAId], [SupFunId], [SupA] FROM [Supervi1] WITH (NOLOCK) WHERE [SupFunId] = @AV16SdtG_1Funid and [SupFunAId] = @AV7FunAId ORDER BY [SupFunId], [SupFunAId], [SupA] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH003X4,100, GxCacheFrequency.OFF ,false,false )
             ,new CursorDef("H003X5", "scmdbuf",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH003X5,100, GxCacheFrequency.OFF ,false,false )
             ,new CursorDef("H003X6", "scmdbuf",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH003X6,100, GxCacheFrequency.OFF ,false,false )
             ,new CursorDef("H003X7", "scmdbuf",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH003X7,100, GxCacheFrequency.OFF ,false,false )
             ,new CursorDef("H003X8", "SELECT [TLicId], [TLicDes], [TLicPermSu] FROM [TipoLice] WITH (NOLOCK) WHERE [TLicId] = @AV75TLicIdLicAnual ORDER BY [TLicId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH003X8,1, GxCacheFrequency.OFF ,false,true )
             ,new CursorDef("H003X9", "SELECT TOP 1 [TLicTipo], [TLicId], [TLicDes], [TLicPermSu] FROM [TipoLice] WITH (NOLOCK) WHERE [TLicTipo] = 'LA' ORDER BY [TLicId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH003X9,1, GxCacheFrequency.OFF ,false,true )
             ,new CursorDef("H003X10", "SELECT [TLicId], [TLicTipo], [TLicCantMa], [TLicCantDi] FROM [TipoLice] WITH (NOLOCK) WHERE [TLicId] = @AV62TLicIdF ORDER BY [TLicId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH003X10,1, GxCacheFrequency.OFF ,false,true )
             ,new CursorDef("H003X11", "SELECT [FunADescri], [FunAId] FROM [FunAtrib] WITH (NOLOCK) WHERE UPPER([FunADescri]) LIKE 'GRUPO%LICENCIA%' ORDER BY [FunAId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH003X11,100, GxCacheFrequency.OFF ,false,false )
             ,new CursorDef("H003X12", "SELECT [TLicId], [TLicTipo] FROM [TipoLice] WITH (NOLOCK) WHERE [TLicId] = @AV62TLicIdF ORDER BY [TLicId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH003X12,1, GxCacheFrequency.OFF ,false,true )
          };
       }
    }

    /// <summary>
    /// Copies the current row of a cursor into buf, with the case number equal to the cursor index.
    /// Nullable columns are read as a value followed by its wasNull flag, so slot numbers run ahead
    /// of column numbers. In case 0, column 2 goes to buf[1], its flag to buf[2] and column 3 to
    /// buf[3]. The buffer types must match the arrays the page registers for each cursor, or the
    /// casts fail.
    /// </summary>
    public void getResults( int cursor ,
                            IFieldGetter rslt ,
                            Object[] buf )
    {
       switch ( cursor )
       {
             case 0 :
                ((string[]) buf[0])[0] = rslt.getString(1, 8);
                ((string[]) buf[1])[0] = rslt.getString(2, 30);
                ((bool[]) buf[2])[0] = rslt.wasNull(2);
                ((string[]) buf[3])[0] = rslt.getString(3, 1);
                ((bool[]) buf[4])[0] = rslt.wasNull(3);
                return;
             // For the Config row, CfId is read without a null flag and CfFchCierr with one.
             case 1 :
                ((short[]) buf[0])[0] = rslt.getShort(1);
                ((DateTime[]) buf[1])[0] = rslt.getGXDate(2);
                ((bool[]) buf[2])[0] = rslt.wasNull(2);
                return;
             // All three Supervi1 columns are read without null flags, and SupA is read at length
             // 200.
             case 2 :
                ((short[]) buf[0])[0] = rslt.getShort(1);
                ((int[]) buf[1])[0] = rslt.getInt(2);
                ((string[]) buf[2])[0] = rslt.getString(3, 200);
                return;
             // Cursor 3 fills 39 slots from 21 columns. Every column except PLiCorrel (1),
             // FunApeNom (8) and CalFerDsc (10) carries a null flag, and FunHrsDiar (12) is read
             // as the only decimal.
             case 3 :
                ((long[]) buf[0])[0] = rslt.getLong(1);
                ((string[]) buf[1])[0] = rslt.getString(2, 10);
                ((bool[]) buf[2])[0] = rslt.wasNull(2);
                ((string[]) buf[3])[0] = rslt.getString(3, 8);
                ((bool[]) buf[4])[0] = rslt.wasNull(3);
                ((DateTime[]) buf[5])[0] = rslt.getGXDate(4);
                ((bool[]) buf[6])[0] = rslt.wasNull(4);
                ((DateTime[]) buf[7])[0] = rslt.getGXDate(5);
                ((bool[]) buf[8])[0] = rslt.wasNull(5);
                ((string[]) buf[9])[0] = rslt.getString(6, 1);
                ((bool[]) buf[10])[0] = rslt.wasNull(6);
                ((int[]) buf[11])[0] = rslt.getInt(7);
                ((bool[]) buf[12])[0] = rslt.wasNull(7);
                ((string[]) buf[13])[0] = rslt.getString(8, 35);
                ((short[]) buf[14])[0] = rslt.getShort(9);
                ((bool[]) buf[15])[0] = rslt.wasNull(9);
                ((string[]) buf[16])[0] = rslt.getString(10, 30);
                ((short[]) buf[17])[0] = rslt.getShort(11);
                ((bool[]) buf[18])[0] = rslt.wasNull(11);
                ((decimal[]) buf[19])[0] = rslt.getDecimal(12);
                ((bool[]) buf[20])[0] = rslt.wasNull(12);
                ((string[]) buf[21])[0] = rslt.getString(13, 1);
                ((bool[]) buf[22])[0] = rslt.wasNull(13);
                ((short[]) buf[23])[0] = rslt.getShort(14);
                ((bool[]) buf[24])[0] = rslt.wasNull(14);
                ((string[]) buf[25])[0] = rslt.getString(15, 2);
                ((bool[]) buf[26])[0] = rslt.wasNull(15);
                ((short[]) buf[27])[0] = rslt.getShort(16);
                ((bool[]) buf[28])[0] = rslt.wasNull(16);
                ((DateTime[]) buf[29])[0] = rslt.getGXDate(17);
                ((bool[]) buf[30])[0] = rslt.wasNull(17);
                ((string[]) buf[31])[0] = rslt.getString(18, 20);
                ((bool[]) buf[32])[0] = rslt.wasNull(18);
                ((string[]) buf[33])[0] = rslt.getString(19, 20);
                ((bool[]) buf[34])[0] = rslt.wasNull(19);
                ((string[]) buf[35])[0] = rslt.getString(20, 20);
                ((bool[]) buf[36])[0] = rslt.wasNull(20);
                ((string[]) buf[37])[0] = rslt.getString(21, 20);
                ((bool[]) buf[38])[0] = rslt.wasNull(21);
                return;
             // Cursor 4 fills 13 slots from 7 columns, with a null flag on every column except
             // PLiCorrel.
             case 4 :
                ((long[]) buf[0])[0] = rslt.getLong(1);
                ((string[]) buf[1])[0] = rslt.getString(2, 2);
                ((bool[]) buf[2])[0] = rslt.wasNull(2);
                ((string[]) buf[3])[0] = rslt.getString(3, 8);
                ((bool[]) buf[4])[0] = rslt.wasNull(3);
                ((DateTime[]) buf[5])[0] = rslt.getGXDate(4);
                ((bool[]) buf[6])[0] = rslt.wasNull(4);
                ((short[]) buf[7])[0] = rslt.getShort(5);
                ((bool[]) buf[8])[0] = rslt.wasNull(5);
                ((int[]) buf[9])[0] = rslt.getInt(6);
                ((bool[]) buf[10])[0] = rslt.wasNull(6);
                ((int[]) buf[11])[0] = rslt.getInt(7);
                ((bool[]) buf[12])[0] = rslt.wasNull(7);
                return;
             // Cursor 5 fills 41 slots from 21 columns, and only PLiCorrel (14) lacks a null flag.
             // PLiFecModi (21) is read as a date-time, while the other dates are read as dates.
             case 5 :
                ((DateTime[]) buf[0])[0] = rslt.getGXDate(1);
                ((bool[]) buf[1])[0] = rslt.wasNull(1);
                ((string[]) buf[2])[0] = rslt.getString(2, 1);
                ((bool[]) buf[3])[0] = rslt.wasNull(2);
                ((string[]) buf[4])[0] = rslt.getString(3, 1);
                ((bool[]) buf[5])[0] = rslt.wasNull(3);
                ((string[]) buf[6])[0] = rslt.getString(4, 2);
                ((bool[]) buf[7])[0] = rslt.wasNull(4);
                ((string[]) buf[8])[0] = rslt.getString(5, 8);
                ((bool[]) buf[9])[0] = rslt.wasNull(5);
                ((short[]) buf[10])[0] = rslt.getShort(6);
                ((bool[]) buf[11])[0] = rslt.wasNull(6);
                ((DateTime[]) buf[12])[0] = rslt.getGXDate(7);
                ((bool[]) buf[13])[0] = rslt.wasNull(7);
                ((string[]) buf[14])[0] = rslt.getString(8, 1);
                ((bool[]) buf[15])[0] = rslt.wasNull(8);
                ((short[]) buf[16])[0] = rslt.getShort(9);
                ((bool[]) buf[17])[0] = rslt.wasNull(9);
                ((int[]) buf[18])[0] = rslt.getInt(10);
                ((bool[]) buf[19])[0] = rslt.wasNull(10);
                ((string[]) buf[20])[0] = rslt.getString(11, 2);
                ((bool[]) buf[21])[0] = rslt.wasNull(11);
                ((short[]) buf[22])[0] = rslt.getShort(12);
                ((bool[]) buf[23])[0] = rslt.wasNull(12);
                ((short[]) buf[24])[0] = rslt.getShort(13);
                ((bool[]) buf[25])[0] = rslt.wasNull(13);
                ((long[]) buf[26])[0] = rslt.getLong(14);
                ((string[]) buf[27])[0] = rslt.getString(15, 30);
                ((bool[]) buf[28])[0] = rslt.wasNull(15);
                ((string[]) buf[29])[0] = rslt.getString(16, 10);
                ((bool[]) buf[30])[0] = rslt.wasNull(16);
                ((int[]) buf[31])[0] = rslt.getInt(17);
                ((bool[]) buf[32])[0] = rslt.wasNull(17);
                ((DateTime[]) buf[33])[0] = rslt.getGXDate(18);
                ((bool[]) buf[34])[0] = rslt.wasNull(18);
                ((string[]) buf[35])[0] = rslt.getString(19, 100);
                ((bool[]) buf[36])[0] = rslt.wasNull(19);
                ((string[]) buf[37])[0] = rslt.getString(20, 100);
                ((bool[]) buf[38])[0] = rslt.wasNull(20);
                ((DateTime[]) buf[39])[0] = rslt.getGXDateTime(21);
                ((bool[]) buf[40])[0] = rslt.wasNull(21);
                return;
             // Cursor 6 uses the same layout as cursor 0.
             case 6 :
                ((string[]) buf[0])[0] = rslt.getString(1, 8);
                ((string[]) buf[1])[0] = rslt.getString(2, 30);
                ((bool[]) buf[2])[0] = rslt.wasNull(2);
                ((string[]) buf[3])[0] = rslt.getString(3, 1);
                ((bool[]) buf[4])[0] = rslt.wasNull(3);
                return;
             // Cursor 7 reads TLicTipo first, so its slots differ from cursors 0 and 6 even though
             // the TipoLice columns overlap.
             case 7 :
                ((string[]) buf[0])[0] = rslt.getString(1, 2);
                ((bool[]) buf[1])[0] = rslt.wasNull(1);
                ((string[]) buf[2])[0] = rslt.getString(2, 8);
                ((string[]) buf[3])[0] = rslt.getString(3, 30);
                ((bool[]) buf[4])[0] = rslt.wasNull(3);
                ((string[]) buf[5])[0] = rslt.getString(4, 1);
                ((bool[]) buf[6])[0] = rslt.wasNull(4);
                return;
             // Cursor 8 reads TLicCantDi with getBool into a bool buffer and TLicCantMa as a
             // short.
             case 8 :
                ((string[]) buf[0])[0] = rslt.getString(1, 8);
                ((string[]) buf[1])[0] = rslt.getString(2, 2);
                ((bool[]) buf[2])[0] = rslt.wasNull(2);
                ((short[]) buf[3])[0] = rslt.getShort(3);
                ((bool[]) buf[4])[0] = rslt.wasNull(3);
                ((bool[]) buf[5])[0] = rslt.getBool(4);
                ((bool[]) buf[6])[0] = rslt.wasNull(4);
                return;
             // This case has no null flags, and FunADescri is read at length 50.
             case 9 :
                ((string[]) buf[0])[0] = rslt.getString(1, 50);
                ((short[]) buf[1])[0] = rslt.getShort(2);
                return;
             // Cursor 10 reads TLicId and a flagged TLicTipo, three slots in all.
             case 10 :
                ((string[]) buf[0])[0] = rslt.getString(1, 8);
                ((string[]) buf[1])[0] = rslt.getString(2, 2);
                ((bool[]) buf[2])[0] = rslt.wasNull(2);
                return;
       }
    }

 }

}
