/*
 * Configures the controls of a web page titled "Supervisar licencias", which filters records and
 * lists them in a grid. The filters are combos for year, search mode, state, acceptance and order,
 * plus a checkbox. init_web_controls names the filter and per-row grid controls, fills combo items
 * and runs bound variables through getValidValue. initialize_properties sets theme, captions,
 * enabled and visible flags and grid settings, after init_default_properties has assigned the
 * internal names that AssignProp calls use to address controls. The class also reports Ajax event
 * support and a "Warn" session-timeout setting.
 */
using GeneXus.Application;
using GeneXus.Metadata;
using System;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System.Web.UI;
using GeneXus.WebControls;
using System.Web.UI.HtmlControls;
using GeneXus.Http;
using System.Xml.Serialization;
namespace GeneXus.Programs {
	public partial class planlicenciasupervisor : GeneXus.Http.GXDataArea , System.Web.SessionState.IRequiresSessionState
	{
		/// <summary>
		/// Sets names, items and web tags for every filter control and for the current grid row's
		/// state combo and acceptance checkbox, then pushes the bound variables to the client
		/// through AssignAttri.
		/// </summary>
		protected void init_web_controls( )
		{
			cmbavAnio.Name = "vANIO";
			cmbavAnio.WebTags = "";
			// No items are added to the year combo in this method, so this block runs only if the
			// combo already holds items when the method is called.
			if ( cmbavAnio.ItemCount > 0 )
			{
				// The short year is formatted as a four-digit string, passed through
				// getValidValue, then parsed back to short; for example 2024 becomes "2024" and,
				// if accepted, 2024 again.
				AV21anio = (short)(NumberUtil.Val( cmbavAnio.getValidValue(StringUtil.Trim( StringUtil.Str( (decimal)(AV21anio), 4, 0))), "."));
				// LTrimStr sends the year without leading blanks, while the other numeric combos
				// below send Str output of width one.
				AssignAttri("", false, "AV21anio", StringUtil.LTrimStr( (decimal)(AV21anio), 4, 0));
			}
			cmbavModalidadbusqueda.Name = "vMODALIDADBUSQUEDA";
			cmbavModalidadbusqueda.WebTags = "";
			// Value "0" is labelled "igual a" (equal to) and "1" "inicia con" (starts with); the
			// stored variable is a short, so only these two digits are expected.
			cmbavModalidadbusqueda.addItem("0", "igual a", 0);
			cmbavModalidadbusqueda.addItem("1", "inicia con", 0);
			if ( cmbavModalidadbusqueda.ItemCount > 0 )
			{
				// Same round trip as the year but with width one: AV95ModalidadBusqueda 1 becomes
				// "1" and parses back to 1.
				AV95ModalidadBusqueda = (short)(NumberUtil.Val( cmbavModalidadbusqueda.getValidValue(StringUtil.Trim( StringUtil.Str( (decimal)(AV95ModalidadBusqueda), 1, 0))), "."));
				AssignAttri("", false, "AV95ModalidadBusqueda", StringUtil.Str( (decimal)(AV95ModalidadBusqueda), 1, 0));
			}
			dynavTlicidf.Name = "vTLICIDF";
			dynavTlicidf.WebTags = "";
			chkavCondiaspendientes.Name = "vCONDIASPENDIENTES";
			chkavCondiaspendientes.WebTags = "";
			chkavCondiaspendientes.Caption = "";
			AssignProp("", false, chkavCondiaspendientes_Internalname, "TitleCaption", chkavCondiaspendientes.Caption, true);
			chkavCondiaspendientes.CheckedValue = "false";
			// Converting the bool to a string and back leaves its value unchanged; it only passes
			// it through the string form used by the checkbox.
			AV29conDiasPendientes = StringUtil.StrToBool( StringUtil.BoolToStr( AV29conDiasPendientes));
			AssignAttri("", false, "AV29conDiasPendientes", AV29conDiasPendientes);
			cmbavPliestadof.Name = "vPLIESTADOF";
			cmbavPliestadof.WebTags = "";
			// "TO" is the first state option and has an empty caption, unlike the other five,
			// which carry labels.
			cmbavPliestadof.addItem("TO", "", 0);
			cmbavPliestadof.addItem("N", "Sin estado", 0);
			cmbavPliestadof.addItem("SO", "Solicitud", 0);
			cmbavPliestadof.addItem("CO", "Confirm.", 0);
			cmbavPliestadof.addItem("LI", "Liquidada", 0);
			cmbavPliestadof.addItem("SU", "Suspend.", 0);
			if ( cmbavPliestadof.ItemCount > 0 )
			{
				AV55PLiEstadoF = cmbavPliestadof.getValidValue(AV55PLiEstadoF);
				AssignAttri("", false, "AV55PLiEstadoF", AV55PLiEstadoF);
			}
			cmbavPliaceptadaf.Name = "vPLIACEPTADAF";
			cmbavPliaceptadaf.WebTags = "";
			// The empty value comes first, so an unset acceptance filter matches an existing item.
			cmbavPliaceptadaf.addItem("", "", 0);
			cmbavPliaceptadaf.addItem("S", "Aceptadas", 0);
			cmbavPliaceptadaf.addItem("N", "No aceptadas", 0);
			if ( cmbavPliaceptadaf.ItemCount > 0 )
			{
				AV53PLiAceptadaF = cmbavPliaceptadaf.getValidValue(AV53PLiAceptadaF);
				AssignAttri("", false, "AV53PLiAceptadaF", AV53PLiAceptadaF);
			}
			cmbavOrden.Name = "vORDEN";
			cmbavOrden.WebTags = "";
			// Item values are not in list order: "2" (surname and start) is listed before "1"
			// (start).
			cmbavOrden.addItem("0", "Apellidos y Tipo", 0);
			cmbavOrden.addItem("2", "Apellidos e Inicio", 0);
			cmbavOrden.addItem("1", "Inicio", 0);
			if ( cmbavOrden.ItemCount > 0 )
			{
				AV52orden = (short)(NumberUtil.Val( cmbavOrden.getValidValue(StringUtil.Trim( StringUtil.Str( (decimal)(AV52orden), 1, 0))), "."));
				AssignAttri("", false, "AV52orden", StringUtil.Str( (decimal)(AV52orden), 1, 0));
			}
			// The row index is appended so that each grid row gets a distinct control name, such
			// as CTLPLIESTADO_ followed by the current index.
			GXCCtl = "CTLPLIESTADO_" + sGXsfl_98_idx;
			cmbavCtlpliestado.Name = GXCCtl;
			cmbavCtlpliestado.WebTags = "";
			cmbavCtlpliestado.addItem("", "", 0);
			cmbavCtlpliestado.addItem("N", "", 0);
			cmbavCtlpliestado.addItem("SO", "Solicitud", 0);
			cmbavCtlpliestado.addItem("CO", "Confirmada", 0);
			cmbavCtlpliestado.addItem("LI", "Liquidada", 0);
			cmbavCtlpliestado.addItem("SU", "Suspendida", 0);
			cmbavCtlpliestado.addItem("TR", "Trasladada", 0);
			if ( cmbavCtlpliestado.ItemCount > 0 )
			{
				// AV114GXV1 is treated as a one-based position that must lie between 1 and the
				// collection Count; with Count 5 and AV114GXV1 3, item 3 is checked. Only an item
				// whose state is blank after RTrim is rewritten.
				if ( ( AV114GXV1 > 0 ) && ( AV17SDTPlanLicenciaGrid.Count >= AV114GXV1 ) && String.IsNullOrEmpty(StringUtil.RTrim( ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.Item(AV114GXV1)).gxTpr_Pliestado)) )
				{
					((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.Item(AV114GXV1)).gxTpr_Pliestado = cmbavCtlpliestado.getValidValue(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.Item(AV114GXV1)).gxTpr_Pliestado);
				}
			}
			GXCCtl = "CTLPLIACEPTADA_" + sGXsfl_98_idx;
			chkavCtlpliaceptada.Name = GXCCtl;
			chkavCtlpliaceptada.WebTags = "";
			chkavCtlpliaceptada.Caption = "";
			// The last argument depends on whether the grid is refreshing; the top-level checkbox
			// at the filter passes true instead.
			AssignProp("", false, chkavCtlpliaceptada_Internalname, "TitleCaption", chkavCtlpliaceptada.Caption, !bGXsfl_98_Refreshing);
			// The row checkbox's checked value is "N".
			chkavCtlpliaceptada.CheckedValue = "N";
		}

