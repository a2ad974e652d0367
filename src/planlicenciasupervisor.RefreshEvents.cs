/*
 * Runs the server side of a grid page's refresh and three row actions. The refresh handler sets
 * the row icon images and their visibility from the selected year, and reports the first failing
 * input check. It reloads the grid when the shared AV106cargarGrid flag is set, and applies a
 * pending single or bulk state change before asking for another refresh. The row handlers find the
 * clicked item in AV17SDTPlanLicenciaGrid and open tplanlicencia.aspx in a popup, passing an
 * encrypted, checksummed parameter string. Handlers that may change data set AV106cargarGrid and
 * call DoAjaxRefreshForm, so the next refresh rebuilds the grid.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Xml.Serialization;
using GeneXus;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.WebControls;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.Http;
namespace GeneXus.Programs {
public partial class planlicenciasupervisor : GXDataArea, System.Web.SessionState.IRequiresSessionState
{
   /// <summary>
   /// Refresh event handler. S142 runs before the year default, the icon setup and the checks
   /// below, and when it sets returnInSub the refresh stops right after it.
   /// </summary>
   protected void E193X2( )
   {
      // Once gx_refresh_fired is set, later calls return at once, so the images, messages and grid
      // load are done a single time even if the refresh is raised again.
      if ( gx_refresh_fired )
      {
         return  ;
      }
      gx_refresh_fired = true;
      /* Refresh Routine */
      returnInSub = false;
      // The label starts hidden on each refresh, and nothing later in this handler shows it again.
      lblTbmasde400_Visible = 0;
      AssignProp("", false, lblTbmasde400_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(lblTbmasde400_Visible), 5, 0), true);
      /* Execute user subroutine: 'S142' */
      S142 ();
      if (returnInSub) return;
      // An empty year takes the enabled year as its default, but only when an enabled year is
      // known; a year already chosen is never overwritten here.
      if ( AV21anio == 0 && 0 != AV25anioHabilitado )
      {
         AV21anio = AV25anioHabilitado;
         AssignAttri("", false, "AV21anio", StringUtil.LTrimStr( (decimal)(AV21anio), 4, 0));
      }
      // Six icons (add, modify, delete, acceptance form, confirmed, view) follow the same steps.
      // The themed image path is stored in the variable. "Bitmap" then gets that path as a
      // relative URL, or the _GXI URL when the path is blank. "SrcSet" is built from the same
      // path.
      AV20agregar = context.GetImagePath( "5649fbb8-8ce0-4810-a5ce-bd649ea83c3a", "", context.GetTheme( ));
      AssignProp("", false, edtavAgregar_Internalname, "Bitmap", ((String.IsNullOrEmpty(StringUtil.RTrim( AV20agregar)) ) ? AV130Agregar_GXI : context.convertURL( context.PathToRelativeUrl( AV20agregar))), !bGXsfl_98_Refreshing);
      AssignProp("", false, edtavAgregar_Internalname, "SrcSet", context.GetImageSrcSet( AV20agregar), true);
      // The _GXI URL is only filled after the first Bitmap assignment, which is why Bitmap is sent
      // again. With a blank path, the first pass would use whatever _GXI value was held from
      // before.
      AV130Agregar_GXI = GXDbFile.PathToUrl( context.GetImagePath( "5649fbb8-8ce0-4810-a5ce-bd649ea83c3a", "", context.GetTheme( )));
      AssignProp("", false, edtavAgregar_Internalname, "Bitmap", ((String.IsNullOrEmpty(StringUtil.RTrim( AV20agregar)) ) ? AV130Agregar_GXI : context.convertURL( context.PathToRelativeUrl( AV20agregar))), !bGXsfl_98_Refreshing);
      AssignProp("", false, edtavAgregar_Internalname, "SrcSet", context.GetImageSrcSet( AV20agregar), true);
      AV51modificar = context.GetImagePath( "7c63c2b9-483e-4035-b512-febf9186a274", "", context.GetTheme( ));
      AssignProp("", false, edtavModificar_Internalname, "Bitmap", ((String.IsNullOrEmpty(StringUtil.RTrim( AV51modificar)) ) ? AV131Modificar_GXI : context.convertURL( context.PathToRelativeUrl( AV51modificar))), !bGXsfl_98_Refreshing);
      AssignProp("", false, edtavModificar_Internalname, "SrcSet", context.GetImageSrcSet( AV51modificar), true);
      AV131Modificar_GXI = GXDbFile.PathToUrl( context.GetImagePath( "7c63c2b9-483e-4035-b512-febf9186a274", "", context.GetTheme( )));
      AssignProp("", false, edtavModificar_Internalname, "Bitmap", ((String.IsNullOrEmpty(StringUtil.RTrim( AV51modificar)) ) ? AV131Modificar_GXI : context.convertURL( context.PathToRelativeUrl( AV51modificar))), !bGXsfl_98_Refreshing);
      AssignProp("", false, edtavModificar_Internalname, "SrcSet", context.GetImageSrcSet( AV51modificar), true);
      AV34eliminar = context.GetImagePath( "7695fe89-52c9-4b7e-871e-0e11548f823e", "", context.GetTheme( ));
      AssignProp("", false, edtavEliminar_Internalname, "Bitmap", ((String.IsNullOrEmpty(StringUtil.RTrim( AV34eliminar)) ) ? AV132Eliminar_GXI : context.convertURL( context.PathToRelativeUrl( AV34eliminar))), !bGXsfl_98_Refreshing);
      AssignProp("", false, edtavEliminar_Internalname, "SrcSet", context.GetImageSrcSet( AV34eliminar), true);
      AV132Eliminar_GXI = GXDbFile.PathToUrl( context.GetImagePath( "7695fe89-52c9-4b7e-871e-0e11548f823e", "", context.GetTheme( )));
      AssignProp("", false, edtavEliminar_Internalname, "Bitmap", ((String.IsNullOrEmpty(StringUtil.RTrim( AV34eliminar)) ) ? AV132Eliminar_GXI : context.convertURL( context.PathToRelativeUrl( AV34eliminar))), !bGXsfl_98_Refreshing);
      AssignProp("", false, edtavEliminar_Internalname, "SrcSet", context.GetImageSrcSet( AV34eliminar), true);
      AV38formAceptacion = context.GetImagePath( "104f480e-c2c6-4d05-b2c2-926cee18dcc2", "", context.GetTheme( ));
      AssignProp("", false, edtavFormaceptacion_Internalname, "Bitmap", ((String.IsNullOrEmpty(StringUtil.RTrim( AV38formAceptacion)) ) ? AV133Formaceptacion_GXI : context.convertURL( context.PathToRelativeUrl( AV38formAceptacion))), !bGXsfl_98_Refreshing);
      AssignProp("", false, edtavFormaceptacion_Internalname, "SrcSet", context.GetImageSrcSet( AV38formAceptacion), true);
      AV133Formaceptacion_GXI = GXDbFile.PathToUrl( context.GetImagePath( "104f480e-c2c6-4d05-b2c2-926cee18dcc2", "", context.GetTheme( )));
      AssignProp("", false, edtavFormaceptacion_Internalname, "Bitmap", ((String.IsNullOrEmpty(StringUtil.RTrim( AV38formAceptacion)) ) ? AV133Formaceptacion_GXI : context.convertURL( context.PathToRelativeUrl( AV38formAceptacion))), !bGXsfl_98_Refreshing);
      AssignProp("", false, edtavFormaceptacion_Internalname, "SrcSet", context.GetImageSrcSet( AV38formAceptacion), true);
      AV30confirmada = context.GetImagePath( "efa7dbda-1f63-4285-9125-1d157eaf2e2e", "", context.GetTheme( ));
      AssignProp("", false, edtavConfirmada_Internalname, "Bitmap", ((String.IsNullOrEmpty(StringUtil.RTrim( AV30confirmada)) ) ? AV134Confirmada_GXI : context.convertURL( context.PathToRelativeUrl( AV30confirmada))), !bGXsfl_98_Refreshing);
      AssignProp("", false, edtavConfirmada_Internalname, "SrcSet", context.GetImageSrcSet( AV30confirmada), true);
      AV134Confirmada_GXI = GXDbFile.PathToUrl( context.GetImagePath( "efa7dbda-1f63-4285-9125-1d157eaf2e2e", "", context.GetTheme( )));
      AssignProp("", false, edtavConfirmada_Internalname, "Bitmap", ((String.IsNullOrEmpty(StringUtil.RTrim( AV30confirmada)) ) ? AV134Confirmada_GXI : context.convertURL( context.PathToRelativeUrl( AV30confirmada))), !bGXsfl_98_Refreshing);
      AssignProp("", false, edtavConfirmada_Internalname, "SrcSet", context.GetImageSrcSet( AV30confirmada), true);
      AV67ver = context.GetImagePath( "7d0a8fa5-5b11-465e-ba4e-ba7b0ff6b2c1", "", context.GetTheme( ));
      AssignProp("", false, edtavVer_Internalname, "Bitmap", ((String.IsNullOrEmpty(StringUtil.RTrim( AV67ver)) ) ? AV135Ver_GXI : context.convertURL( context.PathToRelativeUrl( AV67ver))), !bGXsfl_98_Refreshing);
      AssignProp("", false, edtavVer_Internalname, "SrcSet", context.GetImageSrcSet( AV67ver), true);
      AV135Ver_GXI = GXDbFile.PathToUrl( context.GetImagePath( "7d0a8fa5-5b11-465e-ba4e-ba7b0ff6b2c1", "", context.GetTheme( )));
      AssignProp("", false, edtavVer_Internalname, "Bitmap", ((String.IsNullOrEmpty(StringUtil.RTrim( AV67ver)) ) ? AV135Ver_GXI : context.convertURL( context.PathToRelativeUrl( AV67ver))), !bGXsfl_98_Refreshing);
      AssignProp("", false, edtavVer_Internalname, "SrcSet", context.GetImageSrcSet( AV67ver), true);
      // The four edit icons (add, modify, delete, acceptance form) are shown by default and may be
      // hidden just below. This handler does not change the visibility of the confirmed and view
      // icons.
      edtavAgregar_Visible = 1;
      AssignProp("", false, edtavAgregar_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(edtavAgregar_Visible), 5, 0), !bGXsfl_98_Refreshing);
      edtavModificar_Visible = 1;
      AssignProp("", false, edtavModificar_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(edtavModificar_Visible), 5, 0), !bGXsfl_98_Refreshing);
      edtavEliminar_Visible = 1;
      AssignProp("", false, edtavEliminar_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(edtavEliminar_Visible), 5, 0), !bGXsfl_98_Refreshing);
      edtavFormaceptacion_Visible = 1;
      AssignProp("", false, edtavFormaceptacion_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(edtavFormaceptacion_Visible), 5, 0), !bGXsfl_98_Refreshing);
      // The edit icons are hidden when the selected year is not later than the closed year. For
      // example, equal years hide them, and so does a selected year of 0 when the closed year is 0
      // or more.
      if ( ! ( AV21anio > AV23anioCerrado ) )
      {
         edtavAgregar_Visible = 0;
         AssignProp("", false, edtavAgregar_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(edtavAgregar_Visible), 5, 0), !bGXsfl_98_Refreshing);
         edtavModificar_Visible = 0;
         AssignProp("", false, edtavModificar_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(edtavModificar_Visible), 5, 0), !bGXsfl_98_Refreshing);
         edtavEliminar_Visible = 0;
         AssignProp("", false, edtavEliminar_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(edtavEliminar_Visible), 5, 0), !bGXsfl_98_Refreshing);
         edtavFormaceptacion_Visible = 0;
         AssignProp("", false, edtavFormaceptacion_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(edtavFormaceptacion_Visible), 5, 0), !bGXsfl_98_Refreshing);
      }
      // Checks run in this order, and only the first failing one adds a message: missing
      // additional attribute id, missing enabled year, missing year, year after the enabled year,
      // then filter dates outside the selected year.
      if ( AV7FunAId == 0 )
      {
         GX_msglist.addItem("Falta indicar el Atributo adicional para relación supervisor de plan de licencia");
      }
      else if ( AV25anioHabilitado == 0 )
      {
         GX_msglist.addItem("Falta indicar el año habilitado en las preferencias");
      }
      else if ( AV21anio == 0 )
      {
         GX_msglist.addItem("Debe indicar el año");
      }
      else if ( AV21anio > AV25anioHabilitado )
      {
         GX_msglist.addItem("Se indicó un año posterior al Año habilitado");
      }
      else if ( ( AV21anio != DateTimeUtil.Year( AV57PLiFecInicioF) ) && ! (DateTime.MinValue==AV57PLiFecInicioF) || ( AV21anio != DateTimeUtil.Year( AV56PLiFecFinF) ) && ! (DateTime.MinValue==AV56PLiFecFinF) )
      {
         GX_msglist.addItem("La fechas Desde/Hasta deben ser del año "+StringUtil.Str( (decimal)(AV21anio), 4, 0));
      }
      if ( AV106cargarGrid )
      {
         // The list is emptied before loading, so when the conditions below fail, the grid is sent
         // to the client empty.
         AV17SDTPlanLicenciaGrid.Clear();
         gx_BV98 = true;
         // This repeats the first four checks above but not the date check, so the grid still
         // loads when the only problem is filter dates in another year.
         if ( ( AV21anio != 0 ) && ( AV21anio <= AV25anioHabilitado ) && ( AV25anioHabilitado != 0 ) && (0!=AV7FunAId) )
         {
            /* Execute user subroutine: 'CARGARGRID' */
            S152 ();
            if (returnInSub) return;
         }
         // Clearing the flag means later refreshes keep the current list until an action sets the
         // flag again.
         AV106cargarGrid = false;
         AssignAttri("", false, "AV106cargarGrid", AV106cargarGrid);
      }
      // AV97flagRefresh names the pending action and AV98respuesta holds the user's answer. With
      // any answer other than "S", both stay set and no row is changed.
      if ( StringUtil.StrCmp(AV97flagRefresh, "ConfirmaTodos") == 0 )
      {
         if ( StringUtil.StrCmp(AV98respuesta, "S") == 0 )
         {
            // This is a 1-based walk over the list as it stands at this point, which may be the
            // list just reloaded above in the same refresh.
            AV136GXV15 = 1;
            while ( AV136GXV15 <= AV17SDTPlanLicenciaGrid.Count )
            {
               AV59SDTPlanLicenciaGridItem = ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.Item(AV136GXV15));
               // cambiapliestado is called with "CO" only for rows in state "N" or "SO" that have
               // nonzero days and have start, end and reintegro dates all set. For example, a row
               // in "N" with an empty reintegro date is skipped.
               if ( ( StringUtil.StrCmp(AV59SDTPlanLicenciaGridItem.gxTpr_Pliestado, "N") == 0 || StringUtil.StrCmp(AV59SDTPlanLicenciaGridItem.gxTpr_Pliestado, "SO") == 0 ) && ( AV59SDTPlanLicenciaGridItem.gxTpr_Plidias != 0 ) && ( ! (DateTime.MinValue==AV59SDTPlanLicenciaGridItem.gxTpr_Plifecinicio) ) && ( ! (DateTime.MinValue==AV59SDTPlanLicenciaGridItem.gxTpr_Plifecfin) ) && ( ! (DateTime.MinValue==AV59SDTPlanLicenciaGridItem.gxTpr_Plifecreintegro) ) )
               {
                  new cambiapliestado(context ).execute(  AV59SDTPlanLicenciaGridItem.gxTpr_Funid,  AV59SDTPlanLicenciaGridItem.gxTpr_Funal,  AV59SDTPlanLicenciaGridItem.gxTpr_Plicorrel,  "CO") ;
               }
               AV136GXV15 = (int)(AV136GXV15+1);
            }
            // Flag and answer are cleared before the new refresh is requested, so that refresh
            // does not run the changes again. The reload flag makes it rebuild the grid with the
            // new states.
            AV97flagRefresh = "";
            AssignAttri("", false, "AV97flagRefresh", AV97flagRefresh);
            AV98respuesta = "";
            AssignAttri("", false, "AV98respuesta", AV98respuesta);
            AV106cargarGrid = true;
            AssignAttri("", false, "AV106cargarGrid", AV106cargarGrid);
            context.DoAjaxRefreshForm();
         }
      }
      else
      {
         if ( StringUtil.StrCmp(AV97flagRefresh, "Confirma") == 0 )
         {
            if ( StringUtil.StrCmp(AV98respuesta, "S") == 0 )
            {
               // The single-row case uses the keys in AV99FunIdGrid, AV100FunALGrid and
               // AV101PLiCorrelGrid rather than the grid's current item, so they must name the
               // target row when the flag and answer reach this point.
               new cambiapliestado(context ).execute(  AV99FunIdGrid,  AV100FunALGrid,  AV101PLiCorrelGrid,  "CO") ;
               AV97flagRefresh = "";
               AssignAttri("", false, "AV97flagRefresh", AV97flagRefresh);
               AV98respuesta = "";
               AssignAttri("", false, "AV98respuesta", AV98respuesta);
               AV106cargarGrid = true;
               AssignAttri("", false, "AV106cargarGrid", AV106cargarGrid);
               context.DoAjaxRefreshForm();
            }
         }
      }
      // The combo's current value is the year as trimmed text; for example, a year of 0 is sent as
      // "0".
      cmbavAnio.CurrentValue = StringUtil.Trim( StringUtil.Str( (decimal)(AV21anio), 4, 0));
      AssignProp("", false, cmbavAnio_Internalname, "Values", cmbavAnio.ToJavascriptSource(), true);
      // The list and AV104SDTFunIdFunAL are both sent to the client with the AJAX response, after
      // any reload or state change above.
      context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV17SDTPlanLicenciaGrid", AV17SDTPlanLicenciaGrid);
      context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV104SDTFunIdFunAL", AV104SDTFunIdFunAL);
   }

   /// <summary>
   /// View action: opens the clicked row's record in update mode, but only when the row has a
   /// correlative number.
   /// </summary>
   protected void E203X2( )
   {
      /* 'Ver' Routine */
      AV114GXV1 = (int)(nGXsfl_98_idx+GRIDPLANLICENCIA_nFirstRecordOnPage);
      if ( ( AV114GXV1 > 0 ) && ( AV114GXV1 <= AV17SDTPlanLicenciaGrid.Count ) )
      {
         AV17SDTPlanLicenciaGrid.CurrentItem = AV17SDTPlanLicenciaGrid.Item(AV114GXV1);
      }
      returnInSub = false;
      // Rows whose Plicorrel is 0 open nothing.
      if ( ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.CurrentItem).gxTpr_Plicorrel != 0 )
      {
         // The encryption key comes from the GX_SESSION_ID cookie. When the cookie is blank, it is
         // first set to the encrypted key, and then read back and decrypted with the server key.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
         {
            gxcookieaux = context.SetCookie( "GX_SESSION_ID", Encrypt64( GeneXus.Encryption.Crypto.GetEncryptionKey( ), GeneXus.Encryption.Crypto.GetServerKey( )), "", (DateTime)(DateTime.MinValue), "", (int)(context.GetHttpSecure( )));
         }
         GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), GeneXus.Encryption.Crypto.GetServerKey( ));
         // Parameters in order: Funid, Funal, Plicorrel, an empty type, 0, the year, mode "UPD",
         // the closing date and "S". Each is URL-encoded, and they are joined by commas after the
         // page name.
         GXEncryptionTmp = "tplanlicencia.aspx"+UrlEncode(StringUtil.LTrimStr(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.CurrentItem).gxTpr_Funid,9,0))+","+UrlEncode(StringUtil.LTrimStr(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.CurrentItem).gxTpr_Funal,4,0))+","+UrlEncode(StringUtil.LTrimStr(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.CurrentItem).gxTpr_Plicorrel,10,0))+","+UrlEncode(StringUtil.RTrim(""))+","+UrlEncode(StringUtil.LTrimStr(0,1,0))+","+UrlEncode(StringUtil.LTrimStr(AV21anio,4,0))+","+UrlEncode(StringUtil.RTrim("UPD"))+","+UrlEncode(DateTimeUtil.FormatDateParm(AV77FechaCierre))+","+UrlEncode(StringUtil.RTrim("S"));
         // A checksum of the string is appended before encryption, and the encrypted result
         // becomes the query after "?" in the popup URL.
         context.PopUp(formatLink("tplanlicencia.aspx") + "?" + UriEncrypt64( GXEncryptionTmp+GeneXus.Encryption.Crypto.CheckSum( GXEncryptionTmp, 6), GXKey), new Object[] {});
      }
   }

   /// <summary>
   /// Add action: opens a new record for the clicked row's Funid and Funal, if any license type is
   /// allowed.
   /// </summary>
   protected void E213X2( )
   {
      /* 'Agregar' Routine */
      AV114GXV1 = (int)(nGXsfl_98_idx+GRIDPLANLICENCIA_nFirstRecordOnPage);
      if ( ( AV114GXV1 > 0 ) && ( AV114GXV1 <= AV17SDTPlanLicenciaGrid.Count ) )
      {
         AV17SDTPlanLicenciaGrid.CurrentItem = AV17SDTPlanLicenciaGrid.Item(AV114GXV1);
      }
      returnInSub = false;
      // cargatiplic, called with "INS" and "S", fills AV74SdtTipLicencia. An empty list blocks the
      // popup and shows the no-permission message instead.
      new cargatiplic(context ).execute( "INS", "S", out  AV74SdtTipLicencia) ;
      if ( AV74SdtTipLicencia.Count > 0 )
      {
         if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
         {
            gxcookieaux = context.SetCookie( "GX_SESSION_ID", Encrypt64( GeneXus.Encryption.Crypto.GetEncryptionKey( ), GeneXus.Encryption.Crypto.GetServerKey( )), "", (DateTime)(DateTime.MinValue), "", (int)(context.GetHttpSecure( )));
         }
         GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), GeneXus.Encryption.Crypto.GetServerKey( ));
         // The layout matches the view link, except that Plicorrel is 0, the row's Tlicid fills
         // the type slot and the mode is "INS".
         GXEncryptionTmp = "tplanlicencia.aspx"+UrlEncode(StringUtil.LTrimStr(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.CurrentItem).gxTpr_Funid,9,0))+","+UrlEncode(StringUtil.LTrimStr(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.CurrentItem).gxTpr_Funal,4,0))+","+UrlEncode(StringUtil.LTrimStr(0,1,0))+","+UrlEncode(StringUtil.RTrim(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.CurrentItem).gxTpr_Tlicid))+","+UrlEncode(StringUtil.LTrimStr(0,1,0))+","+UrlEncode(StringUtil.LTrimStr(AV21anio,4,0))+","+UrlEncode(StringUtil.RTrim("INS"))+","+UrlEncode(DateTimeUtil.FormatDateParm(AV77FechaCierre))+","+UrlEncode(StringUtil.RTrim("S"));
         context.PopUp(formatLink("tplanlicencia.aspx") + "?" + UriEncrypt64( GXEncryptionTmp+GeneXus.Encryption.Crypto.CheckSum( GXEncryptionTmp, 6), GXKey), new Object[] {});
         // The reload flag and the form refresh are requested in the same response that opens the
         // popup.
         AV106cargarGrid = true;
         AssignAttri("", false, "AV106cargarGrid", AV106cargarGrid);
         context.DoAjaxRefreshForm();
      }
      else
      {
         GX_msglist.addItem("No tiene permiso para ingresar ningún tipo de licencia");
      }
   }

   /// <summary>
   /// Modify action: routes the clicked row to insert or update, depending on whether it already
   /// has a correlative number.
   /// </summary>
   protected void E223X2( )
   {
      /* 'Modificar' Routine */
      AV114GXV1 = (int)(nGXsfl_98_idx+GRIDPLANLICENCIA_nFirstRecordOnPage);
      if ( ( AV114GXV1 > 0 ) && ( AV114GXV1 <= AV17SDTPlanLicenciaGrid.Count ) )
      {
         AV17SDTPlanLicenciaGrid.CurrentItem = AV17SDTPlanLicenciaGrid.Item(AV114GXV1);
      }
      returnInSub = false;
      // Only rows whose Tlicpermsuper is "M" are acted on; any other value gives the no-permission
      // message and opens nothing.
      if ( StringUtil.StrCmp(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.CurrentItem).gxTpr_Tlicpermsuper, "M") == 0 )
      {
         // A row with Plicorrel 0 opens in "INS" mode, passing its Tlicid and its Totaldias in the
         // fourth and fifth slots. A row with a correlative opens in "UPD" mode with the same
         // parameters as the view link.
         if ( ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.CurrentItem).gxTpr_Plicorrel == 0 )
         {
            if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
            {
               gxcookieaux = context.SetCookie( "GX_SESSION_ID", Encrypt64( GeneXus.Encryption.Crypto.GetEncryptionKey( ), GeneXus.Encryption.Crypto.GetServerKey( )), "", (DateTime)(DateTime.MinValue), "", (int)(context.GetHttpSecure( )));
            }
            GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), GeneXus.Encryption.Crypto.GetServerKey( ));
            GXEncryptionTmp = "tplanlicencia.aspx"+UrlEncode(StringUtil.LTrimStr(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.CurrentItem).gxTpr_Funid,9,0))+","+UrlEncode(StringUtil.LTrimStr(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.CurrentItem).gxTpr_Funal,4,0))+","+UrlEncode(StringUtil.LTrimStr(0,1,0))+","+UrlEncode(StringUtil.RTrim(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.CurrentItem).gxTpr_Tlicid))+","+UrlEncode(StringUtil.LTrimStr(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.CurrentItem).gxTpr_Totaldias,4,0))+","+UrlEncode(StringUtil.LTrimStr(AV21anio,4,0))+","+UrlEncode(StringUtil.RTrim("INS"))+","+UrlEncode(DateTimeUtil.FormatDateParm(AV77FechaCierre))+","+UrlEncode(StringUtil.RTrim("S"));
            context.PopUp(formatLink("tplanlicencia.aspx") + "?" + UriEncrypt64( GXEncryptionTmp+GeneXus.Encryption.Crypto.CheckSum( GXEncryptionTmp, 6), GXKey), new Object[] {});
         }
         else
         {
            if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
            {
               gxcookieaux = context.SetCookie( "GX_SESSION_ID", Encrypt64( GeneXus.Encryption.Crypto.GetEncryptionKey( ), GeneXus.Encryption.Crypto.GetServerKey( )), "", (DateTime)(DateTime.MinValue), "", (int)(context.GetHttpSecure( )));
            }
            GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), GeneXus.Encryption.Crypto.GetServerKey( ));
            GXEncryptionTmp = "tplanlicencia.aspx"+UrlEncode(StringUtil.LTrimStr(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.CurrentItem).gxTpr_Funid,9,0))+","+UrlEncode(StringUtil.LTrimStr(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.CurrentItem).gxTpr_Funal,4,0))+","+UrlEncode(StringUtil.LTrimStr(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.CurrentItem).gxTpr_Plicorrel,10,0))+","+UrlEncode(StringUtil.RTrim(""))+","+UrlEncode(StringUtil.LTrimStr(0,1,0))+","+UrlEncode(StringUtil.LTrimStr(AV21anio,4,0))+","+UrlEncode(StringUtil.RTrim("UPD"))+","+UrlEncode(DateTimeUtil.FormatDateParm(AV77FechaCierre))+","+UrlEncode(StringUtil.RTrim("S"));
            context.PopUp(formatLink("tplanlicencia.aspx") + "?" + UriEncrypt64( GXEncryptionTmp+GeneXus.Encryption.Crypto.CheckSum( GXEncryptionTmp, 6), GXKey), new Object[] {});
         }
         // Both branches flag a reload and request a form refresh, so the next refresh rebuilds
         // the list from the data.
         AV106cargarGrid = true;
         AssignAttri("", false, "AV106cargarGrid", AV106cargarGrid);
         context.DoAjaxRefreshForm();
      }
      else
      {
         GX_msglist.addItem("No tiene permiso para este tipo de licencia");
      }
   }

}
}
