/*
 * Build the year-filtered license plan grid a supervisor sees for a group of staff. S132 reads the
 * enabled, first and closed years and the group id through pparln40, fills the year combo and sets
 * the group label and the too-many-rows caption. S112 resolves the annual license type into
 * AV69TLicId, AV70TLicDes and AV71TLicPermSuper, and S122 decides whether the pending-days
 * checkbox is shown. S162 then reads plan rows for the staff in AV104SDTFunIdFunAL and fills
 * AV17SDTPlanLicenciaGrid, using AV23anioCerrado, the annual license values and
 * AV29conDiasPendientes as those routines left them. Each changed screen variable is pushed with
 * AssignAttri, and where a gxhash field exists its signed token is rewritten with it.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Encryption;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.WebControls;
using GeneXus.Procedure;
using System.Xml.Serialization;
namespace GeneXus.Programs {
   public partial class planlicenciasupervisor : GXDataArea, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Fills AV17SDTPlanLicenciaGrid for year AV21anio: an optional pass sums used days per staff
      /// member, the main pass adds matching plan rows, and a last step may add one placeholder row
      /// per staff member for the annual license; the grid is appended to and is not cleared here
      /// except on overflow.
      /// </summary>
      protected void S162( )
      {
         /* 'CARGARPLANLICENCIAS' Routine */
         returnInSub = false;
         // Cleared first so the placeholder step after the main loop runs unless this call hits
         // the 400-row limit.
         AV110flagMuchosRegistros = false;
         // The day totals are needed only when the pending-days filter is on, because the main
         // loop then compares each staff member's used days with the days allowed.
         if ( AV29conDiasPendientes )
         {
            // Restarts the overall total at zero and republishes it with its hash before rows are
            // summed.
            AV28cantDias = 0;
            AssignAttri("", false, "AV28cantDias", StringUtil.LTrimStr( (decimal)(AV28cantDias), 4, 0));
            GxWebStd.gx_hidden_field( context, "gxhash_vCANTDIAS", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV28cantDias), "ZZZ9"), context));
            // Dynamic conditions for cursor 4 are bound from the license filter, the year and the
            // row fields; only the year and license filter are passed as execute parameters.
            pr_default.dynParam(4, new Object[]{ new Object[]{
                                                 AV62TLicIdF ,
                                                 A1300TLicId ,
                                                 A1302PLiFecInic ,
                                                 AV21anio ,
                                                 A1305PLiEstado } ,
                                                 new int[]{
                                                 10, 8, 10, 2, 10
                                                 }
            });
            /* Using cursor H003X6 */
            pr_default.execute(4, new Object[] {AV21anio, AV62TLicIdF});
            // Reads rows until the cursor reports status 101, which ends every cursor loop in this
            // class.
            while ( (pr_default.getStatus(4) != 101) )
            {
               A1305PLiEstado = H003X6_A1305PLiEstado[0];
               n1305PLiEstado = H003X6_n1305PLiEstado[0];
               A1300TLicId = H003X6_A1300TLicId[0];
               n1300TLicId = H003X6_n1300TLicId[0];
               A1302PLiFecInic = H003X6_A1302PLiFecInic[0];
               n1302PLiFecInic = H003X6_n1302PLiFecInic[0];
               A82FunAL = H003X6_A82FunAL[0];
               n82FunAL = H003X6_n82FunAL[0];
               A81FunId = H003X6_A81FunId[0];
               n81FunId = H003X6_n81FunId[0];
               A1301PLiDias = H003X6_A1301PLiDias[0];
               n1301PLiDias = H003X6_n1301PLiDias[0];
               AV141GXV18 = 1;
               // Items are read by 1-based position up to Count; a row whose FunId and FunAL match
               // no item adds nothing.
               while ( AV141GXV18 <= AV104SDTFunIdFunAL.Count )
               {
                  AV105SDTFunIdFunALItem = ((SdtSDTFunIdFunAL_SDTFunIdFunALItem)AV104SDTFunIdFunAL.Item(AV141GXV18));
                  // Both FunId and FunAL must match, so one FunId with two FunAL values is tracked
                  // as two separate entries.
                  if ( ( AV105SDTFunIdFunALItem.gxTpr_Funid == A81FunId ) && ( AV105SDTFunIdFunALItem.gxTpr_Funal == A82FunAL ) )
                  {
                     // Adds the row's PLiDias to the overall total and to the matching item's
                     // Cantdias; with rows of 10 and 5 days for one staff member, both rise by 15.
                     // The cast to short means sums beyond its range wrap.
                     AV28cantDias = (short)(AV28cantDias+A1301PLiDias);
                     // The item's Cantdias is added to without being reset here, so it holds
                     // whatever it carried in plus this year's rows.
                     AV105SDTFunIdFunALItem.gxTpr_Cantdias = (short)(AV105SDTFunIdFunALItem.gxTpr_Cantdias+A1301PLiDias);
                     AssignAttri("", false, "AV28cantDias", StringUtil.LTrimStr( (decimal)(AV28cantDias), 4, 0));
                     GxWebStd.gx_hidden_field( context, "gxhash_vCANTDIAS", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV28cantDias), "ZZZ9"), context));
                  }
                  AV141GXV18 = (int)(AV141GXV18+1);
               }
               // Advances to the next row; unlike the single-row lookups in S112 and S122, this
               // loop consumes the whole result.
               pr_default.readNext(4);
            }
            pr_default.close(4);
         }
         // Set below when any matching row has type LA; a true value stops the placeholder rows at
         // the end.
         AV37flagTipoLicAnual = false;
         // Binds the filter variables (license, state, accepted, start and end dates) and the row
         // fields used by the dynamic conditions of cursor 5.
         pr_default.dynParam(5, new Object[]{ new Object[]{
                                              AV62TLicIdF ,
                                              AV55PLiEstadoF ,
                                              AV53PLiAceptadaF ,
                                              AV57PLiFecInicioF ,
                                              AV56PLiFecFinF ,
                                              A1300TLicId ,
                                              A1305PLiEstado ,
                                              A1313TLicReqAce ,
                                              A1306PLiAceptad ,
                                              A1302PLiFecInic ,
                                              A1303PLiFecFin ,
                                              A1315TLicPermSu ,
                                              AV21anio ,
                                              A1348PLiAnioGoz } ,
                                              new int[]{
                                              8, 8, 10, 10, 10, 10, 8, 10, 8, 10, 10, 2, 2, 10
                                              }
         });
         /* Using cursor H003X7 */
         pr_default.execute(5, new Object[] {AV21anio, AV21anio, AV62TLicIdF, AV55PLiEstadoF, AV53PLiAceptadaF, AV57PLiFecInicioF, AV57PLiFecInicioF, AV56PLiFecFinF, AV56PLiFecFinF, AV57PLiFecInicioF, AV57PLiFecInicioF, AV56PLiFecFinF, AV56PLiFecFinF, AV57PLiFecInicioF, AV56PLiFecFinF});
         // Each row is copied into the A fields and their null flags before the staff list is
         // scanned for a match.
         while ( (pr_default.getStatus(5) != 101) )
         {
            A1303PLiFecFin = H003X7_A1303PLiFecFin[0];
            n1303PLiFecFin = H003X7_n1303PLiFecFin[0];
            A1306PLiAceptad = H003X7_A1306PLiAceptad[0];
            n1306PLiAceptad = H003X7_n1306PLiAceptad[0];
            A1313TLicReqAce = H003X7_A1313TLicReqAce[0];
            n1313TLicReqAce = H003X7_n1313TLicReqAce[0];
            A1305PLiEstado = H003X7_A1305PLiEstado[0];
            n1305PLiEstado = H003X7_n1305PLiEstado[0];
            A1300TLicId = H003X7_A1300TLicId[0];
            n1300TLicId = H003X7_n1300TLicId[0];
            A1348PLiAnioGoz = H003X7_A1348PLiAnioGoz[0];
            n1348PLiAnioGoz = H003X7_n1348PLiAnioGoz[0];
            A1302PLiFecInic = H003X7_A1302PLiFecInic[0];
            n1302PLiFecInic = H003X7_n1302PLiFecInic[0];
            A1315TLicPermSu = H003X7_A1315TLicPermSu[0];
            n1315TLicPermSu = H003X7_n1315TLicPermSu[0];
            A82FunAL = H003X7_A82FunAL[0];
            n82FunAL = H003X7_n82FunAL[0];
            A81FunId = H003X7_A81FunId[0];
            n81FunId = H003X7_n81FunId[0];
            A1310TLicTipo = H003X7_A1310TLicTipo[0];
            n1310TLicTipo = H003X7_n1310TLicTipo[0];
            A1349PLiCantDia = H003X7_A1349PLiCantDia[0];
            n1349PLiCantDia = H003X7_n1349PLiCantDia[0];
            A1312TLicCantMa = H003X7_A1312TLicCantMa[0];
            n1312TLicCantMa = H003X7_n1312TLicCantMa[0];
            A1299PLiCorrel = H003X7_A1299PLiCorrel[0];
            A1309TLicDes = H003X7_A1309TLicDes[0];
            n1309TLicDes = H003X7_n1309TLicDes[0];
            A1317TLicAbrevi = H003X7_A1317TLicAbrevi[0];
            n1317TLicAbrevi = H003X7_n1317TLicAbrevi[0];
            A1301PLiDias = H003X7_A1301PLiDias[0];
            n1301PLiDias = H003X7_n1301PLiDias[0];
            A1304PLiFecRein = H003X7_A1304PLiFecRein[0];
            n1304PLiFecRein = H003X7_n1304PLiFecRein[0];
            A1307PLiObsFun = H003X7_A1307PLiObsFun[0];
            n1307PLiObsFun = H003X7_n1307PLiObsFun[0];
            A1308PLiObsSupe = H003X7_A1308PLiObsSupe[0];
            n1308PLiObsSupe = H003X7_n1308PLiObsSupe[0];
            A1346PLiFecModi = H003X7_A1346PLiFecModi[0];
            n1346PLiFecModi = H003X7_n1346PLiFecModi[0];
            A1313TLicReqAce = H003X7_A1313TLicReqAce[0];
            n1313TLicReqAce = H003X7_n1313TLicReqAce[0];
            A1315TLicPermSu = H003X7_A1315TLicPermSu[0];
            n1315TLicPermSu = H003X7_n1315TLicPermSu[0];
            A1310TLicTipo = H003X7_A1310TLicTipo[0];
            n1310TLicTipo = H003X7_n1310TLicTipo[0];
            A1312TLicCantMa = H003X7_A1312TLicCantMa[0];
            n1312TLicCantMa = H003X7_n1312TLicCantMa[0];
            A1309TLicDes = H003X7_A1309TLicDes[0];
            n1309TLicDes = H003X7_n1309TLicDes[0];
            A1317TLicAbrevi = H003X7_A1317TLicAbrevi[0];
            n1317TLicAbrevi = H003X7_n1317TLicAbrevi[0];
            // Scans every staff item for this row, so duplicate items each receive their own grid
            // row.
            AV143GXV19 = 1;
            while ( AV143GXV19 <= AV104SDTFunIdFunAL.Count )
            {
               AV105SDTFunIdFunALItem = ((SdtSDTFunIdFunAL_SDTFunIdFunALItem)AV104SDTFunIdFunAL.Item(AV143GXV19));
               // Plan rows belonging to no listed staff member are skipped entirely.
               if ( ( AV105SDTFunIdFunALItem.gxTpr_Funid == A81FunId ) && ( AV105SDTFunIdFunALItem.gxTpr_Funal == A82FunAL ) )
               {
                  // Any matching LA row means the staff already have annual license entries, so no
                  // placeholders are added later.
                  if ( StringUtil.StrCmp(A1310TLicTipo, "LA") == 0 )
                  {
                     AV37flagTipoLicAnual = true;
                  }
                  // A row-level day count of zero falls back to the license type's maximum, except
                  // for LA rows, where AV94totalDias keeps whatever the previous matching row left
                  // in it.
                  if ( A1349PLiCantDia == 0 )
                  {
                     if ( StringUtil.StrCmp(A1310TLicTipo, "LA") != 0 )
                     {
                        // Example: PLiCantDia 0, type other than LA, TLicCantMa 30 gives a total
                        // of 30 days.
                        AV94totalDias = A1312TLicCantMa;
                        AssignAttri("", false, "AV94totalDias", StringUtil.LTrimStr( (decimal)(AV94totalDias), 4, 0));
                        GxWebStd.gx_hidden_field( context, "gxhash_vTOTALDIAS", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV94totalDias), "ZZZ9"), context));
                     }
                  }
                  else
                  {
                     // A nonzero row count wins: PLiCantDia 12 gives 12 even when the type maximum
                     // is 30.
                     AV94totalDias = A1349PLiCantDia;
                     AssignAttri("", false, "AV94totalDias", StringUtil.LTrimStr( (decimal)(AV94totalDias), 4, 0));
                     GxWebStd.gx_hidden_field( context, "gxhash_vTOTALDIAS", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV94totalDias), "ZZZ9"), context));
                  }
                  // Adds the row when the pending filter is off or the member's used days differ
                  // from the total, and the row has a start date or the year is after the closed
                  // year. Example: filter on, Cantdias 20, total 20 hides the row; Cantdias 15
                  // shows it.
                  if ( ( ! AV29conDiasPendientes || ( AV105SDTFunIdFunALItem.gxTpr_Cantdias != AV94totalDias ) ) && ( ( DateTime.MinValue < A1302PLiFecInic ) || ( AV21anio > AV23anioCerrado ) ) )
                  {
                     // A new item is built per match so each grid row is independent of the
                     // others.
                     AV59SDTPlanLicenciaGridItem = new SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem(context);
                     AV59SDTPlanLicenciaGridItem.gxTpr_Funapenom = AV105SDTFunIdFunALItem.gxTpr_Funapenom;
                     AV59SDTPlanLicenciaGridItem.gxTpr_Calferdsc = AV105SDTFunIdFunALItem.gxTpr_Calferdsc;
                     AV59SDTPlanLicenciaGridItem.gxTpr_Totaldias = AV94totalDias;
                     AV59SDTPlanLicenciaGridItem.gxTpr_Funid = AV105SDTFunIdFunALItem.gxTpr_Funid;
                     AV59SDTPlanLicenciaGridItem.gxTpr_Funal = AV105SDTFunIdFunALItem.gxTpr_Funal;
                     AV59SDTPlanLicenciaGridItem.gxTpr_Plicorrel = A1299PLiCorrel;
                     AV59SDTPlanLicenciaGridItem.gxTpr_Tlicid = StringUtil.Trim( A1300TLicId);
                     AV59SDTPlanLicenciaGridItem.gxTpr_Tlicdes = StringUtil.Trim( A1309TLicDes);
                     AV59SDTPlanLicenciaGridItem.gxTpr_Tlicdesgrid = StringUtil.Trim( A1309TLicDes);
                     AV59SDTPlanLicenciaGridItem.gxTpr_Tlicabrevia = StringUtil.Trim( A1317TLicAbrevi);
                     AV59SDTPlanLicenciaGridItem.gxTpr_Tlictipo = StringUtil.Trim( A1310TLicTipo);
                     AV59SDTPlanLicenciaGridItem.gxTpr_Plicantdiasmodificado = A1349PLiCantDia;
                     AV59SDTPlanLicenciaGridItem.gxTpr_Tlicpermsuper = A1315TLicPermSu;
                     AV59SDTPlanLicenciaGridItem.gxTpr_Plidias = A1301PLiDias;
                     // PLiDias is stored in both Plidias and Plidiase, so the two fields start out
                     // equal.
                     AV59SDTPlanLicenciaGridItem.gxTpr_Plidiase = A1301PLiDias;
                     AV59SDTPlanLicenciaGridItem.gxTpr_Plifecinicio = A1302PLiFecInic;
                     AV59SDTPlanLicenciaGridItem.gxTpr_Plifecinicioorden = A1302PLiFecInic;
                     AV59SDTPlanLicenciaGridItem.gxTpr_Plifecfin = A1303PLiFecFin;
                     AV59SDTPlanLicenciaGridItem.gxTpr_Plifecreintegro = A1304PLiFecRein;
                     AV59SDTPlanLicenciaGridItem.gxTpr_Pliestado = A1305PLiEstado;
                     AV59SDTPlanLicenciaGridItem.gxTpr_Pliaceptada = A1306PLiAceptad;
                     AV59SDTPlanLicenciaGridItem.gxTpr_Pliobsfun = StringUtil.Trim( A1307PLiObsFun);
                     AV59SDTPlanLicenciaGridItem.gxTpr_Pliobssuper = StringUtil.Trim( A1308PLiObsSupe);
                     AV59SDTPlanLicenciaGridItem.gxTpr_Plifecmodif = A1346PLiFecModi;
                     // Appends the row to the shared grid collection, with 0 passed as the
                     // position argument.
                     AV17SDTPlanLicenciaGrid.Add(AV59SDTPlanLicenciaGridItem, 0);
                     // gx_BV98 is set each time the grid collection changes.
                     gx_BV98 = true;
                  }
               }
               AV143GXV19 = (int)(AV143GXV19+1);
            }
            // Checked after every cursor row: with at least 400 grid rows and neither a group
            // filter nor a staff id filter, loading stops.
            if ( ( AV17SDTPlanLicenciaGrid.Count >= 400 ) && String.IsNullOrEmpty(StringUtil.RTrim( AV42grupoLicenciaF)) && ( 0 == AV40FunIdF ) )
            {
               AV45ignora = false;
               // A pending-days search on a license filter whose AV18TLicTipo is LA is exempt from
               // the limit.
               if ( AV29conDiasPendientes && ! String.IsNullOrEmpty(StringUtil.RTrim( AV62TLicIdF)) && ( StringUtil.StrCmp(AV18TLicTipo, "LA") == 0 ) )
               {
                  AV45ignora = true;
               }
               // On overflow the grid is emptied, the message label is shown and the cursor loop
               // is left; the flag then blocks the placeholder step.
               if ( ! AV45ignora )
               {
                  AV110flagMuchosRegistros = true;
                  lblTbmasde400_Visible = 1;
                  AssignProp("", false, lblTbmasde400_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(lblTbmasde400_Visible), 5, 0), true);
                  // Clearing discards every row added so far, so the user sees the message and an
                  // empty grid rather than a partial list.
                  AV17SDTPlanLicenciaGrid.Clear();
                  gx_BV98 = true;
                  /* Exit For each command. Update data (if necessary), close cursors & exit. */
                  if (true) break;
               }
            }
            // Reads the next row only when the limit did not end the loop.
            pr_default.readNext(5);
         }
         // Runs after both a normal end and the overflow break, so the cursor is closed in either
         // case.
         pr_default.close(5);
         // Placeholders are added only when loading finished under the limit.
         if ( ! AV110flagMuchosRegistros )
         {
            // Placeholders need: no closed year or a year after it, no license filter or the
            // annual one, state filter TO or N, no accepted filter and neither date filter set.
            if ( ( ( AV23anioCerrado == 0 ) || ( AV21anio > AV23anioCerrado ) ) && ( String.IsNullOrEmpty(StringUtil.RTrim( AV62TLicIdF)) || ( StringUtil.StrCmp(AV62TLicIdF, AV75TLicIdLicAnual) == 0 ) ) && ( ( StringUtil.StrCmp(AV55PLiEstadoF, "TO") == 0 ) || ( StringUtil.StrCmp(AV55PLiEstadoF, "N") == 0 ) ) && ( String.IsNullOrEmpty(StringUtil.RTrim( AV53PLiAceptadaF)) && ( DateTime.MinValue == AV57PLiFecInicioF ) ) && ( DateTime.MinValue == AV56PLiFecFinF ) )
            {
               // Skipped when any matching LA row was loaded, so staff with annual entries do not
               // get an extra empty row.
               if ( ! AV37flagTipoLicAnual )
               {
                  AV144GXV20 = 1;
                  while ( AV144GXV20 <= AV104SDTFunIdFunAL.Count )
                  {
                     AV105SDTFunIdFunALItem = ((SdtSDTFunIdFunAL_SDTFunIdFunALItem)AV104SDTFunIdFunAL.Item(AV144GXV20));
                     // One row per staff item, all using the annual license id, description and
                     // permission found by S112.
                     AV59SDTPlanLicenciaGridItem = new SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem(context);
                     AV59SDTPlanLicenciaGridItem.gxTpr_Funapenom = AV105SDTFunIdFunALItem.gxTpr_Funapenom;
                     AV59SDTPlanLicenciaGridItem.gxTpr_Calferdsc = AV105SDTFunIdFunALItem.gxTpr_Calferdsc;
                     AV59SDTPlanLicenciaGridItem.gxTpr_Funid = AV105SDTFunIdFunALItem.gxTpr_Funid;
                     AV59SDTPlanLicenciaGridItem.gxTpr_Funal = AV105SDTFunIdFunALItem.gxTpr_Funal;
                     // Correlative 0 and no day or date values distinguish these rows from the
                     // ones read from the cursor.
                     AV59SDTPlanLicenciaGridItem.gxTpr_Plicorrel = 0;
                     AV59SDTPlanLicenciaGridItem.gxTpr_Tlicid = AV69TLicId;
                     AV59SDTPlanLicenciaGridItem.gxTpr_Tlicdes = AV70TLicDes;
                     AV59SDTPlanLicenciaGridItem.gxTpr_Tlicdesgrid = AV70TLicDes;
                     AV59SDTPlanLicenciaGridItem.gxTpr_Tlicpermsuper = AV71TLicPermSuper;
                     // The start-order field gets 01/01/2200, later than real start dates, while
                     // Plifecinicio itself stays unset.
                     AV59SDTPlanLicenciaGridItem.gxTpr_Plifecinicioorden = context.localUtil.CToD( "01/01/2200", 2);
                     AV17SDTPlanLicenciaGrid.Add(AV59SDTPlanLicenciaGridItem, 0);
                     gx_BV98 = true;
                     AV144GXV20 = (int)(AV144GXV20+1);
                  }
               }
            }
         }
      }

      /// <summary>
      /// Looks up the license type whose id is AV75TLicIdLicAnual and stores its trimmed id,
      /// description and permission flag for the placeholder rows built in S162.
      /// </summary>
      protected void S112( )
      {
         /* 'CONSULTARLICENCIAANUAL' Routine */
         returnInSub = false;
         // All three values are cleared first, so an empty AV69TLicId after both lookups means no
         // license type was found.
         AV69TLicId = "";
         AssignAttri("", false, "AV69TLicId", AV69TLicId);
         GxWebStd.gx_hidden_field( context, "gxhash_vTLICID", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV69TLicId, "@!")), context));
         AV70TLicDes = "";
         AssignAttri("", false, "AV70TLicDes", AV70TLicDes);
         GxWebStd.gx_hidden_field( context, "gxhash_vTLICDES", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV70TLicDes, "")), context));
         AV71TLicPermSuper = "";
         AssignAttri("", false, "AV71TLicPermSuper", AV71TLicPermSuper);
         GxWebStd.gx_hidden_field( context, "gxhash_vTLICPERMSUPER", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV71TLicPermSuper, "")), context));
         /* Using cursor H003X8 */
         pr_default.execute(6, new Object[] {AV75TLicIdLicAnual});
         // Only the first row is used; the loop ends with the break after one pass.
         while ( (pr_default.getStatus(6) != 101) )
         {
            A1300TLicId = H003X8_A1300TLicId[0];
            n1300TLicId = H003X8_n1300TLicId[0];
            A1309TLicDes = H003X8_A1309TLicDes[0];
            n1309TLicDes = H003X8_n1309TLicDes[0];
            A1315TLicPermSu = H003X8_A1315TLicPermSu[0];
            n1315TLicPermSu = H003X8_n1315TLicPermSu[0];
            // Values are trimmed before storing, so padding from the column does not reach the
            // grid or the hash.
            AV69TLicId = StringUtil.Trim( A1300TLicId);
            AssignAttri("", false, "AV69TLicId", AV69TLicId);
            GxWebStd.gx_hidden_field( context, "gxhash_vTLICID", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV69TLicId, "@!")), context));
            AV70TLicDes = StringUtil.Trim( A1309TLicDes);
            AssignAttri("", false, "AV70TLicDes", AV70TLicDes);
            GxWebStd.gx_hidden_field( context, "gxhash_vTLICDES", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV70TLicDes, "")), context));
            AV71TLicPermSuper = A1315TLicPermSu;
            AssignAttri("", false, "AV71TLicPermSuper", AV71TLicPermSuper);
            GxWebStd.gx_hidden_field( context, "gxhash_vTLICPERMSUPER", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV71TLicPermSuper, "")), context));
            /* Exit For each command. Update data (if necessary), close cursors & exit. */
            if (true) break;
         }
         // Closing follows the break so the cursor is not left open.
         pr_default.close(6);
         // When the id lookup found nothing, cursor 7, which takes no parameters, supplies the
         // first row it returns instead.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV69TLicId)) )
         {
            /* Using cursor H003X9 */
            pr_default.execute(7);
            while ( (pr_default.getStatus(7) != 101) )
            {
               A1310TLicTipo = H003X9_A1310TLicTipo[0];
               n1310TLicTipo = H003X9_n1310TLicTipo[0];
               A1300TLicId = H003X9_A1300TLicId[0];
               n1300TLicId = H003X9_n1300TLicId[0];
               A1309TLicDes = H003X9_A1309TLicDes[0];
               n1309TLicDes = H003X9_n1309TLicDes[0];
               A1315TLicPermSu = H003X9_A1315TLicPermSu[0];
               n1315TLicPermSu = H003X9_n1315TLicPermSu[0];
               AV69TLicId = StringUtil.Trim( A1300TLicId);
               AssignAttri("", false, "AV69TLicId", AV69TLicId);
               GxWebStd.gx_hidden_field( context, "gxhash_vTLICID", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV69TLicId, "@!")), context));
               AV70TLicDes = StringUtil.Trim( A1309TLicDes);
               AssignAttri("", false, "AV70TLicDes", AV70TLicDes);
               GxWebStd.gx_hidden_field( context, "gxhash_vTLICDES", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV70TLicDes, "")), context));
               AV71TLicPermSuper = A1315TLicPermSu;
               AssignAttri("", false, "AV71TLicPermSuper", AV71TLicPermSuper);
               GxWebStd.gx_hidden_field( context, "gxhash_vTLICPERMSUPER", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV71TLicPermSuper, "")), context));
               /* Exit For each command. Update data (if necessary), close cursors & exit. */
               if (true) break;
            }
            pr_default.close(7);
         }
      }

      /// <summary>
      /// Shows the pending-days checkbox and label only for a license filter whose type qualifies,
      /// and clears the checkbox value when it stays hidden.
      /// </summary>
      protected void S122( )
      {
         /* 'CONSULTARTIPOLICENCIA' Routine */
         returnInSub = false;
         // Both controls start hidden, so an empty license filter or a license id with no row
         // leaves them hidden.
         chkavCondiaspendientes.Visible = 0;
         AssignProp("", false, chkavCondiaspendientes_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(chkavCondiaspendientes.Visible), 5, 0), true);
         lblTbcondiaspendientes_Visible = 0;
         AssignProp("", false, lblTbcondiaspendientes_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(lblTbcondiaspendientes_Visible), 5, 0), true);
         // Only a nonempty license filter can make the checkbox visible.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV62TLicIdF)) )
         {
            /* Using cursor H003X10 */
            pr_default.execute(8, new Object[] {AV62TLicIdF});
            while ( (pr_default.getStatus(8) != 101) )
            {
               A1300TLicId = H003X10_A1300TLicId[0];
               n1300TLicId = H003X10_n1300TLicId[0];
               A1310TLicTipo = H003X10_A1310TLicTipo[0];
               n1310TLicTipo = H003X10_n1310TLicTipo[0];
               A1312TLicCantMa = H003X10_A1312TLicCantMa[0];
               n1312TLicCantMa = H003X10_n1312TLicCantMa[0];
               A1347TLicCantDi = H003X10_A1347TLicCantDi[0];
               n1347TLicCantDi = H003X10_n1347TLicCantDi[0];
               // Stores the filter type and maximum days from the first row found.
               AV64TLicTipoF = A1310TLicTipo;
               AV60TLicCantMaximaF = A1312TLicCantMa;
               // Shown when the type is LA, the maximum is nonzero, or the TLicCantDi flag is
               // true; for example type other than LA, maximum 0 and flag false keeps it hidden.
               if ( ( StringUtil.StrCmp(A1310TLicTipo, "LA") == 0 ) || ( A1312TLicCantMa != 0 ) || A1347TLicCantDi )
               {
                  chkavCondiaspendientes.Visible = 1;
                  AssignProp("", false, chkavCondiaspendientes_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(chkavCondiaspendientes.Visible), 5, 0), true);
                  lblTbcondiaspendientes_Visible = 1;
                  AssignProp("", false, lblTbcondiaspendientes_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(lblTbcondiaspendientes_Visible), 5, 0), true);
               }
               /* Exit For each command. Update data (if necessary), close cursors & exit. */
               if (true) break;
            }
            pr_default.close(8);
         }
         // A hidden checkbox cannot hold a value, so AV29conDiasPendientes is reset and S162 then
         // skips the day totals and pending test.
         if ( chkavCondiaspendientes.Visible == 0 )
         {
            AV29conDiasPendientes = false;
            AssignAttri("", false, "AV29conDiasPendientes", AV29conDiasPendientes);
         }
      }

      /// <summary>
      /// Reads plan parameters through pparln40, fills the year combo, stores the closed year and
      /// resolves the staff group id and name shown in the labels.
      /// </summary>
      protected void S132( )
      {
         /* 'CARGARCOMBOANIO' Routine */
         returnInSub = false;
         // Zeroed before the call so the value after it is whatever pparln40 leaves in the ref
         // argument.
         AV25anioHabilitado = 0;
         AssignAttri("", false, "AV25anioHabilitado", StringUtil.LTrimStr( (decimal)(AV25anioHabilitado), 4, 0));
         GxWebStd.gx_hidden_field( context, "gxhash_vANIOHABILITADO", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV25anioHabilitado), "ZZZ9"), context));
         GXt_char5 = "PLANLICEN";
         GXt_char4 = "ANIOHABIL";
         GXt_int6 = 0;
         // The section and key strings are passed by ref in shared temporaries, so they are
         // reassigned before each call.
         new pparln40(context ).execute( ref  GXt_char5, ref  GXt_char4, ref  GXt_int6, ref  AV25anioHabilitado) ;
         AssignAttri("", false, "AV25anioHabilitado", StringUtil.LTrimStr( (decimal)(AV25anioHabilitado), 4, 0));
         GxWebStd.gx_hidden_field( context, "gxhash_vANIOHABILITADO", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV25anioHabilitado), "ZZZ9"), context));
         // 2018 is preset before the call and stays if the call leaves the argument unchanged.
         AV24anioDesde = 2018;
         GXt_char5 = "PLANLICEN";
         GXt_char4 = "ANIODESDE";
         GXt_int6 = 0;
         new pparln40(context ).execute( ref  GXt_char5, ref  GXt_char4, ref  GXt_int6, ref  AV24anioDesde) ;
         // The combo is rebuilt from scratch on each call, so earlier entries do not pile up.
         cmbavAnio.removeAllItems();
         // With no enabled year the combo stays empty.
         if ( ! (0==AV25anioHabilitado) )
         {
            AV22anioAux = AV25anioHabilitado;
            // Counts down from the enabled year to the first year: enabled 2021 and first 2018 add
            // 2021, 2020, 2019, 2018 in that order; a first year above the enabled year adds
            // nothing.
            while ( AV22anioAux >= AV24anioDesde )
            {
               // Both arguments format the year to four digits; only the first is trimmed.
               cmbavAnio.addItem(StringUtil.Trim( StringUtil.Str( (decimal)(AV22anioAux), 4, 0)), StringUtil.Str( (decimal)(AV22anioAux), 4, 0), 0);
               AV22anioAux = (short)(AV22anioAux-1);
            }
         }
         GXt_char5 = "PLANLICEN";
         GXt_char4 = "ANIOCERRA";
         GXt_int6 = 0;
         // AV23anioCerrado is read here; S162 treats 0 as no closed year.
         new pparln40(context ).execute( ref  GXt_char5, ref  GXt_char4, ref  GXt_int6, ref  AV23anioCerrado) ;
         AssignAttri("", false, "AV23anioCerrado", StringUtil.LTrimStr( (decimal)(AV23anioCerrado), 4, 0));
         GxWebStd.gx_hidden_field( context, "gxhash_vANIOCERRADO", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV23anioCerrado), "ZZZ9"), context));
         AV7FunAId = 0;
         AssignAttri("", false, "AV7FunAId", StringUtil.LTrimStr( (decimal)(AV7FunAId), 4, 0));
         GXt_char5 = "PLANLICEN";
         GXt_char4 = "FunAId";
         GXt_int6 = 0;
         // AV7FunAId is zeroed before the call so 0 afterwards selects the fallback query.
         new pparln40(context ).execute( ref  GXt_char5, ref  GXt_char4, ref  GXt_int6, ref  AV7FunAId) ;
         AssignAttri("", false, "AV7FunAId", StringUtil.LTrimStr( (decimal)(AV7FunAId), 4, 0));
         // With no configured group, cursor 9 supplies the group id and description.
         if ( 0 == AV7FunAId )
         {
            /* Using cursor H003X11 */
            pr_default.execute(9);
            // Every row overwrites the id, name and caption, so the last row read determines the
            // group shown.
            while ( (pr_default.getStatus(9) != 101) )
            {
               A1215FunADescri = H003X11_A1215FunADescri[0];
               A1205FunAId = H003X11_A1205FunAId[0];
               AV7FunAId = A1205FunAId;
               AssignAttri("", false, "AV7FunAId", StringUtil.LTrimStr( (decimal)(AV7FunAId), 4, 0));
               AV109GrupoLicenciaNombre = StringUtil.Trim( A1215FunADescri);
               lblTbgrupolicencia_Caption = AV109GrupoLicenciaNombre;
               AssignProp("", false, lblTbgrupolicencia_Internalname, "Caption", lblTbgrupolicencia_Caption, true);
               // Reads on to the end of cursor 9 instead of stopping at the first row.
               pr_default.readNext(9);
            }
            pr_default.close(9);
         }
         else
         {
            GXt_char5 = AV109GrupoLicenciaNombre;
            // The group name comes back through the out argument and then sets both the variable
            // and the label caption.
            new getfunadescripcion(context ).execute(  AV7FunAId, out  GXt_char5) ;
            AV109GrupoLicenciaNombre = GXt_char5;
            lblTbgrupolicencia_Caption = AV109GrupoLicenciaNombre;
            AssignProp("", false, lblTbgrupolicencia_Internalname, "Caption", lblTbgrupolicencia_Caption, true);
         }
         // The overflow message shown by S162 is built here from the group name, so it reflects
         // the group resolved in this routine.
         lblTbmasde400_Caption = "Por favor ingrese "+AV109GrupoLicenciaNombre+" o número de funcionario.";
         AssignProp("", false, lblTbmasde400_Internalname, "Caption", lblTbmasde400_Caption, true);
      }

   }

}
