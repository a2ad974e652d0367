/*
 * Builds an .xlsx workbook from a collection of license-plan grid items, then sends the browser to
 * an encrypted download link for it. The path comes from the outputs of gettemp and idunico. The
 * workbook is opened with xlsopen, gets a bold header row of thirteen labels, then one row per
 * item made of xlsnum, xlschar and xlsdate cells. Every cell call takes the shared row and column
 * counters by reference and writes them back, so the position passes from call to call through
 * AV10row and AV8col. If the open or the save fails, the returned message is queued and the run
 * stops.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
	public class planlicenciatoxlsx : GXProcedure
	{
		/// <summary>
		/// Builds its own context and marks the instance as main, so cleanup will close that
		/// context's connections.
		/// </summary>
		public planlicenciatoxlsx( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("FennovanCarmine");
		}

		/// <summary>
		/// Uses the caller's context; with IsMain false, cleanup leaves its connections open for
		/// the caller.
		/// </summary>
		public planlicenciatoxlsx( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		/// <summary>
		/// Runs on the calling thread. The collection is stored before initialize, which resets the
		/// other fields but not this one.
		/// </summary>
		public void execute( GXBaseCollection<SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem> aP0_SDTPlanLicenciaGrid )
		{
			this.AV12SDTPlanLicenciaGrid = aP0_SDTPlanLicenciaGrid;
			initialize();
			executePrivate();
		}

		/// <summary>
		/// Runs the export on a thread-pool thread with a fresh instance whose context is seeded
		/// from this one. The call returns once the work is queued, not when the file is written or
		/// the download is issued.
		/// </summary>
		public void executeSubmit( GXBaseCollection<SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem> aP0_SDTPlanLicenciaGrid )
		{
			planlicenciatoxlsx objplanlicenciatoxlsx;
			objplanlicenciatoxlsx = new planlicenciatoxlsx();
			objplanlicenciatoxlsx.AV12SDTPlanLicenciaGrid = aP0_SDTPlanLicenciaGrid;
			objplanlicenciatoxlsx.context.SetSubmitInitialConfig(context);
			objplanlicenciatoxlsx.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objplanlicenciatoxlsx);
		}

		/// <summary>
		/// Any exception from the worker is logged under the "PlanCapacitacion" source and then
		/// rethrown, so it is not swallowed on the pool thread.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((planlicenciatoxlsx)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw;
			}
		}

		private void executePrivate( )
		{
			// GXt_char1 and GXt_char2 receive the outputs of gettemp and idunico. The path is
			// first + "/PlanLicencia_" + second + ".xlsx", so outputs "T" and "X" give
			// "T/PlanLicencia_X.xlsx".
			GXt_char1 = AV11archivoXLSX;
			new gettemp(context ).execute(  out GXt_char1) ;
			GXt_char2 = AV11archivoXLSX;
			new idunico(context ).execute(  out GXt_char2) ;
			AV11archivoXLSX = GXt_char1 + "/" + "PlanLicencia" + "_" + GXt_char2 + ".xlsx";
			// xlsopen returns the starting row and column as ints, which are narrowed to short
			// with Convert.ToInt16. That call throws OverflowException outside -32768..32767, and
			// the same narrowing follows every cell call below.
			GXt_int3 = AV10row;
			GXt_int4 = AV8col;
			new xlsopen(context ).execute( ref  AV16Exceldocument, AV11archivoXLSX, out  GXt_int3, out  GXt_int4, out  AV14retN, out  AV9retMsg) ;
			AV10row = Convert.ToInt16(GXt_int3);
			AV8col = Convert.ToInt16(GXt_int4);
			// A non-zero retN means the open failed: its message is added to the message list and
			// cleanup runs before returning, so no cell is written and no link is produced.
			if ( AV14retN != 0 )
			{
				GX_msglist.addItem(AV9retMsg);
				this.cleanup();
				if (true) return;
			}
			// The format is serialized with ToXml on every call, so each header cell carries bold
			// = 1 until it is reset after the last header.
			AV15xlsformato.gxTpr_Negrita = 1;
			GXt_int4 = AV10row;
			GXt_int3 = AV8col;
			// The fourth argument is 1 on the first cell of the header and of each data row, and 0
			// on the others. Each call gets its own int temporaries, which are copied back into
			// AV10row and AV8col so the next cell starts where this one left off.
			new xlschar(context ).execute( ref  AV16Exceldocument, ref  GXt_int4, ref  GXt_int3, 1, AV15xlsformato.ToXml(false, true, "", ""), "Nº funcionario") ;
			AV10row = Convert.ToInt16(GXt_int4);
			AV8col = Convert.ToInt16(GXt_int3);
			GXt_int5 = AV10row;
			GXt_int6 = AV8col;
			new xlschar(context ).execute( ref  AV16Exceldocument, ref  GXt_int5, ref  GXt_int6, 0, AV15xlsformato.ToXml(false, true, "", ""), "Apellidos y nombres") ;
			AV10row = Convert.ToInt16(GXt_int5);
			AV8col = Convert.ToInt16(GXt_int6);
			GXt_int7 = AV10row;
			GXt_int8 = AV8col;
			new xlschar(context ).execute( ref  AV16Exceldocument, ref  GXt_int7, ref  GXt_int8, 0, AV15xlsformato.ToXml(false, true, "", ""), "Calendario") ;
			AV10row = Convert.ToInt16(GXt_int7);
			AV8col = Convert.ToInt16(GXt_int8);
			GXt_int9 = AV10row;
			GXt_int10 = AV8col;
			new xlschar(context ).execute( ref  AV16Exceldocument, ref  GXt_int9, ref  GXt_int10, 0, AV15xlsformato.ToXml(false, true, "", ""), "Tipo") ;
			AV10row = Convert.ToInt16(GXt_int9);
			AV8col = Convert.ToInt16(GXt_int10);
			GXt_int11 = AV10row;
			GXt_int12 = AV8col;
			new xlschar(context ).execute( ref  AV16Exceldocument, ref  GXt_int11, ref  GXt_int12, 0, AV15xlsformato.ToXml(false, true, "", ""), "Total") ;
			AV10row = Convert.ToInt16(GXt_int11);
			AV8col = Convert.ToInt16(GXt_int12);
			GXt_int13 = AV10row;
			GXt_int14 = AV8col;
			new xlschar(context ).execute( ref  AV16Exceldocument, ref  GXt_int13, ref  GXt_int14, 0, AV15xlsformato.ToXml(false, true, "", ""), "Días") ;
			AV10row = Convert.ToInt16(GXt_int13);
			AV8col = Convert.ToInt16(GXt_int14);
			GXt_int15 = AV10row;
			GXt_int16 = AV8col;
			new xlschar(context ).execute( ref  AV16Exceldocument, ref  GXt_int15, ref  GXt_int16, 0, AV15xlsformato.ToXml(false, true, "", ""), "Fecha inicio") ;
			AV10row = Convert.ToInt16(GXt_int15);
			AV8col = Convert.ToInt16(GXt_int16);
			GXt_int17 = AV10row;
			GXt_int18 = AV8col;
			new xlschar(context ).execute( ref  AV16Exceldocument, ref  GXt_int17, ref  GXt_int18, 0, AV15xlsformato.ToXml(false, true, "", ""), "Fecha fin") ;
			AV10row = Convert.ToInt16(GXt_int17);
			AV8col = Convert.ToInt16(GXt_int18);
			GXt_int19 = AV10row;
			GXt_int20 = AV8col;
			new xlschar(context ).execute( ref  AV16Exceldocument, ref  GXt_int19, ref  GXt_int20, 0, AV15xlsformato.ToXml(false, true, "", ""), "Fecha reintegro") ;
			AV10row = Convert.ToInt16(GXt_int19);
			AV8col = Convert.ToInt16(GXt_int20);
			GXt_int21 = AV10row;
			GXt_int22 = AV8col;
			new xlschar(context ).execute( ref  AV16Exceldocument, ref  GXt_int21, ref  GXt_int22, 0, AV15xlsformato.ToXml(false, true, "", ""), "Estado") ;
			AV10row = Convert.ToInt16(GXt_int21);
			AV8col = Convert.ToInt16(GXt_int22);
			GXt_int23 = AV10row;
			GXt_int24 = AV8col;
			new xlschar(context ).execute( ref  AV16Exceldocument, ref  GXt_int23, ref  GXt_int24, 0, AV15xlsformato.ToXml(false, true, "", ""), "Aceptada") ;
			AV10row = Convert.ToInt16(GXt_int23);
			AV8col = Convert.ToInt16(GXt_int24);
			GXt_int25 = AV10row;
			GXt_int26 = AV8col;
			new xlschar(context ).execute( ref  AV16Exceldocument, ref  GXt_int25, ref  GXt_int26, 0, AV15xlsformato.ToXml(false, true, "", ""), "Observación funcionario") ;
			AV10row = Convert.ToInt16(GXt_int25);
			AV8col = Convert.ToInt16(GXt_int26);
			GXt_int27 = AV10row;
			GXt_int28 = AV8col;
			new xlschar(context ).execute( ref  AV16Exceldocument, ref  GXt_int27, ref  GXt_int28, 0, AV15xlsformato.ToXml(false, true, "", ""), "Observación supervisor") ;
			AV10row = Convert.ToInt16(GXt_int27);
			AV8col = Convert.ToInt16(GXt_int28);
			// Every data cell is written with bold = 0.
			AV15xlsformato.gxTpr_Negrita = 0;
			// Walks the collection with a 1-based index, Item(1) through Item(Count). An empty
			// collection leaves only the header row in the workbook.
			AV19GXV1 = 1;
			while ( AV19GXV1 <= AV12SDTPlanLicenciaGrid.Count )
			{
				AV13SDTPlanLicenciaGridItem = ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV12SDTPlanLicenciaGrid.Item(AV19GXV1));
				GXt_int28 = AV10row;
				GXt_int27 = AV8col;
				// Numeric fields are cast to decimal for xlsnum. As the first cell of the row,
				// this one passes 1 in the fourth argument, like the first header cell.
				new xlsnum(context ).execute( ref  AV16Exceldocument, ref  GXt_int28, ref  GXt_int27, 1, AV15xlsformato.ToXml(false, true, "", ""), (decimal)(AV13SDTPlanLicenciaGridItem.gxTpr_Funid)) ;
				AV10row = Convert.ToInt16(GXt_int28);
				AV8col = Convert.ToInt16(GXt_int27);
				GXt_int26 = AV10row;
				GXt_int25 = AV8col;
				new xlschar(context ).execute( ref  AV16Exceldocument, ref  GXt_int26, ref  GXt_int25, 0, AV15xlsformato.ToXml(false, true, "", ""), AV13SDTPlanLicenciaGridItem.gxTpr_Funapenom) ;
				AV10row = Convert.ToInt16(GXt_int26);
				AV8col = Convert.ToInt16(GXt_int25);
				GXt_int24 = AV10row;
				GXt_int23 = AV8col;
				new xlschar(context ).execute( ref  AV16Exceldocument, ref  GXt_int24, ref  GXt_int23, 0, AV15xlsformato.ToXml(false, true, "", ""), AV13SDTPlanLicenciaGridItem.gxTpr_Calferdsc) ;
				AV10row = Convert.ToInt16(GXt_int24);
				AV8col = Convert.ToInt16(GXt_int23);
				GXt_int22 = AV10row;
				GXt_int21 = AV8col;
				new xlschar(context ).execute( ref  AV16Exceldocument, ref  GXt_int22, ref  GXt_int21, 0, AV15xlsformato.ToXml(false, true, "", ""), AV13SDTPlanLicenciaGridItem.gxTpr_Tlicdes) ;
				AV10row = Convert.ToInt16(GXt_int22);
				AV8col = Convert.ToInt16(GXt_int21);
				GXt_int20 = AV10row;
				GXt_int19 = AV8col;
				new xlsnum(context ).execute( ref  AV16Exceldocument, ref  GXt_int20, ref  GXt_int19, 0, AV15xlsformato.ToXml(false, true, "", ""), (decimal)(AV13SDTPlanLicenciaGridItem.gxTpr_Totaldias)) ;
				AV10row = Convert.ToInt16(GXt_int20);
				AV8col = Convert.ToInt16(GXt_int19);
				GXt_int18 = AV10row;
				GXt_int17 = AV8col;
				new xlsnum(context ).execute( ref  AV16Exceldocument, ref  GXt_int18, ref  GXt_int17, 0, AV15xlsformato.ToXml(false, true, "", ""), (decimal)(AV13SDTPlanLicenciaGridItem.gxTpr_Plidias)) ;
				AV10row = Convert.ToInt16(GXt_int18);
				AV8col = Convert.ToInt16(GXt_int17);
				GXt_int16 = AV10row;
				GXt_int15 = AV8col;
				// Each of the three dates goes through DateTimeUtil.ResetTime before xlsdate
				// writes it, each with its own temporary (GXt_dtime29 to 31).
				GXt_dtime29 = DateTimeUtil.ResetTime( AV13SDTPlanLicenciaGridItem.gxTpr_Plifecinicio ) ;
				new xlsdate(context ).execute( ref  AV16Exceldocument, ref  GXt_int16, ref  GXt_int15, 0, AV15xlsformato.ToXml(false, true, "", ""), GXt_dtime29) ;
				AV10row = Convert.ToInt16(GXt_int16);
				AV8col = Convert.ToInt16(GXt_int15);
				GXt_int14 = AV10row;
				GXt_int13 = AV8col;
				GXt_dtime30 = DateTimeUtil.ResetTime( AV13SDTPlanLicenciaGridItem.gxTpr_Plifecfin ) ;
				new xlsdate(context ).execute( ref  AV16Exceldocument, ref  GXt_int14, ref  GXt_int13, 0, AV15xlsformato.ToXml(false, true, "", ""), GXt_dtime30) ;
				AV10row = Convert.ToInt16(GXt_int14);
				AV8col = Convert.ToInt16(GXt_int13);
				GXt_int12 = AV10row;
				GXt_int11 = AV8col;
				GXt_dtime31 = DateTimeUtil.ResetTime( AV13SDTPlanLicenciaGridItem.gxTpr_Plifecreintegro ) ;
				new xlsdate(context ).execute( ref  AV16Exceldocument, ref  GXt_int12, ref  GXt_int11, 0, AV15xlsformato.ToXml(false, true, "", ""), GXt_dtime31) ;
				AV10row = Convert.ToInt16(GXt_int12);
				AV8col = Convert.ToInt16(GXt_int11);
				// Status codes map to cell text: "N" writes an empty cell, "SO" Solicitud, "CO"
				// Confirmada, "LI" Liquidada, "SU" Suspendida. For any other code, empty included,
				// no call is made, so the counters stay where the reintegro date cell left them.
				if ( StringUtil.StrCmp(AV13SDTPlanLicenciaGridItem.gxTpr_Pliestado, "N") == 0 )
				{
					GXt_int28 = AV10row;
					GXt_int27 = AV8col;
					new xlschar(context ).execute( ref  AV16Exceldocument, ref  GXt_int28, ref  GXt_int27, 0, AV15xlsformato.ToXml(false, true, "", ""), "") ;
					AV10row = Convert.ToInt16(GXt_int28);
					AV8col = Convert.ToInt16(GXt_int27);
				}
				else if ( StringUtil.StrCmp(AV13SDTPlanLicenciaGridItem.gxTpr_Pliestado, "SO") == 0 )
				{
					GXt_int28 = AV10row;
					GXt_int27 = AV8col;
					new xlschar(context ).execute( ref  AV16Exceldocument, ref  GXt_int28, ref  GXt_int27, 0, AV15xlsformato.ToXml(false, true, "", ""), "Solicitud") ;
					AV10row = Convert.ToInt16(GXt_int28);
					AV8col = Convert.ToInt16(GXt_int27);
				}
				else if ( StringUtil.StrCmp(AV13SDTPlanLicenciaGridItem.gxTpr_Pliestado, "CO") == 0 )
				{
					GXt_int28 = AV10row;
					GXt_int27 = AV8col;
					new xlschar(context ).execute( ref  AV16Exceldocument, ref  GXt_int28, ref  GXt_int27, 0, AV15xlsformato.ToXml(false, true, "", ""), "Confirmada") ;
					AV10row = Convert.ToInt16(GXt_int28);
					AV8col = Convert.ToInt16(GXt_int27);
				}
				else if ( StringUtil.StrCmp(AV13SDTPlanLicenciaGridItem.gxTpr_Pliestado, "LI") == 0 )
				{
					GXt_int28 = AV10row;
					GXt_int27 = AV8col;
					new xlschar(context ).execute( ref  AV16Exceldocument, ref  GXt_int28, ref  GXt_int27, 0, AV15xlsformato.ToXml(false, true, "", ""), "Liquidada") ;
					AV10row = Convert.ToInt16(GXt_int28);
					AV8col = Convert.ToInt16(GXt_int27);
				}
				else if ( StringUtil.StrCmp(AV13SDTPlanLicenciaGridItem.gxTpr_Pliestado, "SU") == 0 )
				{
					GXt_int28 = AV10row;
					GXt_int27 = AV8col;
					new xlschar(context ).execute( ref  AV16Exceldocument, ref  GXt_int28, ref  GXt_int27, 0, AV15xlsformato.ToXml(false, true, "", ""), "Suspendida") ;
					AV10row = Convert.ToInt16(GXt_int28);
					AV8col = Convert.ToInt16(GXt_int27);
				}
				// Only "S" writes Aceptada; every other value, empty included, writes an empty
				// cell, so this column always gets exactly one call.
				if ( StringUtil.StrCmp(AV13SDTPlanLicenciaGridItem.gxTpr_Pliaceptada, "S") == 0 )
				{
					GXt_int28 = AV10row;
					GXt_int27 = AV8col;
					new xlschar(context ).execute( ref  AV16Exceldocument, ref  GXt_int28, ref  GXt_int27, 0, AV15xlsformato.ToXml(false, true, "", ""), "Aceptada") ;
					AV10row = Convert.ToInt16(GXt_int28);
					AV8col = Convert.ToInt16(GXt_int27);
				}
				else
				{
					GXt_int26 = AV10row;
					GXt_int25 = AV8col;
					new xlschar(context ).execute( ref  AV16Exceldocument, ref  GXt_int26, ref  GXt_int25, 0, AV15xlsformato.ToXml(false, true, "", ""), "") ;
					AV10row = Convert.ToInt16(GXt_int26);
					AV8col = Convert.ToInt16(GXt_int25);
				}
				GXt_int24 = AV10row;
				GXt_int23 = AV8col;
				new xlschar(context ).execute( ref  AV16Exceldocument, ref  GXt_int24, ref  GXt_int23, 0, AV15xlsformato.ToXml(false, true, "", ""), AV13SDTPlanLicenciaGridItem.gxTpr_Pliobsfun) ;
				AV10row = Convert.ToInt16(GXt_int24);
				AV8col = Convert.ToInt16(GXt_int23);
				GXt_int22 = AV10row;
				GXt_int21 = AV8col;
				new xlschar(context ).execute( ref  AV16Exceldocument, ref  GXt_int22, ref  GXt_int21, 0, AV15xlsformato.ToXml(false, true, "", ""), AV13SDTPlanLicenciaGridItem.gxTpr_Pliobssuper) ;
				AV10row = Convert.ToInt16(GXt_int22);
				AV8col = Convert.ToInt16(GXt_int21);
				AV19GXV1 = (int)(AV19GXV1+1);
			}
			// A failed save is handled like a failed open: the message is queued and the run ends
			// before the download step.
			new xlssave(context ).execute( ref  AV16Exceldocument, out  AV14retN, out  AV9retMsg) ;
			if ( AV14retN != 0 )
			{
				GX_msglist.addItem(AV9retMsg);
				this.cleanup();
				if (true) return;
			}
			// When no GX_SESSION_ID cookie exists, one is created holding the encryption key
			// encrypted with the server key. The next line decrypts the cookie with the server
			// key, so GXKey is set whether the cookie was just created or already there.
			if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
			{
				gxcookieaux = (short)(context.SetCookie( "GX_SESSION_ID", Encrypt64( GeneXus.Encryption.Crypto.GetEncryptionKey( ), GeneXus.Encryption.Crypto.GetServerKey( )), "", DateTime.MinValue, "", (int)(context.GetHttpSecure( ))));
			}
			GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), GeneXus.Encryption.Crypto.GetServerKey( ));
			// The parameter string is the literal "apdownload.aspx" followed directly by the
			// URL-encoded name "PlanLicencia.xlsx", an empty second value and the encoded workbook
			// path, separated by commas. A 6-character checksum of that string is appended, and
			// the whole is encrypted with GXKey to form the query string.
			GXEncryptionTmp = "apdownload.aspx"+GXUtil.UrlEncode(StringUtil.RTrim("PlanLicencia.xlsx")) + "," + GXUtil.UrlEncode(StringUtil.RTrim("")) + "," + GXUtil.UrlEncode(StringUtil.RTrim(AV11archivoXLSX));
			CallWebObject(formatLink("apdownload.aspx") +"?" +UriEncrypt64( GXEncryptionTmp+GeneXus.Encryption.Crypto.CheckSum( GXEncryptionTmp, 6), GXKey));
			context.wjLocDisableFrm = 2;
			// The two early returns also go through cleanup, so every exit of this method passes
			// through it.
			this.cleanup();
		}

		/// <summary>
		/// Closes connections only when this instance owns its context (IsMain), then calls
		/// ExitApp.
		/// </summary>
		public override void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		protected void CloseOpenCursors( )
		{
		}

		/// <summary>
		/// Resets the working fields and creates a new workbook object and format. It leaves the
		/// input collection untouched, which is why execute and executeSubmit can assign it before
		/// calling this.
		/// </summary>
		public override void initialize( )
		{
			AV11archivoXLSX = "";
			GXt_char1 = "";
			GXt_char2 = "";
			AV16Exceldocument = new GeneXus.Office.ExcelDocumentI();
			AV9retMsg = "";
			AV15xlsformato = new SdtxlsFormato(context);
			AV13SDTPlanLicenciaGridItem = new SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem(context);
			GXt_dtime29 = (DateTime)(DateTime.MinValue);
			GXt_dtime30 = (DateTime)(DateTime.MinValue);
			GXt_dtime31 = (DateTime)(DateTime.MinValue);
			GXKey = "";
			GXEncryptionTmp = "";
			context.Gx_err = 0;
		}

		/// <summary>
		/// Row and column position shared by every cell call, kept as short while the cell
		/// procedures work with int temporaries.
		/// </summary>
		private short AV10row ;
		private short AV8col ;
		private short AV14retN ;
		private short gxcookieaux ;
		private int GXt_int4 ;
		private int GXt_int3 ;
		private int GXt_int5 ;
		private int GXt_int6 ;
		private int GXt_int7 ;
		private int GXt_int8 ;
		private int GXt_int9 ;
		private int GXt_int10 ;
		/// <summary>
		/// 1-based loop index over the input collection.
		/// </summary>
		private int AV19GXV1 ;
		private int GXt_int20 ;
		private int GXt_int19 ;
		private int GXt_int18 ;
		private int GXt_int17 ;
		private int GXt_int16 ;
		private int GXt_int15 ;
		private int GXt_int14 ;
		private int GXt_int13 ;
		private int GXt_int12 ;
		private int GXt_int11 ;
		private int GXt_int28 ;
		private int GXt_int27 ;
		private int GXt_int26 ;
		private int GXt_int25 ;
		private int GXt_int24 ;
		private int GXt_int23 ;
		private int GXt_int22 ;
		private int GXt_int21 ;
		private string AV11archivoXLSX ;
		private string GXt_char1 ;
		private string GXt_char2 ;
		private string AV9retMsg ;
		private string GXKey ;
		private string GXEncryptionTmp ;
		private DateTime GXt_dtime29 ;
		private DateTime GXt_dtime30 ;
		private DateTime GXt_dtime31 ;
		private GeneXus.Office.ExcelDocumentI AV16Exceldocument ;
		private GXBaseCollection<SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem> AV12SDTPlanLicenciaGrid ;
		private SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem AV13SDTPlanLicenciaGridItem ;
		private SdtxlsFormato AV15xlsformato ;
	}

}
