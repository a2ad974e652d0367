/*
 * Handles each request to the supervisor's leave-plan page. webExecute creates the page objects
 * once, then INITWEB reads and decrypts the first request parameter and uses it to pick a path.
 * The dynamic-call, combo-load, grid new-row and grid refresh commands are answered directly and
 * return. Event commands and plain page loads fall through, and for anything not in Ajax call mode
 * the master page is loaded and run, which renders through RenderHtmlHeaders and
 * RenderHtmlOpenForm. ExecuteStartEvent runs PA3X2 and then START3X2 only outside Ajax mode, and
 * send_integrity_footer_hashes writes signed tokens of selected variables as hidden fields.
 */
using System;
using System.Web;
using System.Xml.Serialization;
using System.Web.UI;
using System.Web.UI.WebControls;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Encryption;
using GeneXus.WebControls;
using GeneXus.Metadata;
namespace GeneXus.Programs {
   public partial class planlicenciasupervisor : GXDataArea, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Reads the request parameters only while nGotPars is 0. Every Ajax command is checked with
      /// IsValidAjaxCall before it runs, and a failed check only sets GxWebError to 1 and returns.
      /// </summary>
      protected void INITWEB( )
      {
         initialize_properties( ) ;
         if ( nGotPars == 0 )
         {
            entryPointCalled = false;
            gxfirstwebparm = GetNextPar( );
            gxfirstwebparm_bkp = gxfirstwebparm;
            gxfirstwebparm = DecryptAjaxCall( gxfirstwebparm);
            toggleJsOutput = isJsOutputEnabled( );
            if ( context.isSpaRequest( ) )
            {
               disableJsOutput();
            }
            // The dynamic call takes its target from the next positional parameter and returns
            // without the SPA output restore.
            if ( StringUtil.StrCmp(gxfirstwebparm, "dyncall") == 0 )
            {
               setAjaxCallMode();
               if ( ! IsValidAjaxCall( true) )
               {
                  GxWebError = 1;
                  return  ;
               }
               dyncall( GetNextPar( )) ;
               return  ;
            }
            // Loads the items of the vTLICIDF dynamic combo through GXDLVvTLICIDF3X2 and ends the
            // request here.
            if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxCallCrl_vTLICIDF") == 0 )
            {
               setAjaxCallMode();
               if ( ! IsValidAjaxCall( true) )
               {
                  GxWebError = 1;
                  return  ;
               }
               GXDLVvTLICIDF3X2( ) ;
               return  ;
            }
            // Ajax events only move on to the next parameter as the command and then fall through.
            // No handler runs here.
            if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxEvt") == 0 )
            {
               setAjaxEventMode();
               if ( ! IsValidAjaxCall( true) )
               {
                  GxWebError = 1;
                  return  ;
               }
               gxfirstwebparm = GetNextPar( );
            }
            else if ( StringUtil.StrCmp(gxfirstwebparm, "gxfullajaxEvt") == 0 )
            {
               if ( ! IsValidAjaxCall( true) )
               {
                  GxWebError = 1;
                  return  ;
               }
               gxfirstwebparm = GetNextPar( );
            }
            else
            {
               // A new grid row needs the row count and both forms of the row index of grid 98,
               // read by name before validation.
               if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxNewRow_Gridplanlicencia") == 0 )
               {
                  nRC_GXsfl_98 = (int)(NumberUtil.Val( GetPar( "nRC_GXsfl_98"), "."));
                  nGXsfl_98_idx = (int)(NumberUtil.Val( GetPar( "nGXsfl_98_idx"), "."));
                  sGXsfl_98_idx = GetPar( "sGXsfl_98_idx");
                  setAjaxCallMode();
                  if ( ! IsValidAjaxCall( true) )
                  {
                     GxWebError = 1;
                     return  ;
                  }
                  gxnrGridplanlicencia_newrow( ) ;
                  return  ;
               }
               // Grid refresh rebuilds the whole page state from the request. GetPar reads take a
               // name, but GetNextPar reads take none. The GetNextPar reads (combos, SDTs and the
               // dynamic combo) therefore depend on their order relative to each other, and that
               // order must match the order in which the client sends them.
               if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxGridRefresh_Gridplanlicencia") == 0 )
               {
                  subGridplanlicencia_Rows = (int)(NumberUtil.Val( GetPar( "subGridplanlicencia_Rows"), "."));
                  cmbavAnio.FromJSonString( GetNextPar( ));
                  AV21anio = (short)(NumberUtil.Val( GetPar( "anio"), "."));
                  AV25anioHabilitado = (short)(NumberUtil.Val( GetPar( "anioHabilitado"), "."));
                  AV23anioCerrado = (short)(NumberUtil.Val( GetPar( "anioCerrado"), "."));
                  AV7FunAId = (short)(NumberUtil.Val( GetPar( "FunAId"), "."));
                  AV57PLiFecInicioF = context.localUtil.ParseDateParm( GetPar( "PLiFecInicioF"));
                  AV56PLiFecFinF = context.localUtil.ParseDateParm( GetPar( "PLiFecFinF"));
                  AV106cargarGrid = StringUtil.StrToBool( GetPar( "cargarGrid"));
                  AV97flagRefresh = GetPar( "flagRefresh");
                  AV98respuesta = GetPar( "respuesta");
                  // The grid SDT is filled from the next positional parameter rather than from a
                  // named one.
                  ajax_req_read_hidden_sdt(GetNextPar( ), AV17SDTPlanLicenciaGrid);
                  AV99FunIdGrid = (int)(NumberUtil.Val( GetPar( "FunIdGrid"), "."));
                  AV100FunALGrid = (short)(NumberUtil.Val( GetPar( "FunALGrid"), "."));
                  AV101PLiCorrelGrid = (long)(NumberUtil.Val( GetPar( "PLiCorrelGrid"), "."));
                  dynavTlicidf.FromJSonString( GetNextPar( ));
                  AV62TLicIdF = GetPar( "TLicIdF");
                  AV63TLicIdFAnt = GetPar( "TLicIdFAnt");
                  A1300TLicId = GetPar( "TLicId");
                  // Each attribute read here that has a companion n flag gets that flag cleared
                  // right after it is set. A84FunApeNom, A101CalFerDsc and A1299PLiCorrel have no
                  // flag set in this block.
                  n1300TLicId = false;
                  A1310TLicTipo = GetPar( "TLicTipo");
                  n1310TLicTipo = false;
                  A87FunApe1 = GetPar( "FunApe1");
                  n87FunApe1 = false;
                  A88FunApe2 = GetPar( "FunApe2");
                  n88FunApe2 = false;
                  A85FunNom1 = GetPar( "FunNom1");
                  n85FunNom1 = false;
                  A86FunNom2 = GetPar( "FunNom2");
                  n86FunNom2 = false;
                  A147FunFecReco = context.localUtil.ParseDateParm( GetPar( "FunFecReco"));
                  n147FunFecReco = false;
                  A81FunId = (int)(NumberUtil.Val( GetPar( "FunId"), "."));
                  n81FunId = false;
                  ajax_req_read_hidden_sdt(GetNextPar( ), AV16SdtGlobal);
                  A118FunActEgr = GetPar( "FunActEgr");
                  n118FunActEgr = false;
                  AV40FunIdF = (int)(NumberUtil.Val( GetPar( "FunIdF"), "."));
                  A145FunFecIngr = context.localUtil.ParseDateParm( GetPar( "FunFecIngr"));
                  n145FunFecIngr = false;
                  A151FunFecBaja = context.localUtil.ParseDateParm( GetPar( "FunFecBaja"));
                  n151FunFecBaja = false;
                  A84FunApeNom = GetPar( "FunApeNom");
                  A82FunAL = (short)(NumberUtil.Val( GetPar( "FunAL"), "."));
                  n82FunAL = false;
                  A101CalFerDsc = GetPar( "CalFerDsc");
                  A149DiLId = (short)(NumberUtil.Val( GetPar( "DiLId"), "."));
                  n149DiLId = false;
                  ajax_req_read_hidden_sdt(GetNextPar( ), AV43gruposSupervisados);
                  AV42grupoLicenciaF = GetPar( "grupoLicenciaF");
                  cmbavModalidadbusqueda.FromJSonString( GetNextPar( ));
                  AV95ModalidadBusqueda = (short)(NumberUtil.Val( GetPar( "ModalidadBusqueda"), "."));
                  A155FunHrsDiar = NumberUtil.Val( GetPar( "FunHrsDiar"), ".");
                  n155FunHrsDiar = false;
                  A122FunMenJor = GetPar( "FunMenJor");
                  n122FunMenJor = false;
                  A148FunDiasTra = (short)(NumberUtil.Val( GetPar( "FunDiasTra"), "."));
                  n148FunDiasTra = false;
                  AV90diasM = (short)(NumberUtil.Val( GetPar( "diasM"), "."));
                  AV91diasJ = (short)(NumberUtil.Val( GetPar( "diasJ"), "."));
                  A1349PLiCantDia = (short)(NumberUtil.Val( GetPar( "PLiCantDia"), "."));
                  n1349PLiCantDia = false;
                  AV89FunDiasTra = (short)(NumberUtil.Val( GetPar( "FunDiasTra"), "."));
                  AV77FechaCierre = context.localUtil.ParseDateParm( GetPar( "FechaCierre"));
                  AV92RedondeoModo = (short)(NumberUtil.Val( GetPar( "RedondeoModo"), "."));
                  cmbavOrden.FromJSonString( GetNextPar( ));
                  AV52orden = (short)(NumberUtil.Val( GetPar( "orden"), "."));
                  AV29conDiasPendientes = StringUtil.StrToBool( GetPar( "conDiasPendientes"));
                  A1302PLiFecInic = context.localUtil.ParseDateParm( GetPar( "PLiFecInic"));
                  n1302PLiFecInic = false;
                  A1305PLiEstado = GetPar( "PLiEstado");
                  n1305PLiEstado = false;
                  ajax_req_read_hidden_sdt(GetNextPar( ), AV104SDTFunIdFunAL);
                  A1301PLiDias = (int)(NumberUtil.Val( GetPar( "PLiDias"), "."));
                  n1301PLiDias = false;
                  A1315TLicPermSu = GetPar( "TLicPermSu");
                  n1315TLicPermSu = false;
                  A1348PLiAnioGoz = (short)(NumberUtil.Val( GetPar( "PLiAnioGoz"), "."));
                  n1348PLiAnioGoz = false;
                  cmbavPliestadof.FromJSonString( GetNextPar( ));
                  AV55PLiEstadoF = GetPar( "PLiEstadoF");
                  A1313TLicReqAce = GetPar( "TLicReqAce");
                  n1313TLicReqAce = false;
                  A1306PLiAceptad = GetPar( "PLiAceptad");
                  n1306PLiAceptad = false;
                  cmbavPliaceptadaf.FromJSonString( GetNextPar( ));
                  AV53PLiAceptadaF = GetPar( "PLiAceptadaF");
                  A1303PLiFecFin = context.localUtil.ParseDateParm( GetPar( "PLiFecFin"));
                  n1303PLiFecFin = false;
                  A1312TLicCantMa = (short)(NumberUtil.Val( GetPar( "TLicCantMa"), "."));
                  n1312TLicCantMa = false;
                  AV28cantDias = (short)(NumberUtil.Val( GetPar( "cantDias"), "."));
                  AV94totalDias = (short)(NumberUtil.Val( GetPar( "totalDias"), "."));
                  A1299PLiCorrel = (long)(NumberUtil.Val( GetPar( "PLiCorrel"), "."));
                  A1309TLicDes = GetPar( "TLicDes");
                  n1309TLicDes = false;
                  A1317TLicAbrevi = GetPar( "TLicAbrevi");
                  n1317TLicAbrevi = false;
                  A1304PLiFecRein = context.localUtil.ParseDateParm( GetPar( "PLiFecRein"));
                  n1304PLiFecRein = false;
                  A1307PLiObsFun = GetPar( "PLiObsFun");
                  n1307PLiObsFun = false;
                  A1308PLiObsSupe = GetPar( "PLiObsSupe");
                  n1308PLiObsSupe = false;
                  A1346PLiFecModi = context.localUtil.ParseDTimeParm( GetPar( "PLiFecModi"));
                  n1346PLiFecModi = false;
                  AV18TLicTipo = GetPar( "TLicTipo");
                  AV75TLicIdLicAnual = GetPar( "TLicIdLicAnual");
                  AV69TLicId = GetPar( "TLicId");
                  AV70TLicDes = GetPar( "TLicDes");
                  AV71TLicPermSuper = GetPar( "TLicPermSuper");
                  // Validation comes only after every parameter has been read and assigned. An
                  // invalid call still leaves these fields changed before it returns with
                  // GxWebError set.
                  setAjaxCallMode();
                  if ( ! IsValidAjaxCall( true) )
                  {
                     GxWebError = 1;
                     return  ;
                  }
                  // Every value read above is passed in this order to the grid refresh routine.
                  // Adding or removing a parameter means changing the reads, this call and the
                  // client together.
                  gxgrGridplanlicencia_refresh( subGridplanlicencia_Rows, AV21anio, AV25anioHabilitado, AV23anioCerrado, AV7FunAId, AV57PLiFecInicioF, AV56PLiFecFinF, AV106cargarGrid, AV97flagRefresh, AV98respuesta, AV17SDTPlanLicenciaGrid, AV99FunIdGrid, AV100FunALGrid, AV101PLiCorrelGrid, AV62TLicIdF, AV63TLicIdFAnt, A1300TLicId, A1310TLicTipo, A87FunApe1, A88FunApe2, A85FunNom1, A86FunNom2, A147FunFecReco, A81FunId, AV16SdtGlobal, A118FunActEgr, AV40FunIdF, A145FunFecIngr, A151FunFecBaja, A84FunApeNom, A82FunAL, A101CalFerDsc, A149DiLId, AV43gruposSupervisados, AV42grupoLicenciaF, AV95ModalidadBusqueda, A155FunHrsDiar, A122FunMenJor, A148FunDiasTra, AV90diasM, AV91diasJ, A1349PLiCantDia, AV89FunDiasTra, AV77FechaCierre, AV92RedondeoModo, AV52orden, AV29conDiasPendientes, A1302PLiFecInic, A1305PLiEstado, AV104SDTFunIdFunAL, A1301PLiDias, A1315TLicPermSu, A1348PLiAnioGoz, AV55PLiEstadoF, A1313TLicReqAce, A1306PLiAceptad, AV53PLiAceptadaF, A1303PLiFecFin, A1312TLicCantMa, AV28cantDias, AV94totalDias, A1299PLiCorrel, A1309TLicDes, A1317TLicAbrevi, A1304PLiFecRein, A1307PLiObsFun, A1308PLiObsSupe, A1346PLiFecModi, AV18TLicTipo, AV75TLicIdLicAnual, AV69TLicId, AV70TLicDes, AV71TLicPermSuper) ;
                  // The refresh result goes back as the JSON response built by the context, and no
                  // page HTML follows.
                  AddString( context.getJSONResponse( )) ;
                  return  ;
               }
               // Any other first parameter is an ordinary page request, checked with
               // IsValidAjaxCall(false) rather than true.
               if ( ! IsValidAjaxCall( false) )
               {
                  GxWebError = 1;
                  return  ;
               }
               // Puts back the first parameter as it was before DecryptAjaxCall, so later page
               // processing sees the raw value.
               gxfirstwebparm = gxfirstwebparm_bkp;
            }
            if ( toggleJsOutput )
            {
               if ( context.isSpaRequest( ) )
               {
                  enableJsOutput();
               }
            }
         }
         // Runs whether or not parameters were read in this call: when local storage is not
         // available, the current URL is pushed on the context.
         if ( ! context.IsLocalStorageSupported( ) )
         {
            context.PushCurrentUrl();
         }
      }

