/*
 * Produces the page's HTTP response by running its rendering phases in wrapped mode, and supplies
 * the per-row control names for grid 98. getresponse swaps the context message list for a local
 * one, turns on wrapped mode, and runs PA3X2, WS3X2 and WE3X2 in that order. It then cleans up and
 * restores both settings. define_styles and include_jscripts register the stylesheets and scripts
 * the page needs. The two SubsflControlProps methods rename the row controls from a shared row
 * index, so they must run before a row's controls are used.
 */
using System;
using System.Web.SessionState;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data.NTier.ADO;
using System.Web;
using System.Xml.Serialization;
using System.Web.UI;
namespace GeneXus.Programs {
   public partial class planlicenciasupervisor : GXDataArea ,System.Web.SessionState.IRequiresSessionState
   {
      public override void setparameters( Object[] obj )
      {
         // The obj array is not read; this call only creates objects and then initializes state.
         createObjects();
         initialize();
      }

      public override String getresponse( String sGXDynURL )
      {
         initialize_properties( ) ;
         // Messages raised during the phases collect in LclMsgLst. The caller's list is held in
         // BackMsgLst and put back at the end, so the two lists stay separate.
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         sDynURL = sGXDynURL;
         nGotPars = 1;
         nGXWrapped = 1;
         // Wrapped mode is on only while the three phases and cleanup run, and is cleared before
         // returning.
         context.SetWrapped(true);
         PA3X2( ) ;
         WS3X2( ) ;
         WE3X2( ) ;
         cleanup();
         context.SetWrapped(false);
         context.GX_msglist = BackMsgLst;
         // The page output goes through the context, not the return value, which is always an
         // empty string.
         return "";
      }

      public void responsestatic( string sGXDynURL )
      {
      }

      protected override void define_styles( )
      {
         AddStyleSheetFile("calendar-system.css", "", false);
         AddThemeStyleSheetFile("", context.GetTheme( )+".css", "?"+GetCacheInvalidationToken( ));
         // The current output state is saved so that enabling output for an SPA request can be
         // undone once the scripts are registered.
         bool idxLstSavedOutput = isOutputEnabled( );
         if ( context.isSpaRequest( ) )
         {
            enableOutput();
         }
         idxLst = 1;
         // Jscriptsrc is read by 1-based position, from 1 through Count inclusive, so an empty
         // collection adds no scripts.
         while ( idxLst <= Form.Jscriptsrc.Count )
         {
            context.AddJavascriptSource(StringUtil.RTrim( ((string)Form.Jscriptsrc.Item(idxLst))), "?20263311716526", true, true);
            idxLst = (int)(idxLst+1);
         }
         // Output is turned off again only when it was off before and the request is SPA, which
         // matches the only case where it was turned on above.
         if ( ! idxLstSavedOutput )
         {
            if ( context.isSpaRequest( ) )
            {
               disableOutput();
            }
         }
      }

      protected override void include_jscripts( )
      {
         context.AddJavascriptSource("messages.spa.js", "?"+GetCacheInvalidationToken( ), false, true);
         context.AddJavascriptSource("gxdec.js", "?"+context.GetBuildNumber( 159740), false, true);
         context.AddJavascriptSource("planlicenciasupervisor.js", "?20263311716526", false, true);
      }

