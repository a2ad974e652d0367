/*
 * Loads and pages a licence-plan grid and handles two user actions on the same page state. S152
 * reads employee rows for the selected year AV21anio from cursor 3, keeps those whose attribute
 * value matches a supervised group and the optional group filter, and collects them into
 * AV104SDTFunIdFunAL. It then calls S162, sorts AV17SDTPlanLicenciaGrid by AV52orden and blanks
 * repeated name and licence-type cells. E273X2 walks that collection, sets per-row button
 * visibility and tooltip, and sends only the rows that fall on the current page. E173X2 sets
 * AV106cargarGrid and, when gx_BV98 is set, refreshes grid 98 with the full page state, while
 * E163X2 opens a selection popup whose parameters are encrypted with a key kept in the
 * GX_SESSION_ID cookie.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using GeneXus.Http;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Procedure;
using GeneXus.Application;
using GeneXus.Http.Server;
using GeneXus.WebControls;
using GeneXus.Encryption;
namespace GeneXus.Programs {
   public partial class planlicenciasupervisor : GXDataArea , System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Each item becomes CurrentItem before its row-level control properties are computed, so
      /// sendrow_982 renders it with those values. The collection index is 1-based and runs to
      /// Count inclusive, so an empty collection sends no row.
      /// </summary>
      private void E273X2( )
      {
         /* Gridplanlicencia_Load Routine */
         returnInSub = false;
         AV114GXV1 = 1;
         while ( AV114GXV1 <= AV17SDTPlanLicenciaGrid.Count )
         {
            AV17SDTPlanLicenciaGrid.CurrentItem = ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.Item(AV114GXV1));
            // Delete is shown only when the row has a nonzero correlative and a start date, and
            // the selected year is later than the closed year. For example, AV21anio 2024 with
            // AV23anioCerrado 2023 shows it, but 2023 against 2023 hides it.
            if ( ( ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.CurrentItem).gxTpr_Plicorrel != 0 ) && ! ( DateTime.MinValue == ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.CurrentItem).gxTpr_Plifecinicio ) && ( AV21anio > AV23anioCerrado ) )
            {
               edtavEliminar_Visible = 1;
            }
            else
            {
               edtavEliminar_Visible = 0;
            }
            // The tooltip field is shared by all rows, so the else branch must clear it; otherwise
            // a row without a modification date would show the previous row's timestamp.
            if ( ! ( DateTime.MinValue == ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.CurrentItem).gxTpr_Plifecmodif ) )
            {
               edtavCtlplifecinicio_Tooltiptext = "Solicitada " + context.localUtil.Format( ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.CurrentItem).gxTpr_Plifecmodif, "99/99/99 99:99");
            }
            else
            {
               edtavCtlplifecinicio_Tooltiptext = "";
            }
            // View depends only on a nonzero correlative, regardless of the year, so closed years
            // can still be viewed but not deleted.
            if ( ( ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.CurrentItem).gxTpr_Plicorrel != 0 ) )
            {
               edtavVer_Visible = 1;
            }
            else
            {
               edtavVer_Visible = 0;
            }
            // wbStart is set to the grid number 98 unless it holds -1, which is left as it is.
            if ( ( wbStart != -1 ) )
            {
               wbStart = 98;
            }
            // Because && binds tighter than ||, the last-page flag alone sends every row;
            // otherwise the row is sent only if its index lies in [first, first + rows per page).
            // With first 10 and 10 rows per page, records 10 to 19 are sent.
            if ( ( subGridplanlicencia_Islastpage == 1 ) || ( GRIDPLANLICENCIA_nCurrentRecord >= GRIDPLANLICENCIA_nFirstRecordOnPage ) && ( GRIDPLANLICENCIA_nCurrentRecord < GRIDPLANLICENCIA_nFirstRecordOnPage + subGridplanlicencia_fnc_Recordsperpage( ) ) )
            {
               sendrow_982( ) ;
               // EOF is reset to 0 after each sent row and is set to 1 once the next index reaches
               // the record count. With 25 records, the row at index 24 gives 25 >= 25, so EOF
               // becomes 1.
               GRIDPLANLICENCIA_nEOF = 0;
               GxWebStd.gx_hidden_field( context, "GRIDPLANLICENCIA_nEOF", StringUtil.LTrim( StringUtil.NToC( (decimal)(GRIDPLANLICENCIA_nEOF), 1, 0, ".", "")));
               if ( ( GRIDPLANLICENCIA_nCurrentRecord + 1 >= subGridplanlicencia_fnc_Recordcount( ) ) )
               {
                  GRIDPLANLICENCIA_nEOF = 1;
                  GxWebStd.gx_hidden_field( context, "GRIDPLANLICENCIA_nEOF", StringUtil.LTrim( StringUtil.NToC( (decimal)(GRIDPLANLICENCIA_nEOF), 1, 0, ".", "")));
               }
            }
            // The counter advances for every item, sent or not, so rows before the page still move
            // the index toward the first record on the page.
            GRIDPLANLICENCIA_nCurrentRecord = (long)(GRIDPLANLICENCIA_nCurrentRecord+1);
            // In full Ajax mode each row is pushed to grid 98 as it is processed, except while
            // that grid is being refreshed.
            if ( isFullAjaxMode( ) && ! bGXsfl_98_Refreshing )
            {
               context.DoAjaxLoad(98, GridplanlicenciaRow);
            }
            AV114GXV1 = (int)(AV114GXV1+1);
         }
      }

      /// <summary>
      /// Acts only when AV7FunAId is nonzero. If no GX_SESSION_ID cookie exists, one is created
      /// from the encryption key encrypted with the server key. It is then decrypted back to obtain
      /// the key used for the popup URL.
      /// </summary>
      protected void E163X2( )
      {
         /* 'BuscaGrupo' Routine */
         returnInSub = false;
         if ( AV7FunAId != 0 )
         {
            if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
            {
               gxcookieaux = context.SetCookie( "GX_SESSION_ID", Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", DateTime.MinValue, "", (int)(context.GetHttpSecure( )));
            }
            GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
            // The query holds AV7FunAId formatted with up to 4 digits and an empty second
            // parameter, separated by a comma. A 6-character checksum is appended before
            // encryption, and the popup writes its results back into AV7FunAId and
            // AV42grupoLicenciaF.
            GXEncryptionTmp = "selfunatribcod.aspx"+UrlEncode(StringUtil.LTrimStr( (decimal)(AV7FunAId), 4, 0)) + "," + UrlEncode(StringUtil.RTrim(""));
            context.PopUp(formatLink("selfunatribcod.aspx") + "?" + UriEncrypt64( GXEncryptionTmp+Crypto.CheckSum( GXEncryptionTmp, 6), GXKey), new Object[] {"AV7FunAId","AV42grupoLicenciaF"});
         }
      }

      /// <summary>
      /// Sets AV106cargarGrid to true and pushes it to the client before the Ajax refresh. It also
      /// resets the year combo to AV21anio written as a trimmed 4-digit string.
      /// </summary>
      protected void E173X2( )
      {
         /* 'Renovar' Routine */
         returnInSub = false;
         AV106cargarGrid = true;
         AssignAttri("", false, "AV106cargarGrid", AV106cargarGrid);
         context.DoAjaxRefresh();
         cmbavAnio.CurrentValue = StringUtil.Trim( StringUtil.Str( (decimal)(AV21anio), 4, 0));
         AssignProp("", false, cmbavAnio_Internalname, "Values", cmbavAnio.ToJavascriptSource(), true);
         // The refresh moves nGXsfl_98_idx, so the index is saved and restored afterwards.
         // sGXsfl_98_idx is then rebuilt zero-padded to 4 characters (7 becomes "0007") before the
         // row control names are re-derived.
         if ( gx_BV98 )
         {
            /* Send data. */
            context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV17SDTPlanLicenciaGrid", AV17SDTPlanLicenciaGrid);
            nGXsfl_98_bak_idx = nGXsfl_98_idx;
            gxgrGridplanlicencia_refresh( subGridplanlicencia_Rows, AV21anio, AV25anioHabilitado, AV23anioCerrado, AV7FunAId, AV57PLiFecInicioF, AV56PLiFecFinF, AV106cargarGrid, AV97flagRefresh, AV98respuesta, AV17SDTPlanLicenciaGrid, AV99FunIdGrid, AV100FunALGrid, AV101PLiCorrelGrid, AV62TLicIdF, AV63TLicIdFAnt, A1300TLicId, A1310TLicTipo, A87FunApe1, A88FunApe2, A85FunNom1, A86FunNom2, A147FunFecReco, A81FunId, AV16SdtGlobal, A118FunActEgr, AV40FunIdF, A145FunFecIngr, A151FunFecBaja, A84FunApeNom, A82FunAL, A101CalFerDsc, A149DiLId, AV43gruposSupervisados, AV42grupoLicenciaF, AV95ModalidadBusqueda, A155FunHrsDiar, A122FunMenJor, A148FunDiasTra, AV90diasM, AV91diasJ, A1349PLiCantDia, AV89FunDiasTra, AV77FechaCierre, AV92RedondeoModo, AV52orden, AV29conDiasPendientes, A1302PLiFecInic, A1305PLiEstado, AV104SDTFunIdFunAL, A1301PLiDias, A1315TLicPermSu, A1348PLiAnioGoz, AV55PLiEstadoF, A1313TLicReqAce, A1306PLiAceptad, AV53PLiAceptadaF, A1303PLiFecFin, A1312TLicCantMa, AV28cantDias, AV94totalDias, A1299PLiCorrel, A1309TLicDes, A1317TLicAbrevi, A1304PLiFecRein, A1307PLiObsFun, A1308PLiObsSupe, A1346PLiFecModi, AV18TLicTipo, AV75TLicIdLicAnual, AV69TLicId, AV70TLicDes, AV71TLicPermSuper) ;
            nGXsfl_98_idx = nGXsfl_98_bak_idx;
            sGXsfl_98_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_98_idx), 4, 0), 4, "0");
            SubsflControlProps_982( ) ;
         }
         /*  Sending validation outputs */
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV104SDTFunIdFunAL", AV104SDTFunIdFunAL);
      }

      /// <summary>
      /// Builds the employee list for the selected year and then prepares the grid collection, so
      /// AV21anio, the filters and AV43gruposSupervisados must be set before it runs. The list is
      /// cleared first, so each run starts empty.
      /// </summary>
      protected void S152( )
      {
         /* 'CARGARGRID' Routine */
         returnInSub = false;
         AV104SDTFunIdFunAL.Clear();
         // These are the first and last days of the selected year, for example 2024-01-01 and
         // 2024-12-31.
         AV108anioD = context.localUtil.YMDToD( (int)(AV21anio), 1, 1);
         AV111anioH = context.localUtil.YMDToD( (int)(AV21anio), 12, 31);
         // Starting from 0 makes the first cursor row count as a new employee.
         AV39FunIdAnt = 0;
         // Configures the dynamic conditions of cursor 3 from the filter values. The execute then
         // passes the session employee id from AV16SdtGlobal, the year twice and the employee
         // filter AV40FunIdF.
         pr_default.dynParam(3, new Object[]{ new Object[]{
                                              AV40FunIdF ,
                                              A81FunId ,
                                              AV16SdtGlobal.gxTpr_Funid ,
                                              A118FunActEgr ,
                                              A145FunFecIngr ,
                                              AV21anio ,
                                              A151FunFecBaja } ,
                                              new int[]{
                                              3, 3, 10, 3, 10, 8, 10, 2, 8, 10
                                              }
         });
         /* Using cursor H003X5 */
         pr_default.execute(3, new Object[] {AV16SdtGlobal.gxTpr_Funid, AV21anio, AV21anio, AV40FunIdF});
         // Status 101 ends the cursor. Each row's columns are copied into the A fields, together
         // with their null indicators in the n fields.
         while ( (pr_default.getStatus(3) != 101) )
         {
            A100CalFerId = H003X5_A100CalFerId[0];
            n100CalFerId = H003X5_n100CalFerId[0];
            A1300TLicId = H003X5_A1300TLicId[0];
            n1300TLicId = H003X5_n1300TLicId[0];
            A151FunFecBaja = H003X5_A151FunFecBaja[0];
            n151FunFecBaja = H003X5_n151FunFecBaja[0];
            A145FunFecIngr = H003X5_A145FunFecIngr[0];
            n145FunFecIngr = H003X5_n145FunFecIngr[0];
            A118FunActEgr = H003X5_A118FunActEgr[0];
            n118FunActEgr = H003X5_n118FunActEgr[0];
            A81FunId = H003X5_A81FunId[0];
            n81FunId = H003X5_n81FunId[0];
            A84FunApeNom = H003X5_A84FunApeNom[0];
            A82FunAL = H003X5_A82FunAL[0];
            n82FunAL = H003X5_n82FunAL[0];
            A101CalFerDsc = H003X5_A101CalFerDsc[0];
            A149DiLId = H003X5_A149DiLId[0];
            n149DiLId = H003X5_n149DiLId[0];
            A155FunHrsDiar = H003X5_A155FunHrsDiar[0];
            n155FunHrsDiar = H003X5_n155FunHrsDiar[0];
            A122FunMenJor = H003X5_A122FunMenJor[0];
            n122FunMenJor = H003X5_n122FunMenJor[0];
            A148FunDiasTra = H003X5_A148FunDiasTra[0];
            n148FunDiasTra = H003X5_n148FunDiasTra[0];
            A1310TLicTipo = H003X5_A1310TLicTipo[0];
            n1310TLicTipo = H003X5_n1310TLicTipo[0];
            A1349PLiCantDia = H003X5_A1349PLiCantDia[0];
            n1349PLiCantDia = H003X5_n1349PLiCantDia[0];
            A147FunFecReco = H003X5_A147FunFecReco[0];
            n147FunFecReco = H003X5_n147FunFecReco[0];
            A86FunNom2 = H003X5_A86FunNom2[0];
            n86FunNom2 = H003X5_n86FunNom2[0];
            A85FunNom1 = H003X5_A85FunNom1[0];
            n85FunNom1 = H003X5_n85FunNom1[0];
            A88FunApe2 = H003X5_A88FunApe2[0];
            n88FunApe2 = H003X5_n88FunApe2[0];
            A87FunApe1 = H003X5_A87FunApe1[0];
            n87FunApe1 = H003X5_n87FunApe1[0];
            A1310TLicTipo = H003X5_A1310TLicTipo[0];
            n1310TLicTipo = H003X5_n1310TLicTipo[0];
            A118FunActEgr = H003X5_A118FunActEgr[0];
            n118FunActEgr = H003X5_n118FunActEgr[0];
            A84FunApeNom = H003X5_A84FunApeNom[0];
            A86FunNom2 = H003X5_A86FunNom2[0];
            n86FunNom2 = H003X5_n86FunNom2[0];
            A85FunNom1 = H003X5_A85FunNom1[0];
            n85FunNom1 = H003X5_n85FunNom1[0];
            A88FunApe2 = H003X5_A88FunApe2[0];
            n88FunApe2 = H003X5_n88FunApe2[0];
            A87FunApe1 = H003X5_A87FunApe1[0];
            n87FunApe1 = H003X5_n87FunApe1[0];
            A100CalFerId = H003X5_A100CalFerId[0];
            n100CalFerId = H003X5_n100CalFerId[0];
            A151FunFecBaja = H003X5_A151FunFecBaja[0];
            n151FunFecBaja = H003X5_n151FunFecBaja[0];
            A145FunFecIngr = H003X5_A145FunFecIngr[0];
            n145FunFecIngr = H003X5_n145FunFecIngr[0];
            A149DiLId = H003X5_A149DiLId[0];
            n149DiLId = H003X5_n149DiLId[0];
            A155FunHrsDiar = H003X5_A155FunHrsDiar[0];
            n155FunHrsDiar = H003X5_n155FunHrsDiar[0];
            A122FunMenJor = H003X5_A122FunMenJor[0];
            n122FunMenJor = H003X5_n122FunMenJor[0];
            A148FunDiasTra = H003X5_A148FunDiasTra[0];
            n148FunDiasTra = H003X5_n148FunDiasTra[0];
            A147FunFecReco = H003X5_A147FunFecReco[0];
            n147FunFecReco = H003X5_n147FunFecReco[0];
            A101CalFerDsc = H003X5_A101CalFerDsc[0];
            // Only the first row of each employee is processed. This depends on the cursor
            // returning one employee's rows consecutively, because the id is compared only with
            // the previous row's.
            if ( A81FunId != AV39FunIdAnt )
            {
               AV15FunId = A81FunId;
               AV39FunIdAnt = A81FunId;
               AV9FunApeNom = StringUtil.Trim( A84FunApeNom);
               AV8FunAL = A82FunAL;
               AV5CalFerDsc = StringUtil.Trim( A101CalFerDsc);
               AV6DiLId = A149DiLId;
               AV14FunFecRecono = A147FunFecReco;
               AV13FunFecBaja = A151FunFecBaja;
               // The attribute value for this employee, AL and AV7FunAId comes back in three
               // outputs, and the text one is upper-cased. Entries in AV43gruposSupervisados are
               // compared exactly, so only an upper-case entry can match.
               new pgetvalatradicional(context ).execute(  AV15FunId,  AV8FunAL,  AV7FunAId, out  AV10FunAValF, out  AV11FunAValN, out  AV12FunAValor) ;
               AV12FunAValor = StringUtil.Upper( AV12FunAValor);
               AV66va = false;
               AV138GXV16 = 1;
               // AV66va becomes true if any supervised group equals the employee's value, and it
               // stays false for an empty group list.
               while ( AV138GXV16 <= AV43gruposSupervisados.Count )
               {
                  AV44grupoSupervisado = AV43gruposSupervisados.GetString(AV138GXV16);
                  if ( StringUtil.StrCmp(AV12FunAValor, AV44grupoSupervisado) == 0 )
                  {
                     AV66va = true;
                  }
                  AV138GXV16 = (int)(AV138GXV16+1);
               }
               // A non-empty group filter narrows the match: mode 0 needs equality and mode 1
               // needs a prefix. Any other mode drops the employee, because AV66va has already
               // been reset to false. For the value "ADMIN2" and the filter "adm", mode 0 fails
               // and mode 1 keeps it.
               if ( AV66va && ! String.IsNullOrEmpty(StringUtil.RTrim( AV42grupoLicenciaF)) )
               {
                  AV66va = false;
                  if ( AV95ModalidadBusqueda == 0 )
                  {
                     if ( StringUtil.StrCmp(AV12FunAValor, StringUtil.Upper( AV42grupoLicenciaF)) == 0 )
                     {
                        AV66va = true;
                     }
                  }
                  else if ( AV95ModalidadBusqueda == 1 )
                  {
                     if ( StringUtil.StartsWith( AV12FunAValor, StringUtil.Upper( AV42grupoLicenciaF)) )
                     {
                        AV66va = true;
                     }
                  }
               }
               // A daily-hours value of zero defaults to 8 hours.
               if ( Convert.ToDecimal(0) == A155FunHrsDiar )
               {
                  AV93FunHrsDiar = 8;
               }
               else
               {
                  AV93FunHrsDiar = A155FunHrsDiar;
               }
               AV96FunMenJor = A122FunMenJor;
               // With zero working days, the value comes from AV90diasM for type "M" or AV91diasJ
               // for type "J". Any other type leaves AV89FunDiasTra as the previous employee left
               // it. Every assignment also refreshes the signed hash field that protects the value
               // on the client.
               if ( A148FunDiasTra == 0 )
               {
                  if ( StringUtil.StrCmp(A122FunMenJor, "M") == 0 )
                  {
                     AV89FunDiasTra = AV90diasM;
                     AssignAttri("", false, "AV89FunDiasTra", StringUtil.LTrimStr( (decimal)(AV89FunDiasTra), 3, 0));
                     GxWebStd.gx_hidden_field( context, "gxhash_vFUNDIASTRA", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV89FunDiasTra), "ZZ9"), context));
                  }
                  else if ( StringUtil.StrCmp(A122FunMenJor, "J") == 0 )
                  {
                     AV89FunDiasTra = AV91diasJ;
                     AssignAttri("", false, "AV89FunDiasTra", StringUtil.LTrimStr( (decimal)(AV89FunDiasTra), 3, 0));
                     GxWebStd.gx_hidden_field( context, "gxhash_vFUNDIASTRA", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV89FunDiasTra), "ZZ9"), context));
                  }
               }
               else
               {
                  AV89FunDiasTra = A148FunDiasTra;
                  AssignAttri("", false, "AV89FunDiasTra", StringUtil.LTrimStr( (decimal)(AV89FunDiasTra), 3, 0));
                  GxWebStd.gx_hidden_field( context, "gxhash_vFUNDIASTRA", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV89FunDiasTra), "ZZ9"), context));
               }
               // For a kept employee, AV32DiasAnt is computed only when PLiCantDia is 0 and the
               // licence type is "LA". pcalclicencia runs with 1 January of the year as the
               // calculation date, then predond rounds AV82LiqAntGen with step 1.00 and
               // AV92RedondeoModo into a temporary that is copied back. In every other case
               // AV32DiasAnt is 0.
               if ( AV66va )
               {
                  AV36FecCalculo = context.localUtil.YMDToD( (int)(AV21anio), 1, 1);
                  if ( A1349PLiCantDia == 0 )
                  {
                     if ( StringUtil.StrCmp(A1310TLicTipo, "LA") == 0 )
                     {
                        GXt_int6 = 0;
                        new pcalclicencia(context ).execute(  AV15FunId,  AV6DiLId,  AV89FunDiasTra,  AV93FunHrsDiar,  AV14FunFecRecono,  AV13FunFecBaja,  AV96FunMenJor,  AV36FecCalculo,  0.00m,  1,  AV77FechaCierre, out  AV79GozAntGen, out  AV80GozAntGoz, out  AV81GozAntNog, out  AV82LiqAntGen, out  AV83LiqAntLiq, out  AV84LiqAntNol, out  AV85GozCorGen, out  AV86LiqCorGen, out  AV87DiasTraAnt, out  AV88DiasTraCor, ref  GXt_int6) ;
                        GXt_decimal7 = AV32DiasAnt;
                        GXt_decimal8 = 1.00m;
                        new predond(context ).execute( ref  AV82LiqAntGen, ref  GXt_decimal8, ref  AV92RedondeoModo, ref  GXt_decimal7) ;
                        AssignAttri("", false, "AV92RedondeoModo", StringUtil.LTrimStr( (decimal)(AV92RedondeoModo), 4, 0));
                        GxWebStd.gx_hidden_field( context, "gxhash_vREDONDEOMODO", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV92RedondeoModo), "ZZZ9"), context));
                        AV32DiasAnt = GXt_decimal7;
                     }
                     else
                     {
                        AV32DiasAnt = 0;
                     }
                  }
                  else
                  {
                     AV32DiasAnt = 0;
                  }
                  // Each kept employee is appended as a new item holding its id, AL, trimmed name
                  // and calendar description.
                  AV105SDTFunIdFunALItem = new SdtSDTFunIdFunAL_SDTFunIdFunALItem(context);
                  AV105SDTFunIdFunALItem.gxTpr_Funid = AV15FunId;
                  AV105SDTFunIdFunALItem.gxTpr_Funal = AV8FunAL;
                  AV105SDTFunIdFunALItem.gxTpr_Funapenom = AV9FunApeNom;
                  AV105SDTFunIdFunALItem.gxTpr_Calferdsc = AV5CalFerDsc;
                  AV104SDTFunIdFunAL.Add(AV105SDTFunIdFunALItem, 0);
               }
            }
            // Updated for every row so the next row's comparison sees the current employee.
            AV39FunIdAnt = A81FunId;
            pr_default.readNext(3);
         }
         // The cursor is closed before S162 runs, and S152 stops right after it if S162 set
         // returnInSub.
         pr_default.close(3);
         S162( ) ;
         if (returnInSub) return;
         // Orders 0 to 2 pick the sort keys and set gx_BV98, which E173X2 checks before sending
         // the grid. Any other value leaves both the order and the flag unchanged.
         if ( AV52orden == 0 )
         {
            AV17SDTPlanLicenciaGrid.Sort("FunApeNom,TLicDes,PLiFecInicioOrden");
            gx_BV98 = true;
         }
         else if ( AV52orden == 1 )
         {
            AV17SDTPlanLicenciaGrid.Sort("PLiFecInicioOrden,FunApeNom,TLicDes");
            gx_BV98 = true;
         }
         else if ( AV52orden == 2 )
         {
            AV17SDTPlanLicenciaGrid.Sort("FunApeNom,PLiFecInicioOrden,TLicDes");
            gx_BV98 = true;
         }
         // This pass runs after sorting: an item with the same employee as the previous one loses
         // its name and calendar. If the licence type also matches, it loses the displayed type
         // and total as well. For one employee with types A, A and B, row 2 loses everything and
         // row 3 loses only the name. The comparison uses Tlicdes, which is never cleared, so runs
         // of equal rows keep matching.
         AV39FunIdAnt = 0;
         AV61TLicDesAnt = "";
         AV139GXV17 = 1;
         while ( AV139GXV17 <= AV17SDTPlanLicenciaGrid.Count )
         {
            AV59SDTPlanLicenciaGridItem = ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.Item(AV139GXV17));
            if ( AV39FunIdAnt == AV59SDTPlanLicenciaGridItem.gxTpr_Funid )
            {
               AV59SDTPlanLicenciaGridItem.gxTpr_Funapenom = "";
               AV59SDTPlanLicenciaGridItem.gxTpr_Calferdsc = "";
            }
            if ( ( AV39FunIdAnt == AV59SDTPlanLicenciaGridItem.gxTpr_Funid ) && ( StringUtil.StrCmp(AV61TLicDesAnt, AV59SDTPlanLicenciaGridItem.gxTpr_Tlicdes) == 0 ) )
            {
               AV59SDTPlanLicenciaGridItem.gxTpr_Tlicdesgrid = "";
               AV59SDTPlanLicenciaGridItem.gxTpr_Totaldias = 0;
            }
            AV39FunIdAnt = AV59SDTPlanLicenciaGridItem.gxTpr_Funid;
            AV61TLicDesAnt = AV59SDTPlanLicenciaGridItem.gxTpr_Tlicdes;
            AV139GXV17 = (int)(AV139GXV17+1);
         }
      }

   }

}
