/*
 * Builds the grid of license-plan rows, serves its paging and writes the page state that goes to
 * the browser. RF3X2 runs a refresh: it locks the grid's columns, runs the Refresh and Load
 * events, and retries the load from the first page when the current page comes back empty. Paging
 * works over the in-memory AV17SDTPlanLicenciaGrid collection, 12 rows per page. The paging
 * methods share GRIDPLANLICENCIA_nFirstRecordOnPage. Each one writes it back to a hidden field
 * and, in full Ajax mode, re-runs the grid refresh before it sends the footer hashes.
 * send_integrity_lvl_hashes3X2 writes each page-level value with a signed token beside it.
 */
using System.Web.UI;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Encryption;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.WebControls;
using GeneXus.Http.Server;
using System.Web;
using System.Web.SessionState;
using System.Web.UI.HtmlControls;
namespace GeneXus.Programs
{
   public partial class planlicenciasupervisor : GXDataArea, IRequiresSessionState
   {
      /// <summary>
      /// Turns the grid's column controls into display-only ones. Each control gets Enabled = 0,
      /// and the new state is pushed to the client with AssignProp, so the value and the
      /// client-side property stay the same. RF3X2 calls this first on every refresh, so the
      /// columns stay locked whatever an earlier event set.
      /// </summary>
      protected void initialize_formulas( )
      {
         // Clears any error code left by an earlier step before this refresh starts.
         context.Gx_err = 0;
         edtavCtlfunapenom_Enabled = 0;
         // LTrimStr renders the flag as a trimmed integer of up to 5 digits, so 0 becomes "0". The
         // last argument is the opposite of bGXsfl_98_Refreshing, so it changes as the grid enters
         // and leaves a refresh.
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
         // The combo box and the checkbox keep their Enabled state on the control object itself,
         // not in a separate _Enabled field like the edit controls. The value sent is read from
         // that property.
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
      }

