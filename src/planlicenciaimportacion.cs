/*
 * Imports a workbook laid out like the plan export and turns each data row into a new or updated
 * PlanLice line for the year passed in. The master page renders this page around the data area.
 * The Enter event saves the upload to a file, opens it and hands every row to S112. S112 reads the
 * row's cells into fields that outlive the row, validates them, then updates the matching line or
 * inserts one with the next correlative. Omitir counts and reports skipped rows, and the totals
 * are shown after one commit. The helper class at the end defines the six cursors that pr_default
 * runs by index.
 */
using System;
using System.Web;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http;
using GeneXus.Metadata;
using GeneXus.Office;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class planlicenciaimportacion : GXDataArea, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Used when the page is requested on its own: it loads the data stores and sets IsMain, so
      /// cleanup later closes the connections this instance opened.
      /// </summary>
      public planlicenciaimportacion( )
      {
         context = new GxContext(  );
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      /// <summary>
      /// Used when another object runs this page inside its own context; IsMain stays false so
      /// cleanup leaves the caller's connections open.
      /// </summary>
      public planlicenciaimportacion( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// Setting nGotPars here stops INITWEB from reading the same two values again from the
      /// request.
      /// </summary>
      public void execute( short aP0_anio ,
                           DateTime aP1_FechaCierre )
      {
         this.AV8anio = aP0_anio;
         this.AV9FechaCierre = aP1_FechaCierre;
         nGotPars = 1;
         executePrivate();
      }

      void executePrivate( )
      {
         webExecute();
      }

      protected void INITWEB( )
      {
         // When the page is reached by URL, the parameters are read in a fixed order, year first
         // and closing date second. The supervisor page builds its popup link in that same order.
         if ( nGotPars == 0 )
         {
            AV8anio = (short)(NumberUtil.Val( GetNextPar( ), "."));
            AV9FechaCierre = context.localUtil.ParseDateParm( GetNextPar( ));
            nGotPars = 1;
         }
      }

      public override void webExecute( )
      {
         // createObjects and initialize run once per instance. initialize builds pr_default and
         // the result buffers that E114D2 and S112 use.
         if ( initialized == 0 )
         {
            createObjects();
            initialize();
         }
         INITWEB( ) ;
         MasterPageObj = (GXMasterPage) ClassLoader.GetInstance("appmasterpage", "GeneXus.Programs.appmasterpage", new Object[] {new GxContext( context.handle, context.DataStores, context.HttpContext)});
         MasterPageObj.setDataArea(this,false);
         MasterPageObj.webExecute();
         cleanup();
      }

      public override void DispatchEvents( )
      {
         // The buttons set the hidden _EventName field. "ENTER." runs the import and "ECANCEL."
         // only sets nUserReturn.
         sEvt = cgiGet( "_EventName");
         if ( StringUtil.StrCmp(sEvt, "ENTER.") == 0 )
         {
            E114D2( ) ;
         }
         else if ( StringUtil.StrCmp(sEvt, "ECANCEL.") == 0 )
         {
            context.nUserReturn = 1;
         }
      }

      protected void E114D2( )
      {
         /* Enter Routine: the rows of a workbook in the layout of "Exportar a Excel" become the year's plan lines */
         AV10Archivo = context.HttpContext.Request.Files["vARCHIVO"];
         // The extension is lower-cased before the compare, so "Plan.XLSX" is accepted. A missing
         // upload or any other extension attaches the message to the vARCHIVO control and reads
         // nothing.
         if ( ( AV10Archivo == null ) || ( StringUtil.StrCmp(StringUtil.Lower( System.IO.Path.GetExtension( AV10Archivo.FileName)), ".xlsx") != 0 ) )
         {
            GX_msglist.addItem("Debe seleccionar una planilla .xlsx", 1, "vARCHIVO");
            return  ;
         }
         new gettemp(context ).execute( out  AV11Carpeta) ;
         new idunico(context ).execute( out  AV12Id) ;
         System.IO.Directory.CreateDirectory( AV11Carpeta);
         // The path is the folder from gettemp, a fixed prefix and the AV12Id value, e.g.
         // <folder>/PlanLicenciaImportacion_<id>.xlsx.
         AV13Ruta = AV11Carpeta + "/" + "PlanLicenciaImportacion" + "_" + AV12Id + ".xlsx";
         AV10Archivo.SaveAs( AV13Ruta);
         AV14Excel.Open(AV13Ruta);
         // If the workbook cannot be opened, the saved file is deleted and no row is read.
         if ( AV14Excel.ErrCode != 0 )
         {
            GX_msglist.addItem(AV14Excel.ErrDescription);
            System.IO.File.Delete( AV13Ruta);
            return  ;
         }
         // Row 1 holds the headers. The loop stops at the first row whose column 1 trims to empty,
         // so a blank row in the middle ends the import and the rows below it are never read.
         AV15Fila = 2;
         while ( StringUtil.StrCmp(StringUtil.Trim( AV14Excel.get_Cells(AV15Fila, 1, 1, 1).Text), "") != 0 )
         {
            S112 ();
            AV15Fila = (int)(AV15Fila+1);
         }
         // The workbook is closed before the file is deleted, because it is still open at this
         // point.
         AV14Excel.Close();
         System.IO.File.Delete( AV13Ruta);
         // All creates and updates from the loop are committed together here, after the last row.
         // SetUpdated marks PlanLice as changed in the smart cache.
         context.CommitDataStores("planlicenciaimportacion",pr_default);
         dsDefault.SmartCacheProvider.SetUpdated("PlanLice") ;
         // Prints the three totals, e.g. "Licencias creadas: 3, actualizadas: 1, filas omitidas:
         // 2".
         GX_msglist.addItem("Licencias creadas: "+StringUtil.Trim( StringUtil.Str( (decimal)(AV16Creadas), 6, 0))+", actualizadas: "+StringUtil.Trim( StringUtil.Str( (decimal)(AV17Actualizadas), 6, 0))+", filas omitidas: "+StringUtil.Trim( StringUtil.Str( (decimal)(AV18Omitidas), 6, 0)));
      }

      protected void S112( )
      {
         /* 'IMPORTARFILA' Routine: columns Nº funcionario, Apellidos y nombres, Calendario, Tipo, Total, Días, Fecha inicio,
            Fecha fin, Fecha reintegro, Estado, Aceptada, Observación funcionario, Observación supervisor */
         AV19FunId = (int)(NumberUtil.Val( StringUtil.Trim( AV14Excel.get_Cells(AV15Fila, 1, 1, 1).Text), "."));
         // Column 4 holds the leave type. It may contain either the type's description or its id,
         // because H004D3 matches on both.
         AV20TLicDes = StringUtil.Trim( AV14Excel.get_Cells(AV15Fila, 4, 1, 1).Text);
         // A blank type is taken from the previous row only when the employee is the same. For
         // example, if row 5 is employee 123 with "Anual" and row 6 is employee 123 with a blank
         // type, row 6 uses "Anual". A blank type for a different employee stays blank.
         if ( StringUtil.StrCmp(AV20TLicDes, "") == 0 && ( AV19FunId == AV21FunIdAnt ) )
         {
            AV20TLicDes = AV22TLicDesAnt;
         }
         // The carried-forward value is stored too, so a run of blank type cells under one
         // employee all inherit the first type.
         AV21FunIdAnt = AV19FunId;
         AV22TLicDesAnt = AV20TLicDes;
         // The cell's number is cast to int, so any fraction is truncated (2.5 days becomes 2).
         AV23PLiDias = (int)(AV14Excel.get_Cells(AV15Fila, 6, 1, 1).Number);
         // ResetTime drops the time part, so the start date can match PLiFecInic exactly in
         // H004D4. An empty value stays DateTime.MinValue and is caught by the date check below.
         AV24PLiFecInic = DateTimeUtil.ResetTime( AV14Excel.get_Cells(AV15Fila, 7, 1, 1).Date);
         AV25PLiFecFin = DateTimeUtil.ResetTime( AV14Excel.get_Cells(AV15Fila, 8, 1, 1).Date);
         AV26PLiFecRein = DateTimeUtil.ResetTime( AV14Excel.get_Cells(AV15Fila, 9, 1, 1).Date);
         AV27Estado = StringUtil.Trim( AV14Excel.get_Cells(AV15Fila, 10, 1, 1).Text);
         // Default layout: Estado is in column 10, Aceptada in 11, and the two observations in 12
         // and 13.
         AV28Col = 11;
         if ( StringUtil.StrCmp(AV27Estado, "Aceptada") == 0 )
         {
            /* No "Estado" cell was written for this row: the next columns start one to the left */
            AV27Estado = "";
            AV28Col = 10;
         }
         // Maps the text to the stored code. Anything not listed, including an empty cell or the
         // shifted case, becomes "N".
         AV29PLiEstado = (StringUtil.StrCmp(AV27Estado, "Solicitud")==0 ? "SO" : (StringUtil.StrCmp(AV27Estado, "Confirmada")==0 ? "CO" : (StringUtil.StrCmp(AV27Estado, "Liquidada")==0 ? "LI" : (StringUtil.StrCmp(AV27Estado, "Suspendida")==0 ? "SU" : "N"))));
         // Gives "S" only for the exact trimmed text "Aceptada". In the shifted case this reads
         // column 10, which the check above has just seen holding "Aceptada".
         AV30PLiAceptad = (StringUtil.StrCmp(StringUtil.Trim( AV14Excel.get_Cells(AV15Fila, AV28Col, 1, 1).Text), "Aceptada")==0 ? "S" : "N");
         AV31PLiObsFun = StringUtil.Trim( AV14Excel.get_Cells(AV15Fila, AV28Col+1, 1, 1).Text);
         AV32PLiObsSupe = StringUtil.Trim( AV14Excel.get_Cells(AV15Fila, AV28Col+2, 1, 1).Text);
         /* Using cursor H004D2 */
         pr_default.execute(0, new Object[] {AV19FunId});
         AV33Existe = (pr_default.getStatus(0) != 101);
         AV34FunAL = (AV33Existe ? H004D2_A82FunAL[0] : (short)0);
         pr_default.close(0);
         /* Using cursor H004D3 */
         pr_default.execute(1, new Object[] {AV20TLicDes, AV20TLicDes});
         AV35TLicId = ((pr_default.getStatus(1) != 101) ? H004D3_A1300TLicId[0] : "");
         pr_default.close(1);
         // The checks run in this order and only the first failure is reported, so each skipped
         // row produces exactly one message.
         if ( ! AV33Existe )
         {
            Omitir( "el funcionario "+StringUtil.Trim( StringUtil.Str( (decimal)(AV19FunId), 9, 0))+" no existe");
         }
         else if ( StringUtil.StrCmp(AV35TLicId, "") == 0 )
         {
            Omitir( "el tipo de licencia '"+AV20TLicDes+"' no existe");
         }
         else if ( (DateTime.MinValue==AV24PLiFecInic) || (DateTime.MinValue==AV25PLiFecFin) )
         {
            Omitir( "faltan las fechas de inicio y fin");
         }
         else if ( ( DateTimeUtil.Year( AV24PLiFecInic) != AV8anio ) || ( DateTimeUtil.Year( AV25PLiFecFin) != AV8anio ) )
         {
            Omitir( "las fechas no son del año "+StringUtil.Str( (decimal)(AV8anio), 4, 0));
         }
         else if ( AV25PLiFecFin < AV24PLiFecInic )
         {
            Omitir( "la fecha fin es anterior a la fecha de inicio");
         }
         else if ( AV24PLiFecInic <= AV9FechaCierre )
         {
            Omitir( "la fecha de inicio es anterior al cierre "+context.localUtil.Format( AV9FechaCierre, "99/99/9999"));
         }
         else
         {
            /* Using cursor H004D4 */
            pr_default.execute(2, new Object[] {AV19FunId, AV34FunAL, AV35TLicId, AV24PLiFecInic});
            if ( pr_default.getStatus(2) != 101 )
            {
               AV36PLiCorrel = H004D4_A1299PLiCorrel[0];
               pr_default.close(2);
               /* Using cursor H004D5 */
               pr_default.execute(3, new Object[] {AV29PLiEstado, AV25PLiFecFin, (DateTime.MinValue==AV26PLiFecRein), AV26PLiFecRein, AV23PLiDias, AV30PLiAceptad, AV31PLiObsFun, AV32PLiObsSupe, AV36PLiCorrel});
               pr_default.close(3);
               AV17Actualizadas = (int)(AV17Actualizadas+1);
            }
            else
            {
               pr_default.close(2);
               /* Using cursor H004D6 */
               pr_default.execute(4);
               // The new correlative is the table's highest PLiCorrel plus one, or 1 when the
               // table is empty. For example, a highest value of 57 gives 58.
               AV36PLiCorrel = ((pr_default.getStatus(4) != 101) ? H004D6_A1299PLiCorrel[0]+1 : 1);
               pr_default.close(4);
               /* Using cursor H004D7 */
               pr_default.execute(5, new Object[] {AV36PLiCorrel, AV35TLicId, AV19FunId, AV34FunAL, AV29PLiEstado, AV24PLiFecInic, AV25PLiFecFin, (DateTime.MinValue==AV26PLiFecRein), AV26PLiFecRein, AV23PLiDias, AV8anio, AV30PLiAceptad, AV31PLiObsFun, AV32PLiObsSupe, DateTimeUtil.ServerDate( context, pr_default)});
               pr_default.close(5);
               AV16Creadas = (int)(AV16Creadas+1);
            }
         }
      }

      /// <summary>
      /// Counts the row as skipped and adds a message with its sheet row number, e.g. "Fila 7: la
      /// fecha fin es anterior a la fecha de inicio".
      /// </summary>
      void Omitir( string motivo )
      {
         AV18Omitidas = (int)(AV18Omitidas+1);
         GX_msglist.addItem("Fila "+StringUtil.Trim( StringUtil.Str( (decimal)(AV15Fila), 6, 0))+": "+motivo);
      }

      public override string GetPgmdesc( )
      {
         return "Generar planificación "+StringUtil.Str( (decimal)(AV8anio), 4, 0) ;
      }

      public override void RenderHtmlHeaders( )
      {
         context.WriteHtmlTextNl( "<!DOCTYPE html>") ;
         context.WriteHtmlTextNl( "<html>") ;
         context.WriteHtmlTextNl( "<head>") ;
         context.WriteHtmlTextNl( "<meta charset=\"utf-8\"/>") ;
      }

      public override void RenderHtmlOpenForm( )
      {
         context.WriteHtmlText( "<title>") ;
         context.SendWebValue( "Generar planificación") ;
         context.WriteHtmlTextNl( "</title>") ;
         AddThemeStyleSheetFile("", context.GetTheme( )+".css", "?"+GetCacheInvalidationToken( ));
         MasterPageObj.master_styles( ) ;
         context.CloseHtmlHeader( ) ;
         context.WriteHtmlTextNl( "<body class=\"Form\">") ;
         // The form uses multipart/form-data so the file input reaches Request.Files. The current
         // query string is kept on the action so the year and closing date are read again on the
         // postback.
         context.WriteHtmlTextNl( "<form id=\"MAINFORM\" name=\"MAINFORM\" method=\"post\" enctype=\"multipart/form-data\" action=\""+formatLink("planlicenciaimportacion.aspx")+HttpUtility.HtmlAttributeEncode( context.HttpContext.Request.Url.Query)+"\">") ;
         GxWebStd.gx_hidden_field( context, "_EventName", "");
         GxWebStd.gx_hidden_field( context, "_EventGridId", "");
         GxWebStd.gx_hidden_field( context, "_EventRowId", "");
      }

      public override void RenderHtmlContent( )
      {
         context.WriteHtmlText( "<p>") ;
         context.SendWebValue( "Planilla con el formato de \"Exportar a Excel\"; no se toman licencias que empiezan hasta el cierre "+context.localUtil.Format( AV9FechaCierre, "99/99/9999")+".") ;
         context.WriteHtmlTextNl( "</p>") ;
         // This message list shows the per-row skip messages and the totals from the import.
         GxWebStd.gx_msg_list( context, "", GX_msglist.DisplayMode, "", "ErrorViewer", "", "false");
         // The input name vARCHIVO is the key E114D2 uses to read Request.Files.
         context.WriteHtmlTextNl( "<input type=\"file\" name=\"vARCHIVO\" id=\"vARCHIVO\" accept=\".xlsx\"/>") ;
         GxWebStd.gx_button_ctrl( context, "BTNENTER", "Importar", 1, "Button", "ENTER.");
         GxWebStd.gx_button_ctrl( context, "BTNCANCEL", "Cerrar", 1, "Button", "ECANCEL.");
      }

      public override void RenderHtmlCloseForm( )
      {
         SendState();
         context.WriteHtmlTextNl( "</form>") ;
      }

      public override void cleanup( )
      {
         // Connections are closed only by a standalone instance; an embedded one leaves them to
         // its caller.
         if ( IsMain )
         {
            context.CloseConnections();
         }
      }

      public override void initialize( )
      {
         sEvt = "";
         // Each inner array passed below becomes the buffer for the cursor at the same index (0 to
         // 5), and getResults fills it. The update cursors 3 and 5 get empty buffers.
         AV14Excel = new ExcelDocumentI();
         AV20TLicDes = "";
         AV22TLicDesAnt = "";
         H004D2_A82FunAL = new short[1] ;
         H004D3_A1300TLicId = new string[] {""} ;
         H004D4_A1299PLiCorrel = new long[1] ;
         H004D6_A1299PLiCorrel = new long[1] ;
         pr_default = new DataStoreProvider(context, new planlicenciaimportacion__default(),
            new Object[][] {
                new Object[] {
               H004D2_A82FunAL
               }
               , new Object[] {
               H004D3_A1300TLicId
               }
               , new Object[] {
               H004D4_A1299PLiCorrel
               }
               , new Object[] {
               }
               , new Object[] {
               H004D6_A1299PLiCorrel
               }
               , new Object[] {
               }
            }
         );
         initialized = 1;
      }

      private short nGotPars ;
      private short initialized ;
      private short AV8anio ;
      private short AV34FunAL ;
      private int AV15Fila ;
      private int AV16Creadas ;
      private int AV17Actualizadas ;
      private int AV18Omitidas ;
      private int AV19FunId ;
      private int AV21FunIdAnt ;
      private int AV23PLiDias ;
      private int AV28Col ;
      private long AV36PLiCorrel ;
      private bool AV33Existe ;
      private string sEvt ;
      private string AV11Carpeta ;
      private string AV12Id ;
      private string AV13Ruta ;
      private string AV20TLicDes ;
      private string AV22TLicDesAnt ;
      private string AV27Estado ;
      private string AV29PLiEstado ;
      private string AV30PLiAceptad ;
      private string AV31PLiObsFun ;
      private string AV32PLiObsSupe ;
      private string AV35TLicId ;
      private DateTime AV9FechaCierre ;
      private DateTime AV24PLiFecInic ;
      private DateTime AV25PLiFecFin ;
      private DateTime AV26PLiFecRein ;
      private HttpPostedFile AV10Archivo ;
      private ExcelDocumentI AV14Excel ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private short[] H004D2_A82FunAL ;
      private string[] H004D3_A1300TLicId ;
      private long[] H004D4_A1299PLiCorrel ;
      private long[] H004D6_A1299PLiCorrel ;
   }

   /// <summary>
   /// Defines the SQL for the six cursors in the order planlicenciaimportacion runs them: employee
   /// lookup, type lookup, existing-line lookup, update, highest correlative, insert.
   /// </summary>
   public class planlicenciaimportacion__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
         ,new ForEachCursor(def[2])
         ,new UpdateCursor(def[3])
         ,new ForEachCursor(def[4])
         ,new UpdateCursor(def[5])
       };
      }

      /// <summary>
      /// def is static, so the definitions are built by the first instance and shared by every
      /// later one.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmH004D2;
            prmH004D2 = new Object[] {
            new ParDef("@FunId",GXType.Int32,9,0)
            } ;
            Object[] prmH004D3;
            prmH004D3 = new Object[] {
            new ParDef("@TLicDes",GXType.Char,30,0) ,
            new ParDef("@TLicId",GXType.Char,8,0)
            } ;
            Object[] prmH004D4;
            prmH004D4 = new Object[] {
            new ParDef("@FunId",GXType.Int32,9,0) ,
            new ParDef("@FunAL",GXType.Int16,4,0) ,
            new ParDef("@TLicId",GXType.Char,8,0) ,
            new ParDef("@PLiFecInic",GXType.Date,8,0)
            } ;
            Object[] prmH004D5;
            prmH004D5 = new Object[] {
            new ParDef("@PLiEstado",GXType.NVarChar,2,0) ,
            new ParDef("@PLiFecFin",GXType.Date,8,0) ,
            new ParDef("@PLiFecRein",GXType.Date,8,0){Nullable=true} ,
            new ParDef("@PLiDias",GXType.Int32,6,0) ,
            new ParDef("@PLiAceptad",GXType.Char,1,0) ,
            new ParDef("@PLiObsFun",GXType.NVarChar,200,0) ,
            new ParDef("@PLiObsSupe",GXType.NVarChar,200,0) ,
            new ParDef("@PLiCorrel",GXType.Decimal,10,0)
            } ;
            Object[] prmH004D6;
            prmH004D6 = new Object[] {
            } ;
            Object[] prmH004D7;
            prmH004D7 = new Object[] {
            new ParDef("@PLiCorrel",GXType.Decimal,10,0) ,
            new ParDef("@TLicId",GXType.Char,8,0) ,
            new ParDef("@FunId",GXType.Int32,9,0) ,
            new ParDef("@FunAL",GXType.Int16,4,0) ,
            new ParDef("@PLiEstado",GXType.NVarChar,2,0) ,
            new ParDef("@PLiFecInic",GXType.Date,8,0) ,
            new ParDef("@PLiFecFin",GXType.Date,8,0) ,
            new ParDef("@PLiFecRein",GXType.Date,8,0){Nullable=true} ,
            new ParDef("@PLiDias",GXType.Int32,6,0) ,
            new ParDef("@PLiAnioGoz",GXType.Int16,4,0) ,
            new ParDef("@PLiAceptad",GXType.Char,1,0) ,
            new ParDef("@PLiObsFun",GXType.NVarChar,200,0) ,
            new ParDef("@PLiObsSupe",GXType.NVarChar,200,0) ,
            new ParDef("@PLiFecModi",GXType.Date,8,0)
            } ;
            def= new CursorDef[] {
                new CursorDef("H004D2", "SELECT TOP 1 [FunAL] FROM [FuncAlta] WITH (NOLOCK) WHERE [FunId] = @FunId ORDER BY [FunAL] DESC ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH004D2,1, GxCacheFrequency.OFF ,true,true )
               ,new CursorDef("H004D3", "SELECT TOP 1 [TLicId] FROM [TipoLice] WITH (NOLOCK) WHERE [TLicDes] = @TLicDes or [TLicId] = @TLicId ORDER BY [TLicId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH004D3,1, GxCacheFrequency.OFF ,true,true )
               ,new CursorDef("H004D4", "SELECT TOP 1 [PLiCorrel] FROM [PlanLice] WITH (UPDLOCK) WHERE [FunId] = @FunId and [FunAL] = @FunAL and [TLicId] = @TLicId and [PLiFecInic] = @PLiFecInic ORDER BY [PLiCorrel] ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH004D4,1, GxCacheFrequency.OFF ,true,true )
               ,new CursorDef("H004D5", "UPDATE [PlanLice] SET [PLiEstado]=@PLiEstado, [PLiFecFin]=@PLiFecFin, [PLiFecRein]=@PLiFecRein, [PLiDias]=@PLiDias, [PLiAceptad]=@PLiAceptad, [PLiObsFun]=@PLiObsFun, [PLiObsSupe]=@PLiObsSupe  WHERE [PLiCorrel] = @PLiCorrel", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmH004D5)
               ,new CursorDef("H004D6", "SELECT TOP 1 [PLiCorrel] FROM [PlanLice] WITH (UPDLOCK) ORDER BY [PLiCorrel] DESC ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH004D6,1, GxCacheFrequency.OFF ,true,true )
               ,new CursorDef("H004D7", "INSERT INTO [PlanLice]([PLiCorrel], [TLicId], [FunId], [FunAL], [PLiEstado], [PLiFecInic], [PLiFecFin], [PLiFecRein], [PLiDias], [PLiCantDia], [PLiAnioGoz], [PLiAceptad], [PLiObsFun], [PLiObsSupe], [PLiFecModi]) VALUES(@PLiCorrel, @TLicId, @FunId, @FunAL, @PLiEstado, @PLiFecInic, @PLiFecFin, @PLiFecRein, @PLiDias, 0, @PLiAnioGoz, @PLiAceptad, @PLiObsFun, @PLiObsSupe, @PLiFecModi)", GxErrorMask.GX_NOMASK,prmH004D7)
            };
         }
      }

      /// <summary>
      /// Copies the first column of the current row into the matching buffer for the four select
      /// cursors. Cursors 3 and 5 return no rows and have no case here.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
                  ((short[]) buf[0])[0] = rslt.getShort(1);
                  return;
               case 1 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 8);
                  return;
               case 2 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  return;
               case 4 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  return;
         }
      }

   }

}
