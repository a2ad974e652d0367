/*
 * Handles the row and toolbar events of the supervisor's grid of plan lines. Row events first make
 * the clicked line the collection's CurrentItem, then check its state, permission or data before
 * acting. Popups and redirects pass their parameters encrypted with a key held in the
 * GX_SESSION_ID cookie, with a checksum appended. Most actions set AV106cargarGrid and ask for a
 * refresh so the grid reloads. The confirm actions also set AV97flagRefresh so the refresh can
 * tell which action the answer in AV98respuesta belongs to. Export, import and print work on the
 * whole collection or the page's filters rather than on one line.
 */
using System;
using GeneXus.Data;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Application;
using System.Web.SessionState;
using System.Xml.Serialization;
using GeneXus.Encryption ;

namespace GeneXus.Programs {
	public partial class planlicenciasupervisor : GXDataArea , System.Web.SessionState.IRequiresSessionState
	{
		/// <summary>
		/// Deletes a line after confirmation. The item number is the grid row index plus the page's
		/// first record number, e.g. row 3 on a page starting at 20 gives item 23.
		/// </summary>
		protected void E233X2( )
		{
			/* 'Eliminar' Routine */
			AV114GXV1 = (int)(nGXsfl_98_idx+GRIDPLANLICENCIA_nFirstRecordOnPage);
			// If the number is out of range, CurrentItem keeps the item it already pointed to.
			if ( ( AV114GXV1 > 0 ) && ( AV17SDTPlanLicenciaGrid.Count >= AV114GXV1 ) )
			{
				AV17SDTPlanLicenciaGrid.CurrentItem = ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.Item(AV114GXV1));
			}
			returnInSub = false;
			// Only a type whose supervisor permission is "M" can be deleted here. Lines in state
			// LI or CO are refused with a message, and every other state continues.
			if ( StringUtil.StrCmp(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.CurrentItem).gxTpr_Tlicpermsuper, "M") == 0 )
			{
				if ( StringUtil.StrCmp(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.CurrentItem).gxTpr_Pliestado, "LI") == 0 )
				{
					GX_msglist.addItem("No puede eliminar una licencia liquidada.");
				}
				else if ( StringUtil.StrCmp(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.CurrentItem).gxTpr_Pliestado, "CO") == 0 )
				{
					GX_msglist.addItem("No puede eliminar una licencia confirmada.");
				}
				else
				{
					// The line must already be saved (correlative not 0) and have a start date.
					// Otherwise nothing happens and no message is shown.
					if ( ( ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.CurrentItem).gxTpr_Plicorrel != 0 ) && ! (DateTime.MinValue==((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.CurrentItem).gxTpr_Plifecinicio) )
					{
						// Creates the session cookie with the encrypted key when it is missing.
						// The key is then read back from the cookie to encrypt the popup URL.
						// Every popup in this file repeats this pattern.
						if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
						{
							gxcookieaux = context.SetCookie( "GX_SESSION_ID", Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", DateTime.MinValue, "", (int)(context.GetHttpSecure( ))) ;
						}
						GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( )) ;
						// Parameters passed: an empty first value, the question with the type and
						// both dates formatted as 99/99/99, the correlative, and "S". A
						// six-character checksum is appended before the whole string is encrypted.
						GXEncryptionTmp = "confirmeliminalicencia.aspx" + UrlEncode(StringUtil.RTrim(""))+","+ UrlEncode(StringUtil.RTrim("¿Elimina licencia "+((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.CurrentItem).gxTpr_Tlicdes+" "+context.localUtil.Format( ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.CurrentItem).gxTpr_Plifecinicio, "99/99/99")+" - "+context.localUtil.Format( ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.CurrentItem).gxTpr_Plifecfin, "99/99/99")+"?"))+","+UrlEncode(StringUtil.LTrimStr(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.CurrentItem).gxTpr_Plicorrel, 10, 0))+","+UrlEncode(StringUtil.RTrim("S"));
						context.PopUp(formatLink("confirmeliminalicencia.aspx") + "?" + UriEncrypt64( GXEncryptionTmp+Crypto.CheckSum( GXEncryptionTmp, 6), GXKey), new Object[] {});
						AV106cargarGrid = true;
						AssignAttri("", false, "AV106cargarGrid", AV106cargarGrid);
						context.DoAjaxRefresh();
					}
				}
			}
			else
			{
				GX_msglist.addItem("No tiene permiso para este tipo de licencia");
			}
			// The year combo is reset to AV21anio and the grid is refreshed with the page's full
			// state. The row index is saved and restored around the refresh because the refresh
			// moves it.
			cmbavAnio.CurrentValue = StringUtil.Trim( StringUtil.Str( (decimal)(AV21anio), 4, 0));
			AssignProp("", false, cmbavAnio_Internalname, "Values", cmbavAnio.ToJavascriptSource(), true);
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV17SDTPlanLicenciaGrid", AV17SDTPlanLicenciaGrid);
			nGXsfl_98_bak_idx = nGXsfl_98_idx;
			gxgrGridplanlicencia_refresh( subGridplanlicencia_Rows, AV21anio, AV25anioHabilitado, AV23anioCerrado, AV7FunAId, AV57PLiFecInicioF, AV56PLiFecFinF, AV106cargarGrid, AV97flagRefresh, AV98respuesta, AV17SDTPlanLicenciaGrid, AV99FunIdGrid, AV100FunALGrid, AV101PLiCorrelGrid, AV62TLicIdF, AV63TLicIdFAnt, A1300TLicId, A1310TLicTipo, A87FunApe1, A88FunApe2, A85FunNom1, A86FunNom2, A147FunFecReco, A81FunId, AV16SdtGlobal, A118FunActEgr, AV40FunIdF, A145FunFecIngr, A151FunFecBaja, A84FunApeNom, A82FunAL, A101CalFerDsc, A149DiLId, AV43gruposSupervisados, AV42grupoLicenciaF, AV95ModalidadBusqueda, A155FunHrsDiar, A122FunMenJor, A148FunDiasTra, AV90diasM, AV91diasJ, A1349PLiCantDia, AV89FunDiasTra, AV77FechaCierre, AV92RedondeoModo, AV52orden, AV29conDiasPendientes, A1302PLiFecInic, A1305PLiEstado, AV104SDTFunIdFunAL, A1301PLiDias, A1315TLicPermSu, A1348PLiAnioGoz, AV55PLiEstadoF, A1313TLicReqAce, A1306PLiAceptad, AV53PLiAceptadaF, A1303PLiFecFin, A1312TLicCantMa, AV28cantDias, AV94totalDias, A1299PLiCorrel, A1309TLicDes, A1317TLicAbrevi, A1304PLiFecRein, A1307PLiObsFun, A1308PLiObsSupe, A1346PLiFecModi, AV18TLicTipo, AV75TLicIdLicAnual, AV69TLicId, AV70TLicDes, AV71TLicPermSuper) ;
			nGXsfl_98_idx = nGXsfl_98_bak_idx;
			sGXsfl_98_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_98_idx), 4, 0), 4, "0");
			SubsflControlProps_982( ) ;
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV104SDTFunIdFunAL", AV104SDTFunIdFunAL);
		}

		protected void E123X2( )
		{
			/* 'SelFuncionario' Routine */
			returnInSub = false;
			if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
			{
				gxcookieaux = context.SetCookie( "GX_SESSION_ID", Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", DateTime.MinValue, "", (int)(context.GetHttpSecure( ))) ;
			}
			GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( )) ;
			// Opens the employee selector with 0, "N" and two empty values. The chosen values come
			// back into AV40FunIdF and AV68FunCarId.
			GXEncryptionTmp = "selfuncionario.aspx" + UrlEncode(StringUtil.LTrimStr(0,1,0))+","+ UrlEncode(StringUtil.RTrim("N"))+","+ UrlEncode(StringUtil.RTrim(""))+","+ UrlEncode(StringUtil.RTrim(""));
			context.PopUp(formatLink("selfuncionario.aspx") + "?" + UriEncrypt64( GXEncryptionTmp+Crypto.CheckSum( GXEncryptionTmp, 6), GXKey), new Object[] {"AV40FunIdF","AV68FunCarId"});
		}

		protected void E133X2( )
		{
			/* 'ConfirmarTodos' Routine */
			returnInSub = false;
			// Sets the session flag "ConfirmaHab" to "S" before opening the confirm popup, whose
			// answer comes back in AV98respuesta.
			AV19WebSession.Set("ConfirmaHab", "S");
			if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
			{
				gxcookieaux = context.SetCookie( "GX_SESSION_ID", Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", DateTime.MinValue, "", (int)(context.GetHttpSecure( ))) ;
			}
			GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( )) ;
			GXEncryptionTmp = "confirm.aspx" + UrlEncode(StringUtil.RTrim(""))+","+ UrlEncode(StringUtil.RTrim("¿Desea confirmar licencias sin estado o en estado solicitud?"))+","+ UrlEncode(StringUtil.RTrim(""));
			context.PopUp(formatLink("confirm.aspx") + "?" + UriEncrypt64( GXEncryptionTmp+Crypto.CheckSum( GXEncryptionTmp, 6), GXKey), new Object[] {"AV98respuesta"});
			// gxgrGridplanlicencia_refresh receives both AV97flagRefresh and AV98respuesta, so
			// "ConfirmaTodos" marks the answer as belonging to confirming every line.
			AV97flagRefresh = "ConfirmaTodos";
			AssignAttri("", false, "AV97flagRefresh", AV97flagRefresh);
			AV106cargarGrid = true;
			AssignAttri("", false, "AV106cargarGrid", AV106cargarGrid);
			context.DoAjaxRefreshForm();
		}

		protected void E243X2( )
		{
			/* 'Confirmada' Routine */
			AV114GXV1 = (int)(nGXsfl_98_idx+GRIDPLANLICENCIA_nFirstRecordOnPage);
			if ( ( AV114GXV1 > 0 ) && ( AV17SDTPlanLicenciaGrid.Count >= AV114GXV1 ) )
			{
				AV17SDTPlanLicenciaGrid.CurrentItem = ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.Item(AV114GXV1));
			}
			returnInSub = false;
			// Only a line in state SO can be confirmed. It must also have days and start, end and
			// reintegro dates.
			if ( StringUtil.StrCmp(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.CurrentItem).gxTpr_Pliestado, "SO") == 0 )
			{
				if ( ( ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.CurrentItem).gxTpr_Plidias != 0 ) && ! (DateTime.MinValue==((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.CurrentItem).gxTpr_Plifecinicio) && ! (DateTime.MinValue==((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.CurrentItem).gxTpr_Plifecfin) && ! (DateTime.MinValue==((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.CurrentItem).gxTpr_Plifecreintegro) )
				{
					// controlafeciniciolic decides from the correlative whether the start date
					// falls in an open period. When it returns false, the message below refuses
					// the confirmation.
					if ( new controlafeciniciolic(context ).executeUdp( ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.CurrentItem).gxTpr_Plicorrel) )
					{
						AV19WebSession.Set("ConfirmaHab", "S");
						if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
						{
							gxcookieaux = context.SetCookie( "GX_SESSION_ID", Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", DateTime.MinValue, "", (int)(context.GetHttpSecure( ))) ;
						}
						GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( )) ;
						GXEncryptionTmp = "confirm.aspx" + UrlEncode(StringUtil.RTrim(""))+","+ UrlEncode(StringUtil.RTrim("¿Desea confirmar la licencia?"))+","+ UrlEncode(StringUtil.RTrim(""));
						context.PopUp(formatLink("confirm.aspx") + "?" + UriEncrypt64( GXEncryptionTmp+Crypto.CheckSum( GXEncryptionTmp, 6), GXKey), new Object[] {"AV98respuesta"});
						AV97flagRefresh = "Confirma";
						AssignAttri("", false, "AV97flagRefresh", AV97flagRefresh);
						// Stores the line's FunId, FunAL and PLiCorrel in page variables so the
						// refresh that handles the "Confirma" answer knows which line to change.
						AV99FunIdGrid = ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.CurrentItem).gxTpr_Funid;
						AssignAttri("", false, "AV99FunIdGrid", StringUtil.LTrimStr( (decimal)(AV99FunIdGrid), 9, 0));
						AV100FunALGrid = ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.CurrentItem).gxTpr_Funal;
						AssignAttri("", false, "AV100FunALGrid", StringUtil.LTrimStr( (decimal)(AV100FunALGrid), 4, 0));
						AV101PLiCorrelGrid = ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.CurrentItem).gxTpr_Plicorrel;
						AssignAttri("", false, "AV101PLiCorrelGrid", StringUtil.LTrimStr( (decimal)(AV101PLiCorrelGrid), 10, 0));
						AV106cargarGrid = true;
						AssignAttri("", false, "AV106cargarGrid", AV106cargarGrid);
						context.DoAjaxRefreshForm();
					}
					else
					{
						GX_msglist.addItem("No puede confirmar la licencia porque la fecha de inicio es de un período ya liquidado");
					}
				}
				else
				{
					GX_msglist.addItem("Faltan datos en la línea");
				}
			}
			else
			{
				GX_msglist.addItem("No puede confirmar la licencia. Debe estar en estado de solicitud.");
			}
		}

		protected void E253X2( )
		{
			/* 'FormularioAceptacion' Routine */
			AV114GXV1 = (int)(nGXsfl_98_idx+GRIDPLANLICENCIA_nFirstRecordOnPage);
			if ( ( AV114GXV1 > 0 ) && ( AV17SDTPlanLicenciaGrid.Count >= AV114GXV1 ) )
			{
				AV17SDTPlanLicenciaGrid.CurrentItem = ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.Item(AV114GXV1));
			}
			returnInSub = false;
			// Needs the same complete data as a confirmation. A line in state SO is moved to CO
			// through cambiapliestado before the form opens; lines in any other state are left as
			// they are.
			if ( ( ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.CurrentItem).gxTpr_Plidias != 0 ) && ! (DateTime.MinValue==((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.CurrentItem).gxTpr_Plifecinicio) && ! (DateTime.MinValue==((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.CurrentItem).gxTpr_Plifecfin) && ! (DateTime.MinValue==((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.CurrentItem).gxTpr_Plifecreintegro) )
			{
				if ( StringUtil.StrCmp(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.CurrentItem).gxTpr_Pliestado, "SO") == 0 )
				{
					new cambiapliestado(context ).execute(  ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.CurrentItem).gxTpr_Funid,  ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.CurrentItem).gxTpr_Funal,  ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.CurrentItem).gxTpr_Plicorrel,  "CO") ;
				}
				AV35extension = "doc;*.txt;*.rtf";
				if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
				{
					gxcookieaux = context.SetCookie( "GX_SESSION_ID", Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", DateTime.MinValue, "", (int)(context.GetHttpSecure( ))) ;
				}
				GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( )) ;
				// Passes the correlative, the employee, the extension filter in AV35extension and
				// a prompt text to the acceptance form.
				GXEncryptionTmp = "formaceptacion.aspx" + UrlEncode(StringUtil.LTrimStr(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.CurrentItem).gxTpr_Plicorrel, 10, 0))+","+ UrlEncode(StringUtil.LTrimStr(((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.CurrentItem).gxTpr_Funid, 9, 0))+","+ UrlEncode(StringUtil.RTrim(AV35extension))+","+ UrlEncode(StringUtil.RTrim("Seleccione formulario modelo"));
				context.PopUp(formatLink("formaceptacion.aspx") + "?" + UriEncrypt64( GXEncryptionTmp+Crypto.CheckSum( GXEncryptionTmp, 6), GXKey), new Object[] {});
				AV106cargarGrid = true;
				AssignAttri("", false, "AV106cargarGrid", AV106cargarGrid);
				context.DoAjaxRefreshForm();
			}
			else
			{
				GX_msglist.addItem("Faltan datos en la línea");
			}
		}

		protected void E143X2( )
		{
			/* 'ExcelExporta' Routine */
			AV114GXV1 = (int)(nGXsfl_98_idx+GRIDPLANLICENCIA_nFirstRecordOnPage);
			if ( ( AV114GXV1 > 0 ) && ( AV17SDTPlanLicenciaGrid.Count >= AV114GXV1 ) )
			{
				AV17SDTPlanLicenciaGrid.CurrentItem = ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.Item(AV114GXV1));
			}
			returnInSub = false;
			// The export runs only when the collection has items, and it exports the whole
			// collection, not only the current page.
			if ( AV17SDTPlanLicenciaGrid.Count > 0 )
			{
				new planlicenciatoxlsx(context ).execute(  AV17SDTPlanLicenciaGrid) ;
			}
		}

		protected void E263X2( )
		{
			/* 'ExcelImporta' Routine */
			returnInSub = false;
			if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
			{
				gxcookieaux = context.SetCookie( "GX_SESSION_ID", Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", DateTime.MinValue, "", (int)(context.GetHttpSecure( ))) ;
			}
			GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( )) ;
			// Passes the year and closing date in the order planlicenciaimportacion reads them in
			// INITWEB. Setting cargarGrid makes the grid reload after the popup.
			GXEncryptionTmp = "planlicenciaimportacion.aspx" + UrlEncode(StringUtil.LTrimStr(AV21anio, 4, 0))+","+ UrlEncode(DateTimeUtil.FormatDateParm(AV77FechaCierre));
			context.PopUp(formatLink("planlicenciaimportacion.aspx") + "?" + UriEncrypt64( GXEncryptionTmp+Crypto.CheckSum( GXEncryptionTmp, 6), GXKey), new Object[] {});
			AV106cargarGrid = true;
			AssignAttri("", false, "AV106cargarGrid", AV106cargarGrid);
			context.DoAjaxRefreshForm();
		}

		protected void E153X2( )
		{
			/* 'Impresion' Routine */
			AV114GXV1 = (int)(nGXsfl_98_idx+GRIDPLANLICENCIA_nFirstRecordOnPage);
			if ( ( AV114GXV1 > 0 ) && ( AV17SDTPlanLicenciaGrid.Count >= AV114GXV1 ) )
			{
				AV17SDTPlanLicenciaGrid.CurrentItem = ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV17SDTPlanLicenciaGrid.Item(AV114GXV1));
			}
			returnInSub = false;
			if ( AV17SDTPlanLicenciaGrid.Count > 0 )
			{
				// The grid is stored in the session as XML under a fixed key. The report link
				// carries the year and the page's filters, and redireccion.aspx receives both the
				// report link and this page's link.
				AV19WebSession.Set("PlanLicenciaImpreso.SDTPlanLicenciaGrid", AV17SDTPlanLicenciaGrid.ToXml(false, true, "SDTPlanLicenciaGrid", ""));
				if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
				{
					gxcookieaux = context.SetCookie( "GX_SESSION_ID", Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", DateTime.MinValue, "", (int)(context.GetHttpSecure( ))) ;
				}
				GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( )) ;
				GXEncryptionTmp = "aplanlicenciaimpreso.aspx" + UrlEncode(StringUtil.LTrimStr(AV21anio, 4, 0))+","+ UrlEncode(StringUtil.RTrim(AV42grupoLicenciaF))+","+ UrlEncode(DateTimeUtil.FormatDateParm(AV57PLiFecInicioF))+","+ UrlEncode(DateTimeUtil.FormatDateParm(AV56PLiFecFinF))+","+ UrlEncode(StringUtil.RTrim(AV53PLiAceptadaF))+","+ UrlEncode(StringUtil.RTrim(AV62TLicIdF))+","+ UrlEncode(StringUtil.RTrim(AV55PLiEstadoF));
				AV46Link = formatLink("aplanlicenciaimpreso.aspx") + "?" + UriEncrypt64( GXEncryptionTmp+Crypto.CheckSum( GXEncryptionTmp, 6), GXKey);
				AV47Link1 = formatLink("planlicenciasupervisor.aspx");
				if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
				{
					gxcookieaux = context.SetCookie( "GX_SESSION_ID", Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", DateTime.MinValue, "", (int)(context.GetHttpSecure( ))) ;
				}
				GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( )) ;
				GXEncryptionTmp = "redireccion.aspx" + UrlEncode(StringUtil.RTrim(AV46Link))+","+ UrlEncode(StringUtil.RTrim(AV47Link1));
				CallWebObject(formatLink("redireccion.aspx") + "?" + UriEncrypt64( GXEncryptionTmp+Crypto.CheckSum( GXEncryptionTmp, 6), GXKey));
				context.wjLocDisableFrm = 1;
			}
		}

	}
}