      /// <summary>
      /// Refreshes grid 98 in a fixed order: lock the columns, clear the multi-value controls, run
      /// the Refresh event, set up the container, and then load rows and render, unless a redirect
      /// or user return has been asked for. The Refresh event runs before the row index is reset,
      /// so anything it changes is in place before the first row is built.
      /// </summary>
      protected void RF3X2( )
      {
         initialize_formulas( ) ;
         clear_multi_value_controls();
         // In an Ajax call the rows already on the client are replaced, so the container is
         // emptied first to keep old rows from mixing with the new ones.
         if ( isAjaxCallMode( ) )
         {
            GridplanlicenciaContainer.ClearRows();
         }
         // Marks the start of the block for control 98. It is matched by wbEnd = 98 just before
         // WB3X0 renders.
         wbStart = 98;
         /* Execute user event: Refresh */
         E193X2 ();
         // Row numbering restarts at 1 on each refresh. The text form is padded to four digits, so
         // index 1 becomes "0001" and index 37 becomes "0037".
         nGXsfl_98_idx = 1;
         sGXsfl_98_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_98_idx), 4, 0), 4, "0");
         SubsflControlProps_982( ) ;
         bGXsfl_98_Refreshing = true;
         GridplanlicenciaContainer.AddObjectProperty("GridName", "Gridplanlicencia");
         GridplanlicenciaContainer.AddObjectProperty("CmpContext", "");
         GridplanlicenciaContainer.AddObjectProperty("InMasterPage", "false");
         GridplanlicenciaContainer.AddObjectProperty("Class", "Grid");
         // Fixed layout values are formatted as text with no decimals and trimmed, so padding 1 is
         // sent as "1" and spacing 2 as "2".
         GridplanlicenciaContainer.AddObjectProperty("Cellpadding", StringUtil.LTrim( StringUtil.NToC( (decimal)(1), 4, 0, ".", "")));
         GridplanlicenciaContainer.AddObjectProperty("Cellspacing", StringUtil.LTrim( StringUtil.NToC( (decimal)(2), 4, 0, ".", "")));
         GridplanlicenciaContainer.AddObjectProperty("Backcolorstyle", StringUtil.LTrim( StringUtil.NToC( (decimal)(subGridplanlicencia_Backcolorstyle), 1, 0, ".", "")));
         GridplanlicenciaContainer.AddObjectProperty("Sortable", StringUtil.LTrim( StringUtil.NToC( (decimal)(subGridplanlicencia_Sortable), 1, 0, ".", "")));
         // The container's page size comes from the same function the paging methods use, so the
         // client and the server agree on 12 rows per page.
         GridplanlicenciaContainer.PageSize = subGridplanlicencia_fnc_Recordsperpage( );
         // The flag is true only while fix_multi_value_controls runs and goes back to false
         // straight after.
         gxdyncontrolsrefreshing = true;
         fix_multi_value_controls();
         gxdyncontrolsrefreshing = false;
         // Loading and rendering are skipped when the response will redirect or when nUserReturn
         // is 1, because that output would not be shown.
         if ( ! context.WillRedirect( ) && ( context.nUserReturn != 1 ) )
         {
            SubsflControlProps_982( ) ;
            /* Execute user event: Gridplanlicencia.Load */
            E273X2 ();
            // The retry runs when a current record is set, the grid has not yet been marked out of
            // scope, and the row index is still 1 after the Load event, meaning no row was added.
            // A page past the end of a shrunk collection leads here.
            if ( ( GRIDPLANLICENCIA_nCurrentRecord > 0 ) && ( GRIDPLANLICENCIA_nGridOutOfScope == 0 ) && ( nGXsfl_98_idx == 1 ) )
            {
               GRIDPLANLICENCIA_nCurrentRecord = 0;
               // Setting the out-of-scope flag to 1 makes the retry condition false on the next
               // pass, so the reset-and-reload happens at most once per refresh.
               GRIDPLANLICENCIA_nGridOutOfScope = 1;
               /* Reset paging */
               subgridplanlicencia_firstpage();
               /* Execute user event: Gridplanlicencia.Load */
               E273X2 ();
            }
            wbEnd = 98;
            WB3X0( ) ;
         }
         // The refreshing flag is left true at the end as well. It was first set after the
         // container setup.
         bGXsfl_98_Refreshing = true;
      }

      /// <summary>
      /// Writes each page-level variable as a hidden field, followed by a "gxhash_" field with a
      /// signed token of the same value. A structured (SDT) value goes out as an Ajax response
      /// attribute during an Ajax request and as a hidden SDT otherwise. Its token field is written
      /// in both cases.
      /// </summary>
      protected void send_integrity_lvl_hashes3X2( )
      {
         // The visible value uses "," as the decimal separator in NToC. The token is taken over
         // the value formatted with the picture "ZZZ9", so a change to either format has to be
         // matched on the side that reads the token back.
         GxWebStd.gx_hidden_field( context, "vANIOHABILITADO", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV25anioHabilitado), 4, 0, ",", "")));
         GxWebStd.gx_hidden_field( context, "gxhash_vANIOHABILITADO", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV25anioHabilitado), "ZZZ9"), context));
         GxWebStd.gx_hidden_field( context, "vANIOCERRADO", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV23anioCerrado), 4, 0, ",", "")));
         GxWebStd.gx_hidden_field( context, "gxhash_vANIOCERRADO", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV23anioCerrado), "ZZZ9"), context));
         // The same SDT is sent by one of two paths, depending on whether the current request is
         // an Ajax one.
         if ( context.isAjaxRequest( ) )
         {
            context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "vSDTPLANLICENCIAGRID", AV17SDTPlanLicenciaGrid);
         }
         else
         {
            context.httpAjaxContext.ajax_rsp_assign_hidden_sdt("vSDTPLANLICENCIAGRID", AV17SDTPlanLicenciaGrid);
         }
         GxWebStd.gx_hidden_field( context, "gxhash_vSDTPLANLICENCIAGRID", GetSecureSignedToken( "", AV17SDTPlanLicenciaGrid, context));
         GxWebStd.gx_hidden_field( context, "vTLICIDFANT", StringUtil.RTrim( AV63TLicIdFAnt));
         GxWebStd.gx_hidden_field( context, "gxhash_vTLICIDFANT", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV63TLicIdFAnt, "@!")), context));
         if ( context.isAjaxRequest( ) )
         {
            context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "vSDTGLOBAL", AV16SdtGlobal);
         }
         else
         {
            context.httpAjaxContext.ajax_rsp_assign_hidden_sdt("vSDTGLOBAL", AV16SdtGlobal);
         }
         GxWebStd.gx_hidden_field( context, "gxhash_vSDTGLOBAL", GetSecureSignedToken( "", AV16SdtGlobal, context));
         if ( context.isAjaxRequest( ) )
         {
            context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "vGRUPOSSUPERVISADOS", AV43gruposSupervisados);
         }
         else
         {
            context.httpAjaxContext.ajax_rsp_assign_hidden_sdt("vGRUPOSSUPERVISADOS", AV43gruposSupervisados);
         }
         GxWebStd.gx_hidden_field( context, "gxhash_vGRUPOSSUPERVISADOS", GetSecureSignedToken( "", AV43gruposSupervisados, context));
         GxWebStd.gx_hidden_field( context, "vDIASM", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV90diasM), 3, 0, ",", "")));
         GxWebStd.gx_hidden_field( context, "gxhash_vDIASM", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV90diasM), "ZZ9"), context));
         GxWebStd.gx_hidden_field( context, "vDIASJ", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV91diasJ), 3, 0, ",", "")));
         GxWebStd.gx_hidden_field( context, "gxhash_vDIASJ", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV91diasJ), "ZZ9"), context));
         GxWebStd.gx_hidden_field( context, "vFUNDIASTRA", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV89FunDiasTra), 3, 0, ",", "")));
         GxWebStd.gx_hidden_field( context, "gxhash_vFUNDIASTRA", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV89FunDiasTra), "ZZ9"), context));
         // The date goes out as text with "/" as separator. Its token is taken from the date value
         // itself rather than from that text.
         GxWebStd.gx_hidden_field( context, "vFECHACIERRE", context.localUtil.DToC( AV77FechaCierre, 0, "/"));
         GxWebStd.gx_hidden_field( context, "gxhash_vFECHACIERRE", GetSecureSignedToken( "", AV77FechaCierre, context));
         GxWebStd.gx_hidden_field( context, "vREDONDEOMODO", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV92RedondeoModo), 4, 0, ",", "")));
         GxWebStd.gx_hidden_field( context, "gxhash_vREDONDEOMODO", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV92RedondeoModo), "ZZZ9"), context));
         if ( context.isAjaxRequest( ) )
         {
            context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "vSDTFUNIDFUNAL", AV104SDTFunIdFunAL);
         }
         else
         {
            context.httpAjaxContext.ajax_rsp_assign_hidden_sdt("vSDTFUNIDFUNAL", AV104SDTFunIdFunAL);
         }
         GxWebStd.gx_hidden_field( context, "gxhash_vSDTFUNIDFUNAL", GetSecureSignedToken( "", AV104SDTFunIdFunAL, context));
         GxWebStd.gx_hidden_field( context, "vCANTDIAS", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV28cantDias), 4, 0, ",", "")));
         GxWebStd.gx_hidden_field( context, "gxhash_vCANTDIAS", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV28cantDias), "ZZZ9"), context));
         GxWebStd.gx_hidden_field( context, "vTOTALDIAS", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV94totalDias), 4, 0, ",", "")));
         GxWebStd.gx_hidden_field( context, "gxhash_vTOTALDIAS", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV94totalDias), "ZZZ9"), context));
         GxWebStd.gx_hidden_field( context, "vTLICTIPO", StringUtil.RTrim( AV18TLicTipo));
         GxWebStd.gx_hidden_field( context, "gxhash_vTLICTIPO", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV18TLicTipo, "")), context));
         GxWebStd.gx_hidden_field( context, "vTLICIDLICANUAL", StringUtil.RTrim( AV75TLicIdLicAnual));
         GxWebStd.gx_hidden_field( context, "gxhash_vTLICIDLICANUAL", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV75TLicIdLicAnual, "@!")), context));
         GxWebStd.gx_hidden_field( context, "vTLICID", StringUtil.RTrim( AV69TLicId));
         GxWebStd.gx_hidden_field( context, "gxhash_vTLICID", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV69TLicId, "@!")), context));
         GxWebStd.gx_hidden_field( context, "vTLICDES", StringUtil.RTrim( AV70TLicDes));
         GxWebStd.gx_hidden_field( context, "gxhash_vTLICDES", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV70TLicDes, "")), context));
         GxWebStd.gx_hidden_field( context, "vTLICPERMSUPER", StringUtil.RTrim( AV71TLicPermSuper));
         GxWebStd.gx_hidden_field( context, "gxhash_vTLICPERMSUPER", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV71TLicPermSuper, "")), context));
      }

      /// <summary>
      /// Counts the pages needed for all rows in the collection and rounds up when the last page is
      /// partly full. Example: 25 rows give 25 % 12 = 1, so Int(25/12) + 1 = 3 pages. 24 rows give
      /// 24 % 12 = 0, so 2 pages. An empty collection gives 0 pages.
      /// </summary>
      protected int subGridplanlicencia_fnc_Pagecount( )
      {
         GRIDPLANLICENCIA_nRecordCount = subGridplanlicencia_fnc_Recordcount( );
         // A remainder of zero means the division is exact, so no extra page is added.
         if ( ((int)((GRIDPLANLICENCIA_nRecordCount) % (subGridplanlicencia_fnc_Recordsperpage( )))) == 0 )
         {
            return (int)(NumberUtil.Int( (long)((decimal)(GRIDPLANLICENCIA_nRecordCount)/ (decimal)(subGridplanlicencia_fnc_Recordsperpage( )))));
         }
         return (int)(NumberUtil.Int( (long)((decimal)(GRIDPLANLICENCIA_nRecordCount)/ (decimal)(subGridplanlicencia_fnc_Recordsperpage( ))))+1);
      }

      /// <summary>
      /// The count is the size of the in-memory collection behind the grid, so every paging result
      /// depends on what that collection holds at the time of the call.
      /// </summary>
      protected int subGridplanlicencia_fnc_Recordcount( )
      {
         return AV17SDTPlanLicenciaGrid.Count;
      }

      /// <summary>
      /// Page size is a fixed 12. Page count, current page, every paging step and the container's
      /// PageSize all use this value.
      /// </summary>
      protected int subGridplanlicencia_fnc_Recordsperpage( )
      {
         return 12;
      }

      /// <summary>
      /// Derives the 1-based page number from the offset of the first row. Example: offset 24 gives
      /// Int(24/12) + 1 = 3, and offset 0 gives page 1.
      /// </summary>
      protected int subGridplanlicencia_fnc_Currentpage( )
      {
         return (int)(NumberUtil.Int( (long)((decimal)(GRIDPLANLICENCIA_nFirstRecordOnPage)/ (decimal)(subGridplanlicencia_fnc_Recordsperpage( ))))+1);
      }

      /// <summary>
      /// Moves to offset 0, writes the offset back and, in full Ajax mode, rebuilds the grid. It
      /// always returns 0, and RF3X2 calls it to reset paging before its retry.
      /// </summary>
      protected short subgridplanlicencia_firstpage( )
      {
         GRIDPLANLICENCIA_nFirstRecordOnPage = 0;
         // The offset is written to a hidden field as an integer of up to 15 digits, so the next
         // request starts from the same page.
         GxWebStd.gx_hidden_field( context, "GRIDPLANLICENCIA_nFirstRecordOnPage", StringUtil.LTrim( StringUtil.NToC( (decimal)(GRIDPLANLICENCIA_nFirstRecordOnPage), 15, 0, ".", "")));
         if ( isFullAjaxMode( ) )
         {
            // In full Ajax mode the grid is refreshed at once, passing the grid's rows setting and
            // all the variables and attributes the refresh needs. In other modes the hidden offset
            // alone carries the change forward.
            gxgrGridplanlicencia_refresh( subGridplanlicencia_Rows, AV21anio, AV25anioHabilitado, AV23anioCerrado, AV7FunAId, AV57PLiFecInicioF, AV56PLiFecFinF, AV106cargarGrid, AV97flagRefresh, AV98respuesta, AV17SDTPlanLicenciaGrid, AV99FunIdGrid, AV100FunALGrid, AV101PLiCorrelGrid, AV62TLicIdF, AV63TLicIdFAnt, A1300TLicId, A1310TLicTipo, A87FunApe1, A88FunApe2, A85FunNom1, A86FunNom2, A147FunFecReco, A81FunId, AV16SdtGlobal, A118FunActEgr, AV40FunIdF, A145FunFecIngr, A151FunFecBaja, A84FunApeNom, A82FunAL, A101CalFerDsc, A149DiLId, AV43gruposSupervisados, AV42grupoLicenciaF, AV95ModalidadBusqueda, A155FunHrsDiar, A122FunMenJor, A148FunDiasTra, AV90diasM, AV91diasJ, A1349PLiCantDia, AV89FunDiasTra, AV77FechaCierre, AV92RedondeoModo, AV52orden, AV29conDiasPendientes, A1302PLiFecInic, A1305PLiEstado, AV104SDTFunIdFunAL, A1301PLiDias, A1315TLicPermSu, A1348PLiAnioGoz, AV55PLiEstadoF, A1313TLicReqAce, A1306PLiAceptad, AV53PLiAceptadaF, A1303PLiFecFin, A1312TLicCantMa, AV28cantDias, AV94totalDias, A1299PLiCorrel, A1309TLicDes, A1317TLicAbrevi, A1304PLiFecRein, A1307PLiObsFun, A1308PLiObsSupe, A1346PLiFecModi, AV18TLicTipo, AV75TLicIdLicAnual, AV69TLicId, AV70TLicDes, AV71TLicPermSuper) ;
         }
         // The footer hashes are sent after any refresh, so they cover the state the refresh left
         // behind.
         send_integrity_footer_hashes( ) ;
         return 0;
      }

      /// <summary>
      /// Moves forward one page. It returns 2 and changes nothing when the collection holds fewer
      /// than 12 rows or GRIDPLANLICENCIA_nEOF is not zero.
      /// </summary>
      protected short subgridplanlicencia_nextpage( )
      {
         GRIDPLANLICENCIA_nRecordCount = subGridplanlicencia_fnc_Recordcount( );
         // The check uses the total row count, not the rows left after the current offset.
         // Example: 30 rows at offset 12 with nEOF 0 move to offset 24.
         if ( ( GRIDPLANLICENCIA_nRecordCount >= subGridplanlicencia_fnc_Recordsperpage( ) ) && ( GRIDPLANLICENCIA_nEOF == 0 ) )
         {
            GRIDPLANLICENCIA_nFirstRecordOnPage = (long)(GRIDPLANLICENCIA_nFirstRecordOnPage+subGridplanlicencia_fnc_Recordsperpage( ));
         }
         else
         {
            return 2 ;
         }
         GxWebStd.gx_hidden_field( context, "GRIDPLANLICENCIA_nFirstRecordOnPage", StringUtil.LTrim( StringUtil.NToC( (decimal)(GRIDPLANLICENCIA_nFirstRecordOnPage), 15, 0, ".", "")));
         // Besides the hidden field, this method also puts the new offset on the grid container as
         // an object property. The other paging methods do not.
         GridplanlicenciaContainer.AddObjectProperty("GRIDPLANLICENCIA_nFirstRecordOnPage", GRIDPLANLICENCIA_nFirstRecordOnPage);
         if ( isFullAjaxMode( ) )
         {
            gxgrGridplanlicencia_refresh( subGridplanlicencia_Rows, AV21anio, AV25anioHabilitado, AV23anioCerrado, AV7FunAId, AV57PLiFecInicioF, AV56PLiFecFinF, AV106cargarGrid, AV97flagRefresh, AV98respuesta, AV17SDTPlanLicenciaGrid, AV99FunIdGrid, AV100FunALGrid, AV101PLiCorrelGrid, AV62TLicIdF, AV63TLicIdFAnt, A1300TLicId, A1310TLicTipo, A87FunApe1, A88FunApe2, A85FunNom1, A86FunNom2, A147FunFecReco, A81FunId, AV16SdtGlobal, A118FunActEgr, AV40FunIdF, A145FunFecIngr, A151FunFecBaja, A84FunApeNom, A82FunAL, A101CalFerDsc, A149DiLId, AV43gruposSupervisados, AV42grupoLicenciaF, AV95ModalidadBusqueda, A155FunHrsDiar, A122FunMenJor, A148FunDiasTra, AV90diasM, AV91diasJ, A1349PLiCantDia, AV89FunDiasTra, AV77FechaCierre, AV92RedondeoModo, AV52orden, AV29conDiasPendientes, A1302PLiFecInic, A1305PLiEstado, AV104SDTFunIdFunAL, A1301PLiDias, A1315TLicPermSu, A1348PLiAnioGoz, AV55PLiEstadoF, A1313TLicReqAce, A1306PLiAceptad, AV53PLiAceptadaF, A1303PLiFecFin, A1312TLicCantMa, AV28cantDias, AV94totalDias, A1299PLiCorrel, A1309TLicDes, A1317TLicAbrevi, A1304PLiFecRein, A1307PLiObsFun, A1308PLiObsSupe, A1346PLiFecModi, AV18TLicTipo, AV75TLicIdLicAnual, AV69TLicId, AV70TLicDes, AV71TLicPermSuper) ;
         }
         send_integrity_footer_hashes( ) ;
         // The result is 0 when nEOF is still zero and 2 otherwise, so the caller can tell a move
         // that reached the end.
         return (short)(((GRIDPLANLICENCIA_nEOF==0) ? 0 : 2)) ;
      }

      /// <summary>
      /// Moves back one page only when a full page lies before the current offset. Example: offset
      /// 24 becomes 12. At offset 5 the method returns 2 and leaves the offset, hidden field and
      /// grid unchanged.
      /// </summary>
      protected short subgridplanlicencia_previouspage( )
      {
         if ( GRIDPLANLICENCIA_nFirstRecordOnPage >= subGridplanlicencia_fnc_Recordsperpage( ) )
         {
            GRIDPLANLICENCIA_nFirstRecordOnPage = (long)(GRIDPLANLICENCIA_nFirstRecordOnPage-subGridplanlicencia_fnc_Recordsperpage( ));
         }
         else
         {
            return 2 ;
         }
         GxWebStd.gx_hidden_field( context, "GRIDPLANLICENCIA_nFirstRecordOnPage", StringUtil.LTrim( StringUtil.NToC( (decimal)(GRIDPLANLICENCIA_nFirstRecordOnPage), 15, 0, ".", "")));
         if ( isFullAjaxMode( ) )
         {
            gxgrGridplanlicencia_refresh( subGridplanlicencia_Rows, AV21anio, AV25anioHabilitado, AV23anioCerrado, AV7FunAId, AV57PLiFecInicioF, AV56PLiFecFinF, AV106cargarGrid, AV97flagRefresh, AV98respuesta, AV17SDTPlanLicenciaGrid, AV99FunIdGrid, AV100FunALGrid, AV101PLiCorrelGrid, AV62TLicIdF, AV63TLicIdFAnt, A1300TLicId, A1310TLicTipo, A87FunApe1, A88FunApe2, A85FunNom1, A86FunNom2, A147FunFecReco, A81FunId, AV16SdtGlobal, A118FunActEgr, AV40FunIdF, A145FunFecIngr, A151FunFecBaja, A84FunApeNom, A82FunAL, A101CalFerDsc, A149DiLId, AV43gruposSupervisados, AV42grupoLicenciaF, AV95ModalidadBusqueda, A155FunHrsDiar, A122FunMenJor, A148FunDiasTra, AV90diasM, AV91diasJ, A1349PLiCantDia, AV89FunDiasTra, AV77FechaCierre, AV92RedondeoModo, AV52orden, AV29conDiasPendientes, A1302PLiFecInic, A1305PLiEstado, AV104SDTFunIdFunAL, A1301PLiDias, A1315TLicPermSu, A1348PLiAnioGoz, AV55PLiEstadoF, A1313TLicReqAce, A1306PLiAceptad, AV53PLiAceptadaF, A1303PLiFecFin, A1312TLicCantMa, AV28cantDias, AV94totalDias, A1299PLiCorrel, A1309TLicDes, A1317TLicAbrevi, A1304PLiFecRein, A1307PLiObsFun, A1308PLiObsSupe, A1346PLiFecModi, AV18TLicTipo, AV75TLicIdLicAnual, AV69TLicId, AV70TLicDes, AV71TLicPermSuper) ;
         }
         send_integrity_footer_hashes( ) ;
         return 0;
      }

      /// <summary>
      /// Jumps to the start of the last page. It resets to offset 0 when all rows fit on one page,
      /// including exactly 12 rows and an empty collection. It always returns 0.
      /// </summary>
      protected short subgridplanlicencia_lastpage( )
      {
         GRIDPLANLICENCIA_nRecordCount = subGridplanlicencia_fnc_Recordcount( );
         if ( GRIDPLANLICENCIA_nRecordCount > subGridplanlicencia_fnc_Recordsperpage( ) )
         {
            // When the count is an exact multiple of 12, the last page is full. Example: 24 rows
            // give offset 24 - 12 = 12.
            if ( ((int)((GRIDPLANLICENCIA_nRecordCount) % (subGridplanlicencia_fnc_Recordsperpage( )))) == 0 )
            {
               GRIDPLANLICENCIA_nFirstRecordOnPage = (long)(GRIDPLANLICENCIA_nRecordCount-subGridplanlicencia_fnc_Recordsperpage( ));
            }
            else
            {
               // Otherwise the last page holds only the remainder. Example: 25 rows give 25 % 12 =
               // 1, so the offset is 25 - 1 = 24, a page with the single 25th row.
               GRIDPLANLICENCIA_nFirstRecordOnPage = (long)(GRIDPLANLICENCIA_nRecordCount-((int)((GRIDPLANLICENCIA_nRecordCount) % (subGridplanlicencia_fnc_Recordsperpage( )))));
            }
         }
         else
         {
            GRIDPLANLICENCIA_nFirstRecordOnPage = 0;
         }
         GxWebStd.gx_hidden_field( context, "GRIDPLANLICENCIA_nFirstRecordOnPage", StringUtil.LTrim( StringUtil.NToC( (decimal)(GRIDPLANLICENCIA_nFirstRecordOnPage), 15, 0, ".", "")));
         if ( isFullAjaxMode( ) )
         {
            gxgrGridplanlicencia_refresh( subGridplanlicencia_Rows, AV21anio, AV25anioHabilitado, AV23anioCerrado, AV7FunAId, AV57PLiFecInicioF, AV56PLiFecFinF, AV106cargarGrid, AV97flagRefresh, AV98respuesta, AV17SDTPlanLicenciaGrid, AV99FunIdGrid, AV100FunALGrid, AV101PLiCorrelGrid, AV62TLicIdF, AV63TLicIdFAnt, A1300TLicId, A1310TLicTipo, A87FunApe1, A88FunApe2, A85FunNom1, A86FunNom2, A147FunFecReco, A81FunId, AV16SdtGlobal, A118FunActEgr, AV40FunIdF, A145FunFecIngr, A151FunFecBaja, A84FunApeNom, A82FunAL, A101CalFerDsc, A149DiLId, AV43gruposSupervisados, AV42grupoLicenciaF, AV95ModalidadBusqueda, A155FunHrsDiar, A122FunMenJor, A148FunDiasTra, AV90diasM, AV91diasJ, A1349PLiCantDia, AV89FunDiasTra, AV77FechaCierre, AV92RedondeoModo, AV52orden, AV29conDiasPendientes, A1302PLiFecInic, A1305PLiEstado, AV104SDTFunIdFunAL, A1301PLiDias, A1315TLicPermSu, A1348PLiAnioGoz, AV55PLiEstadoF, A1313TLicReqAce, A1306PLiAceptad, AV53PLiAceptadaF, A1303PLiFecFin, A1312TLicCantMa, AV28cantDias, AV94totalDias, A1299PLiCorrel, A1309TLicDes, A1317TLicAbrevi, A1304PLiFecRein, A1307PLiObsFun, A1308PLiObsSupe, A1346PLiFecModi, AV18TLicTipo, AV75TLicIdLicAnual, AV69TLicId, AV70TLicDes, AV71TLicPermSuper) ;
         }
         send_integrity_footer_hashes( ) ;
         return 0;
      }

      /// <summary>
      /// Turns a 1-based page number into an offset. Example: page 3 gives 12 * (3 - 1) = 24. The
      /// number is not checked against the page count, so a page past the end still sets its
      /// offset. It always returns 0.
      /// </summary>
      protected int subgridplanlicencia_gotopage( int nPageNo )
      {
         // Zero or a negative page number falls back to the first page, offset 0.
         if ( nPageNo > 0 )
         {
            GRIDPLANLICENCIA_nFirstRecordOnPage = (long)(subGridplanlicencia_fnc_Recordsperpage( )*(nPageNo-1));
         }
         else
         {
            GRIDPLANLICENCIA_nFirstRecordOnPage = 0;
         }
         GxWebStd.gx_hidden_field( context, "GRIDPLANLICENCIA_nFirstRecordOnPage", StringUtil.LTrim( StringUtil.NToC( (decimal)(GRIDPLANLICENCIA_nFirstRecordOnPage), 15, 0, ".", "")));
         if ( isFullAjaxMode( ) )
         {
            gxgrGridplanlicencia_refresh( subGridplanlicencia_Rows, AV21anio, AV25anioHabilitado, AV23anioCerrado, AV7FunAId, AV57PLiFecInicioF, AV56PLiFecFinF, AV106cargarGrid, AV97flagRefresh, AV98respuesta, AV17SDTPlanLicenciaGrid, AV99FunIdGrid, AV100FunALGrid, AV101PLiCorrelGrid, AV62TLicIdF, AV63TLicIdFAnt, A1300TLicId, A1310TLicTipo, A87FunApe1, A88FunApe2, A85FunNom1, A86FunNom2, A147FunFecReco, A81FunId, AV16SdtGlobal, A118FunActEgr, AV40FunIdF, A145FunFecIngr, A151FunFecBaja, A84FunApeNom, A82FunAL, A101CalFerDsc, A149DiLId, AV43gruposSupervisados, AV42grupoLicenciaF, AV95ModalidadBusqueda, A155FunHrsDiar, A122FunMenJor, A148FunDiasTra, AV90diasM, AV91diasJ, A1349PLiCantDia, AV89FunDiasTra, AV77FechaCierre, AV92RedondeoModo, AV52orden, AV29conDiasPendientes, A1302PLiFecInic, A1305PLiEstado, AV104SDTFunIdFunAL, A1301PLiDias, A1315TLicPermSu, A1348PLiAnioGoz, AV55PLiEstadoF, A1313TLicReqAce, A1306PLiAceptad, AV53PLiAceptadaF, A1303PLiFecFin, A1312TLicCantMa, AV28cantDias, AV94totalDias, A1299PLiCorrel, A1309TLicDes, A1317TLicAbrevi, A1304PLiFecRein, A1307PLiObsFun, A1308PLiObsSupe, A1346PLiFecModi, AV18TLicTipo, AV75TLicIdLicAnual, AV69TLicId, AV70TLicDes, AV71TLicPermSuper) ;
         }
         send_integrity_footer_hashes( ) ;
         return 0;
      }
   }
}