      public override void webExecute( )
      {
         if ( initialized == 0 )
         {
            createObjects();
            initialize();
         }
         INITWEB( ) ;
         // Ajax call commands were already answered inside INITWEB. Only requests outside Ajax
         // call mode create and run the master page.
         if ( ! isAjaxCallMode( ) )
         {
            // The master page gets a new GxContext built from this context's handle, data stores
            // and HTTP context, and setDataArea then ties this page in as its content.
            MasterPageObj = (GXMasterPage) ClassLoader.GetInstance("appmasterpage", "GeneXus.Programs.appmasterpage", new Object[] {new GxContext( context.handle, context.DataStores, context.HttpContext)});
            MasterPageObj.setDataArea(this,false);
            ValidateSpaRequest();
            MasterPageObj.webExecute();
            // After the master page has run, an Ajax request with no error needs a JSON answer or
            // a redirect rather than full HTML.
            if ( ( GxWebError == 0 ) && context.isAjaxRequest( ) )
            {
               enableOutput();
               if ( ! context.isAjaxRequest( ) )
               {
                  context.GX_webresponse.AppendHeader("Cache-Control", "no-store");
               }
               // On a redirect, output is turned off for Ajax requests before the headers are
               // rendered. The redirect goes to context.wjLoc, and queued Ajax commands are
               // dispatched after it.
               if ( context.WillRedirect( ) )
               {
                  if ( context.isAjaxRequest( ) )
                  {
                     disableOutput();
                  }
                  RenderHtmlHeaders( ) ;
                  context.Redirect( context.wjLoc );
                  context.DispatchAjaxCommands();
               }
               else
               {
                  AddString( context.getJSONResponse( )) ;
               }
            }
         }
         cleanup();
      }