		/// <summary>
		/// Maps each control field to the string name used in the rendered page and by AssignProp,
		/// for example CONDIASPENDIENTES for the filter checkbox that init_web_controls addresses.
		/// </summary>
		protected void init_default_properties( )
		{
			divGroup2table_Internalname = "GROUP2TABLE";
			grpGroup2_Internalname = "GROUP2";
			cmbavAnio_Internalname = "vANIO";
			lblTbgrupolicencia_Internalname = "TBGRUPOLICENCIA";
			cmbavModalidadbusqueda_Internalname = "vMODALIDADBUSQUEDA";
			edtavGrupolicenciaf_Internalname = "vGRUPOLICENCIAF";
			imgImgbuscagrupo_Internalname = "IMGBUSCAGRUPO";
			divTable4_Internalname = "TABLE4";
			dynavTlicidf_Internalname = "vTLICIDF";
			edtavFunidf_Internalname = "vFUNIDF";
			imgImage1_Internalname = "IMAGE1";
			divTable8_Internalname = "TABLE8";
			chkavCondiaspendientes_Internalname = "vCONDIASPENDIENTES";
			lblTbcondiaspendientes_Internalname = "TBCONDIASPENDIENTES";
			divTable3_Internalname = "TABLE3";
			lblTextblock5_Internalname = "TEXTBLOCK5";
			cmbavPliestadof_Internalname = "vPLIESTADOF";
			cmbavPliaceptadaf_Internalname = "vPLIACEPTADAF";
			divTable11_Internalname = "TABLE11";
			cmbavOrden_Internalname = "vORDEN";
			edtavPlifeciniciof_Internalname = "vPLIFECINICIOF";
			edtavPlifecfinf_Internalname = "vPLIFECFINF";
			bttRenovar_Internalname = "RENOVAR";
			divTable6_Internalname = "TABLE6";
			divTable5_Internalname = "TABLE5";
			grpGroup1_Internalname = "GROUP1";
			imgImgconfirmartodos_Internalname = "IMGCONFIRMARTODOS";
			imgImgimpresion_Internalname = "IMGIMPRESION";
			imgImgexcel2_Internalname = "IMGEXCEL2";
			divTable2_Internalname = "TABLE2";
			// Grid column names carry no row suffix here; the per-row Name values built in
			// init_web_controls add the index.
			edtavCtlfunapenom_Internalname = "CTLFUNAPENOM";
			edtavCtlcalferdsc_Internalname = "CTLCALFERDSC";
			edtavCtltlicdesgrid_Internalname = "CTLTLICDESGRID";
			edtavCtltotaldias_Internalname = "CTLTOTALDIAS";
			edtavCtlplidiase_Internalname = "CTLPLIDIASE";
			edtavCtlplifecinicio_Internalname = "CTLPLIFECINICIO";
			edtavCtlplifecfin_Internalname = "CTLPLIFECFIN";
			edtavCtlplifecreintegro_Internalname = "CTLPLIFECREINTEGRO";
			cmbavCtlpliestado_Internalname = "CTLPLIESTADO";
			chkavCtlpliaceptada_Internalname = "CTLPLIACEPTADA";
			edtavConfirmada_Internalname = "vCONFIRMADA";
			edtavFormaceptacion_Internalname = "vFORMACEPTACION";
			edtavVer_Internalname = "vVER";
			edtavAgregar_Internalname = "vAGREGAR";
			edtavModificar_Internalname = "vMODIFICAR";
			edtavEliminar_Internalname = "vELIMINAR";
			edtavCtlfunid_Internalname = "CTLFUNID";
			edtavCtlfunal_Internalname = "CTLFUNAL";
			edtavCtlplicorrel_Internalname = "CTLPLICORREL";
			lblTbmasde400_Internalname = "TBMASDE400";
			bttButton1_Internalname = "BUTTON1";
			divTable1_Internalname = "TABLE1";
			divTable10_Internalname = "TABLE10";
			tblTable9_Internalname = "TABLE9";
			divMaintable_Internalname = "MAINTABLE";
			Form.Internalname = "FORM";
			subGridplanlicencia_Internalname = "GRIDPLANLICENCIA";
		}

