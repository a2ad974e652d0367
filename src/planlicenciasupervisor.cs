/*
 * Server side of a web page that lists leave-plan rows in a paged grid beneath a filter panel
 * (year, search mode, group, leave type, employee, state, accepted, order, date range), with
 * toolbar images and per-row action cells. PA3X2 does one-time setup per instance, EVT3X2 restores
 * hidden state on POST and dispatches the posted event name, and WE3X2 refreshes and closes the
 * form. wb_table1_6_3X2 writes the HTML, and fix_multi_value_controls keeps combobox values within
 * their item lists. The leave-type combobox is filled from database cursor 0, both for HTML and as
 * an AJAX JSON reply.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Encryption;
using GeneXus.Http;
using GeneXus.Utils;
using GeneXus.WebControls;
namespace GeneXus.Programs {
   public partial class planlicenciasupervisor : GXDataArea, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Constructor for a top-level page. It builds its own context and loads the data stores
      /// before looking up "Default". It also marks the object as the main one and applies the page
      /// theme, which the other constructor does not do.
      /// </summary>
      public planlicenciasupervisor( )
      {
         context = new GxContext(  );
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      /// <summary>
      /// Constructor for use inside a caller. It reuses the caller's context as given, marks the
      /// object as not main, and, unlike the default constructor, neither loads data stores nor
      /// sets a theme.
      /// </summary>
      public planlicenciasupervisor( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// Public entry point. It runs the base class's web request cycle through executePrivate and
      /// webExecute.
      /// </summary>
      public void execute( )
      {
         executePrivate();
      }

      void executePrivate( )
      {
         webExecute();
      }

      /// <summary>
      /// Creates the combobox and checkbox objects. These must exist before wb_table1_6_3X2,
      /// fix_multi_value_controls, GXVvTLICIDF_html3X2 or the Validv_ methods use them, because
      /// each of those reads or fills them directly.
      /// </summary>
      protected override void createObjects( )
      {
         cmbavAnio = new GXCombobox();
         cmbavModalidadbusqueda = new GXCombobox();
         dynavTlicidf = new GXCombobox();
         chkavCondiaspendientes = new GXCheckbox();
         cmbavPliestadof = new GXCombobox();
         cmbavPliaceptadaf = new GXCombobox();
         cmbavOrden = new GXCombobox();
         cmbavCtlpliestado = new GXCombobox();
         chkavCtlpliaceptada = new GXCheckbox();
      }

      /// <summary>
      /// Does its setup at most once per instance. nDonePA is set to 1 only at the end, so every
      /// later call finds it non-zero and returns without work.
      /// </summary>
      protected void PA3X2( )
      {
         if ( nDonePA == 0 )
         {
            // A request whose GX_SESSION_ID cookie is missing or blank after trimming gets a new
            // one. Its value is the encryption key encrypted with the server key, and its secure
            // flag comes from context.GetHttpSecure().
            if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
            {
               gxcookieaux = context.SetCookie( "GX_SESSION_ID", Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", DateTime.MinValue, "", (int)(context.GetHttpSecure( )));
            }
            // Decrypting the cookie with the same server key used to encrypt it gives back the
            // stored key, which becomes GXKey. The read comes after the possible set, so the
            // cookie is handled first in both cases.
            GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
            // For single-page-app requests, JS output is switched off while init_web_controls
            // runs. It is switched back on only if it was enabled beforehand, so the setting ends
            // as it started. Other requests leave JS output untouched.
            toggleJsOutput = isJsOutputEnabled( );
            if ( context.isSpaRequest( ) )
            {
               disableJsOutput();
            }
            init_web_controls( ) ;
            if ( toggleJsOutput )
            {
               if ( context.isSpaRequest( ) )
               {
                  enableJsOutput();
               }
            }
            // Only full page loads put the initial focus on the year combobox. AJAX requests keep
            // whatever focus the client already has.
            if ( ! context.isAjaxRequest( ) )
            {
               GX_FocusControl = cmbavAnio_Internalname;
               AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
            }
            nDonePA = 1;
         }
      }

      /// <summary>
      /// Finishes the request. If no redirect is pending, it flags a refresh and runs Refresh. It
      /// then checks again for a redirect, because Refresh ran in between, and closes the wrapping
      /// HTML form only when nGXWrapped is 1.
      /// </summary>
      protected void WE3X2( )
      {
         if ( ! GxWebStd.gx_redirect( context) )
         {
            Rfr0gs = true;
            Refresh( ) ;
            if ( ! GxWebStd.gx_redirect( context) )
            {
               if ( nGXWrapped == 1 )
               {
                  RenderHtmlCloseForm( ) ;
               }
            }
         }
      }

      /// <summary>
      /// Handles a POST; any other request method does nothing here. It restores the page variables
      /// kept in hidden fields, runs S122 for the restored leave type, then decodes _EventName and
      /// calls the matching handler.
      /// </summary>
      protected void EVT3X2( )
      {
         if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
         {
            /* Read saved values (state the page keeps between posts). */
            AV106cargarGrid = StringUtil.StrToBool( cgiGet( "vCARGARGRID"));
            AV97flagRefresh = cgiGet( "vFLAGREFRESH");
            AV98respuesta = cgiGet( "vRESPUESTA");
            // Numeric hidden values are parsed with CToN and then cast down to each variable's own
            // type (int, short or long). A posted value too large for that type is therefore
            // narrowed by the cast.
            AV99FunIdGrid = (int)(context.localUtil.CToN( cgiGet( "vFUNIDGRID"), ",", "."));
            AV100FunALGrid = (short)(context.localUtil.CToN( cgiGet( "vFUNALGRID"), ",", "."));
            AV101PLiCorrelGrid = (long)(context.localUtil.CToN( cgiGet( "vPLICORRELGRID"), ",", "."));
            AV63TLicIdFAnt = cgiGet( "vTLICIDFANT");
            AV18TLicTipo = cgiGet( "vTLICTIPO");
            if ( context.nUserReturn != 1 )
            {
               /* Execute user subroutine: 'CONSULTARTIPOLICENCIA' (visibility of "Con días pendientes" for the posted type) */
               S122 ();
            }
            // Events are dispatched only when no redirect is pending, nUserReturn is not 1 and
            // wbErr is false. Otherwise the posted event name is never read.
            if ( ! context.WillRedirect( ) && ( context.nUserReturn != 1 ) && ! wbErr )
            {
               /* Read Web Panel buttons. */
               sEvt = cgiGet( "_EventName");
               EvtGridId = cgiGet( "_EventGridId");
               EvtRowId = cgiGet( "_EventRowId");
               // An empty _EventName skips decoding entirely, and wbHandled is left as it was.
               if ( StringUtil.Len( sEvt) > 0 )
               {
                  // Page events arrive as 'E' plus the name plus '.'. For example, "E'RENOVAR'."
                  // becomes type "E" and sEvt "'RENOVAR'." here, then "'RENOVAR'" once the
                  // trailing dot is removed. Substring is 1-based throughout.
                  sEvtType = StringUtil.Substring( sEvt, 1, 1);
                  sEvt = StringUtil.Substring( sEvt, 2, StringUtil.Len( sEvt)-1);
                  // Only names that start with 'E' are decoded further. Any other first letter
                  // falls through to the final wbHandled = 1 without calling a handler.
                  if ( StringUtil.StrCmp(sEvtType, "E") == 0 )
                  {
                     // sEvtType is reused to hold the last character. A '.' there means a
                     // page-level event that has no row number after it.
                     sEvtType = StringUtil.Substring( sEvt, StringUtil.Len( sEvt), 1);
                     if ( StringUtil.StrCmp(sEvtType, ".") == 0 )
                     {
                        sEvt = StringUtil.Substring( sEvt, 1, (StringUtil.Len( sEvt)-1));
                        if ( StringUtil.StrCmp(sEvt, "RFR") == 0 )
                        {
                           context.wbHandled = 1;
                           /* A called object returned (its window closed): reload, as the events that call one ask with cargarGrid */
                           AV106cargarGrid = true;
                           dynload_actions( ) ;
                        }
                        else if ( StringUtil.StrCmp(sEvt, "'RENOVAR'") == 0 )
                        {
                           context.wbHandled = 1;
                           dynload_actions( ) ;
                           /* Execute user event: 'Renovar' */
                           E173X2 ();
                        }
                        else if ( StringUtil.StrCmp(sEvt, "'BUSCAGRUPO'") == 0 )
                        {
                           context.wbHandled = 1;
                           dynload_actions( ) ;
                           /* Execute user event: 'BuscaGrupo' */
                           E163X2 ();
                        }
                        else if ( StringUtil.StrCmp(sEvt, "'SELFUNCIONARIO'") == 0 )
                        {
                           context.wbHandled = 1;
                           dynload_actions( ) ;
                           /* Execute user event: 'SelFuncionario' */
                           E123X2 ();
                        }
                        else if ( StringUtil.StrCmp(sEvt, "'CONFIRMARTODOS'") == 0 )
                        {
                           context.wbHandled = 1;
                           dynload_actions( ) ;
                           /* Execute user event: 'ConfirmarTodos' */
                           E133X2 ();
                        }
                        else if ( StringUtil.StrCmp(sEvt, "'EXCELEXPORTA'") == 0 )
                        {
                           context.wbHandled = 1;
                           dynload_actions( ) ;
                           /* Execute user event: 'ExcelExporta' */
                           E143X2 ();
                        }
                        else if ( StringUtil.StrCmp(sEvt, "'EXCELIMPORTA'") == 0 )
                        {
                           context.wbHandled = 1;
                           dynload_actions( ) ;
                           /* Execute user event: 'ExcelImporta' */
                           E263X2 ();
                        }
                        else if ( StringUtil.StrCmp(sEvt, "'IMPRESION'") == 0 )
                        {
                           context.wbHandled = 1;
                           dynload_actions( ) ;
                           /* Execute user event: 'Impresion' */
                           E153X2 ();
                        }
                        else if ( StringUtil.StrCmp(sEvt, "VTLICIDF.ISVALID") == 0 )
                        {
                           // This event string is written by wb_table1_6_3X2 as the leave-type
                           // combobox's change event, "EVTLICIDF.ISVALID.". After the 'E' and the
                           // trailing dot are removed, it runs E113X2.
                           context.wbHandled = 1;
                           dynload_actions( ) ;
                           /* Execute user event: Tlicidf.Isvalid */
                           E113X2 ();
                        }
                        else if ( StringUtil.StrCmp(sEvt, "VALIDV_TLICIDF") == 0 )
                        {
                           // Field validations call their Validv_ method directly. Each of those
                           // methods sends its own outputs back to the client.
                           context.wbHandled = 1;
                           Validv_Tlicidf( ) ;
                        }
                        else if ( StringUtil.StrCmp(sEvt, "VALIDV_PLIFECINICIOF") == 0 )
                        {
                           context.wbHandled = 1;
                           Validv_Plifeciniciof( ) ;
                        }
                        else if ( StringUtil.StrCmp(sEvt, "VALIDV_PLIFECFINF") == 0 )
                        {
                           context.wbHandled = 1;
                           Validv_Plifecfinf( ) ;
                        }
                        else if ( StringUtil.StrCmp(sEvt, "GRIDPLANLICENCIA_FIRSTPAGE") == 0 )
                        {
                           // The four paging buttons written by wb_table1_6_3X2 post these names.
                           // Each name calls the subgrid paging method of the same direction.
                           context.wbHandled = 1;
                           dynload_actions( ) ;
                           subgridplanlicencia_firstpage( ) ;
                        }
                        else if ( StringUtil.StrCmp(sEvt, "GRIDPLANLICENCIA_PREVPAGE") == 0 )
                        {
                           context.wbHandled = 1;
                           dynload_actions( ) ;
                           subgridplanlicencia_previouspage( ) ;
                        }
                        else if ( StringUtil.StrCmp(sEvt, "GRIDPLANLICENCIA_NEXTPAGE") == 0 )
                        {
                           context.wbHandled = 1;
                           dynload_actions( ) ;
                           subgridplanlicencia_nextpage( ) ;
                        }
                        else if ( StringUtil.StrCmp(sEvt, "GRIDPLANLICENCIA_LASTPAGE") == 0 )
                        {
                           context.wbHandled = 1;
                           dynload_actions( ) ;
                           subgridplanlicencia_lastpage( ) ;
                        }
                     }
                     else
                     {
                        // Row events end in a four-digit row number instead of a dot. For example,
                        // "'VER'.0003" gives sEvtType "0003" (characters 7 to 10) and leaves sEvt
                        // as "'VER'.".
                        sEvtType = StringUtil.Substring( sEvt, StringUtil.Len( sEvt)-3, 4);
                        sEvt = StringUtil.Substring( sEvt, 1, (StringUtil.Len( sEvt)-4));
                        // Only these row-capable events are decoded, each matched on a prefix of
                        // its exact length (21 characters for GRIDPLANLICENCIA.LOAD, 22 for
                        // 'FORMULARIOACEPTACION'). Any other name with a row suffix is ignored.
                        if ( ( StringUtil.StrCmp(StringUtil.Substring( sEvt, 1, 5), "START") == 0 ) || ( StringUtil.StrCmp(StringUtil.Substring( sEvt, 1, 7), "REFRESH") == 0 ) || ( StringUtil.StrCmp(StringUtil.Substring( sEvt, 1, 21), "GRIDPLANLICENCIA.LOAD") == 0 ) || ( StringUtil.StrCmp(StringUtil.Substring( sEvt, 1, 5), "'VER'") == 0 ) || ( StringUtil.StrCmp(StringUtil.Substring( sEvt, 1, 9), "'AGREGAR'") == 0 ) || ( StringUtil.StrCmp(StringUtil.Substring( sEvt, 1, 11), "'MODIFICAR'") == 0 ) || ( StringUtil.StrCmp(StringUtil.Substring( sEvt, 1, 10), "'ELIMINAR'") == 0 ) || ( StringUtil.StrCmp(StringUtil.Substring( sEvt, 1, 12), "'CONFIRMADA'") == 0 ) || ( StringUtil.StrCmp(StringUtil.Substring( sEvt, 1, 22), "'FORMULARIOACEPTACION'") == 0 ) )
                        {
                           // The suffix "0003" becomes nGXsfl_98_idx 3 and is padded back to
                           // "0003". SubsflControlProps_982 runs before the cgiGet reads below,
                           // which use the row controls' internal names.
                           nGXsfl_98_idx = (int)(NumberUtil.Val( sEvtType, "."));
                           sGXsfl_98_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_98_idx), 4, 0), 4, "0");
                           SubsflControlProps_982( ) ;
                           // Turns the page row into a 1-based collection position. For example,
                           // row 3 on a page whose first-record offset is 20 gives item 23.
                           // Positions of 0 or beyond Count fail the check, so CurrentItem and the
                           // image variables stay unchanged.
                           AV114GXV1 = (int)(nGXsfl_98_idx+GRIDPLANLICENCIA_nFirstRecordOnPage);
                           if ( ( AV17SDTPlanLicenciaGrid.Count >= AV114GXV1 ) && ( AV114GXV1 > 0 ) )
                           {
                              AV17SDTPlanLicenciaGrid.CurrentItem = ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.Item(AV114GXV1));
                              // The image cells of the clicked row are read back into their
                              // variables only when the row position was found in the collection.
                              AV30confirmada = cgiGet( edtavConfirmada_Internalname);
                              AV38formAceptacion = cgiGet( edtavFormaceptacion_Internalname);
                              AV67ver = cgiGet( edtavVer_Internalname);
                              AV20agregar = cgiGet( edtavAgregar_Internalname);
                              AV51modificar = cgiGet( edtavModificar_Internalname);
                              AV34eliminar = cgiGet( edtavEliminar_Internalname);
                           }
                           // After the row suffix is removed, the name still ends in '.', which is
                           // cut before matching. For example, "'VER'." becomes "'VER'", which
                           // runs E203X2.
                           sEvtType = StringUtil.Substring( sEvt, StringUtil.Len( sEvt), 1);
                           if ( StringUtil.StrCmp(sEvtType, ".") == 0 )
                           {
                              sEvt = StringUtil.Substring( sEvt, 1, (StringUtil.Len( sEvt)-1));
                              if ( StringUtil.StrCmp(sEvt, "START") == 0 )
                              {
                                 context.wbHandled = 1;
                                 dynload_actions( ) ;
                                 /* Execute user event: Start */
                                 E183X2 ();
                              }
                              else if ( StringUtil.StrCmp(sEvt, "REFRESH") == 0 )
                              {
                                 context.wbHandled = 1;
                                 dynload_actions( ) ;
                                 /* Execute user event: Refresh */
                                 E193X2 ();
                              }
                              else if ( StringUtil.StrCmp(sEvt, "GRIDPLANLICENCIA.LOAD") == 0 )
                              {
                                 context.wbHandled = 1;
                                 dynload_actions( ) ;
                                 /* Execute user event: Gridplanlicencia.Load */
                                 E273X2 ();
                              }
                              else if ( StringUtil.StrCmp(sEvt, "'VER'") == 0 )
                              {
                                 context.wbHandled = 1;
                                 dynload_actions( ) ;
                                 /* Execute user event: 'Ver' */
                                 E203X2 ();
                              }
                              else if ( StringUtil.StrCmp(sEvt, "'AGREGAR'") == 0 )
                              {
                                 context.wbHandled = 1;
                                 dynload_actions( ) ;
                                 /* Execute user event: 'Agregar' */
                                 E213X2 ();
                              }
                              else if ( StringUtil.StrCmp(sEvt, "'MODIFICAR'") == 0 )
                              {
                                 context.wbHandled = 1;
                                 dynload_actions( ) ;
                                 /* Execute user event: 'Modificar' */
                                 E223X2 ();
                              }
                              else if ( StringUtil.StrCmp(sEvt, "'ELIMINAR'") == 0 )
                              {
                                 context.wbHandled = 1;
                                 dynload_actions( ) ;
                                 /* Execute user event: 'Eliminar' */
                                 E233X2 ();
                              }
                              else if ( StringUtil.StrCmp(sEvt, "'CONFIRMADA'") == 0 )
                              {
                                 context.wbHandled = 1;
                                 dynload_actions( ) ;
                                 /* Execute user event: 'Confirmada' */
                                 E243X2 ();
                              }
                              else if ( StringUtil.StrCmp(sEvt, "'FORMULARIOACEPTACION'") == 0 )
                              {
                                 context.wbHandled = 1;
                                 dynload_actions( ) ;
                                 /* Execute user event: 'FormularioAceptacion' */
                                 E253X2 ();
                              }
                           }
                        }
                     }
                  }
                  // Every non-empty event name is marked as handled here, whether or not it
                  // matched a branch above.
                  context.wbHandled = 1;
               }
            }
         }
      }

      /// <summary>
      /// When wbgen is true, writes the filter group, the toolbar and the grid's opening table with
      /// its column headers. When wbEnd is 98, it closes the grid and adds paging, the notice label
      /// and the 'Generar planificación' button, then calls wb_table1_6_3X2e with true. Otherwise
      /// it calls wb_table1_6_3X2e with false.
      /// </summary>
      protected void wb_table1_6_3X2( bool wbgen )
      {
         if ( wbgen )
         {
            /* Table start */
            sStyleString = "";
            GxWebStd.gx_table_start( context, tblTable9_Internalname, "Table", 0, 0, sStyleString);
            context.WriteHtmlText( "<tr><td>") ;
            /* Filters */
            GxWebStd.gx_group_start( context, grpGroup2_Internalname, "Filtros", "Group");
            GxWebStd.gx_div_start( context, divGroup2table_Internalname, 1, 0, "px", 0, "px", "Table", "left", "top", "", "", "div");
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
            GxWebStd.gx_label_ctrl( context, "", "Año", 1, "Label", cmbavAnio_Internalname);
            /* ComboBox */
            GxWebStd.gx_combobox_ctrl1( context, cmbavAnio, cmbavAnio_Internalname, StringUtil.Trim( StringUtil.Str( (decimal)(AV21anio), 4, 0)), cmbavAnio.Enabled, "Attribute", "");
            GxWebStd.gx_label_ctrl( context, lblTbgrupolicencia_Internalname, lblTbgrupolicencia_Caption, 1, "Label", cmbavModalidadbusqueda_Internalname);
            /* ComboBox */
            GxWebStd.gx_combobox_ctrl1( context, cmbavModalidadbusqueda, cmbavModalidadbusqueda_Internalname, StringUtil.Str( (decimal)(AV95ModalidadBusqueda), 1, 0), cmbavModalidadbusqueda.Enabled, "Attribute", "");
            /* Single line edit */
            GxWebStd.gx_single_line_edit( context, edtavGrupolicenciaf_Internalname, AV42grupoLicenciaF, edtavGrupolicenciaf_Enabled, 20, "Attribute", " style=\"text-transform:uppercase\"");
            /* Static images/pictures */
            sImgUrl = (String)(context.GetImagePath( "buscar", "", context.GetTheme( )));
            // The last argument is the click event. "E'BUSCAGRUPO'." is decoded by EVT3X2 into
            // 'BUSCAGRUPO', which runs E163X2.
            GxWebStd.gx_bitmap( context, imgImgbuscagrupo_Internalname, sImgUrl, "Buscar", 1, "Image", "E'BUSCAGRUPO'.");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_start( context, divTable4_Internalname, 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
            GxWebStd.gx_label_ctrl( context, "", "Tipo de licencia", 1, "Label", dynavTlicidf_Internalname);
            /* Dynamic combobox */
            GxWebStd.gx_combobox_ctrl1( context, dynavTlicidf, dynavTlicidf_Internalname, StringUtil.RTrim( AV62TLicIdF), dynavTlicidf.Enabled, "Attribute", "EVTLICIDF.ISVALID.");
            GxWebStd.gx_label_ctrl( context, "", "Funcionario", 1, "Label", edtavFunidf_Internalname);
            /* Single line edit */
            GxWebStd.gx_single_line_edit( context, edtavFunidf_Internalname, StringUtil.LTrim( context.localUtil.Format( (decimal)(AV40FunIdF), "ZZZZZZZZ9")), edtavFunidf_Enabled, 9, "Attribute", " inputmode=\"numeric\"");
            /* Static images/pictures */
            sImgUrl = (String)(context.GetImagePath( "buscar", "", context.GetTheme( )));
            GxWebStd.gx_bitmap( context, imgImage1_Internalname, sImgUrl, "Buscar funcionario", 1, "Image", "E'SELFUNCIONARIO'.");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_start( context, divTable8_Internalname, 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
            /* Check box */
            GxWebStd.gx_checkbox_ctrl( context, chkavCondiaspendientes_Internalname, AV29conDiasPendientes, "true", chkavCondiaspendientes.Visible, chkavCondiaspendientes.Enabled, "Attribute");
            GxWebStd.gx_label_ctrl( context, lblTbcondiaspendientes_Internalname, "Con días pendientes", lblTbcondiaspendientes_Visible, "Label", chkavCondiaspendientes_Internalname);
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_start( context, divTable3_Internalname, 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
            GxWebStd.gx_label_ctrl( context, lblTextblock5_Internalname, "Estado", 1, "Label", cmbavPliestadof_Internalname);
            /* ComboBox */
            GxWebStd.gx_combobox_ctrl1( context, cmbavPliestadof, cmbavPliestadof_Internalname, StringUtil.RTrim( AV55PLiEstadoF), cmbavPliestadof.Enabled, "Attribute", "");
            GxWebStd.gx_label_ctrl( context, "", "Aceptada", 1, "Label", cmbavPliaceptadaf_Internalname);
            /* ComboBox */
            GxWebStd.gx_combobox_ctrl1( context, cmbavPliaceptadaf, cmbavPliaceptadaf_Internalname, StringUtil.RTrim( AV53PLiAceptadaF), cmbavPliaceptadaf.Enabled, "Attribute", "");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_start( context, divTable11_Internalname, 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
            GxWebStd.gx_label_ctrl( context, "", "Orden", 1, "Label", cmbavOrden_Internalname);
            /* ComboBox */
            GxWebStd.gx_combobox_ctrl1( context, cmbavOrden, cmbavOrden_Internalname, StringUtil.Str( (decimal)(AV52orden), 1, 0), cmbavOrden.Enabled, "Attribute", "");
            GxWebStd.gx_label_ctrl( context, "", "Desde", 1, "Label", edtavPlifeciniciof_Internalname);
            /* Single line edit */
            GxWebStd.gx_single_line_edit( context, edtavPlifeciniciof_Internalname, ((DateTime.MinValue==AV57PLiFecInicioF) ? "" : context.localUtil.Format(AV57PLiFecInicioF, "99/99/99")), edtavPlifeciniciof_Enabled, 8, "Attribute", " placeholder=\"dd/mm/aa\"");
            GxWebStd.gx_label_ctrl( context, "", "Hasta", 1, "Label", edtavPlifecfinf_Internalname);
            /* Single line edit */
            GxWebStd.gx_single_line_edit( context, edtavPlifecfinf_Internalname, ((DateTime.MinValue==AV56PLiFecFinF) ? "" : context.localUtil.Format(AV56PLiFecFinF, "99/99/99")), edtavPlifecfinf_Enabled, 8, "Attribute", " placeholder=\"dd/mm/aa\"");
            /* Button */
            GxWebStd.gx_button_ctrl( context, bttRenovar_Internalname, "Renovar", 1, "BtnEnter", "E'RENOVAR'.");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_group_end( context);
            /* Toolbar */
            GxWebStd.gx_div_start( context, divTable6_Internalname, 1, 0, "px", 0, "px", "Table", "left", "top", "", "", "div");
            GxWebStd.gx_div_start( context, divTable5_Internalname, 1, 0, "px", 0, "px", "Table", "left", "top", "", "", "div");
            GxWebStd.gx_group_start( context, grpGroup1_Internalname, "", "Group");
            GxWebStd.gx_div_start( context, divTable2_Internalname, 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
            /* Static images/pictures */
            sImgUrl = (String)(context.GetImagePath( "confirmartodos", "", context.GetTheme( )));
            // Each toolbar image posts its own page event: 'CONFIRMARTODOS' runs E133X2,
            // 'IMPRESION' runs E153X2 and 'EXCELEXPORTA' runs E143X2.
            GxWebStd.gx_bitmap( context, imgImgconfirmartodos_Internalname, sImgUrl, "Confirmar todas", 1, "Image", "E'CONFIRMARTODOS'.");
            /* Static images/pictures */
            sImgUrl = (String)(context.GetImagePath( "impresion", "", context.GetTheme( )));
            GxWebStd.gx_bitmap( context, imgImgimpresion_Internalname, sImgUrl, "Imprimir", 1, "Image", "E'IMPRESION'.");
            /* Static images/pictures */
            sImgUrl = (String)(context.GetImagePath( "excel", "", context.GetTheme( )));
            GxWebStd.gx_bitmap( context, imgImgexcel2_Internalname, sImgUrl, "Excel", 1, "Image", "E'EXCELEXPORTA'.");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_group_end( context);
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            /* Grid */
            GxWebStd.gx_div_start( context, divTable1_Internalname, 1, 0, "px", 0, "px", "Table", "left", "top", "", "", "div");
            // Header HTML and the grid name are produced only when the grid container is in
            // wrapped mode. Otherwise this block writes nothing for the grid.
            if ( GridplanlicenciaContainer.GetWrapped() == 1 )
            {
               context.WriteHtmlText( "<div id=\""+"GridplanlicenciaContainer"+"DivS\" data-gxgridid=\"98\">") ;
               GxWebStd.gx_table_start( context, subGridplanlicencia_Internalname, subGridplanlicencia_Class, 1, 2, "");
               /* Subfile titles */
               context.WriteHtmlText( "<tr class=\"GridTitle\">") ;
               context.WriteHtmlText( "<th align=\"left\">Apellidos y nombres</th>") ;
               context.WriteHtmlText( "<th align=\"left\">Calendario</th>") ;
               context.WriteHtmlText( "<th align=\"left\">Tipo</th>") ;
               context.WriteHtmlText( "<th align=\"right\">Total</th>") ;
               context.WriteHtmlText( "<th align=\"right\">Días</th>") ;
               context.WriteHtmlText( "<th align=\"center\">Fecha inicio</th>") ;
               context.WriteHtmlText( "<th align=\"center\">Fecha fin</th>") ;
               context.WriteHtmlText( "<th align=\"center\">Fecha reintegro</th>") ;
               context.WriteHtmlText( "<th align=\"left\">Estado</th>") ;
               context.WriteHtmlText( "<th>Aceptada</th>") ;
               context.WriteHtmlText( "<th></th>") ;
               // Headers of the action columns get display:none when that column's _Visible flag
               // is 0, so hidden columns also have hidden headers.
               context.WriteHtmlText( "<th"+((edtavFormaceptacion_Visible==0) ? " style=\"display:none;\"" : "")+"></th>") ;
               context.WriteHtmlText( "<th"+((edtavVer_Visible==0) ? " style=\"display:none;\"" : "")+"></th>") ;
               context.WriteHtmlText( "<th"+((edtavAgregar_Visible==0) ? " style=\"display:none;\"" : "")+"></th>") ;
               context.WriteHtmlText( "<th"+((edtavModificar_Visible==0) ? " style=\"display:none;\"" : "")+"></th>") ;
               context.WriteHtmlText( "<th"+((edtavEliminar_Visible==0) ? " style=\"display:none;\"" : "")+"></th>") ;
               context.WriteHtmlText( "<th style=\"display:none;\"></th><th style=\"display:none;\"></th><th style=\"display:none;\"></th>") ;
               context.WriteHtmlTextNl( "</tr>") ;
               GridplanlicenciaContainer.AddObjectProperty("GridName", "Gridplanlicencia");
            }
         }
         // wbEnd 98 marks the end of grid 98's rows and is reset to 0 so the block runs once.
         // nRC_GXsfl_98 is set to one less than the row index; for example, an index of 21 gives
         // 20.
         if ( wbEnd == 98 )
         {
            wbEnd = 0;
            nRC_GXsfl_98 = (int)(nGXsfl_98_idx-1);
            if ( GridplanlicenciaContainer.GetWrapped() == 1 )
            {
               context.WriteHtmlText( "</table>") ;
               // Paging controls appear only when the record count exceeds the records per page.
               // For example, 45 records at 20 per page get buttons, while 20 or fewer get none.
               if ( subGridplanlicencia_fnc_Recordcount( ) > subGridplanlicencia_fnc_Recordsperpage( ) )
               {
                  /* Paging */
                  GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "GridPaging", "left", "top", "", "", "div");
                  GxWebStd.gx_button_ctrl( context, "GRIDPLANLICENCIA_FIRSTPAGE", "|<", 1, "PagingButtonFirst", "EGRIDPLANLICENCIA_FIRSTPAGE.");
                  GxWebStd.gx_button_ctrl( context, "GRIDPLANLICENCIA_PREVPAGE", "<", 1, "PagingButtonPrevious", "EGRIDPLANLICENCIA_PREVPAGE.");
                  // The page label reads "Página current de total", with both numbers taken from
                  // the subgrid functions and trimmed to at most four digits.
                  GxWebStd.gx_label_ctrl( context, "GRIDPLANLICENCIA_PAGE", "Página "+StringUtil.LTrimStr( (decimal)(subGridplanlicencia_fnc_Currentpage( )), 4, 0)+" de "+StringUtil.LTrimStr( (decimal)(subGridplanlicencia_fnc_Pagecount( )), 4, 0), 1, "PagingText", "");
                  GxWebStd.gx_button_ctrl( context, "GRIDPLANLICENCIA_NEXTPAGE", ">", 1, "PagingButtonNext", "EGRIDPLANLICENCIA_NEXTPAGE.");
                  GxWebStd.gx_button_ctrl( context, "GRIDPLANLICENCIA_LASTPAGE", ">|", 1, "PagingButtonLast", "EGRIDPLANLICENCIA_LASTPAGE.");
                  GxWebStd.gx_div_end( context, "left", "top", "div");
               }
               context.WriteHtmlText( "</div>") ;
            }
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_start( context, divTable10_Internalname, 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
            GxWebStd.gx_label_ctrl( context, lblTbmasde400_Internalname, lblTbmasde400_Caption, lblTbmasde400_Visible, "TextBlock", "");
            /* Button */
            GxWebStd.gx_button_ctrl( context, bttButton1_Internalname, "Generar planificación", 1, "BtnDefault", "E'EXCELIMPORTA'.");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            context.WriteHtmlText( "</td></tr>") ;
            context.WriteHtmlText( "</table>") ;
            wb_table1_6_3X2e( true) ;
         }
         else
         {
            wb_table1_6_3X2e( false) ;
         }
      }

      /// <summary>
      /// Replies to the AJAX request for leave-type values with JSON of the form
      /// [[{"c":code,"d":description},...]]. For example, one database row with code C1 and
      /// description D1 gives [[{"c":"","d":""},{"c":"C1","d":"D1"}]].
      /// </summary>
      protected void GXDLVvTLICIDF3X2( )
      {
         if ( ! context.isAjaxRequest( ) )
         {
            // Full requests get Cache-Control: no-store, which tells the browser not to cache the
            // list. AJAX requests leave the header unchanged.
            context.GX_webresponse.AppendHeader("Cache-Control", "no-store");
         }
         AddString( "[[") ;
         GXDLVvTLICIDF_data3X2( ) ;
         gxdynajaxindex = 1;
         while ( gxdynajaxindex <= gxdynajaxctrlcodr.Count )
         {
            // Code and description are JavaScript-string-encoded, so quotes or backslashes in
            // database text cannot break the JSON. A comma is written only between items, not
            // after the last one.
            AddString( "{\"c\":\""+System.Web.HttpUtility.JavaScriptStringEncode( ((string)gxdynajaxctrlcodr.Item(gxdynajaxindex)))+"\",\"d\":\""+System.Web.HttpUtility.JavaScriptStringEncode( ((string)gxdynajaxctrldescr.Item(gxdynajaxindex)))+"\"}") ;
            gxdynajaxindex = (int)(gxdynajaxindex+1);
            if ( gxdynajaxindex <= gxdynajaxctrlcodr.Count )
            {
               AddString( ",") ;
            }
         }
         AddString( "]") ;
         if ( gxdynajaxctrlcodr.Count == 0 )
         {
            AddString( ",101") ;
         }
         AddString( "]") ;
      }

      /// <summary>
      /// Rebuilds both lists from cursor 0 on every call. An empty code and description pair comes
      /// first, so the combobox offers a blank choice before the database rows. Item i of the codes
      /// always belongs with item i of the descriptions.
      /// </summary>
      protected void GXDLVvTLICIDF_data3X2( )
      {
         gxdynajaxctrlcodr.Clear();
         gxdynajaxctrldescr.Clear();
         gxdynajaxctrlcodr.Add("");
         gxdynajaxctrldescr.Add("");
         /* Using cursor H003X2 */
         pr_default.execute(0);
         // Status 101 ends the loop. Each pass copies the current row from slot [0] of the H003X2
         // buffers, right-trimmed, and then reads the next row.
         while ( (pr_default.getStatus(0) != 101) )
         {
            gxdynajaxctrlcodr.Add(StringUtil.RTrim( H003X2_A1300TLicId[0]));
            gxdynajaxctrldescr.Add(StringUtil.RTrim( H003X2_A1309TLicDes[0]));
            pr_default.readNext(0);
         }
         pr_default.close(0);
      }

      /// <summary>
      /// Fills the leave-type combobox for HTML rendering from the same lists that the JSON reply
      /// uses. Both lists are read with 1-based Item indexes.
      /// </summary>
      protected void GXVvTLICIDF_html3X2( )
      {
         string gxdynajaxvalue;
         GXDLVvTLICIDF_data3X2( ) ;
         gxdynajaxindex = 1;
         // Existing items are removed first, so repeated calls replace the list rather than adding
         // duplicate entries.
         dynavTlicidf.removeAllItems();
         while ( gxdynajaxindex <= gxdynajaxctrlcodr.Count )
         {
            gxdynajaxvalue = ((string)gxdynajaxctrlcodr.Item(gxdynajaxindex));
            dynavTlicidf.addItem(gxdynajaxvalue, ((string)gxdynajaxctrldescr.Item(gxdynajaxindex)), 0);
            gxdynajaxindex = (int)(gxdynajaxindex+1);
         }
         // When the list has items, AV62TLicIdF is replaced by a value the combobox accepts and is
         // sent to the client. With no items, the variable is left as it was.
         if ( dynavTlicidf.ItemCount > 0 )
         {
            AV62TLicIdF = dynavTlicidf.getValidValue(AV62TLicIdF);
            AssignAttri("", false, "AV62TLicIdF", AV62TLicIdF);
         }
      }

      /// <summary>
      /// For each combobox, sets the bound variable to a value the combobox accepts, but only when
      /// it has items. It then makes the variable the current value and sends the item list to the
      /// client. Numeric variables make a round trip as text.
      /// </summary>
      protected void fix_multi_value_controls( )
      {
         if ( cmbavAnio.ItemCount > 0 )
         {
            // The year is formatted to up to four digits, checked against the items and parsed
            // back to short. The assignment is then sent in trimmed four-digit form.
            AV21anio = (short)(NumberUtil.Val( cmbavAnio.getValidValue(StringUtil.Trim( StringUtil.Str( (decimal)(AV21anio), 4, 0))), "."));
            AssignAttri("", false, "AV21anio", StringUtil.LTrimStr( (decimal)(AV21anio), 4, 0));
         }
         // CurrentValue and Values are set and sent even when the combobox is empty, so the client
         // always receives the current list.
         cmbavAnio.CurrentValue = StringUtil.Trim( StringUtil.Str( (decimal)(AV21anio), 4, 0));
         AssignProp("", false, cmbavAnio_Internalname, "Values", cmbavAnio.ToJavascriptSource(), true);
         if ( cmbavModalidadbusqueda.ItemCount > 0 )
         {
            AV95ModalidadBusqueda = (short)(NumberUtil.Val( cmbavModalidadbusqueda.getValidValue(StringUtil.Str( (decimal)(AV95ModalidadBusqueda), 1, 0)), "."));
            AssignAttri("", false, "AV95ModalidadBusqueda", StringUtil.Str( (decimal)(AV95ModalidadBusqueda), 1, 0));
         }
         cmbavModalidadbusqueda.CurrentValue = StringUtil.Str( (decimal)(AV95ModalidadBusqueda), 1, 0);
         AssignProp("", false, cmbavModalidadbusqueda_Internalname, "Values", cmbavModalidadbusqueda.ToJavascriptSource(), true);
         if ( dynavTlicidf.ItemCount > 0 )
         {
            AV62TLicIdF = dynavTlicidf.getValidValue(AV62TLicIdF);
            AssignAttri("", false, "AV62TLicIdF", AV62TLicIdF);
         }
         dynavTlicidf.CurrentValue = StringUtil.RTrim( AV62TLicIdF);
         AssignProp("", false, dynavTlicidf_Internalname, "Values", dynavTlicidf.ToJavascriptSource(), true);
         if ( cmbavPliestadof.ItemCount > 0 )
         {
            AV55PLiEstadoF = cmbavPliestadof.getValidValue(AV55PLiEstadoF);
            AssignAttri("", false, "AV55PLiEstadoF", AV55PLiEstadoF);
         }
         cmbavPliestadof.CurrentValue = StringUtil.RTrim( AV55PLiEstadoF);
         AssignProp("", false, cmbavPliestadof_Internalname, "Values", cmbavPliestadof.ToJavascriptSource(), true);
         if ( cmbavPliaceptadaf.ItemCount > 0 )
         {
            AV53PLiAceptadaF = cmbavPliaceptadaf.getValidValue(AV53PLiAceptadaF);
            AssignAttri("", false, "AV53PLiAceptadaF", AV53PLiAceptadaF);
         }
         cmbavPliaceptadaf.CurrentValue = StringUtil.RTrim( AV53PLiAceptadaF);
         AssignProp("", false, cmbavPliaceptadaf_Internalname, "Values", cmbavPliaceptadaf.ToJavascriptSource(), true);
         if ( cmbavOrden.ItemCount > 0 )
         {
            AV52orden = (short)(NumberUtil.Val( cmbavOrden.getValidValue(StringUtil.Str( (decimal)(AV52orden), 1, 0)), "."));
            AssignAttri("", false, "AV52orden", StringUtil.Str( (decimal)(AV52orden), 1, 0));
         }
         cmbavOrden.CurrentValue = StringUtil.Str( (decimal)(AV52orden), 1, 0);
         AssignProp("", false, cmbavOrden_Internalname, "Values", cmbavOrden.ToJavascriptSource(), true);
      }

      /// <summary>
      /// Used only for AJAX requests, where it runs dynload_actions and before_start_formulas. Full
      /// requests do nothing here.
      /// </summary>
      protected void clear_multi_value_controls( )
      {
         if ( context.isAjaxRequest( ) )
         {
            dynload_actions( ) ;
            before_start_formulas( ) ;
         }
      }

      protected void dynload_actions( )
      {
         /* End function dynload_actions */
      }

      /// <summary>
      /// Sends grid rows for a new-row request. The loop stops at the smaller of nRC_GXsfl_98 and
      /// one page of records; for example, 25 at 20 per page stops after row 20.
      /// </summary>
      protected void gxnrGridplanlicencia_newrow( )
      {
         GxWebStd.set_html_headers( context, 0, "", "");
         SubsflControlProps_982( ) ;
         while ( ( nGXsfl_98_idx <= nRC_GXsfl_98 ) && ( nGXsfl_98_idx <= subGridplanlicencia_fnc_Recordsperpage( ) ) )
         {
            // Each row's collection position is its page row plus the page's first-record offset,
            // computed the same way as in EVT3X2.
            AV114GXV1 = (int)(nGXsfl_98_idx+GRIDPLANLICENCIA_nFirstRecordOnPage);
            sendrow_982( ) ;
         }
      }

      /// <summary>
      /// AJAX refresh of the grid. Outside AJAX call mode it returns at once without rendering.
      /// </summary>
      protected void gxgrGridplanlicencia_refresh( int subGridplanlicencia_Rows,
                                                   short AV21anio,
                                                   short AV25anioHabilitado,
                                                   short AV23anioCerrado,
                                                   short AV7FunAId,
                                                   DateTime AV57PLiFecInicioF,
                                                   DateTime AV56PLiFecFinF,
                                                   bool AV106cargarGrid,
                                                   string AV97flagRefresh,
                                                   string AV98respuesta,
                                                   GXBaseCollection<SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem> AV17SDTPlanLicenciaGrid,
                                                   int AV99FunIdGrid,
                                                   short AV100FunALGrid,
                                                   long AV101PLiCorrelGrid,
                                                   string AV62TLicIdF,
                                                   string AV63TLicIdFAnt,
                                                   string A1300TLicId,
                                                   string A1310TLicTipo,
                                                   string A87FunApe1,
                                                   string A88FunApe2,
                                                   string A85FunNom1,
                                                   string A86FunNom2,
                                                   DateTime A147FunFecReco,
                                                   int A81FunId,
                                                   SdtsdtGlobal AV16SdtGlobal,
                                                   string A118FunActEgr,
                                                   int AV40FunIdF,
                                                   DateTime A145FunFecIngr,
                                                   DateTime A151FunFecBaja,
                                                   string A84FunApeNom,
                                                   short A82FunAL,
                                                   string A101CalFerDsc,
                                                   short A149DiLId,
                                                   GxSimpleCollection<string> AV43gruposSupervisados,
                                                   string AV42grupoLicenciaF,
                                                   short AV95ModalidadBusqueda,
                                                   decimal A155FunHrsDiar,
                                                   string A122FunMenJor,
                                                   short A148FunDiasTra,
                                                   short AV90diasM,
                                                   short AV91diasJ,
                                                   short A1349PLiCantDia,
                                                   short AV89FunDiasTra,
                                                   DateTime AV77FechaCierre,
                                                   short AV92RedondeoModo,
                                                   short AV52orden,
                                                   bool AV29conDiasPendientes,
                                                   DateTime A1302PLiFecInic,
                                                   string A1305PLiEstado,
                                                   GXBaseCollection<SdtSDTFunIdFunAL_SDTFunIdFunALItem> AV104SDTFunIdFunAL,
                                                   int A1301PLiDias,
                                                   string A1315TLicPermSu,
                                                   short A1348PLiAnioGoz,
                                                   string AV55PLiEstadoF,
                                                   string A1313TLicReqAce,
                                                   string A1306PLiAceptad,
                                                   string AV53PLiAceptadaF,
                                                   DateTime A1303PLiFecFin,
                                                   short A1312TLicCantMa,
                                                   short AV28cantDias,
                                                   short AV94totalDias,
                                                   long A1299PLiCorrel,
                                                   string A1309TLicDes,
                                                   string A1317TLicAbrevi,
                                                   DateTime A1304PLiFecRein,
                                                   string A1307PLiObsFun,
                                                   string A1308PLiObsSupe,
                                                   DateTime A1346PLiFecModi,
                                                   string AV18TLicTipo,
                                                   string AV75TLicIdLicAnual,
                                                   string AV69TLicId,
                                                   string AV70TLicDes,
                                                   string AV71TLicPermSuper )
      {
         /* Full post-back: the grid is rendered once, with the page, when it refreshes after the events. */
         if ( ! isAjaxCallMode( ) )
         {
            return  ;
         }
         // Formulas are initialised and the record counter is reset to 0 before RF3X2 renders.
         // Footer hashes follow the rendered rows.
         initialize_formulas( ) ;
         GxWebStd.set_html_headers( context, 0, "", "");
         GRIDPLANLICENCIA_nCurrentRecord = 0;
         RF3X2( ) ;
         send_integrity_footer_hashes( ) ;
         /* End function gxgrGridplanlicencia_refresh */
      }

      /// <summary>
      /// Writes a hidden gxhash_ field for each of five variables, holding a signed token of the
      /// value's formatted text. Each token is computed from the exact pictures used here (ZZZ9 for
      /// the two years, @! then right-trim for the previous type), so changing a picture changes
      /// the token.
      /// </summary>
      protected void send_integrity_hashes( )
      {
         GxWebStd.gx_hidden_field( context, "gxhash_vANIOHABILITADO", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV25anioHabilitado), "ZZZ9"), context));
         GxWebStd.gx_hidden_field( context, "gxhash_vANIOCERRADO", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV23anioCerrado), "ZZZ9"), context));
         GxWebStd.gx_hidden_field( context, "gxhash_vTLICIDFANT", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV63TLicIdFAnt, "@!")), context));
         GxWebStd.gx_hidden_field( context, "gxhash_vFECHACIERRE", GetSecureSignedToken( "", AV77FechaCierre, context));
         GxWebStd.gx_hidden_field( context, "gxhash_vTLICTIPO", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV18TLicTipo, "")), context));
      }

      /// <summary>
      /// Sends the integrity hashes before RF3X2 renders. Footer hashes are added only in full AJAX
      /// mode.
      /// </summary>
      protected void Refresh( )
      {
         send_integrity_hashes( ) ;
         RF3X2( ) ;
         if ( isFullAjaxMode( ) )
         {
            send_integrity_footer_hashes( ) ;
         }
         /* End function Refresh */
      }

      /// <summary>
      /// Sets AV62TLicIdF to a value the leave-type combobox accepts, then echoes it to the client
      /// together with the pending-days flag.
      /// </summary>
      public void Validv_Tlicidf( )
      {
         AV62TLicIdF = dynavTlicidf.getValidValue(AV62TLicIdF);
         dynload_actions( ) ;
         /*  Sending validation outputs */
         AssignAttri("", false, "AV62TLicIdF", AV62TLicIdF);
         AssignAttri("", false, "AV29conDiasPendientes", AV29conDiasPendientes);
      }

      /// <summary>
      /// When the posted start date fails the VCDate check, adds a GXM_faildate message for the
      /// field and moves the focus there. In every case it echoes the leave type and the
      /// pending-days flag.
      /// </summary>
      public void Validv_Plifeciniciof( )
      {
         if ( context.localUtil.VCDate( cgiGet( edtavPlifeciniciof_Internalname), 2) == 0 )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_faildate", new   object[]  {"PLi Fec Inicio F"}), 1, "vPLIFECINICIOF");
            GX_FocusControl = edtavPlifeciniciof_Internalname;
            AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
         }
         dynload_actions( ) ;
         /*  Sending validation outputs */
         AssignAttri("", false, "AV62TLicIdF", AV62TLicIdF);
         AssignAttri("", false, "AV29conDiasPendientes", AV29conDiasPendientes);
      }

      /// <summary>
      /// Same check as Validv_Plifeciniciof, but applied to the end-date box and its own message
      /// and focus.
      /// </summary>
      public void Validv_Plifecfinf( )
      {
         if ( context.localUtil.VCDate( cgiGet( edtavPlifecfinf_Internalname), 2) == 0 )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_faildate", new   object[]  {"PLi Fec Fin F"}), 1, "vPLIFECFINF");
            GX_FocusControl = edtavPlifecfinf_Internalname;
            AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
         }
         dynload_actions( ) ;
         /*  Sending validation outputs */
         AssignAttri("", false, "AV62TLicIdF", AV62TLicIdF);
         AssignAttri("", false, "AV29conDiasPendientes", AV29conDiasPendientes);
      }

      /// <summary>
      /// Performs no validation. It only echoes the leave type and the pending-days flag to the
      /// client.
      /// </summary>
      public void Validv_Gxv14( )
      {
         dynload_actions( ) ;
         /*  Sending validation outputs */
         AssignAttri("", false, "AV62TLicIdF", AV62TLicIdF);
         AssignAttri("", false, "AV29conDiasPendientes", AV29conDiasPendientes);
      }

      /// <summary>
      /// Default data store. Both constructors fetch it from their context.
      /// </summary>
      private IGxDataStore dsDefault ;
      private GXWebColumn GridplanlicenciaColumn ;
      private GXWebForm Form ;
      /// <summary>
      /// Container for grid 98. Its wrapped flag decides whether wb_table1_6_3X2 writes the table,
      /// header and paging HTML.
      /// </summary>
      private GXWebGrid GridplanlicenciaContainer ;
      private GXWebRow GridplanlicenciaRow ;
      /// <summary>
      /// Codes list, parallel to gxdynajaxctrldescr. Both are filled only by GXDLVvTLICIDF_data3X2,
      /// and their first items are the empty pair.
      /// </summary>
      private GxStringCollection gxdynajaxctrlcodr ;
      private GxStringCollection gxdynajaxctrldescr ;
      /// <summary>
      /// Provider whose cursor 0 is executed and read in GXDLVvTLICIDF_data3X2.
      /// </summary>
      private IDataStoreProvider pr_default ;
      private bool bGXsfl_98_Refreshing ;
      private bool entryPointCalled ;
      private bool gx_BV98 ;
      private bool gx_refresh_fired ;
      private bool gxdyncontrolsrefreshing ;
      private bool returnInSub ;
      private bool Rfr0gs ;
      private bool toggleJsOutput ;
      private bool wbErr ;
      private bool wbLoad ;
      private decimal GXt_decimal7 ;
      private decimal GXt_decimal8 ;
      private int gxdynajaxindex ;
      private int idxLst ;
      private int nGXsfl_98_bak_idx ;
      private int nGXsfl_98_fel_idx ;
      /// <summary>
      /// Current row of grid 98, starting at 1 within the page. It is set from posted row suffixes
      /// in EVT3X2 and bounds the loop in gxnrGridplanlicencia_newrow.
      /// </summary>
      private int nGXsfl_98_idx ;
      /// <summary>
      /// Row count for grid 98. It is set to one less than nGXsfl_98_idx when the grid closes, and
      /// it caps the rows that gxnrGridplanlicencia_newrow sends.
      /// </summary>
      private int nRC_GXsfl_98 ;
      private int subGridplanlicencia_Allbackcolor ;
      private int subGridplanlicencia_Allowcollapsing ;
      private int subGridplanlicencia_Allowhovering ;
      private int subGridplanlicencia_Allowselection ;
      private int subGridplanlicencia_Backcolor ;
      private int subGridplanlicencia_Backcolorstyle ;
      private int subGridplanlicencia_Backstyle ;
      private int subGridplanlicencia_Islastpage ;
      private int subGridplanlicencia_Rows ;
      private int subGridplanlicencia_Sortable ;
      private long GRIDPLANLICENCIA_nCurrentRecord ;
      /// <summary>
      /// Offset of the page's first record. It is added to the page row to get the collection
      /// position in EVT3X2 and gxnrGridplanlicencia_newrow.
      /// </summary>
      private long GRIDPLANLICENCIA_nFirstRecordOnPage ;
      private long GRIDPLANLICENCIA_nRecordCount ;
      private msglist BackMsgLst ;
      private msglist LclMsgLst ;
      private short GRIDPLANLICENCIA_nEOF ;
      private short GRIDPLANLICENCIA_nGridOutOfScope ;
      private short gxajaxcallmode ;
      private short gxcookieaux ;
      private short GXt_int3 ;
      private short GXt_int6 ;
      private short GxWebError ;
      private short initialized ;
      /// <summary>
      /// Set to 1 at the end of PA3X2, which then skips its setup on later calls.
      /// </summary>
      private short nDonePA ;
      private short nGotPars ;
      private short nGXWrapped ;
      /// <summary>
      /// Compared with 98 in wb_table1_6_3X2 and reset to 0 there once the grid is closed.
      /// </summary>
      private short wbEnd ;
      private short wbStart ;
      private string bodyStyle ;
      private string ClassString ;
      private string EvtGridId ;
      private string EvtRowId ;
      private string FormProcess ;
      private string GX_FocusControl ;
      private string GXCCtl ;
      private string GXEncryptionTmp ;
      private string gxfirstwebparm ;
      private string gxfirstwebparm_bkp ;
      /// <summary>
      /// Key decrypted from the GX_SESSION_ID cookie in PA3X2.
      /// </summary>
      private string GXKey ;
      private string GXt_char1 ;
      private string GXt_char2 ;
      private string GXt_char4 ;
      private string GXt_char5 ;
      private string gxwrpcisep ;
      private string ROClassString ;
      private string scmdbuf ;
      private string sDynURL ;
      private string sEvt ;
      /// <summary>
      /// Reused in turn for the event's first letter, then its last character, then the four-digit
      /// row suffix, as EVT3X2 decodes each step.
      /// </summary>
      private string sEvtType ;
      private string sGXsfl_98_fel_idx ;
      private string sGXsfl_98_idx ;
      private string sImgUrl ;
      private string sPrefix ;
      private string sStyleString ;
      private string StyleString ;
      private string subGridplanlicencia_Class ;
      private string subGridplanlicencia_Header ;
      private string subGridplanlicencia_Linesclass ;
      private string TempTags ;
      private GXCheckbox chkavCondiaspendientes ;
      private GXCheckbox chkavCtlpliaceptada ;
      private GXCombobox cmbavAnio ;
      private GXCombobox cmbavCtlpliestado ;
      private GXCombobox cmbavModalidadbusqueda ;
      private GXCombobox cmbavOrden ;
      private GXCombobox cmbavPliaceptadaf ;
      private GXCombobox cmbavPliestadof ;
      private GXCombobox dynavTlicidf ;
      private int edtavAgregar_Enabled ;
      private int edtavAgregar_Visible ;
      private int edtavConfirmada_Enabled ;
      private int edtavConfirmada_Visible ;
      private int edtavCtlcalferdsc_Enabled ;
      private int edtavCtlfunal_Enabled ;
      private int edtavCtlfunapenom_Enabled ;
      private int edtavCtlfunid_Enabled ;
      private int edtavCtlplicorrel_Enabled ;
      private int edtavCtlplidiase_Enabled ;
      private int edtavCtlplifecfin_Enabled ;
      private int edtavCtlplifecinicio_Enabled ;
      private int edtavCtlplifecreintegro_Enabled ;
      private int edtavCtltlicdesgrid_Enabled ;
      private int edtavCtltotaldias_Enabled ;
      private int edtavEliminar_Enabled ;
      private int edtavEliminar_Visible ;
      private int edtavFormaceptacion_Enabled ;
      private int edtavFormaceptacion_Visible ;
      private int edtavFunidf_Enabled ;
      private int edtavGrupolicenciaf_Enabled ;
      private int edtavModificar_Enabled ;
      private int edtavModificar_Visible ;
      private int edtavPlifecfinf_Enabled ;
      private int edtavPlifeciniciof_Enabled ;
      private int edtavVer_Enabled ;
      private int edtavVer_Visible ;
      private int lblTbcondiaspendientes_Visible ;
      private int lblTbmasde400_Visible ;
      private string bttButton1_Internalname ;
      private string bttButton1_Jsonclick ;
      private string bttRenovar_Internalname ;
      private string bttRenovar_Jsonclick ;
      private string chkavCondiaspendientes_Internalname ;
      private string chkavCtlpliaceptada_Internalname ;
      private string cmbavAnio_Internalname ;
      private string cmbavAnio_Jsonclick ;
      private string cmbavCtlpliestado_Internalname ;
      private string cmbavCtlpliestado_Jsonclick ;
      private string cmbavModalidadbusqueda_Internalname ;
      private string cmbavModalidadbusqueda_Jsonclick ;
      private string cmbavOrden_Internalname ;
      private string cmbavOrden_Jsonclick ;
      private string cmbavPliaceptadaf_Internalname ;
      private string cmbavPliaceptadaf_Jsonclick ;
      private string cmbavPliestadof_Internalname ;
      private string cmbavPliestadof_Jsonclick ;
      private string divGroup2table_Internalname ;
      private string divMaintable_Internalname ;
      private string divTable10_Internalname ;
      private string divTable11_Internalname ;
      private string divTable1_Internalname ;
      private string divTable2_Internalname ;
      private string divTable3_Internalname ;
      private string divTable4_Internalname ;
      private string divTable5_Internalname ;
      private string divTable6_Internalname ;
      private string divTable8_Internalname ;
      private string dynavTlicidf_Internalname ;
      private string dynavTlicidf_Jsonclick ;
      private string edtavAgregar_Internalname ;
      private string edtavAgregar_Jsonclick ;
      private string edtavConfirmada_Internalname ;
      private string edtavConfirmada_Jsonclick ;
      private string edtavCtlcalferdsc_Internalname ;
      private string edtavCtlcalferdsc_Jsonclick ;
      private string edtavCtlfunal_Internalname ;
      private string edtavCtlfunal_Jsonclick ;
      private string edtavCtlfunapenom_Internalname ;
      private string edtavCtlfunapenom_Jsonclick ;
      private string edtavCtlfunid_Internalname ;
      private string edtavCtlfunid_Jsonclick ;
      private string edtavCtlplicorrel_Internalname ;
      private string edtavCtlplicorrel_Jsonclick ;
      private string edtavCtlplidiase_Internalname ;
      private string edtavCtlplidiase_Jsonclick ;
      private string edtavCtlplifecfin_Internalname ;
      private string edtavCtlplifecfin_Jsonclick ;
      private string edtavCtlplifecinicio_Internalname ;
      private string edtavCtlplifecinicio_Jsonclick ;
      private string edtavCtlplifecinicio_Tooltiptext ;
      private string edtavCtlplifecreintegro_Internalname ;
      private string edtavCtlplifecreintegro_Jsonclick ;
      private string edtavCtltlicdesgrid_Internalname ;
      private string edtavCtltlicdesgrid_Jsonclick ;
      private string edtavCtltotaldias_Internalname ;
      private string edtavCtltotaldias_Jsonclick ;
      private string edtavEliminar_Internalname ;
      private string edtavEliminar_Jsonclick ;
      private string edtavFormaceptacion_Internalname ;
      private string edtavFormaceptacion_Jsonclick ;
      private string edtavFunidf_Internalname ;
      private string edtavFunidf_Jsonclick ;
      private string edtavGrupolicenciaf_Internalname ;
      private string edtavGrupolicenciaf_Jsonclick ;
      private string edtavModificar_Internalname ;
      private string edtavModificar_Jsonclick ;
      private string edtavPlifecfinf_Internalname ;
      private string edtavPlifecfinf_Jsonclick ;
      private string edtavPlifeciniciof_Internalname ;
      private string edtavPlifeciniciof_Jsonclick ;
      private string edtavVer_Internalname ;
      private string edtavVer_Jsonclick ;
      private string grpGroup1_Internalname ;
      private string grpGroup2_Internalname ;
      private string imgImage1_Internalname ;
      private string imgImage1_Jsonclick ;
      private string imgImgbuscagrupo_Internalname ;
      private string imgImgbuscagrupo_Jsonclick ;
      private string imgImgconfirmartodos_Internalname ;
      private string imgImgconfirmartodos_Jsonclick ;
      private string imgImgexcel2_Internalname ;
      private string imgImgexcel2_Jsonclick ;
      private string imgImgimpresion_Internalname ;
      private string imgImgimpresion_Jsonclick ;
      private string lblTbcondiaspendientes_Internalname ;
      private string lblTbcondiaspendientes_Jsonclick ;
      private string lblTbgrupolicencia_Caption ;
      private string lblTbgrupolicencia_Internalname ;
      private string lblTbgrupolicencia_Jsonclick ;
      private string lblTbmasde400_Caption ;
      private string lblTbmasde400_Internalname ;
      private string lblTbmasde400_Jsonclick ;
      private string lblTextblock5_Internalname ;
      private string lblTextblock5_Jsonclick ;
      private string subGridplanlicencia_Internalname ;
      private string tblTable9_Internalname ;
      private DateTime AV108anioD ;
      private DateTime AV10FunAValF ;
      private DateTime AV111anioH ;
      private DateTime AV13FunFecBaja ;
      private DateTime AV14FunFecRecono ;
      private DateTime AV36FecCalculo ;
      private DateTime AV56PLiFecFinF ;
      private DateTime AV57PLiFecInicioF ;
      private DateTime AV77FechaCierre ;
      private GXBaseCollection<SdtSDTFunIdFunAL_SDTFunIdFunALItem> AV104SDTFunIdFunAL ;
      private GXBaseCollection<SdtSDTFuncSupervisados_SDTFuncSupervisadosItem> AV73SDTFuncSupervisados ;
      /// <summary>
      /// Grid collection, read by 1-based position. EVT3X2 sets CurrentItem to the clicked row's
      /// item when that position is in range.
      /// </summary>
      private GXBaseCollection<SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem> AV17SDTPlanLicenciaGrid ;
      private GXBaseCollection<SdtSDTTipLicencia_SDTTipLicenciaItem> AV74SdtTipLicencia ;
      private GxSimpleCollection<string> AV43gruposSupervisados ;
      private IGxSession AV19WebSession ;
      private SdtSDTFunIdFunAL_SDTFunIdFunALItem AV105SDTFunIdFunALItem ;
      private SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem AV59SDTPlanLicenciaGridItem ;
      private SdtsdtGlobal AV16SdtGlobal ;
      /// <summary>
      /// Restored from vCARGARGRID on each POST and set to true by the RFR event.
      /// </summary>
      private bool AV106cargarGrid ;
      private bool AV110flagMuchosRegistros ;
      private bool AV20agregar_IsBlob ;
      private bool AV29conDiasPendientes ;
      private bool AV30confirmada_IsBlob ;
      private bool AV34eliminar_IsBlob ;
      private bool AV37flagTipoLicAnual ;
      private bool AV38formAceptacion_IsBlob ;
      private bool AV45ignora ;
      private bool AV51modificar_IsBlob ;
      private bool AV66va ;
      private bool AV67ver_IsBlob ;
      private decimal AV11FunAValN ;
      private decimal AV32DiasAnt ;
      private decimal AV79GozAntGen ;
      private decimal AV80GozAntGoz ;
      private decimal AV81GozAntNog ;
      private decimal AV82LiqAntGen ;
      private decimal AV83LiqAntLiq ;
      private decimal AV84LiqAntNol ;
      private decimal AV85GozCorGen ;
      private decimal AV86LiqCorGen ;
      private decimal AV87DiasTraAnt ;
      private decimal AV88DiasTraCor ;
      private decimal AV93FunHrsDiar ;
      /// <summary>
      /// Position in AV17SDTPlanLicenciaGrid of the current grid row: the page row plus the page's
      /// first-record offset.
      /// </summary>
      private int AV114GXV1 ;
      private int AV136GXV15 ;
      private int AV138GXV16 ;
      private int AV139GXV17 ;
      private int AV141GXV18 ;
      private int AV143GXV19 ;
      private int AV144GXV20 ;
      private int AV15FunId ;
      private int AV39FunIdAnt ;
      private int AV40FunIdF ;
      private int AV99FunIdGrid ;
      private long AV101PLiCorrelGrid ;
      private short AV100FunALGrid ;
      /// <summary>
      /// Year filter, kept to a value from the year combobox by fix_multi_value_controls.
      /// </summary>
      private short AV21anio ;
      private short AV22anioAux ;
      private short AV23anioCerrado ;
      private short AV24anioDesde ;
      private short AV25anioHabilitado ;
      private short AV28cantDias ;
      private short AV52orden ;
      private short AV60TLicCantMaximaF ;
      private short AV6DiLId ;
      private short AV7FunAId ;
      private short AV89FunDiasTra ;
      private short AV8FunAL ;
      private short AV90diasM ;
      private short AV91diasJ ;
      private short AV92RedondeoModo ;
      private short AV94totalDias ;
      /// <summary>
      /// Search-mode filter, always formatted as a single digit for its combobox.
      /// </summary>
      private short AV95ModalidadBusqueda ;
      private short AV68FunCarId ;
      private string AV109GrupoLicenciaNombre ;
      private string AV12FunAValor ;
      private string AV130Agregar_GXI ;
      private string AV131Modificar_GXI ;
      private string AV132Eliminar_GXI ;
      private string AV133Formaceptacion_GXI ;
      private string AV134Confirmada_GXI ;
      private string AV135Ver_GXI ;
      private string AV18TLicTipo ;
      private string AV20agregar ;
      private string AV30confirmada ;
      private string AV34eliminar ;
      private string AV35extension ;
      private string AV38formAceptacion ;
      private string AV42grupoLicenciaF ;
      private string AV44grupoSupervisado ;
      private string AV46Link ;
      private string AV47Link1 ;
      private string AV51modificar ;
      private string AV53PLiAceptadaF ;
      private string AV55PLiEstadoF ;
      private string AV5CalFerDsc ;
      private string AV61TLicDesAnt ;
      /// <summary>
      /// Leave-type filter. GXVvTLICIDF_html3X2, fix_multi_value_controls and Validv_Tlicidf each
      /// reset it to a value the combobox accepts.
      /// </summary>
      private string AV62TLicIdF ;
      /// <summary>
      /// Restored from vTLICIDFANT on POST and covered by a signed token in send_integrity_hashes.
      /// </summary>
      private string AV63TLicIdFAnt ;
      private string AV64TLicTipoF ;
      private string AV67ver ;
      private string AV69TLicId ;
      private string AV70TLicDes ;
      private string AV71TLicPermSuper ;
      private string AV72esSupervisorPlanLicencia ;
      private string AV75TLicIdLicAnual ;
      private string AV96FunMenJor ;
      private string AV97flagRefresh ;
      private string AV98respuesta ;
      private string AV9FunApeNom ;
      private DateTime A1302PLiFecInic ;
      private DateTime A1303PLiFecFin ;
      private DateTime A1304PLiFecRein ;
      private DateTime A1346PLiFecModi ;
      private DateTime A145FunFecIngr ;
      private DateTime A147FunFecReco ;
      private DateTime A151FunFecBaja ;
      private DateTime A376CfFchCierr ;
      private bool A1347TLicCantDi ;
      private decimal A155FunHrsDiar ;
      private int A1290SupFunId ;
      private int A1301PLiDias ;
      private int A81FunId ;
      private long A1299PLiCorrel ;
      private short A1205FunAId ;
      private short A1291SupFunAId ;
      private short A1312TLicCantMa ;
      private short A1348PLiAnioGoz ;
      private short A1349PLiCantDia ;
      private short A148FunDiasTra ;
      private short A149DiLId ;
      private short A347CfId ;
      private short A82FunAL ;
      private string A100CalFerId ;
      private string A101CalFerDsc ;
      private string A118FunActEgr ;
      private string A1215FunADescri ;
      private string A122FunMenJor ;
      private string A1292SupA ;
      private string A1300TLicId ;
      private string A1305PLiEstado ;
      private string A1306PLiAceptad ;
      private string A1307PLiObsFun ;
      private string A1308PLiObsSupe ;
      private string A1309TLicDes ;
      private string A1310TLicTipo ;
      private string A1313TLicReqAce ;
      private string A1315TLicPermSu ;
      private string A1317TLicAbrevi ;
      private string A84FunApeNom ;
      private string A85FunNom1 ;
      private string A86FunNom2 ;
      private string A87FunApe1 ;
      private string A88FunApe2 ;
      private bool n100CalFerId ;
      private bool n118FunActEgr ;
      private bool n122FunMenJor ;
      private bool n1300TLicId ;
      private bool n1301PLiDias ;
      private bool n1302PLiFecInic ;
      private bool n1303PLiFecFin ;
      private bool n1304PLiFecRein ;
      private bool n1305PLiEstado ;
      private bool n1306PLiAceptad ;
      private bool n1307PLiObsFun ;
      private bool n1308PLiObsSupe ;
      private bool n1309TLicDes ;
      private bool n1310TLicTipo ;
      private bool n1312TLicCantMa ;
      private bool n1313TLicReqAce ;
      private bool n1315TLicPermSu ;
      private bool n1317TLicAbrevi ;
      private bool n1346PLiFecModi ;
      private bool n1347TLicCantDi ;
      private bool n1348PLiAnioGoz ;
      private bool n1349PLiCantDia ;
      private bool n145FunFecIngr ;
      private bool n147FunFecReco ;
      private bool n148FunDiasTra ;
      private bool n149DiLId ;
      private bool n151FunFecBaja ;
      private bool n155FunHrsDiar ;
      private bool n376CfFchCierr ;
      private bool n81FunId ;
      private bool n82FunAL ;
      private bool n85FunNom1 ;
      private bool n86FunNom2 ;
      private bool n87FunApe1 ;
      private bool n88FunApe2 ;
      private DateTime[] H003X3_A376CfFchCierr ;
      private DateTime[] H003X5_A145FunFecIngr ;
      private DateTime[] H003X5_A147FunFecReco ;
      private DateTime[] H003X5_A151FunFecBaja ;
      private DateTime[] H003X6_A1302PLiFecInic ;
      private DateTime[] H003X7_A1302PLiFecInic ;
      private DateTime[] H003X7_A1303PLiFecFin ;
      private DateTime[] H003X7_A1304PLiFecRein ;
      private DateTime[] H003X7_A1346PLiFecModi ;
      private bool[] H003X10_A1347TLicCantDi ;
      private bool[] H003X10_n1300TLicId ;
      private bool[] H003X10_n1310TLicTipo ;
      private bool[] H003X10_n1312TLicCantMa ;
      private bool[] H003X10_n1347TLicCantDi ;
      private bool[] H003X12_n1300TLicId ;
      private bool[] H003X12_n1310TLicTipo ;
      private bool[] H003X2_n1300TLicId ;
      private bool[] H003X2_n1309TLicDes ;
      private bool[] H003X2_n1315TLicPermSu ;
      private bool[] H003X3_n376CfFchCierr ;
      private bool[] H003X5_n100CalFerId ;
      private bool[] H003X5_n118FunActEgr ;
      private bool[] H003X5_n122FunMenJor ;
      private bool[] H003X5_n1300TLicId ;
      private bool[] H003X5_n1310TLicTipo ;
      private bool[] H003X5_n1349PLiCantDia ;
      private bool[] H003X5_n145FunFecIngr ;
      private bool[] H003X5_n147FunFecReco ;
      private bool[] H003X5_n148FunDiasTra ;
      private bool[] H003X5_n149DiLId ;
      private bool[] H003X5_n151FunFecBaja ;
      private bool[] H003X5_n155FunHrsDiar ;
      private bool[] H003X5_n81FunId ;
      private bool[] H003X5_n82FunAL ;
      private bool[] H003X5_n85FunNom1 ;
      private bool[] H003X5_n86FunNom2 ;
      private bool[] H003X5_n87FunApe1 ;
      private bool[] H003X5_n88FunApe2 ;
      private bool[] H003X6_n1300TLicId ;
      private bool[] H003X6_n1301PLiDias ;
      private bool[] H003X6_n1302PLiFecInic ;
      private bool[] H003X6_n1305PLiEstado ;
      private bool[] H003X6_n81FunId ;
      private bool[] H003X6_n82FunAL ;
      private bool[] H003X7_n1300TLicId ;
      private bool[] H003X7_n1301PLiDias ;
      private bool[] H003X7_n1302PLiFecInic ;
      private bool[] H003X7_n1303PLiFecFin ;
      private bool[] H003X7_n1304PLiFecRein ;
      private bool[] H003X7_n1305PLiEstado ;
      private bool[] H003X7_n1306PLiAceptad ;
      private bool[] H003X7_n1307PLiObsFun ;
      private bool[] H003X7_n1308PLiObsSupe ;
      private bool[] H003X7_n1309TLicDes ;
      private bool[] H003X7_n1310TLicTipo ;
      private bool[] H003X7_n1312TLicCantMa ;
      private bool[] H003X7_n1313TLicReqAce ;
      private bool[] H003X7_n1315TLicPermSu ;
      private bool[] H003X7_n1317TLicAbrevi ;
      private bool[] H003X7_n1346PLiFecModi ;
      private bool[] H003X7_n1348PLiAnioGoz ;
      private bool[] H003X7_n1349PLiCantDia ;
      private bool[] H003X7_n81FunId ;
      private bool[] H003X7_n82FunAL ;
      private bool[] H003X8_n1300TLicId ;
      private bool[] H003X8_n1309TLicDes ;
      private bool[] H003X8_n1315TLicPermSu ;
      private bool[] H003X9_n1300TLicId ;
      private bool[] H003X9_n1309TLicDes ;
      private bool[] H003X9_n1310TLicTipo ;
      private bool[] H003X9_n1315TLicPermSu ;
      private decimal[] H003X5_A155FunHrsDiar ;
      private int[] H003X4_A1290SupFunId ;
      private int[] H003X5_A81FunId ;
      private int[] H003X6_A1301PLiDias ;
      private int[] H003X6_A81FunId ;
      private int[] H003X7_A1301PLiDias ;
      private int[] H003X7_A81FunId ;
      private long[] H003X5_A1299PLiCorrel ;
      private long[] H003X6_A1299PLiCorrel ;
      private long[] H003X7_A1299PLiCorrel ;
      private short[] H003X10_A1312TLicCantMa ;
      private short[] H003X11_A1205FunAId ;
      private short[] H003X3_A347CfId ;
      private short[] H003X4_A1291SupFunAId ;
      private short[] H003X5_A1349PLiCantDia ;
      private short[] H003X5_A148FunDiasTra ;
      private short[] H003X5_A149DiLId ;
      private short[] H003X5_A82FunAL ;
      private short[] H003X6_A82FunAL ;
      private short[] H003X7_A1312TLicCantMa ;
      private short[] H003X7_A1348PLiAnioGoz ;
      private short[] H003X7_A1349PLiCantDia ;
      private short[] H003X7_A82FunAL ;
      private string[] H003X10_A1300TLicId ;
      private string[] H003X10_A1310TLicTipo ;
      private string[] H003X11_A1215FunADescri ;
      private string[] H003X12_A1300TLicId ;
      private string[] H003X12_A1310TLicTipo ;
      /// <summary>
      /// Cursor buffers for cursor 0. The current row's values sit in slot [0] and are copied into
      /// the combobox lists on each pass.
      /// </summary>
      private string[] H003X2_A1300TLicId ;
      private string[] H003X2_A1309TLicDes ;
      private string[] H003X2_A1315TLicPermSu ;
      private string[] H003X4_A1292SupA ;
      private string[] H003X5_A100CalFerId ;
      private string[] H003X5_A101CalFerDsc ;
      private string[] H003X5_A118FunActEgr ;
      private string[] H003X5_A122FunMenJor ;
      private string[] H003X5_A1300TLicId ;
      private string[] H003X5_A1310TLicTipo ;
      private string[] H003X5_A84FunApeNom ;
      private string[] H003X5_A85FunNom1 ;
      private string[] H003X5_A86FunNom2 ;
      private string[] H003X5_A87FunApe1 ;
      private string[] H003X5_A88FunApe2 ;
      private string[] H003X6_A1300TLicId ;
      private string[] H003X6_A1305PLiEstado ;
      private string[] H003X7_A1300TLicId ;
      private string[] H003X7_A1305PLiEstado ;
      private string[] H003X7_A1306PLiAceptad ;
      private string[] H003X7_A1307PLiObsFun ;
      private string[] H003X7_A1308PLiObsSupe ;
      private string[] H003X7_A1309TLicDes ;
      private string[] H003X7_A1310TLicTipo ;
      private string[] H003X7_A1313TLicReqAce ;
      private string[] H003X7_A1315TLicPermSu ;
      private string[] H003X7_A1317TLicAbrevi ;
      private string[] H003X8_A1300TLicId ;
      private string[] H003X8_A1309TLicDes ;
      private string[] H003X8_A1315TLicPermSu ;
      private string[] H003X9_A1300TLicId ;
      private string[] H003X9_A1309TLicDes ;
      private string[] H003X9_A1310TLicTipo ;
      private string[] H003X9_A1315TLicPermSu ;
   }

}
