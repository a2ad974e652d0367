/*
 * Handles the start phase of a web page whose grid (suffix 98) shows rows held in the
 * AV17SDTPlanLicenciaGrid collection. STRUP3X0 locks the grid's row controls through
 * before_start_formulas and then runs the Start event E183X2. On a POST it rebuilds page state
 * from the form: the hidden grid collection, the action values of each posted row, the filter
 * fields and the selected row. Any other request method goes to dynload_actions instead. E183X2
 * stops early unless funidessupervisor answers "S" for the current user. Otherwise it restores the
 * filters from web session keys, reads a closing date and the supervised groups from two cursors,
 * and fetches day parameters from pparln40. The shared returnInSub flag lets a subroutine stop its
 * caller, and callers check it right after the call.
 */
using System;
using System.Xml.Serialization;
using System.Web;
using System.Web.SessionState;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.WebControls;
using GeneXus.Application;
using GeneXus.Encryption;
namespace GeneXus.Programs {
   public partial class planlicenciasupervisor : GXDataArea, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Sets each grid row control's Enabled to 0 and pushes the change to the client, so the grid
      /// can be viewed but not edited. Gx_err is reset first so the request starts with no error.
      /// The two calls at the end run only after all the controls have been disabled.
      /// </summary>
      protected void before_start_formulas( )
      {
         context.Gx_err = 0;
         edtavCtlfunapenom_Enabled = 0;
         // Every Enabled change is followed by an AssignProp that sends the same value as a
         // trimmed string of up to 5 digits, which keeps the server field and the client property
         // in step. The last argument is the negation of bGXsfl_98_Refreshing.
         AssignProp("", false, edtavCtlfunapenom_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavCtlfunapenom_Enabled), 5, 0), !bGXsfl_98_Refreshing);
         edtavCtlcalferdsc_Enabled = 0;
         AssignProp("", false, edtavCtlcalferdsc_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavCtlcalferdsc_Enabled), 5, 0), !bGXsfl_98_Refreshing);
         edtavCtltlicdesgrid_Enabled = 0;
         AssignProp("", false, edtavCtltlicdesgrid_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavCtltlicdesgrid_Enabled), 5, 0), !bGXsfl_98_Refreshing);
         edtavCtltotaldias_Enabled = 0;
         AssignProp("", false, edtavCtltotaldias_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavCtltotaldias_Enabled), 5, 0), !bGXsfl_98_Refreshing);
         edtavCtlplidiase_Enabled = 0;
         AssignProp("", false, edtavCtlplidiase_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavCtlplidiase_Enabled), 5, 0), !bGXsfl_98_Refreshing);
         edtavCtlplifecinicio_Enabled = 0;
         AssignProp("", false, edtavCtlplifecinicio_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavCtlplifecinicio_Enabled), 5, 0), !bGXsfl_98_Refreshing);
         edtavCtlplifecfin_Enabled = 0;
         AssignProp("", false, edtavCtlplifecfin_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavCtlplifecfin_Enabled), 5, 0), !bGXsfl_98_Refreshing);
         edtavCtlplifecreintegro_Enabled = 0;
         AssignProp("", false, edtavCtlplifecreintegro_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavCtlplifecreintegro_Enabled), 5, 0), !bGXsfl_98_Refreshing);
         cmbavCtlpliestado.Enabled = 0;
         AssignProp("", false, cmbavCtlpliestado_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(cmbavCtlpliestado.Enabled), 5, 0), !bGXsfl_98_Refreshing);
         chkavCtlpliaceptada.Enabled = 0;
         AssignProp("", false, chkavCtlpliaceptada_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(chkavCtlpliaceptada.Enabled), 5, 0), !bGXsfl_98_Refreshing);
         edtavCtlfunid_Enabled = 0;
         AssignProp("", false, edtavCtlfunid_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavCtlfunid_Enabled), 5, 0), !bGXsfl_98_Refreshing);
         edtavCtlfunal_Enabled = 0;
         AssignProp("", false, edtavCtlfunal_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavCtlfunal_Enabled), 5, 0), !bGXsfl_98_Refreshing);
         edtavCtlplicorrel_Enabled = 0;
         AssignProp("", false, edtavCtlplicorrel_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavCtlplicorrel_Enabled), 5, 0), !bGXsfl_98_Refreshing);
         GXVvTLICIDF_html3X2( ) ;
         fix_multi_value_controls( ) ;
      }

      /// <summary>
      /// Start sequence for each request. The before-start formulas run first, then the Start
      /// event, then the request is read for a POST or dynload_actions runs otherwise.
      /// </summary>
      protected void STRUP3X0( )
      {
         /* Before Start, stand alone formulas. */
         before_start_formulas( ) ;
         // wbGlbDoneStart is 0 while E183X2 runs and is set to 1 once it returns.
         context.wbGlbDoneStart = 0;
         /* Execute Start event if defined. */
         /* Execute user event: Start */
         E183X2 ();
         context.wbGlbDoneStart = 1;
         // Only a POST carries form values, so only a POST re-reads the grid, the filters and the
         // selected row.
         if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
         {
            /* Read saved SDTs. */
            ajax_req_read_hidden_sdt(cgiGet( "Sdtplanlicenciagrid"), AV17SDTPlanLicenciaGrid);
            // The collection is read from two hidden fields one after the other,
            // "Sdtplanlicenciagrid" first and "vSDTPLANLICENCIAGRID" second.
            ajax_req_read_hidden_sdt(cgiGet( "vSDTPLANLICENCIAGRID"), AV17SDTPlanLicenciaGrid);
            /* Read variables values. */
            nRC_GXsfl_98 = (int)(context.localUtil.CToN( cgiGet( "nRC_GXsfl_98"), ",", "."));
            // Paging state comes back from the form: the offset of the first record shown and the
            // end-of-data flag. Both are used below to map row numbers to collection positions.
            GRIDPLANLICENCIA_nFirstRecordOnPage = (long)(context.localUtil.CToN( cgiGet( "GRIDPLANLICENCIA_nFirstRecordOnPage"), ",", "."));
            GRIDPLANLICENCIA_nEOF = (short)(context.localUtil.CToN( cgiGet( "GRIDPLANLICENCIA_nEOF"), ",", "."));
            nRC_GXsfl_98 = (int)(context.localUtil.CToN( cgiGet( "nRC_GXsfl_98"), ",", "."));
            nGXsfl_98_fel_idx = 0;
            // Walks the posted rows. The loop runs nRC_GXsfl_98 times when no wrap happens.
            while ( nGXsfl_98_fel_idx < nRC_GXsfl_98 )
            {
               // The row index normally goes up by one. On the last page it wraps to 1 once it
               // would pass the records-per-page count: with 10 per page, index 10 gives 1 instead
               // of 11.
               nGXsfl_98_fel_idx = (int)(((subGridplanlicencia_Islastpage==1)&&(nGXsfl_98_fel_idx+1>subGridplanlicencia_fnc_Recordsperpage( )) ? 1 : nGXsfl_98_fel_idx+1));
               // The row suffix is the index padded to four digits, so 7 becomes "0007". It is set
               // before SubsflControlProps_fel_982 runs and before the row's controls are read.
               sGXsfl_98_fel_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_98_fel_idx), 4, 0), 4, "0");
               SubsflControlProps_fel_982( ) ;
               // The collection position is the row index plus the page's first-record offset. Row
               // 3 with an offset of 20 gives 23. The bounds check below treats positions as
               // running from 1 to Count.
               AV114GXV1 = (int)(nGXsfl_98_fel_idx+GRIDPLANLICENCIA_nFirstRecordOnPage);
               if ( ( AV17SDTPlanLicenciaGrid.Count >= AV114GXV1 ) && ( AV114GXV1 > 0 ) )
               {
                  // The matching item becomes CurrentItem, then the six action columns of that row
                  // are read. Every row writes the same variables, so after the loop they hold the
                  // values of the last row that was in range.
                  AV17SDTPlanLicenciaGrid.CurrentItem = ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.Item(AV114GXV1));
                  AV30confirmada = cgiGet( edtavConfirmada_Internalname);
                  AV38formAceptacion = cgiGet( edtavFormaceptacion_Internalname);
                  AV67ver = cgiGet( edtavVer_Internalname);
                  AV20agregar = cgiGet( edtavAgregar_Internalname);
                  AV51modificar = cgiGet( edtavModificar_Internalname);
                  AV34eliminar = cgiGet( edtavEliminar_Internalname);
               }
            }
            // When no row was posted the index is still 0. Row 1 is then set up so that the row
            // control names are defined.
            if ( nGXsfl_98_fel_idx == 0 )
            {
               nGXsfl_98_idx = 1;
               sGXsfl_98_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_98_idx), 4, 0), 4, "0");
               SubsflControlProps_982( ) ;
            }
            // The loop index is reset to 1 once the posted rows have been read.
            nGXsfl_98_fel_idx = 1;
            /* Read variables values. */
            cmbavAnio.Name = cmbavAnio_Internalname;
            cmbavAnio.CurrentValue = cgiGet( cmbavAnio_Internalname);
            // The combo's raw text is stored as its CurrentValue and also parsed into the short
            // year variable. Each filter read below is echoed back to the client with AssignAttri.
            AV21anio = (short)(NumberUtil.Val( cgiGet( cmbavAnio_Internalname), "."));
            AssignAttri("", false, "AV21anio", StringUtil.LTrimStr( (decimal)(AV21anio), 4, 0));
            cmbavModalidadbusqueda.Name = cmbavModalidadbusqueda_Internalname;
            cmbavModalidadbusqueda.CurrentValue = cgiGet( cmbavModalidadbusqueda_Internalname);
            AV95ModalidadBusqueda = (short)(NumberUtil.Val( cgiGet( cmbavModalidadbusqueda_Internalname), "."));
            AssignAttri("", false, "AV95ModalidadBusqueda", StringUtil.Str( (decimal)(AV95ModalidadBusqueda), 1, 0));
            // The group filter is upper-cased as it is read.
            AV42grupoLicenciaF = StringUtil.Upper( cgiGet( edtavGrupolicenciaf_Internalname));
            AssignAttri("", false, "AV42grupoLicenciaF", AV42grupoLicenciaF);
            dynavTlicidf.Name = dynavTlicidf_Internalname;
            dynavTlicidf.CurrentValue = cgiGet( dynavTlicidf_Internalname);
            AV62TLicIdF = cgiGet( dynavTlicidf_Internalname);
            AssignAttri("", false, "AV62TLicIdF", AV62TLicIdF);
            // The employee filter must lie between 0 and 999999999. Input outside that range adds
            // a GXM_badnum message, moves focus to the field, sets wbErr and stores 0; for example
            // -5 becomes 0.
            if ( ( context.localUtil.CToN( cgiGet( edtavFunidf_Internalname), ",", ".") < Convert.ToDecimal( 0 )) || ( context.localUtil.CToN( cgiGet( edtavFunidf_Internalname), ",", ".") > Convert.ToDecimal( 999999999 )) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, "vFUNIDF");
               GX_FocusControl = edtavFunidf_Internalname;
               AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
               wbErr = true;
               AV40FunIdF = 0;
               AssignAttri("", false, "AV40FunIdF", StringUtil.LTrimStr( (decimal)(AV40FunIdF), 9, 0));
            }
            else
            {
               AV40FunIdF = (int)(context.localUtil.CToN( cgiGet( edtavFunidf_Internalname), ",", "."));
               AssignAttri("", false, "AV40FunIdF", StringUtil.LTrimStr( (decimal)(AV40FunIdF), 9, 0));
            }
            // The checkbox text becomes a bool through StringUtil.StrToBool.
            AV29conDiasPendientes = StringUtil.StrToBool( cgiGet( chkavCondiaspendientes_Internalname));
            AssignAttri("", false, "AV29conDiasPendientes", AV29conDiasPendientes);
            cmbavPliestadof.Name = cmbavPliestadof_Internalname;
            cmbavPliestadof.CurrentValue = cgiGet( cmbavPliestadof_Internalname);
            AV55PLiEstadoF = cgiGet( cmbavPliestadof_Internalname);
            AssignAttri("", false, "AV55PLiEstadoF", AV55PLiEstadoF);
            cmbavPliaceptadaf.Name = cmbavPliaceptadaf_Internalname;
            cmbavPliaceptadaf.CurrentValue = cgiGet( cmbavPliaceptadaf_Internalname);
            AV53PLiAceptadaF = cgiGet( cmbavPliaceptadaf_Internalname);
            AssignAttri("", false, "AV53PLiAceptadaF", AV53PLiAceptadaF);
            cmbavOrden.Name = cmbavOrden_Internalname;
            cmbavOrden.CurrentValue = cgiGet( cmbavOrden_Internalname);
            AV52orden = (short)(NumberUtil.Val( cgiGet( cmbavOrden_Internalname), "."));
            AssignAttri("", false, "AV52orden", StringUtil.Str( (decimal)(AV52orden), 1, 0));
            // The start date is checked with VCDate in mode 2. An invalid date adds a GXM_faildate
            // message naming the field, sets wbErr and stores DateTime.MinValue. A valid date is
            // parsed with CToD in the same mode.
            if ( context.localUtil.VCDate( cgiGet( edtavPlifeciniciof_Internalname), 2) == 0 )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_faildate", new   object[]  {"PLi Fec Inicio F"}), 1, "vPLIFECINICIOF");
               GX_FocusControl = edtavPlifeciniciof_Internalname;
               AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
               wbErr = true;
               AV57PLiFecInicioF = DateTime.MinValue;
               AssignAttri("", false, "AV57PLiFecInicioF", context.localUtil.Format(AV57PLiFecInicioF, "99/99/99"));
            }
            else
            {
               AV57PLiFecInicioF = context.localUtil.CToD( cgiGet( edtavPlifeciniciof_Internalname), 2);
               AssignAttri("", false, "AV57PLiFecInicioF", context.localUtil.Format(AV57PLiFecInicioF, "99/99/99"));
            }
            // The end date goes through the same check, the same fallback to DateTime.MinValue and
            // the same "99/99/99" echo as the start date.
            if ( context.localUtil.VCDate( cgiGet( edtavPlifecfinf_Internalname), 2) == 0 )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_faildate", new   object[]  {"PLi Fec Fin F"}), 1, "vPLIFECFINF");
               GX_FocusControl = edtavPlifecfinf_Internalname;
               AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
               wbErr = true;
               AV56PLiFecFinF = DateTime.MinValue;
               AssignAttri("", false, "AV56PLiFecFinF", context.localUtil.Format(AV56PLiFecFinF, "99/99/99"));
            }
            else
            {
               AV56PLiFecFinF = context.localUtil.CToD( cgiGet( edtavPlifecfinf_Internalname), 2);
               AssignAttri("", false, "AV56PLiFecFinF", context.localUtil.Format(AV56PLiFecFinF, "99/99/99"));
            }
            /* Read subfile selected row values. */
            nGXsfl_98_idx = (int)(context.localUtil.CToN( cgiGet( subGridplanlicencia_Internalname+"_ROW"), ",", "."));
            sGXsfl_98_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_98_idx), 4, 0), 4, "0");
            SubsflControlProps_982( ) ;
            AV114GXV1 = (int)(nGXsfl_98_idx+GRIDPLANLICENCIA_nFirstRecordOnPage);
            // A row index of 0 or below means no row was selected, so CurrentItem is left
            // unchanged.
            if ( nGXsfl_98_idx > 0 )
            {
               AV114GXV1 = (int)(nGXsfl_98_idx+GRIDPLANLICENCIA_nFirstRecordOnPage);
               // For an in-range selected row, CurrentItem is set and the action columns are read
               // again. This makes them reflect the selected row rather than the last row of the
               // loop.
               if ( ( AV17SDTPlanLicenciaGrid.Count >= AV114GXV1 ) && ( AV114GXV1 > 0 ) )
               {
                  AV17SDTPlanLicenciaGrid.CurrentItem = ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.Item(AV114GXV1));
                  AV30confirmada = cgiGet( edtavConfirmada_Internalname);
                  AV38formAceptacion = cgiGet( edtavFormaceptacion_Internalname);
                  AV67ver = cgiGet( edtavVer_Internalname);
                  AV20agregar = cgiGet( edtavAgregar_Internalname);
                  AV51modificar = cgiGet( edtavModificar_Internalname);
                  AV34eliminar = cgiGet( edtavEliminar_Internalname);
               }
               // The same bounds test, written in the other order, sets CurrentItem again for the
               // selected row.
               if ( ( AV114GXV1 > 0 ) && ( AV17SDTPlanLicenciaGrid.Count >= AV114GXV1 ) )
               {
                  AV17SDTPlanLicenciaGrid.CurrentItem = ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.Item(AV114GXV1));
               }
            }
            // GXKey is taken from the "GX_SESSION_ID" cookie, decrypted with Decrypt64 under the
            // server key.
            GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
         }
         else
         {
            dynload_actions( ) ;
         }
      }

      /// <summary>
      /// Runs only the Start event. Unlike STRUP3X0, it skips the before-start formulas and reads
      /// nothing from the request.
      /// </summary>
      protected void GXStart( )
      {
         /* Execute user event: Start */
         E183X2 ();
         if (returnInSub) return;
      }

      /// <summary>
      /// Start event. It confirms the user may see the page, then fills the filters and reference
      /// values that the grid uses.
      /// </summary>
      protected void E183X2( )
      {
         /* Start Routine */
         returnInSub = false;
         // The global SDT supplies the current user's Funid, which is passed to funidessupervisor
         // below.
         new get_sdtglobal(context).execute( out  AV16SdtGlobal) ;
         new funidessupervisor(context ).execute(  AV16SdtGlobal.gxTpr_Funid,  "PL", out  AV72esSupervisorPlanLicencia, out  AV73SDTFuncSupervisados) ;
         // Any answer other than exactly "S" ends the event. Return parameters are cleared, the
         // form is disabled, a user return is requested and returnInSub is set, so none of the
         // later setup runs.
         if ( StringUtil.StrCmp(AV72esSupervisorPlanLicencia, "S") != 0 )
         {
            context.setWebReturnParms(new Object[] {});
            context.setWebReturnParmsMetadata(new Object[] {});
            context.wjLocDisableFrm = 1;
            context.nUserReturn = 1;
            returnInSub = true;
            return;
         }
         // GXt_char1 serves as the out argument and is then copied into AV75TLicIdLicAnual. A
         // signed token of the value, formatted with picture "@!", is written into the hidden
         // field gxhash_vTLICIDLICANUAL.
         GXt_char1 = AV75TLicIdLicAnual;
         new tlicidlicenciaanual(context ).execute( out  GXt_char1) ;
         AV75TLicIdLicAnual = GXt_char1;
         AssignAttri("", false, "AV75TLicIdLicAnual", AV75TLicIdLicAnual);
         GxWebStd.gx_hidden_field( context, "gxhash_vTLICIDLICANUAL", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV75TLicIdLicAnual, "@!")), context));
         // S112 may set returnInSub, which ends the event here.
         S112 ();
         if (returnInSub) return;
         // Filters are restored from "Gente-PlanLicencia-*" session keys. Numeric keys are parsed
         // with NumberUtil.Val and text keys are used as they are.
         AV21anio = (short)(NumberUtil.Val( AV19WebSession.Get("Gente-PlanLicencia-Anio"), "."));
         AssignAttri("", false, "AV21anio", StringUtil.LTrimStr( (decimal)(AV21anio), 4, 0));
         AV42grupoLicenciaF = AV19WebSession.Get("Gente-PlanLicencia-GrupoLicencia");
         AssignAttri("", false, "AV42grupoLicenciaF", AV42grupoLicenciaF);
         AV95ModalidadBusqueda = (short)(NumberUtil.Val( AV19WebSession.Get("Gente-PlanLicencia-ModalidadBus"), "."));
         AssignAttri("", false, "AV95ModalidadBusqueda", StringUtil.Str( (decimal)(AV95ModalidadBusqueda), 1, 0));
         AV40FunIdF = (int)(NumberUtil.Val( AV19WebSession.Get("Gente-PlanLicencia-Funcionario"), "."));
         AssignAttri("", false, "AV40FunIdF", StringUtil.LTrimStr( (decimal)(AV40FunIdF), 9, 0));
         AV62TLicIdF = AV19WebSession.Get("Gente-PlanLicencia-TipoLicencia");
         AssignAttri("", false, "AV62TLicIdF", AV62TLicIdF);
         // S122 runs after the licence type filter is restored and before the rest of the filters.
         // It can also end the event through returnInSub.
         S122 ();
         if (returnInSub) return;
         // Only a stored value of exactly "S" turns the pending-days filter on. Anything else,
         // including a missing key, turns it off.
         if ( StringUtil.StrCmp(AV19WebSession.Get("Gente-PlanLicencia-ConDiasPendientes"), "S") == 0 )
         {
            AV29conDiasPendientes = true;
            AssignAttri("", false, "AV29conDiasPendientes", AV29conDiasPendientes);
         }
         else
         {
            AV29conDiasPendientes = false;
            AssignAttri("", false, "AV29conDiasPendientes", AV29conDiasPendientes);
         }
         AV55PLiEstadoF = AV19WebSession.Get("Gente-PlanLicencia-Estado");
         AssignAttri("", false, "AV55PLiEstadoF", AV55PLiEstadoF);
         // An empty or blank status filter defaults to "TO".
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV55PLiEstadoF)) )
         {
            AV55PLiEstadoF = "TO";
            AssignAttri("", false, "AV55PLiEstadoF", AV55PLiEstadoF);
         }
         AV53PLiAceptadaF = AV19WebSession.Get("Gente-PlanLicencia-Aceptada");
         AssignAttri("", false, "AV53PLiAceptadaF", AV53PLiAceptadaF);
         // Stored dates are parsed with CToD in mode 2, the same mode used when they are read from
         // the form.
         AV57PLiFecInicioF = context.localUtil.CToD( AV19WebSession.Get("Gente-PlanLicencia-Fecinicio"), 2);
         AssignAttri("", false, "AV57PLiFecInicioF", context.localUtil.Format(AV57PLiFecInicioF, "99/99/99"));
         AV56PLiFecFinF = context.localUtil.CToD( AV19WebSession.Get("Gente-PlanLicencia-Fecfin"), 2);
         AssignAttri("", false, "AV56PLiFecFinF", context.localUtil.Format(AV56PLiFecFinF, "99/99/99"));
         AV52orden = (short)(NumberUtil.Val( AV19WebSession.Get("Gente-PlanLicencia-Orden"), "."));
         AssignAttri("", false, "AV52orden", StringUtil.Str( (decimal)(AV52orden), 1, 0));
         /* Using cursor H003X3 */
         pr_default.execute(1);
         while ( (pr_default.getStatus(1) != 101) )
         {
            A347CfId = H003X3_A347CfId[0];
            A376CfFchCierr = H003X3_A376CfFchCierr[0];
            n376CfFchCierr = H003X3_n376CfFchCierr[0];
            AV77FechaCierre = A376CfFchCierr;
            AssignAttri("", false, "AV77FechaCierre", context.localUtil.Format(AV77FechaCierre, "99/99/99"));
            GxWebStd.gx_hidden_field( context, "gxhash_vFECHACIERRE", GetSecureSignedToken( "", AV77FechaCierre, context));
            break;
         }
         pr_default.close(1);
         // S132 runs next and can end the event.
         S132 ();
         if (returnInSub) return;
         // A year of 0 is replaced by AV25anioHabilitado, provided that value is not 0.
         if ( (0==AV21anio) && ( AV25anioHabilitado != 0 ) )
         {
            AV21anio = AV25anioHabilitado;
            AssignAttri("", false, "AV21anio", StringUtil.LTrimStr( (decimal)(AV21anio), 4, 0));
         }
         // The supervised groups are rebuilt from scratch, so no values carry over from earlier
         // runs. Cursor 2 is filtered by the user's Funid and AV7FunAId, and each row's SupA is
         // added until status 101.
         AV43gruposSupervisados.Clear();
         /* Using cursor H003X4 */
         pr_default.execute(2, new Object[] {AV16SdtGlobal.gxTpr_Funid, AV7FunAId});
         while ( (pr_default.getStatus(2) != 101) )
         {
            A1291SupFunAId = H003X4_A1291SupFunAId[0];
            A1290SupFunId = H003X4_A1290SupFunId[0];
            A1292SupA = H003X4_A1292SupA[0];
            AV43gruposSupervisados.Add(A1292SupA, 0);
            pr_default.readNext(2);
         }
         pr_default.close(2);
         GXt_char1 = "DTrabajo";
         GXt_char2 = "Mensuales";
         GXt_int3 = 0;
         // pparln40 receives the key pair "DTrabajo"/"Mensuales" and returns the monthly day count
         // by ref. The value is echoed to the client and a signed token of it, formatted "ZZ9", is
         // written to gxhash_vDIASM.
         new pparln40(context ).execute( ref  GXt_char1, ref  GXt_char2, ref  GXt_int3, ref  AV90diasM) ;
         AssignAttri("", false, "AV90diasM", StringUtil.LTrimStr( (decimal)(AV90diasM), 3, 0));
         GxWebStd.gx_hidden_field( context, "gxhash_vDIASM", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV90diasM), "ZZ9"), context));
         GXt_char4 = "DTrabajo";
         GXt_char5 = "Jornaleros";
         GXt_int6 = 0;
         // The same call with "Jornaleros" fills AV91diasJ, which is signed into gxhash_vDIASJ.
         new pparln40(context ).execute( ref  GXt_char4, ref  GXt_char5, ref  GXt_int6, ref  AV91diasJ) ;
         AssignAttri("", false, "AV91diasJ", StringUtil.LTrimStr( (decimal)(AV91diasJ), 3, 0));
         GxWebStd.gx_hidden_field( context, "gxhash_vDIASJ", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV91diasJ), "ZZ9"), context));
         // AV92RedondeoModo is set to 9, echoed and signed before pparln40 receives it by ref with
         // the keys "PLANLICEN"/"REDONDEOM". The value and its hash are written again after the
         // call.
         AV92RedondeoModo = 9;
         AssignAttri("", false, "AV92RedondeoModo", StringUtil.LTrimStr( (decimal)(AV92RedondeoModo), 4, 0));
         GxWebStd.gx_hidden_field( context, "gxhash_vREDONDEOMODO", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV92RedondeoModo), "ZZZ9"), context));
         // The temporaries from the previous call are reused here for the new key pair. Their
         // earlier values do not matter because each one is reassigned before the call.
         GXt_char5 = "PLANLICEN";
         GXt_char4 = "REDONDEOM";
         GXt_int6 = 0;
         new pparln40(context ).execute( ref  GXt_char5, ref  GXt_char4, ref  GXt_int6, ref  AV92RedondeoModo) ;
         AssignAttri("", false, "AV92RedondeoModo", StringUtil.LTrimStr( (decimal)(AV92RedondeoModo), 4, 0));
         GxWebStd.gx_hidden_field( context, "gxhash_vREDONDEOMODO", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV92RedondeoModo), "ZZZ9"), context));
      }

      /// <summary>
      /// Runs when the licence type filter is validated. It clears returnInSub and repeats S122,
      /// the same subroutine E183X2 calls after restoring that filter.
      /// </summary>
      protected void E113X2( )
      {
         /* Tlicidf_Isvalid Routine */
         returnInSub = false;
         S122 ();
         if (returnInSub) return;
      }

   }

}