		/// <summary>
		/// Called to set up the page's control properties; the internal names are assigned first so
		/// that the later settings refer to named controls.
		/// </summary>
		public override void initialize_properties( )
		{
			context.SetDefaultTheme("FennovanCarmine");
			// For SPA requests JavaScript output is switched off while properties are set and
			// switched back on at the end; the two checks must stay paired.
			if ( context.isSpaRequest( ) )
			{
				disableJsOutput();
			}
			init_default_properties();
			chkavCondiaspendientes.Caption = "Con días pendientes";
			edtavCtlplicorrel_Jsonclick = "";
			edtavCtlfunal_Jsonclick = "";
			edtavCtlfunid_Jsonclick = "";
			edtavEliminar_Jsonclick = "";
			edtavEliminar_Enabled = 1;
			edtavModificar_Jsonclick = "";
			edtavModificar_Enabled = 1;
			edtavAgregar_Jsonclick = "";
			edtavAgregar_Enabled = 1;
			edtavVer_Jsonclick = "";
			edtavVer_Enabled = 1;
			edtavFormaceptacion_Jsonclick = "";
			edtavFormaceptacion_Enabled = 1;
			edtavConfirmada_Jsonclick = "";
			// In this method's settings, -1 is used for visible and hovering flags, and 1 or 0 for
			// plain on and off.
			edtavConfirmada_Visible = -1;
			edtavConfirmada_Enabled = 1;
			chkavCtlpliaceptada.Caption = "";
			cmbavCtlpliestado_Jsonclick = "";
			edtavCtlplifecreintegro_Jsonclick = "";
			edtavCtlplifecfin_Jsonclick = "";
			edtavCtlplifecinicio_Jsonclick = "";
			edtavCtlplidiase_Jsonclick = "";
			edtavCtltotaldias_Jsonclick = "";
			edtavCtltlicdesgrid_Jsonclick = "";
			edtavCtlcalferdsc_Jsonclick = "";
			edtavCtlfunapenom_Jsonclick = "";
			lblTbmasde400_Visible = 1;
			subGridplanlicencia_Allowcollapsing = 0;
			subGridplanlicencia_Allowhovering = -1;
			subGridplanlicencia_Allowselection = 1;
			// These grid columns are set to 0 here and set again to -1 further down; the later
			// assignment is the one that remains after this method.
			edtavCtlplicorrel_Enabled = 0;
			edtavCtlfunal_Enabled = 0;
			edtavCtlfunid_Enabled = 0;
			chkavCtlpliaceptada.Enabled = 0;
			cmbavCtlpliestado.Enabled = 0;
			edtavCtlplifecreintegro_Enabled = 0;
			edtavCtlplifecfin_Enabled = 0;
			edtavCtlplifecinicio_Tooltiptext = "";
			edtavCtlplifecinicio_Enabled = 0;
			edtavCtlplidiase_Enabled = 0;
			edtavCtltotaldias_Enabled = 0;
			edtavCtltlicdesgrid_Enabled = 0;
			edtavCtlcalferdsc_Enabled = 0;
			edtavCtlfunapenom_Enabled = 0;
			subGridplanlicencia_Header = "";
			edtavVer_Visible = -1;
			subGridplanlicencia_Class = "Grid";
			subGridplanlicencia_Backcolorstyle = 0;
			edtavPlifecfinf_Jsonclick = "";
			edtavPlifecfinf_Enabled = 1;
			edtavPlifeciniciof_Jsonclick = "";
			edtavPlifeciniciof_Enabled = 1;
			cmbavOrden_Jsonclick = "";
			cmbavOrden.Enabled = 1;
			cmbavPliaceptadaf_Jsonclick = "";
			cmbavPliaceptadaf.Enabled = 1;
			cmbavPliestadof_Jsonclick = "";
			cmbavPliestadof.Enabled = 1;
			lblTbcondiaspendientes_Visible = 1;
			chkavCondiaspendientes.Enabled = 1;
			edtavFunidf_Jsonclick = "";
			edtavFunidf_Enabled = 1;
			dynavTlicidf_Jsonclick = "";
			dynavTlicidf.Enabled = 1;
			edtavGrupolicenciaf_Jsonclick = "";
			edtavGrupolicenciaf_Enabled = 1;
			cmbavModalidadbusqueda_Jsonclick = "";
			cmbavModalidadbusqueda.Enabled = 1;
			cmbavAnio_Jsonclick = "";
			cmbavAnio.Enabled = 1;
			// Message shown by the label named TBMASDE400, asking the user to enter a license
			// group or an employee number.
			lblTbmasde400_Caption = "Por favor ingrese grupo de licencia o número de funcionario.";
			lblTbgrupolicencia_Caption = "Grupo de licencia";
			chkavCondiaspendientes.Visible = 1;
			edtavFormaceptacion_Visible = -1;
			edtavEliminar_Visible = -1;
			edtavModificar_Visible = -1;
			edtavAgregar_Visible = -1;
			subGridplanlicencia_Sortable = 0;
			edtavCtlplicorrel_Enabled = -1;
			edtavCtlfunal_Enabled = -1;
			edtavCtlfunid_Enabled = -1;
			chkavCtlpliaceptada.Enabled = -1;
			cmbavCtlpliestado.Enabled = -1;
			edtavCtlplifecreintegro_Enabled = -1;
			edtavCtlplifecfin_Enabled = -1;
			edtavCtlplifecinicio_Enabled = -1;
			edtavCtlplidiase_Enabled = -1;
			edtavCtltotaldias_Enabled = -1;
			edtavCtltlicdesgrid_Enabled = -1;
			edtavCtlcalferdsc_Enabled = -1;
			edtavCtlfunapenom_Enabled = -1;
			Form.Headerrawhtml = "";
			Form.Background = "";
			// Text colour black (0x000000) on a white background (0xFFFFFF).
			Form.Textcolor = (int)(0x000000);
			Form.Backcolor = (int)(0xFFFFFF);
			Form.Caption = "Supervisar licencias";
			// The grid rows value is 12.
			subGridplanlicencia_Rows = 12;
			context.GX_msglist.DisplayMode = 1;
			if ( context.isSpaRequest( ) )
			{
				enableJsOutput();
			}
		}

		/// <summary>
		/// Returning true declares that this page handles Ajax events.
		/// </summary>
		public override bool SupportAjaxEvent( )
		{
			return true ;
		}

		/// <summary>
		/// "Warn" is the value this page returns as its behaviour when the session times out.
		/// </summary>
		public override string AjaxOnSessionTimeout( )
		{
			return "Warn";
		}
	}
}