      /// <summary>
      /// PA3X2 always runs. START3X2 runs only when the request is not in Ajax call mode and
      /// GxWebError is still 0. The return value is 1 in Ajax call mode and 0 otherwise.
      /// </summary>
      public override short ExecuteStartEvent( )
      {
         PA3X2( ) ;
         gxajaxcallmode = (short)(isAjaxCallMode() ? 1 : 0);
         if ( gxajaxcallmode == 0 )
         {
            if ( GxWebError == 0 )
            {
               START3X2( ) ;
            }
         }
         return gxajaxcallmode ;
      }

      public override void RenderHtmlHeaders( )
      {
         // Writes the HTML headers from the form's Meta and Metaequiv collections.
         GxWebStd.gx_html_headers( context, 0, "", "",Form.Meta, Form.Metaequiv, true);
      }

      /// <summary>
      /// For SPA requests, output is switched on and off around each part. So only the title and
      /// the span from the calendar scripts through CloseHtmlHeader are written, while the base
      /// tag, styles, core scripts and body markup are held back.
      /// </summary>
      public override void RenderHtmlOpenForm( )
      {
         if ( context.isSpaRequest( ) )
         {
            enableOutput();
         }
         context.WriteHtmlText( "<title>") ;
         context.SendWebValue( Form.Caption) ;
         context.WriteHtmlTextNl( "</title>") ;
         if ( context.isSpaRequest( ) )
         {
            disableOutput();
         }
         // A BASE tag is written only when sDynURL has at least one character.
         if ( StringUtil.Len( sDynURL) > 0 )
         {
            context.WriteHtmlText( "<BASE href=\""+sDynURL+"\" />") ;
         }
         define_styles( ) ;
         // The master page adds its styles unless nGXWrapped is 1.
         if ( nGXWrapped != 1 )
         {
            MasterPageObj.master_styles( ) ;
         }
         // json2.js is added only for browser type 1 or 5 whose version string is exactly "7.0".
         if ( ( ( context.GetBrowserType( ) == 1 ) || ( context.GetBrowserType( ) == 5 ) ) && ( StringUtil.StrCmp(context.GetBrowserVersion( ), "7.0") == 0 ) )
         {
            context.AddJavascriptSource("json2.js", "?"+context.GetBuildNumber( 159740), false, true);
         }
         context.AddJavascriptSource("jquery.js", "?"+context.GetBuildNumber( 159740), false, true);
         context.AddJavascriptSource("gxgral.js", "?"+context.GetBuildNumber( 159740), false, true);
         // gxcfg.js carries a fixed query value, while the other scripts use
         // GetBuildNumber(159740).
         context.AddJavascriptSource("gxcfg.js", "?202633117164878", false, true);
         if ( context.isSpaRequest( ) )
         {
            enableOutput();
         }
         context.AddJavascriptSource("calendar.js", "?"+context.GetBuildNumber( 159740), false, true);
         context.AddJavascriptSource("calendar-setup.js", "?"+context.GetBuildNumber( 159740), false, true);
         context.AddJavascriptSource("calendar-es.js", "?"+context.GetBuildNumber( 159740), false, true);
         context.WriteHtmlText( Form.Headerrawhtml) ;
         context.CloseHtmlHeader( ) ;
         if ( context.isSpaRequest( ) )
         {
            disableOutput();
         }
         FormProcess = " data-HasEnter=\"false\" data-Skiponenter=\"false\"";
         context.WriteHtmlText( "<body ") ;
         // The body style starts from the form's background and text colours turned into HTML
         // colours.
         bodyStyle = "background-color:"+context.BuildHTMLColor( Form.Backcolor)+";color:"+context.BuildHTMLColor( Form.Textcolor)+";";
         // When nGXWrapped is 0, opacity 0 is added to the body style.
         if ( nGXWrapped == 0 )
         {
            bodyStyle += "-moz-opacity:0;opacity:0;";
         }
         // A background image is added only when Form.Background is not blank after RTrim. The URL
         // is passed through context.convertURL.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( Form.Background)) )
         {
            bodyStyle = bodyStyle + " background-image:url(" + context.convertURL( Form.Background) + ")";
         }
         context.WriteHtmlText( " "+"class=\"form-horizontal Form\""+" style='"+bodyStyle+"'") ;
         context.WriteHtmlText( FormProcess+">") ;
         context.skipLines(1);
         // The form posts back to this page through formatLink. The three hidden event fields that
         // follow are written empty.
         context.WriteHtmlTextNl( "<form id=\"MAINFORM\" autocomplete=\"off\" name=\"MAINFORM\" method=\"post\" tabindex=-1  class=\"form-horizontal Form\" data-gx-class=\"form-horizontal Form\" novalidate action=\"" + formatLink("planlicenciasupervisor.aspx") + "\">") ;
         GxWebStd.gx_hidden_field( context, "_EventName", "");
         GxWebStd.gx_hidden_field( context, "_EventGridId", "");
         GxWebStd.gx_hidden_field( context, "_EventRowId", "");
         context.WriteHtmlText( "<input type=\"submit\" title=\"submit\" style=\"display:block;height:0;border:0;padding:0\" disabled>") ;
         AssignProp("", false, "FORM", "Class", "form-horizontal Form", true);
         // Records the JavaScript output state again and turns it off for SPA requests, like the
         // start of INITWEB.
         toggleJsOutput = isJsOutputEnabled( );
         if ( context.isSpaRequest( ) )
         {
            disableJsOutput();
         }
      }

