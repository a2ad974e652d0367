/*
 * Writes one text value into the next cell of an Excel document and, when given format XML,
 * formats that cell through xlsformatear. Row and column are passed by reference and come back
 * advanced, so a caller can fill a line cell by cell by calling it again with the same variables.
 * initialize must run first, because it creates the format object that executePrivate fills.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Threading;
namespace GeneXus.Programs {
	public class xlschar : GXProcedure {
      short AV11newline ;
      int AV12row ;
      int AV9col ;
      string AV10formato ;
      string AV13texto ;
      GeneXus.Office.ExcelDocumentI aP0_ExcelDocument;
      int aP1_row ;
      int aP2_col ;
      GeneXus.Office.ExcelDocumentI AV8ExcelDocument ;
      SdtxlsFormato AV14xlsFormato ;
		/// <summary>
		/// Standalone entry point with its own context; IsMain true lets cleanup close its
		/// connections.
		/// </summary>
		public xlschar( )
		{
			context = new GxContext( );
            DataStoreUtil.LoadDataStores( context);
			IsMain = true;
	    	context.SetDefaultTheme("GenteagCarmine");
		}

		/// <summary>
		/// Shares the caller's context; IsMain false leaves its connections to the caller.
		/// </summary>
		public xlschar( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

      /// <summary>
      /// On return, aP1_row and aP2_col point at the cell just written, so the next call continues
      /// from there.
      /// </summary>
      public void execute( ref GeneXus.Office.ExcelDocumentI aP0_ExcelDocument ,
                           ref int aP1_row ,
                           ref int aP2_col ,
                           short aP3_newline ,
                           string aP4_formato ,
                           string aP5_texto )
      {
         this.AV8ExcelDocument = aP0_ExcelDocument;
         this.AV12row = aP1_row;
         this.AV9col = aP2_col;
         this.AV11newline = aP3_newline;
         this.AV10formato = aP4_formato;
         this.AV13texto = aP5_texto;
         initialize();
         executePrivate();
         aP0_ExcelDocument=this.AV8ExcelDocument;
         aP1_row=this.AV12row;
         aP2_col=this.AV9col;
      }

      /// <summary>
      /// Queues the write on the thread pool with a separate instance and copies that instance's
      /// row and column back straight after queueing.
      /// </summary>
      public void executeSubmit( ref GeneXus.Office.ExcelDocumentI aP0_ExcelDocument ,
                                 ref int aP1_row ,
                                 ref int aP2_col ,
                                 short aP3_newline ,
                                 string aP4_formato ,
                                 string aP5_texto )
      {
         xlschar objxlschar;
         objxlschar = new xlschar();
         objxlschar.AV8ExcelDocument = aP0_ExcelDocument;
         objxlschar.AV12row = aP1_row;
         objxlschar.AV9col = aP2_col;
         objxlschar.AV11newline = aP3_newline;
         objxlschar.AV10formato = aP4_formato;
         objxlschar.AV13texto = aP5_texto;
         objxlschar.context.SetSubmitInitialConfig(context);
         objxlschar.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objxlschar);
         aP0_ExcelDocument=objxlschar.AV8ExcelDocument;
         aP1_row=objxlschar.AV12row;
         aP2_col=objxlschar.AV9col;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((xlschar)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion", e);
            throw;
         }
      }

      void executePrivate( )
      {
         // Only a value of exactly 1 starts a new row; resetting the column to 0 lets the
         // increment below land on column 1. Example: row 3, col 5 with newline 1 writes to row 4,
         // column 1; with newline 0 it writes to row 3, column 6.
         if ( ( AV11newline == 1 ) )
         {
            AV12row = (int)(AV12row+1);
            AV9col = 0;
         }
         AV9col = (int)(AV9col+1);
         // Writes a single cell (a 1 by 1 range) at the advanced position, so column numbers in
         // use start at 1.
         AV8ExcelDocument.get_Cells(AV12row, AV9col, 1, 1).Text = AV13texto;
         // Blank or space-only format text skips formatting; otherwise the XML is loaded into
         // AV14xlsFormato and applied to the cell just written.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV10formato)) )
         {
            AV14xlsFormato.FromXml(AV10formato, null, "", "");
            new xlsformatear(context ).execute( ref  AV8ExcelDocument,  AV14xlsFormato,  AV12row,  AV9col) ;
         }
         cleanup();
      }

      /// <summary>
      /// Closes connections only for a standalone instance, then calls ExitApp.
      /// </summary>
      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections() ;
         }
         ExitApp();
      }

      protected void CloseOpenCursors()
      {
      }

      public override void initialize( )
      {
         AV14xlsFormato = new SdtxlsFormato(context);
         context.Gx_err = (short)(0) ;
      }

	}

}
