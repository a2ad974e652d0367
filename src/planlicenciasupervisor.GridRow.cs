/*
 * Renders one line of the plan-licencia grid. It takes the item at position AV114GXV1 of the
 * AV17SDTPlanLicenciaGrid collection and turns its fields into column properties on a new
 * GXWebRow. The row counter nGXsfl_98_idx and its four-digit text form sGXsfl_98_idx are state
 * shared with the rest of the class. They decide whether a line is written at all, and they give
 * each per-row control name and event string its suffix. At the end they are advanced so the next
 * call writes the next line. When the container reports it is wrapped, raw table row and cell HTML
 * is written around each column; otherwise only the row object is built and added to the
 * container.
 */
using System;
using GeneXus.Http;
using GeneXus.Utils;
using GeneXus.WebControls;
namespace GeneXus.Programs {
   public partial class planlicenciasupervisor : GXDataArea, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Adds at most one row per call and leaves nGXsfl_98_idx pointing at the next line, so
      /// successive calls fill the grid in order.
      /// </summary>
      protected void sendrow_982( )
      {
         /* Start of Send a grid line */
         SubsflControlProps_982( ) ;
         // WB3X0 runs before the page-size check, so it runs even on a call that writes no line.
         WB3X0( ) ;
         // Lines beyond the page size are not written. With 10 records per page, an index of 11
         // skips the whole body and leaves the counter unchanged, because the counter is only
         // advanced inside this block.
         if ( nGXsfl_98_idx <= subGridplanlicencia_fnc_Recordsperpage( ) )
         {
            // A new row object is created for every line and only joins the container at AddRow
            // near the end, so every column below must be added before that call.
            GridplanlicenciaRow = GXWebRow.GetNew(context,GridplanlicenciaContainer);
            // Backcolorstyle picks how lines are coloured: 0 and 2 use the Odd class suffix, 1
            // uses Uniform with the shared Allbackcolor, and 3 alternates Even and Odd by index
            // parity. Any other value leaves style, colour and class as the previous line set
            // them, since they are fields.
            if ( subGridplanlicencia_Backcolorstyle == 0 )
            {
               subGridplanlicencia_Backstyle = 0;
               // The suffix is only appended when a base class is set; with an empty class,
               // Linesclass keeps whatever value it already had.
               if ( StringUtil.StrCmp(subGridplanlicencia_Class, "") != 0 )
               {
                  subGridplanlicencia_Linesclass = subGridplanlicencia_Class+"Odd";
               }
            }
            else if ( subGridplanlicencia_Backcolorstyle == 1 )
            {
               subGridplanlicencia_Backstyle = 0;
               // Uniform style copies the single Allbackcolor value onto every line.
               subGridplanlicencia_Backcolor = subGridplanlicencia_Allbackcolor;
               if ( StringUtil.StrCmp(subGridplanlicencia_Class, "") != 0 )
               {
                  subGridplanlicencia_Linesclass = subGridplanlicencia_Class+"Uniform";
               }
            }
            else if ( subGridplanlicencia_Backcolorstyle == 2 )
            {
               // Style 2 switches the background style to 1 but clears the explicit colour to 0.
               subGridplanlicencia_Backstyle = 1;
               if ( StringUtil.StrCmp(subGridplanlicencia_Class, "") != 0 )
               {
                  subGridplanlicencia_Linesclass = subGridplanlicencia_Class+"Odd";
               }
               subGridplanlicencia_Backcolor = 0;
            }
            else if ( subGridplanlicencia_Backcolorstyle == 3 )
            {
               subGridplanlicencia_Backstyle = 1;
               // Parity comes from the row index: index 2 gets the Even class and index 3 gets
               // Odd. The colour is 0 in both branches, so only the class differs between
               // alternate lines.
               if ( nGXsfl_98_idx % 2 == 0 )
               {
                  subGridplanlicencia_Backcolor = 0;
                  if ( StringUtil.StrCmp(subGridplanlicencia_Class, "") != 0 )
                  {
                     subGridplanlicencia_Linesclass = subGridplanlicencia_Class+"Even";
                  }
               }
               else
               {
                  subGridplanlicencia_Backcolor = 0;
                  if ( StringUtil.StrCmp(subGridplanlicencia_Class, "") != 0 )
                  {
                     subGridplanlicencia_Linesclass = subGridplanlicencia_Class+"Odd";
                  }
               }
            }
            /* Start of table 'Row' */
            if ( GridplanlicenciaContainer.GetWrapped() == 1 )
            {
               // The raw tr and td tags are written only when GetWrapped() returns 1. The gxrow
               // attribute carries the padded index, for example gxrow="0003" for index 3.
               context.WriteHtmlText( "<tr ") ;
               context.WriteHtmlText( " class=\"Grid\" style=\"\"") ;
               context.WriteHtmlText( " gxrow=\""+sGXsfl_98_idx+"\">") ;
            }
            /* ' Column' */
            if ( GridplanlicenciaContainer.GetWrapped() == 1 )
            {
               // Every column follows the same pattern: an optional opening cell tag, then one
               // AddColumnProperties call. That call reads its value from the collection item at
               // AV114GXV1, not from the row counter.
               context.WriteHtmlText( "<td valign=\"middle\" align=\"left\" style=\"\">") ;
            }
            /* Single line edit */
            ROClassString = "Attribute";
            // Text values are right-trimmed with RTrim before display. This name column passes 380
            // px as its width; the other text columns pass 0 there.
            GridplanlicenciaRow.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {(String)edtavCtlfunapenom_Internalname,StringUtil.RTrim( ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.Item(AV114GXV1)).gxTpr_Funapenom),(String)"",(String)"",(String)"'',false,''",(String)"",(String)"",(String)"",(String)"",(String)edtavCtlfunapenom_Jsonclick,(short)0,(String)"Attribute",(String)"",(String)ROClassString,(String)"",(String)"",(short)-1,(int)edtavCtlfunapenom_Enabled,(short)0,(String)"text",(String)"",(short)380,(String)"px",(short)17,(String)"px",(short)35,(short)0,(short)0,(short)98,(short)1,(short)-1,(short)-1,(bool)true,(String)"",(String)"left",(bool)true,(String)""});
            if ( GridplanlicenciaContainer.GetWrapped() == 1 )
            {
               context.WriteHtmlText( "<td valign=\"middle\" align=\"left\" style=\"\">") ;
            }
            /* Single line edit */
            ROClassString = "Attribute";
            // Same text pattern as the name column, reading Calferdsc; the value after the 17 px
            // height is 30 here against 35 for the name.
            GridplanlicenciaRow.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {(String)edtavCtlcalferdsc_Internalname,StringUtil.RTrim( ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.Item(AV114GXV1)).gxTpr_Calferdsc),(String)"",(String)"",(String)"'',false,''",(String)"",(String)"",(String)"",(String)"",(String)edtavCtlcalferdsc_Jsonclick,(short)0,(String)"Attribute",(String)"",(String)ROClassString,(String)"",(String)"",(short)-1,(int)edtavCtlcalferdsc_Enabled,(short)0,(String)"text",(String)"",(short)0,(String)"px",(short)17,(String)"px",(short)30,(short)0,(short)0,(short)98,(short)1,(short)-1,(short)-1,(bool)true,(String)"",(String)"left",(bool)true,(String)""});
            if ( GridplanlicenciaContainer.GetWrapped() == 1 )
            {
               context.WriteHtmlText( "<td valign=\"middle\" align=\"left\" style=\"\">") ;
            }
            /* Single line edit */
            ROClassString = "Attribute";
            // Tlicdesgrid is rendered exactly like the Calferdsc column, left-aligned with the
            // same sizes.
            GridplanlicenciaRow.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {(String)edtavCtltlicdesgrid_Internalname,StringUtil.RTrim( ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.Item(AV114GXV1)).gxTpr_Tlicdesgrid),(String)"",(String)"",(String)"'',false,''",(String)"",(String)"",(String)"",(String)"",(String)edtavCtltlicdesgrid_Jsonclick,(short)0,(String)"Attribute",(String)"",(String)ROClassString,(String)"",(String)"",(short)-1,(int)edtavCtltlicdesgrid_Enabled,(short)0,(String)"text",(String)"",(short)0,(String)"px",(short)17,(String)"px",(short)30,(short)0,(short)0,(short)98,(short)1,(short)-1,(short)-1,(bool)true,(String)"",(String)"left",(bool)true,(String)""});
            if ( GridplanlicenciaContainer.GetWrapped() == 1 )
            {
               // Numeric columns are right-aligned and carry inputmode numeric and a digits-only
               // pattern attribute, so browsers can offer a number keypad and flag non-digit
               // input.
               context.WriteHtmlText( "<td valign=\"middle\" align=\"right\" style=\"\">") ;
            }
            /* Single line edit */
            ROClassString = "Attribute";
            // Numbers are sent in two forms. NToC converts the decimal to plain text with length
            // 4, no decimals and a comma separator argument. localUtil.Format applies the ZZZZ
            // picture for the shown text. LTrim removes leading spaces from both.
            GridplanlicenciaRow.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {(String)edtavCtltotaldias_Internalname,StringUtil.LTrim( StringUtil.NToC( (decimal)(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.Item(AV114GXV1)).gxTpr_Totaldias), 4, 0, ",", "")),StringUtil.LTrim( ((edtavCtltotaldias_Enabled!=0) ? context.localUtil.Format( (decimal)(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.Item(AV114GXV1)).gxTpr_Totaldias), "ZZZZ") : context.localUtil.Format( (decimal)(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.Item(AV114GXV1)).gxTpr_Totaldias), "ZZZZ"))),(String)" inputmode=\"numeric\" pattern=\"[0-9]*\"",(String)"'',false,''",(String)"",(String)"",(String)"",(String)"",(String)edtavCtltotaldias_Jsonclick,(short)0,(String)"Attribute",(String)"",(String)ROClassString,(String)"",(String)"",(short)-1,(int)edtavCtltotaldias_Enabled,(short)0,(String)"text",(String)"1",(short)0,(String)"px",(short)17,(String)"px",(short)4,(short)0,(short)0,(short)98,(short)1,(short)-1,(short)0,(bool)true,(String)"",(String)"right",(bool)false,(String)""});
            if ( GridplanlicenciaContainer.GetWrapped() == 1 )
            {
               context.WriteHtmlText( "<td valign=\"middle\" align=\"right\" style=\"\">") ;
            }
            /* Single line edit */
            ROClassString = "Attribute";
            // Plidiase uses the same numeric pattern with length 6 and a six-position picture, so
            // values up to 999999 fit in the field.
            GridplanlicenciaRow.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {(String)edtavCtlplidiase_Internalname,StringUtil.LTrim( StringUtil.NToC( (decimal)(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.Item(AV114GXV1)).gxTpr_Plidiase), 6, 0, ",", "")),StringUtil.LTrim( ((edtavCtlplidiase_Enabled!=0) ? context.localUtil.Format( (decimal)(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.Item(AV114GXV1)).gxTpr_Plidiase), "ZZZZZZ") : context.localUtil.Format( (decimal)(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.Item(AV114GXV1)).gxTpr_Plidiase), "ZZZZZZ"))),(String)" inputmode=\"numeric\" pattern=\"[0-9]*\"",(String)"'',false,''",(String)"",(String)"",(String)"",(String)"",(String)edtavCtlplidiase_Jsonclick,(short)0,(String)"Attribute",(String)"",(String)ROClassString,(String)"",(String)"",(short)-1,(int)edtavCtlplidiase_Enabled,(short)0,(String)"text",(String)"1",(short)0,(String)"px",(short)17,(String)"px",(short)6,(short)0,(short)0,(short)98,(short)1,(short)-1,(short)0,(bool)true,(String)"",(String)"right",(bool)false,(String)""});
            if ( GridplanlicenciaContainer.GetWrapped() == 1 )
            {
               context.WriteHtmlText( "<td valign=\"middle\" align=\"center\" style=\"\">") ;
            }
            /* Single line edit */
            ROClassString = "Attribute";
            // Dates go through localUtil.Format with the 99/99/99 picture, and the same formatted
            // text fills both value slots. This is the only date column that passes a tooltip,
            // edtavCtlplifecinicio_Tooltiptext.
            GridplanlicenciaRow.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {(String)edtavCtlplifecinicio_Internalname,context.localUtil.Format(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.Item(AV114GXV1)).gxTpr_Plifecinicio, "99/99/99"),context.localUtil.Format( ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.Item(AV114GXV1)).gxTpr_Plifecinicio, "99/99/99"),(String)"",(String)"'',false,''",(String)"",(String)"",(String)edtavCtlplifecinicio_Tooltiptext,(String)"",(String)edtavCtlplifecinicio_Jsonclick,(short)0,(String)"Attribute",(String)"",(String)ROClassString,(String)"",(String)"",(short)-1,(int)edtavCtlplifecinicio_Enabled,(short)0,(String)"text",(String)"",(short)0,(String)"px",(short)17,(String)"px",(short)8,(short)0,(short)0,(short)98,(short)1,(short)-1,(short)0,(bool)true,(String)"",(String)"center",(bool)false,(String)""});
            if ( GridplanlicenciaContainer.GetWrapped() == 1 )
            {
               context.WriteHtmlText( "<td valign=\"middle\" align=\"center\" style=\"\">") ;
            }
            /* Single line edit */
            ROClassString = "Attribute";
            // Plifecfin is formatted like the start date but passes an empty tooltip.
            GridplanlicenciaRow.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {(String)edtavCtlplifecfin_Internalname,context.localUtil.Format(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.Item(AV114GXV1)).gxTpr_Plifecfin, "99/99/99"),context.localUtil.Format( ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.Item(AV114GXV1)).gxTpr_Plifecfin, "99/99/99"),(String)"",(String)"'',false,''",(String)"",(String)"",(String)"",(String)"",(String)edtavCtlplifecfin_Jsonclick,(short)0,(String)"Attribute",(String)"",(String)ROClassString,(String)"",(String)"",(short)-1,(int)edtavCtlplifecfin_Enabled,(short)0,(String)"text",(String)"",(short)0,(String)"px",(short)17,(String)"px",(short)8,(short)0,(short)0,(short)98,(short)1,(short)-1,(short)0,(bool)true,(String)"",(String)"center",(bool)false,(String)""});
            if ( GridplanlicenciaContainer.GetWrapped() == 1 )
            {
               context.WriteHtmlText( "<td valign=\"middle\" align=\"center\" style=\"\">") ;
            }
            /* Single line edit */
            ROClassString = "Attribute";
            // Third date column, with the same 99/99/99 formatting and centre alignment as the
            // other two dates.
            GridplanlicenciaRow.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {(String)edtavCtlplifecreintegro_Internalname,context.localUtil.Format(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.Item(AV114GXV1)).gxTpr_Plifecreintegro, "99/99/99"),context.localUtil.Format( ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.Item(AV114GXV1)).gxTpr_Plifecreintegro, "99/99/99"),(String)"",(String)"'',false,''",(String)"",(String)"",(String)"",(String)"",(String)edtavCtlplifecreintegro_Jsonclick,(short)0,(String)"Attribute",(String)"",(String)ROClassString,(String)"",(String)"",(short)-1,(int)edtavCtlplifecreintegro_Enabled,(short)0,(String)"text",(String)"",(short)0,(String)"px",(short)17,(String)"px",(short)8,(short)0,(short)0,(short)98,(short)1,(short)-1,(short)0,(bool)true,(String)"",(String)"center",(bool)false,(String)""});
            if ( GridplanlicenciaContainer.GetWrapped() == 1 )
            {
               context.WriteHtmlText( "<td valign=\"middle\" align=\"left\" style=\"\">") ;
            }
            /* ComboBox */
            if ( ( cmbavCtlpliestado.ItemCount == 0 ) && isAjaxCallMode( ) )
            {
               // The combo is filled only when it has no items and the request is an Ajax call, so
               // a combo that already holds items keeps them. Its name gets the row suffix, for
               // example CTLPLIESTADO_0003 for index 3, so each line has its own field name.
               GXCCtl = "CTLPLIESTADO_" + sGXsfl_98_idx;
               cmbavCtlpliestado.Name = GXCCtl;
               cmbavCtlpliestado.WebTags = "";
               // The list starts with an empty value and an N value, both without text. Five coded
               // states with Spanish captions follow.
               cmbavCtlpliestado.addItem("", "", 0);
               cmbavCtlpliestado.addItem("N", "", 0);
               cmbavCtlpliestado.addItem("SO", "Solicitud", 0);
               cmbavCtlpliestado.addItem("CO", "Confirmada", 0);
               cmbavCtlpliestado.addItem("LI", "Liquidada", 0);
               cmbavCtlpliestado.addItem("SU", "Suspendida", 0);
               cmbavCtlpliestado.addItem("TR", "Trasladada", 0);
               if ( cmbavCtlpliestado.ItemCount > 0 )
               {
                  // When AV114GXV1 is between 1 and Count and the item's Pliestado is blank after
                  // trimming, the field is overwritten with what getValidValue returns for it.
                  // This changes the collection item itself while the row is rendered.
                  if ( ( AV114GXV1 > 0 ) && ( AV17SDTPlanLicenciaGrid.Count >= AV114GXV1 ) && String.IsNullOrEmpty(StringUtil.RTrim( ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.Item(AV114GXV1)).gxTpr_Pliestado)) )
                  {
                     ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.Item(AV114GXV1)).gxTpr_Pliestado = cmbavCtlpliestado.getValidValue(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.Item(AV114GXV1)).gxTpr_Pliestado);
                  }
               }
            }
            // The combobox column is added with the item's trimmed Pliestado as its selected
            // value.
            GridplanlicenciaRow.AddColumnProperties("combobox", 2, isAjaxCallMode( ), new Object[] {(GXCombobox)cmbavCtlpliestado,(String)cmbavCtlpliestado_Internalname,StringUtil.RTrim( ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.Item(AV114GXV1)).gxTpr_Pliestado),(short)1,(String)cmbavCtlpliestado_Jsonclick,(short)0,(String)"'',false,''",(String)"char",(String)"",(short)-1,cmbavCtlpliestado.Enabled,(short)0,(short)0,(short)0,(String)"px",(short)0,(String)"px",(String)"",(String)"Attribute",(String)"",(String)"",(String)"",(String)"",(bool)true,(short)1});
            // CurrentValue and the Values property are set after the column is added. The last
            // AssignProp argument is the negation of bGXsfl_98_Refreshing, so it is false while
            // the grid is refreshing.
            cmbavCtlpliestado.CurrentValue = StringUtil.RTrim( ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.Item(AV114GXV1)).gxTpr_Pliestado);
            AssignProp("", false, cmbavCtlpliestado_Internalname, "Values", cmbavCtlpliestado.ToJavascriptSource(), !bGXsfl_98_Refreshing);
            if ( GridplanlicenciaContainer.GetWrapped() == 1 )
            {
               // The checkbox cell, like the confirm image cell after it, has no visibility test
               // and always shows in wrapped mode.
               context.WriteHtmlText( "<td valign=\"middle\" align=\"\" style=\""+""+"\">") ;
            }
            /* Check box */
            ClassString = "Attribute";
            StyleString = "";
            // Like the combo, the checkbox name carries the row suffix, for example
            // CTLPLIACEPTADA_0003.
            GXCCtl = "CTLPLIACEPTADA_" + sGXsfl_98_idx;
            chkavCtlpliaceptada.Name = GXCCtl;
            chkavCtlpliaceptada.WebTags = "";
            chkavCtlpliaceptada.Caption = "";
            AssignProp("", false, chkavCtlpliaceptada_Internalname, "TitleCaption", chkavCtlpliaceptada.Caption, !bGXsfl_98_Refreshing);
            chkavCtlpliaceptada.CheckedValue = "N";
            // The checkbox value is the item's Pliaceptada string as it stands, without trimming,
            // and the label passed is Aceptada.
            GridplanlicenciaRow.AddColumnProperties("checkbox", 1, isAjaxCallMode( ), new Object[] {(String)chkavCtlpliaceptada_Internalname,((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.Item(AV114GXV1)).gxTpr_Pliaceptada,(String)"Aceptada",(String)"",(short)-1,chkavCtlpliaceptada.Enabled,"S",(String)"",StyleString,ClassString,(String)"",(String)"",(String)""});
            if ( GridplanlicenciaContainer.GetWrapped() == 1 )
            {
               context.WriteHtmlText( "<td valign=\"middle\" align=\"\" style=\""+""+"\">") ;
            }
            /* Bitmap variable */
            TempTags = " " + ((edtavConfirmada_Enabled==0) || (edtavConfirmada_Visible==0) ? " " : " onfocus=\"gx.evt.onfocus(this, 109,'',false,'',98)\"");
            ClassString = "Image";
            StyleString = "";
            // IsBlob is true when the local AV30confirmada path is set, or when both it and
            // AV134Confirmada_GXI are blank. It is false only when the path is blank and the _GXI
            // value is set. Example: a blank path with _GXI set gives false, and the URL below
            // then comes from _GXI.
            AV30confirmada_IsBlob = (bool)((String.IsNullOrEmpty(StringUtil.RTrim( AV30confirmada))&&String.IsNullOrEmpty(StringUtil.RTrim( AV134Confirmada_GXI)))||!String.IsNullOrEmpty(StringUtil.RTrim( AV30confirmada)));
            // A non-blank local path wins and is turned into a relative URL; otherwise the _GXI
            // value is used unchanged.
            sImgUrl = (String.IsNullOrEmpty(StringUtil.RTrim( AV30confirmada)) ? AV134Confirmada_GXI : context.PathToRelativeUrl( AV30confirmada));
            // The click event string embeds the row suffix, for example E'CONFIRMADA'.0003, so the
            // handler can tell which line was clicked. This image passes -1 in the visibility
            // slot, where the next five images pass their _Visible flags.
            GridplanlicenciaRow.AddColumnProperties("bitmap", 1, isAjaxCallMode( ), new Object[] {(String)edtavConfirmada_Internalname,(String)sImgUrl,(String)"",(String)"",(String)"",context.GetTheme( ),(short)-1,(short)1,(String)"",(String)"Confirma licencia en estado de solicitud",(short)0,(short)-1,(short)0,(String)"px",(short)0,(String)"px",(short)0,(short)0,(short)5,(String)edtavConfirmada_Jsonclick,"'',false,'E\\'CONFIRMADA\\'."+sGXsfl_98_idx+"'",StyleString,ClassString,"","","","",TempTags,"","",(short)1,(Boolean)AV30confirmada_IsBlob,(Boolean)false,context.GetImageSrcSet( sImgUrl)});
            if ( GridplanlicenciaContainer.GetWrapped() == 1 )
            {
               // The cell is hidden with display:none when edtavFormaceptacion_Visible is 0. The
               // onfocus handler in TempTags is only added when the image is both enabled and
               // visible.
               context.WriteHtmlText( "<td valign=\"middle\" align=\"\" style=\""+((edtavFormaceptacion_Visible==0) ? "display:none;" : "")+"\">") ;
            }
            /* Bitmap variable */
            TempTags = " " + ((edtavFormaceptacion_Enabled==0) || (edtavFormaceptacion_Visible==0) ? " " : " onfocus=\"gx.evt.onfocus(this, 110,'',false,'',98)\"");
            ClassString = "Image";
            StyleString = "";
            // Same blob and URL rule as the confirm image, using the AV38formAceptacion path and
            // AV133Formaceptacion_GXI.
            AV38formAceptacion_IsBlob = (bool)((String.IsNullOrEmpty(StringUtil.RTrim( AV38formAceptacion))&&String.IsNullOrEmpty(StringUtil.RTrim( AV133Formaceptacion_GXI)))||!String.IsNullOrEmpty(StringUtil.RTrim( AV38formAceptacion)));
            sImgUrl = (String.IsNullOrEmpty(StringUtil.RTrim( AV38formAceptacion)) ? AV133Formaceptacion_GXI : context.PathToRelativeUrl( AV38formAceptacion));
            GridplanlicenciaRow.AddColumnProperties("bitmap", 1, isAjaxCallMode( ), new Object[] {(String)edtavFormaceptacion_Internalname,(String)sImgUrl,(String)"",(String)"",(String)"",context.GetTheme( ),edtavFormaceptacion_Visible,(short)1,(String)"",(String)"Imprime formulario de aceptación (individual)",(short)0,(short)-1,(short)0,(String)"px",(short)0,(String)"px",(short)0,(short)0,(short)5,(String)edtavFormaceptacion_Jsonclick,"'',false,'E\\'FORMULARIOACEPTACION\\'."+sGXsfl_98_idx+"'",StyleString,ClassString,"","","","",TempTags,"","",(short)1,(Boolean)AV38formAceptacion_IsBlob,(Boolean)false,context.GetImageSrcSet( sImgUrl)});
            if ( GridplanlicenciaContainer.GetWrapped() == 1 )
            {
               context.WriteHtmlText( "<td valign=\"middle\" align=\"\" style=\""+((edtavVer_Visible==0) ? "display:none;" : "")+"\">") ;
            }
            /* Bitmap variable */
            TempTags = " " + ((edtavVer_Enabled==0) || (edtavVer_Visible==0) ? " " : " onfocus=\"gx.evt.onfocus(this, 111,'',false,'',98)\"");
            ClassString = "Image";
            StyleString = "";
            // The view image uses the AV67ver path and AV135Ver_GXI under the same rule.
            AV67ver_IsBlob = (bool)((String.IsNullOrEmpty(StringUtil.RTrim( AV67ver))&&String.IsNullOrEmpty(StringUtil.RTrim( AV135Ver_GXI)))||!String.IsNullOrEmpty(StringUtil.RTrim( AV67ver)));
            sImgUrl = (String.IsNullOrEmpty(StringUtil.RTrim( AV67ver)) ? AV135Ver_GXI : context.PathToRelativeUrl( AV67ver));
            // This image passes an empty tooltip, while each of the other images in this group
            // passes a text.
            GridplanlicenciaRow.AddColumnProperties("bitmap", 1, isAjaxCallMode( ), new Object[] {(String)edtavVer_Internalname,(String)sImgUrl,(String)"",(String)"",(String)"",context.GetTheme( ),edtavVer_Visible,(short)1,(String)"","",(short)0,(short)-1,(short)0,(String)"px",(short)0,(String)"px",(short)0,(short)0,(short)5,(String)edtavVer_Jsonclick,"'',false,'E\\'VER\\'."+sGXsfl_98_idx+"'",StyleString,ClassString,"","","","",TempTags,"","",(short)1,(Boolean)AV67ver_IsBlob,(Boolean)false,context.GetImageSrcSet( sImgUrl)});
            if ( GridplanlicenciaContainer.GetWrapped() == 1 )
            {
               context.WriteHtmlText( "<td valign=\"middle\" align=\"\" style=\""+((edtavAgregar_Visible==0) ? "display:none;" : "")+"\">") ;
            }
            /* Bitmap variable */
            TempTags = " " + ((edtavAgregar_Enabled==0) || (edtavAgregar_Visible==0) ? " " : " onfocus=\"gx.evt.onfocus(this, 112,'',false,'',98)\"");
            ClassString = "Image";
            StyleString = "";
            // The add, modify and delete images follow the same shape; only the variable pair,
            // tooltip and event name change, for example E'AGREGAR'.0003.
            AV20agregar_IsBlob = (bool)((String.IsNullOrEmpty(StringUtil.RTrim( AV20agregar))&&String.IsNullOrEmpty(StringUtil.RTrim( AV130Agregar_GXI)))||!String.IsNullOrEmpty(StringUtil.RTrim( AV20agregar)));
            sImgUrl = (String.IsNullOrEmpty(StringUtil.RTrim( AV20agregar)) ? AV130Agregar_GXI : context.PathToRelativeUrl( AV20agregar));
            GridplanlicenciaRow.AddColumnProperties("bitmap", 1, isAjaxCallMode( ), new Object[] {(String)edtavAgregar_Internalname,(String)sImgUrl,(String)"",(String)"",(String)"",context.GetTheme( ),edtavAgregar_Visible,(short)1,(String)"","Agrega",(short)0,(short)-1,(short)0,(String)"px",(short)0,(String)"px",(short)0,(short)0,(short)5,(String)edtavAgregar_Jsonclick,"'',false,'E\\'AGREGAR\\'."+sGXsfl_98_idx+"'",StyleString,ClassString,"","","","",TempTags,"","",(short)1,(Boolean)AV20agregar_IsBlob,(Boolean)false,context.GetImageSrcSet( sImgUrl)});
            if ( GridplanlicenciaContainer.GetWrapped() == 1 )
            {
               context.WriteHtmlText( "<td valign=\"middle\" align=\"\" style=\""+((edtavModificar_Visible==0) ? "display:none;" : "")+"\">") ;
            }
            /* Bitmap variable */
            TempTags = " " + ((edtavModificar_Enabled==0) || (edtavModificar_Visible==0) ? " " : " onfocus=\"gx.evt.onfocus(this, 113,'',false,'',98)\"");
            ClassString = "Image";
            StyleString = "";
            // Modify image: the AV51modificar path wins over AV131Modificar_GXI when non-blank.
            AV51modificar_IsBlob = (bool)((String.IsNullOrEmpty(StringUtil.RTrim( AV51modificar))&&String.IsNullOrEmpty(StringUtil.RTrim( AV131Modificar_GXI)))||!String.IsNullOrEmpty(StringUtil.RTrim( AV51modificar)));
            sImgUrl = (String.IsNullOrEmpty(StringUtil.RTrim( AV51modificar)) ? AV131Modificar_GXI : context.PathToRelativeUrl( AV51modificar));
            GridplanlicenciaRow.AddColumnProperties("bitmap", 1, isAjaxCallMode( ), new Object[] {(String)edtavModificar_Internalname,(String)sImgUrl,(String)"",(String)"",(String)"",context.GetTheme( ),edtavModificar_Visible,(short)1,(String)"","Modifica",(short)0,(short)-1,(short)0,(String)"px",(short)0,(String)"px",(short)0,(short)0,(short)5,(String)edtavModificar_Jsonclick,"'',false,'E\\'MODIFICAR\\'."+sGXsfl_98_idx+"'",StyleString,ClassString,"","","","",TempTags,"","",(short)1,(Boolean)AV51modificar_IsBlob,(Boolean)false,context.GetImageSrcSet( sImgUrl)});
            if ( GridplanlicenciaContainer.GetWrapped() == 1 )
            {
               context.WriteHtmlText( "<td valign=\"middle\" align=\"\" style=\""+((edtavEliminar_Visible==0) ? "display:none;" : "")+"\">") ;
            }
            /* Bitmap variable */
            TempTags = " " + ((edtavEliminar_Enabled==0) || (edtavEliminar_Visible==0) ? " " : " onfocus=\"gx.evt.onfocus(this, 114,'',false,'',98)\"");
            ClassString = "Image";
            StyleString = "";
            // Delete image: the AV34eliminar path wins over AV132Eliminar_GXI when non-blank.
            AV34eliminar_IsBlob = (bool)((String.IsNullOrEmpty(StringUtil.RTrim( AV34eliminar))&&String.IsNullOrEmpty(StringUtil.RTrim( AV132Eliminar_GXI)))||!String.IsNullOrEmpty(StringUtil.RTrim( AV34eliminar)));
            sImgUrl = (String.IsNullOrEmpty(StringUtil.RTrim( AV34eliminar)) ? AV132Eliminar_GXI : context.PathToRelativeUrl( AV34eliminar));
            GridplanlicenciaRow.AddColumnProperties("bitmap", 1, isAjaxCallMode( ), new Object[] {(String)edtavEliminar_Internalname,(String)sImgUrl,(String)"",(String)"",(String)"",context.GetTheme( ),edtavEliminar_Visible,(short)1,(String)"","Elimina",(short)0,(short)-1,(short)0,(String)"px",(short)0,(String)"px",(short)0,(short)0,(short)5,(String)edtavEliminar_Jsonclick,"'',false,'E\\'ELIMINAR\\'."+sGXsfl_98_idx+"'",StyleString,ClassString,"","","","",TempTags,"","",(short)1,(Boolean)AV34eliminar_IsBlob,(Boolean)false,context.GetImageSrcSet( sImgUrl)});
            if ( GridplanlicenciaContainer.GetWrapped() == 1 )
            {
               // The funid, funal and plicorrel cells are always hidden with display:none in
               // wrapped mode. Their columns pass 0 in the slot where the shown columns pass -1.
               context.WriteHtmlText( "<td valign=\"middle\" align=\"right\" style=\""+"display:none;"+"\">") ;
            }
            /* Single line edit */
            ROClassString = "Attribute";
            // Funid uses length 9 with the ZZZZZZZZ9 picture; the picture has as many positions as
            // the NToC length.
            GridplanlicenciaRow.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {(String)edtavCtlfunid_Internalname,StringUtil.LTrim( StringUtil.NToC( (decimal)(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.Item(AV114GXV1)).gxTpr_Funid), 9, 0, ",", "")),StringUtil.LTrim( ((edtavCtlfunid_Enabled!=0) ? context.localUtil.Format( (decimal)(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.Item(AV114GXV1)).gxTpr_Funid), "ZZZZZZZZ9") : context.localUtil.Format( (decimal)(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.Item(AV114GXV1)).gxTpr_Funid), "ZZZZZZZZ9"))),(String)" inputmode=\"numeric\" pattern=\"[0-9]*\"",(String)"'',false,''",(String)"",(String)"",(String)"",(String)"",(String)edtavCtlfunid_Jsonclick,(short)0,(String)"Attribute",(String)"",(String)ROClassString,(String)"",(String)"",(short)0,(int)edtavCtlfunid_Enabled,(short)0,(String)"text",(String)"1",(short)0,(String)"px",(short)17,(String)"px",(short)9,(short)0,(short)0,(short)98,(short)1,(short)-1,(short)0,(bool)true,(String)"",(String)"right",(bool)false,(String)""});
            if ( GridplanlicenciaContainer.GetWrapped() == 1 )
            {
               context.WriteHtmlText( "<td valign=\"middle\" align=\"right\" style=\""+"display:none;"+"\">") ;
            }
            /* Single line edit */
            ROClassString = "Attribute";
            // Funal uses length 4 with the ZZZ9 picture.
            GridplanlicenciaRow.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {(String)edtavCtlfunal_Internalname,StringUtil.LTrim( StringUtil.NToC( (decimal)(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.Item(AV114GXV1)).gxTpr_Funal), 4, 0, ",", "")),StringUtil.LTrim( ((edtavCtlfunal_Enabled!=0) ? context.localUtil.Format( (decimal)(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.Item(AV114GXV1)).gxTpr_Funal), "ZZZ9") : context.localUtil.Format( (decimal)(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.Item(AV114GXV1)).gxTpr_Funal), "ZZZ9"))),(String)" inputmode=\"numeric\" pattern=\"[0-9]*\"",(String)"'',false,''",(String)"",(String)"",(String)"",(String)"",(String)edtavCtlfunal_Jsonclick,(short)0,(String)"Attribute",(String)"",(String)ROClassString,(String)"",(String)"",(short)0,(int)edtavCtlfunal_Enabled,(short)0,(String)"text",(String)"1",(short)0,(String)"px",(short)17,(String)"px",(short)4,(short)0,(short)0,(short)98,(short)1,(short)-1,(short)0,(bool)true,(String)"",(String)"right",(bool)false,(String)""});
            if ( GridplanlicenciaContainer.GetWrapped() == 1 )
            {
               context.WriteHtmlText( "<td valign=\"middle\" align=\"right\" style=\""+"display:none;"+"\">") ;
            }
            /* Single line edit */
            ROClassString = "Attribute";
            // Plicorrel uses length 10 with the ZZZZZZZZZ9 picture, the widest numeric column in
            // the row.
            GridplanlicenciaRow.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {(String)edtavCtlplicorrel_Internalname,StringUtil.LTrim( StringUtil.NToC( (decimal)(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.Item(AV114GXV1)).gxTpr_Plicorrel), 10, 0, ",", "")),StringUtil.LTrim( ((edtavCtlplicorrel_Enabled!=0) ? context.localUtil.Format( (decimal)(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.Item(AV114GXV1)).gxTpr_Plicorrel), "ZZZZZZZZZ9") : context.localUtil.Format( (decimal)(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.Item(AV114GXV1)).gxTpr_Plicorrel), "ZZZZZZZZZ9"))),(String)" inputmode=\"numeric\" pattern=\"[0-9]*\"",(String)"'',false,''",(String)"",(String)"",(String)"",(String)"",(String)edtavCtlplicorrel_Jsonclick,(short)0,(String)"Attribute",(String)"",(String)ROClassString,(String)"",(String)"",(short)0,(int)edtavCtlplicorrel_Enabled,(short)0,(String)"text",(String)"1",(short)0,(String)"px",(short)17,(String)"px",(short)10,(short)0,(short)0,(short)98,(short)1,(short)-1,(short)0,(bool)true,(String)"",(String)"right",(bool)false,(String)""});
            // The integrity hashes are sent after all columns are built and before the row joins
            // the container.
            send_integrity_lvl_hashes3X2( ) ;
            GridplanlicenciaContainer.AddRow(GridplanlicenciaRow);
            // The index wraps to 1 only on the last page, when the next value would pass the page
            // size. With 10 per page, index 10 becomes 1 if Islastpage is 1 and 11 otherwise. An
            // index of 11 then fails the size check on the next call.
            nGXsfl_98_idx = ((subGridplanlicencia_Islastpage==1)&&(nGXsfl_98_idx+1>subGridplanlicencia_fnc_Recordsperpage( )) ? 1 : nGXsfl_98_idx+1);
            // The text suffix is the index left-padded with zeros to four characters, so 11
            // becomes 0011; the next row's control names and event strings use it.
            sGXsfl_98_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_98_idx), 4, 0), 4, "0");
            // Run again so the per-row properties follow the new index and suffix, just as the
            // call at the top did for this row.
            SubsflControlProps_982( ) ;
         }
         /* End of Send a grid line */
      }
   }
}