      /// <summary>
      /// Writes one hidden field per variable, named gxhash_v followed by the variable name, with a
      /// token from GetSecureSignedToken. Numbers are first formatted with ZZZ9 or ZZ9 pictures,
      /// strings are formatted and then RTrim'd, and SDTs and the closing date are passed directly.
      /// The token is taken over the formatted text, so a different picture gives different input
      /// for the same value.
      /// </summary>
      protected void send_integrity_footer_hashes( )
      {
         GxWebStd.gx_hidden_field( context, "gxhash_vANIOHABILITADO", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV25anioHabilitado), "ZZZ9"), context));
         GxWebStd.gx_hidden_field( context, "gxhash_vANIOCERRADO", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV23anioCerrado), "ZZZ9"), context));
         GxWebStd.gx_hidden_field( context, "gxhash_vSDTPLANLICENCIAGRID", GetSecureSignedToken( "", AV17SDTPlanLicenciaGrid, context));
         GxWebStd.gx_hidden_field( context, "gxhash_vTLICIDFANT", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV63TLicIdFAnt, "@!")), context));
         GxWebStd.gx_hidden_field( context, "gxhash_vSDTGLOBAL", GetSecureSignedToken( "", AV16SdtGlobal, context));
         GxWebStd.gx_hidden_field( context, "gxhash_vGRUPOSSUPERVISADOS", GetSecureSignedToken( "", AV43gruposSupervisados, context));
         GxWebStd.gx_hidden_field( context, "gxhash_vDIASM", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV90diasM), "ZZ9"), context));
         GxWebStd.gx_hidden_field( context, "gxhash_vDIASJ", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV91diasJ), "ZZ9"), context));
         GxWebStd.gx_hidden_field( context, "gxhash_vFUNDIASTRA", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV89FunDiasTra), "ZZ9"), context));
         GxWebStd.gx_hidden_field( context, "gxhash_vFECHACIERRE", GetSecureSignedToken( "", AV77FechaCierre, context));
         GxWebStd.gx_hidden_field( context, "gxhash_vREDONDEOMODO", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV92RedondeoModo), "ZZZ9"), context));
         GxWebStd.gx_hidden_field( context, "gxhash_vSDTFUNIDFUNAL", GetSecureSignedToken( "", AV104SDTFunIdFunAL, context));
         GxWebStd.gx_hidden_field( context, "gxhash_vCANTDIAS", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV28cantDias), "ZZZ9"), context));
         GxWebStd.gx_hidden_field( context, "gxhash_vTOTALDIAS", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV94totalDias), "ZZZ9"), context));
         GxWebStd.gx_hidden_field( context, "gxhash_vTLICTIPO", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV18TLicTipo, "")), context));
         GxWebStd.gx_hidden_field( context, "gxhash_vTLICIDLICANUAL", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV75TLicIdLicAnual, "@!")), context));
         GxWebStd.gx_hidden_field( context, "gxhash_vTLICID", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV69TLicId, "@!")), context));
         GxWebStd.gx_hidden_field( context, "gxhash_vTLICDES", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV70TLicDes, "")), context));
         GxWebStd.gx_hidden_field( context, "gxhash_vTLICPERMSUPER", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV71TLicPermSuper, "")), context));
         // The last step sets GXKey by decrypting the GX_SESSION_ID cookie with the server key, so
         // GXKey changes only after all the hash fields have been written.
         GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( )) ;
      }
   }

}