      protected void SubsflControlProps_982( )
      {
         // Each name is a fixed prefix plus the current row suffix. For example, if sGXsfl_98_idx
         // is "0003", this gives "CTLFUNAPENOM_0003". A stale index makes every field name point
         // at the wrong row.
         edtavCtlfunapenom_Internalname = "CTLFUNAPENOM_"+sGXsfl_98_idx;
         edtavCtlcalferdsc_Internalname = "CTLCALFERDSC_"+sGXsfl_98_idx;
         edtavCtltlicdesgrid_Internalname = "CTLTLICDESGRID_"+sGXsfl_98_idx;
         edtavCtltotaldias_Internalname = "CTLTOTALDIAS_"+sGXsfl_98_idx;
         edtavCtlplidiase_Internalname = "CTLPLIDIASE_"+sGXsfl_98_idx;
         edtavCtlplifecinicio_Internalname = "CTLPLIFECINICIO_"+sGXsfl_98_idx;
         edtavCtlplifecfin_Internalname = "CTLPLIFECFIN_"+sGXsfl_98_idx;
         edtavCtlplifecreintegro_Internalname = "CTLPLIFECREINTEGRO_"+sGXsfl_98_idx;
         cmbavCtlpliestado_Internalname = "CTLPLIESTADO_"+sGXsfl_98_idx;
         chkavCtlpliaceptada_Internalname = "CTLPLIACEPTADA_"+sGXsfl_98_idx;
         edtavConfirmada_Internalname = "vCONFIRMADA_"+sGXsfl_98_idx;
         edtavFormaceptacion_Internalname = "vFORMACEPTACION_"+sGXsfl_98_idx;
         edtavVer_Internalname = "vVER_"+sGXsfl_98_idx;
         edtavAgregar_Internalname = "vAGREGAR_"+sGXsfl_98_idx;
         edtavModificar_Internalname = "vMODIFICAR_"+sGXsfl_98_idx;
         edtavEliminar_Internalname = "vELIMINAR_"+sGXsfl_98_idx;
         edtavCtlfunid_Internalname = "CTLFUNID_"+sGXsfl_98_idx;
         edtavCtlfunal_Internalname = "CTLFUNAL_"+sGXsfl_98_idx;
         edtavCtlplicorrel_Internalname = "CTLPLICORREL_"+sGXsfl_98_idx;
      }

      /// <summary>
      /// This builds the same names as SubsflControlProps_982 but from sGXsfl_98_fel_idx. Both
      /// methods write the same internal-name fields, so whichever one ran last decides which row
      /// they refer to.
      /// </summary>
      protected void SubsflControlProps_fel_982( )
      {
         edtavCtlfunapenom_Internalname = "CTLFUNAPENOM_"+sGXsfl_98_fel_idx;
         edtavCtlcalferdsc_Internalname = "CTLCALFERDSC_"+sGXsfl_98_fel_idx;
         edtavCtltlicdesgrid_Internalname = "CTLTLICDESGRID_"+sGXsfl_98_fel_idx;
         edtavCtltotaldias_Internalname = "CTLTOTALDIAS_"+sGXsfl_98_fel_idx;
         edtavCtlplidiase_Internalname = "CTLPLIDIASE_"+sGXsfl_98_fel_idx;
         edtavCtlplifecinicio_Internalname = "CTLPLIFECINICIO_"+sGXsfl_98_fel_idx;
         edtavCtlplifecfin_Internalname = "CTLPLIFECFIN_"+sGXsfl_98_fel_idx;
         edtavCtlplifecreintegro_Internalname = "CTLPLIFECREINTEGRO_"+sGXsfl_98_fel_idx;
         cmbavCtlpliestado_Internalname = "CTLPLIESTADO_"+sGXsfl_98_fel_idx;
         chkavCtlpliaceptada_Internalname = "CTLPLIACEPTADA_"+sGXsfl_98_fel_idx;
         edtavConfirmada_Internalname = "vCONFIRMADA_"+sGXsfl_98_fel_idx;
         edtavFormaceptacion_Internalname = "vFORMACEPTACION_"+sGXsfl_98_fel_idx;
         edtavVer_Internalname = "vVER_"+sGXsfl_98_fel_idx;
         edtavAgregar_Internalname = "vAGREGAR_"+sGXsfl_98_fel_idx;
         edtavModificar_Internalname = "vMODIFICAR_"+sGXsfl_98_fel_idx;
         edtavEliminar_Internalname = "vELIMINAR_"+sGXsfl_98_fel_idx;
         edtavCtlfunid_Internalname = "CTLFUNID_"+sGXsfl_98_fel_idx;
         edtavCtlfunal_Internalname = "CTLFUNAL_"+sGXsfl_98_fel_idx;
         edtavCtlplicorrel_Internalname = "CTLPLICORREL_"+sGXsfl_98_fel_idx;
      }
   }
}
