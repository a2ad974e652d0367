/*
 * Renders the HTML shell of the license-supervision page and writes the hidden form fields that
 * carry page state between requests. RenderHtmlContent wraps the body in a div and calls WE3X2.
 * WB3X0 opens the layout divs and hands off to wb_table1_6_3X2, and wb_table1_6_3X2e closes them,
 * adds the message list and, when wbEnd is 98, writes the grid container data. RenderHtmlCloseForm
 * calls SendCloseFormHiddens before the closing form tag, so every value and signature lands
 * inside the form. WS3X2 resets the load flags through START3X2 and then runs EVT3X2, the same
 * routine DispatchEvents uses.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Encryption;
using GeneXus.Http;
using System.Xml.Serialization;
using GeneXus.WebControls;
namespace GeneXus.Programs {
   public partial class planlicenciasupervisor : GXDataArea, IRequiresSessionState
   {
      /// <summary>
      /// Writes each page variable and table attribute as a hidden field so the next request can
      /// read it back. Values that must not change on the client also get a gxhash_ field, holding
      /// a signed token that GetSecureSignedToken computes over the same value. Numbers go through
      /// NToC with a length and a decimal count, and LTrim strips the leading padding. For example,
      /// a year of 2024 with length 4 and 0 decimals becomes "2024".
      /// </summary>
      protected void SendCloseFormHiddens( )
      {
         send_integrity_footer_hashes( ) ;
         // Structured variables are not written with gx_hidden_field but through the AJAX response
         // object. On AJAX requests they go as an attribute update, and on full page loads as a
         // hidden serialized value.
         if ( context.isAjaxRequest( ) )
         {
            context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "Sdtplanlicenciagrid", AV17SDTPlanLicenciaGrid);
         }
         else
         {
            context.httpAjaxContext.ajax_rsp_assign_hidden_sdt("Sdtplanlicenciagrid", AV17SDTPlanLicenciaGrid);
         }
         // The gxhash_ token here signs the whole structured object, not a formatted string as the
         // scalar tokens below do.
         GxWebStd.gx_hidden_field( context, "gxhash_Sdtplanlicenciagrid", GetSecureSignedToken( "", AV17SDTPlanLicenciaGrid, context));
         // The row count goes out as an integer of up to 8 digits with no decimals.
         GxWebStd.gx_hidden_field( context, "nRC_GXsfl_98", StringUtil.LTrim( StringUtil.NToC( (decimal)(nRC_GXsfl_98), 8, 0, ",", "")));
         GxWebStd.gx_hidden_field( context, "TLICID", StringUtil.RTrim( A1300TLicId));
         GxWebStd.gx_hidden_field( context, "TLICTIPO", StringUtil.RTrim( A1310TLicTipo));
         GxWebStd.gx_hidden_field( context, "TLICCANTMA", StringUtil.LTrim( StringUtil.NToC( (decimal)(A1312TLicCantMa), 3, 0, ",", "")));
         // Boolean attributes use gx_boolean_hidden_field instead of a numeric conversion.
         GxWebStd.gx_boolean_hidden_field( context, "TLICCANTDI", A1347TLicCantDi);
         GxWebStd.gx_hidden_field( context, "vANIOHABILITADO", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV25anioHabilitado), 4, 0, ",", "")));
         // The token is computed over the year formatted with the "ZZZ9" picture, not over the
         // NToC text written in the field. The signed text and the sent text therefore come from
         // different formatting calls.
         GxWebStd.gx_hidden_field( context, "gxhash_vANIOHABILITADO", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV25anioHabilitado), "ZZZ9"), context));
         GxWebStd.gx_hidden_field( context, "vANIOCERRADO", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV23anioCerrado), 4, 0, ",", "")));
         GxWebStd.gx_hidden_field( context, "gxhash_vANIOCERRADO", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV23anioCerrado), "ZZZ9"), context));
         GxWebStd.gx_hidden_field( context, "vFUNAID", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV7FunAId), 4, 0, ",", "")));
         // vCARGARGRID, vFLAGREFRESH and vRESPUESTA have no gxhash_ companion, so their values
         // travel unsigned.
         GxWebStd.gx_boolean_hidden_field( context, "vCARGARGRID", AV106cargarGrid);
         GxWebStd.gx_hidden_field( context, "vFLAGREFRESH", StringUtil.RTrim( AV97flagRefresh));
         GxWebStd.gx_hidden_field( context, "vRESPUESTA", StringUtil.RTrim( AV98respuesta));
         // The same AV17SDTPlanLicenciaGrid object is sent a second time under the name
         // vSDTPLANLICENCIAGRID, with its own gxhash_ field. This is in addition to the
         // Sdtplanlicenciagrid copy sent at the start.
         if ( context.isAjaxRequest( ) )
         {
            context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "vSDTPLANLICENCIAGRID", AV17SDTPlanLicenciaGrid);
         }
         else
         {
            context.httpAjaxContext.ajax_rsp_assign_hidden_sdt("vSDTPLANLICENCIAGRID", AV17SDTPlanLicenciaGrid);
         }
         GxWebStd.gx_hidden_field( context, "gxhash_vSDTPLANLICENCIAGRID", GetSecureSignedToken( "", AV17SDTPlanLicenciaGrid, context));
         GxWebStd.gx_hidden_field( context, "vFUNIDGRID", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV99FunIdGrid), 9, 0, ",", "")));
         GxWebStd.gx_hidden_field( context, "vFUNALGRID", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV100FunALGrid), 4, 0, ",", "")));
         GxWebStd.gx_hidden_field( context, "vPLICORRELGRID", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV101PLiCorrelGrid), 10, 0, ",", "")));
         GxWebStd.gx_hidden_field( context, "vTLICIDFANT", StringUtil.RTrim( AV63TLicIdFAnt));
         // Character variables are signed after formatting with the "@!" picture and RTrim, so
         // trailing blanks do not change the token.
         GxWebStd.gx_hidden_field( context, "gxhash_vTLICIDFANT", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV63TLicIdFAnt, "@!")), context));
         GxWebStd.gx_hidden_field( context, "FUNAPE1", StringUtil.RTrim( A87FunApe1));
         GxWebStd.gx_hidden_field( context, "FUNAPE2", StringUtil.RTrim( A88FunApe2));
         GxWebStd.gx_hidden_field( context, "FUNNOM1", StringUtil.RTrim( A85FunNom1));
         GxWebStd.gx_hidden_field( context, "FUNNOM2", StringUtil.RTrim( A86FunNom2));
         // Dates are written by DToC with "/" as the separator.
         GxWebStd.gx_hidden_field( context, "FUNFECRECO", context.localUtil.DToC( A147FunFecReco, 0, "/"));
         GxWebStd.gx_hidden_field( context, "FUNID", StringUtil.LTrim( StringUtil.NToC( (decimal)(A81FunId), 9, 0, ",", "")));
         if ( context.isAjaxRequest( ) )
         {
            context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "vSDTGLOBAL", AV16SdtGlobal);
         }
         else
         {
            context.httpAjaxContext.ajax_rsp_assign_hidden_sdt("vSDTGLOBAL", AV16SdtGlobal);
         }
         GxWebStd.gx_hidden_field( context, "gxhash_vSDTGLOBAL", GetSecureSignedToken( "", AV16SdtGlobal, context));
         GxWebStd.gx_hidden_field( context, "FUNACTEGR", StringUtil.RTrim( A118FunActEgr));
         GxWebStd.gx_hidden_field( context, "FUNFECINGR", context.localUtil.DToC( A145FunFecIngr, 0, "/"));
         GxWebStd.gx_hidden_field( context, "FUNFECBAJA", context.localUtil.DToC( A151FunFecBaja, 0, "/"));
         GxWebStd.gx_hidden_field( context, "FUNAPENOM", StringUtil.RTrim( A84FunApeNom));
         GxWebStd.gx_hidden_field( context, "FUNAL", StringUtil.LTrim( StringUtil.NToC( (decimal)(A82FunAL), 4, 0, ",", "")));
         GxWebStd.gx_hidden_field( context, "CALFERDSC", StringUtil.RTrim( A101CalFerDsc));
         GxWebStd.gx_hidden_field( context, "DILID", StringUtil.LTrim( StringUtil.NToC( (decimal)(A149DiLId), 2, 0, ",", "")));
         if ( context.isAjaxRequest( ) )
         {
            context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "vGRUPOSSUPERVISADOS", AV43gruposSupervisados);
         }
         else
         {
            context.httpAjaxContext.ajax_rsp_assign_hidden_sdt("vGRUPOSSUPERVISADOS", AV43gruposSupervisados);
         }
         GxWebStd.gx_hidden_field( context, "gxhash_vGRUPOSSUPERVISADOS", GetSecureSignedToken( "", AV43gruposSupervisados, context));
         // FUNHRSDIAR is the only value in this method written with decimals: length 5 with 2
         // decimal places.
         GxWebStd.gx_hidden_field( context, "FUNHRSDIAR", StringUtil.LTrim( StringUtil.NToC( A155FunHrsDiar, 5, 2, ",", "")));
         GxWebStd.gx_hidden_field( context, "FUNMENJOR", StringUtil.RTrim( A122FunMenJor));
         GxWebStd.gx_hidden_field( context, "FUNDIASTRA", StringUtil.LTrim( StringUtil.NToC( (decimal)(A148FunDiasTra), 3, 0, ",", "")));
         GxWebStd.gx_hidden_field( context, "vDIASM", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV90diasM), 3, 0, ",", "")));
         GxWebStd.gx_hidden_field( context, "gxhash_vDIASM", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV90diasM), "ZZ9"), context));
         GxWebStd.gx_hidden_field( context, "vDIASJ", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV91diasJ), 3, 0, ",", "")));
         GxWebStd.gx_hidden_field( context, "gxhash_vDIASJ", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV91diasJ), "ZZ9"), context));
         GxWebStd.gx_hidden_field( context, "PLICANTDIA", StringUtil.LTrim( StringUtil.NToC( (decimal)(A1349PLiCantDia), 4, 0, ",", "")));
         GxWebStd.gx_hidden_field( context, "vFUNDIASTRA", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV89FunDiasTra), 3, 0, ",", "")));
         GxWebStd.gx_hidden_field( context, "gxhash_vFUNDIASTRA", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV89FunDiasTra), "ZZ9"), context));
         // vFECHACIERRE is signed over the date value itself rather than over a formatted string.
         GxWebStd.gx_hidden_field( context, "vFECHACIERRE", context.localUtil.DToC( AV77FechaCierre, 0, "/"));
         GxWebStd.gx_hidden_field( context, "gxhash_vFECHACIERRE", GetSecureSignedToken( "", AV77FechaCierre, context));
         GxWebStd.gx_hidden_field( context, "vREDONDEOMODO", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV92RedondeoModo), 4, 0, ",", "")));
         GxWebStd.gx_hidden_field( context, "gxhash_vREDONDEOMODO", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV92RedondeoModo), "ZZZ9"), context));
         GxWebStd.gx_hidden_field( context, "PLIFECINIC", context.localUtil.DToC( A1302PLiFecInic, 0, "/"));
         GxWebStd.gx_hidden_field( context, "PLIESTADO", StringUtil.RTrim( A1305PLiEstado));
         if ( context.isAjaxRequest( ) )
         {
            context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "vSDTFUNIDFUNAL", AV104SDTFunIdFunAL);
         }
         else
         {
            context.httpAjaxContext.ajax_rsp_assign_hidden_sdt("vSDTFUNIDFUNAL", AV104SDTFunIdFunAL);
         }
         GxWebStd.gx_hidden_field( context, "gxhash_vSDTFUNIDFUNAL", GetSecureSignedToken( "", AV104SDTFunIdFunAL, context));
         GxWebStd.gx_hidden_field( context, "PLIDIAS", StringUtil.LTrim( StringUtil.NToC( (decimal)(A1301PLiDias), 6, 0, ",", "")));
         GxWebStd.gx_hidden_field( context, "TLICPERMSU", StringUtil.RTrim( A1315TLicPermSu));
         GxWebStd.gx_hidden_field( context, "PLIANIOGOZ", StringUtil.LTrim( StringUtil.NToC( (decimal)(A1348PLiAnioGoz), 4, 0, ",", "")));
         GxWebStd.gx_hidden_field( context, "TLICREQACE", StringUtil.RTrim( A1313TLicReqAce));
         GxWebStd.gx_hidden_field( context, "PLIACEPTAD", StringUtil.RTrim( A1306PLiAceptad));
         GxWebStd.gx_hidden_field( context, "PLIFECFIN", context.localUtil.DToC( A1303PLiFecFin, 0, "/"));
         GxWebStd.gx_hidden_field( context, "vCANTDIAS", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV28cantDias), 4, 0, ",", "")));
         GxWebStd.gx_hidden_field( context, "gxhash_vCANTDIAS", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV28cantDias), "ZZZ9"), context));
         GxWebStd.gx_hidden_field( context, "vTOTALDIAS", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV94totalDias), 4, 0, ",", "")));
         GxWebStd.gx_hidden_field( context, "gxhash_vTOTALDIAS", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV94totalDias), "ZZZ9"), context));
         GxWebStd.gx_hidden_field( context, "PLICORREL", StringUtil.LTrim( StringUtil.NToC( (decimal)(A1299PLiCorrel), 10, 0, ",", "")));
         GxWebStd.gx_hidden_field( context, "TLICDES", StringUtil.RTrim( A1309TLicDes));
         GxWebStd.gx_hidden_field( context, "TLICABREVI", StringUtil.RTrim( A1317TLicAbrevi));
         GxWebStd.gx_hidden_field( context, "PLIFECREIN", context.localUtil.DToC( A1304PLiFecRein, 0, "/"));
         GxWebStd.gx_hidden_field( context, "PLIOBSFUN", StringUtil.RTrim( A1307PLiObsFun));
         GxWebStd.gx_hidden_field( context, "PLIOBSSUPE", StringUtil.RTrim( A1308PLiObsSupe));
         // PLIFECMODI is a date-time: TToC writes the date with "/" and the time with ":", joined
         // by a space.
         GxWebStd.gx_hidden_field( context, "PLIFECMODI", context.localUtil.TToC( A1346PLiFecModi, 10, 8, 0, 0, "/", ":", " "));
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
         // The grid's paging position travels with the form: the first record number on the
         // current page (up to 15 digits) and a one-digit end-of-data flag.
         GxWebStd.gx_hidden_field( context, "GRIDPLANLICENCIA_nFirstRecordOnPage", StringUtil.LTrim( StringUtil.NToC( (decimal)(GRIDPLANLICENCIA_nFirstRecordOnPage), 15, 0, ",", "")));
         GxWebStd.gx_hidden_field( context, "GRIDPLANLICENCIA_nEOF", StringUtil.LTrim( StringUtil.NToC( (decimal)(GRIDPLANLICENCIA_nEOF), 1, 0, ",", "")));
      }

      /// <summary>
      /// The order of these calls matters. Page hiddens come first, then the focus control, the
      /// AJAX key, the security token, component objects, server commands and state. All of them
      /// precede "&lt;/form&gt;" so they are posted with the form, and the scripts are included
      /// only after the form closes.
      /// </summary>
      public override void RenderHtmlCloseForm( )
      {
         SendCloseFormHiddens( ) ;
         GxWebStd.gx_hidden_field( context, "GX_FocusControl", GX_FocusControl);
         SendAjaxEncryptionKey();
         SendSecurityToken((string)(sPrefix));
         SendComponentObjects();
         SendServerCommands();
         SendState();
         // On SPA requests output is switched off around the closing tag, so the tag is not
         // written. Output is switched back on afterwards so include_jscripts still emits its
         // scripts.
         if ( context.isSpaRequest( ) )
         {
            disableOutput();
         }
         context.WriteHtmlTextNl( "</form>") ;
         if ( context.isSpaRequest( ) )
         {
            enableOutput();
         }
         include_jscripts( ) ;
      }

      public override void RenderHtmlContent( )
      {
         // gxajaxcallmode is 1 during an AJAX call-mode request and 0 otherwise. The body wrapper
         // is written only for a normal request that has no web error.
         gxajaxcallmode = (short)(isAjaxCallMode( ) ? 1 : 0);
         if ( ( gxajaxcallmode == 0 ) && ( GxWebError == 0 ) )
         {
            context.WriteHtmlText( "<div") ;
            // When Form.Class is blank after RTrim, the default "form-horizontal Form" is used,
            // and "-fx" is appended in either case. For example, a blank class gives "gx-ct-body
            // form-horizontal Form-fx".
            GxWebStd.ClassAttribute( context, "gx-ct-body"+" "+(StringUtil.StrCmp(StringUtil.RTrim( Form.Class), "")==0 ? "form-horizontal Form" : Form.Class)+"-fx");
            context.WriteHtmlText( ">") ;
            WE3X2( ) ;
            context.WriteHtmlText( "</div>") ;
         }
      }

      public override void DispatchEvents( )
      {
         EVT3X2( ) ;
      }

      /// <summary>
      /// Returning false reports that this page defines no Enter event.
      /// </summary>
      public override bool HasEnterEvent( )
      {
         return false ;
      }

      public override GeneXus.Http.GXWebForm GetForm( )
      {
         return (Form) ;
      }

      /// <summary>
      /// formatLink builds the link back to this page's own .aspx.
      /// </summary>
      public override string GetSelfLink( )
      {
         return formatLink("planlicenciasupervisor.aspx") ;
      }

      public override String GetPgmname( )
      {
         return "PlanLicenciaSupervisor" ;
      }

      public override String GetPgmdesc( )
      {
         return "Supervisar licencias" ;
      }

      /// <summary>
      /// Writes the opening layout once per load. While wbLoad is false it opens the section, main
      /// table, row and column divs and calls wb_table1_6_3X2 with true. When nGXWrapped is 1, it
      /// writes the headers and opens the form before that. Once wbLoad is true it calls
      /// wb_table1_6_3X2 with false, so no new markup is opened. AJAX requests switch output off
      /// before any of this is written.
      /// </summary>
      protected void WB3X0( )
      {
         if ( context.isAjaxRequest( ) )
         {
            disableOutput();
         }
         if ( ! wbLoad )
         {
            if ( nGXWrapped == 1 )
            {
               RenderHtmlHeaders( ) ;
               RenderHtmlOpenForm( ) ;
            }
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "Section", "left", "top", " "+"data-gx-base-lib=\"bootstrapv3\""+" "+"data-abstract-form"+" ", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, divMaintable_Internalname, 1, 0, "px", 0, "px", "Table", "left", "top", "", "", "div");
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-12", "left", "top", "", "", "div");
            wb_table1_6_3X2( true) ;
         }
         else
         {
            wb_table1_6_3X2( false) ;
         }
      }

      /// <summary>
      /// Closes what WB3X0 and the table routine opened. With wbgen true, the first two gx_div_end
      /// calls close the column and row around the table. A new row then holds the ErrorViewer
      /// message list, and the last two calls close the main table div and the section div, so the
      /// error row sits inside the main table.
      /// </summary>
      protected void wb_table1_6_3X2e( bool wbgen )
      {
         if ( wbgen )
         {
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-12", "left", "top", "", "", "div");
            ClassString = "ErrorViewer";
            StyleString = "";
            GxWebStd.gx_msg_list( context, "", (int)context.GX_msglist.DisplayMode, StyleString, ClassString, "", "false");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            /* End Div Control */
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
         }
         // Only when wbEnd is 98 is the grid container finished. wbEnd is reset to 0 first so this
         // block runs once per such signal.
         if ( wbEnd == 98 )
         {
            wbEnd = 0;
            if ( isFullAjaxMode( ) )
            {
               // A wrapped grid needs only its closing table and div tags. Otherwise the grid is
               // sent as a container object that carries its paging properties.
               if ( GridplanlicenciaContainer.GetWrapped() == 1 )
               {
                  context.WriteHtmlText( "</table>") ;
                  context.WriteHtmlText( "</div>") ;
               }
               else
               {
                  GridplanlicenciaContainer.AddObjectProperty("GRIDPLANLICENCIA_nEOF", GRIDPLANLICENCIA_nEOF);
                  GridplanlicenciaContainer.AddObjectProperty("GRIDPLANLICENCIA_nFirstRecordOnPage", GRIDPLANLICENCIA_nFirstRecordOnPage);
                  // AV114GXV1 takes the current grid row index nGXsfl_98_idx.
                  AV114GXV1 = nGXsfl_98_idx ;
                  sStyleString = "" ;
                  context.WriteHtmlText( "<div id=\""+"GridplanlicenciaContainerDiv"+"\" "+sStyleString+"></div>") ;
                  context.httpAjaxContext.ajax_rsp_assign_grid("_Gridplanlicencia", GridplanlicenciaContainer);
                  // Only full, non-SPA page loads get the grid's JavaScript source as a hidden
                  // field. AJAX and SPA requests get the grid values through gx_hidden_field.
                  // Plain requests write the values as a raw input whose value is in single
                  // quotes.
                  if ( ! context.isAjaxRequest( ) && ! context.isSpaRequest( ) )
                  {
                     GxWebStd.gx_hidden_field( context, "GridplanlicenciaContainerData", GridplanlicenciaContainer.ToJavascriptSource());
                  }
                  if ( context.isAjaxRequest( ) || context.isSpaRequest( ) )
                  {
                     GxWebStd.gx_hidden_field( context, "GridplanlicenciaContainerDataV", GridplanlicenciaContainer.GridValuesHidden());
                  }
                  else
                  {
                     context.WriteHtmlText( "<input type=\"hidden\" "+"name=\""+"GridplanlicenciaContainerDataV"+"\" value='"+GridplanlicenciaContainer.GridValuesHidden()+"'/>") ;
                  }
               }
            }
         }
         // wbLoad is set whether or not wbgen was true, so later WB3X0 calls take the branch that
         // opens no markup.
         wbLoad = true;
      }

      /// <summary>
      /// Resets the load, start and end flags and the context's return and handled markers, then
      /// calls STRUP3X0, so each request starts with no layout marked as written. Meta items are
      /// added only for non-SPA requests, and the generator item only when ExposeMetadata returns
      /// true.
      /// </summary>
      protected void START3X2( )
      {
         wbLoad = false;
         wbEnd = 0;
         wbStart = 0;
         if ( ! context.isSpaRequest( ) )
         {
            if ( context.ExposeMetadata( ) )
            {
               Form.Meta.addItem("generator", "GeneXus .NET Framework 17_0_9-159740", 0) ;
            }
            Form.Meta.addItem("description", "Supervisar licencias", 0) ;
         }
         context.wjLoc = "" ;
         context.nUserReturn = 0 ;
         context.wbHandled = 0 ;
         wbErr = false;
         STRUP3X0( ) ;
      }

      /// <summary>
      /// Runs start-up before event dispatch, so EVT3X2 sees flags and context markers freshly
      /// reset by START3X2.
      /// </summary>
      protected void WS3X2( )
      {
         START3X2( ) ;
         EVT3X2( ) ;
      }
   }
}
