/*
 * Writes one number into an Excel cell at a row and column cursor, moving the cursor first. A
 * newline flag of 1 moves the cursor to the next row and column 1; otherwise the column advances
 * by one. A non-empty format string is parsed as xlsFormato XML and applied to the same cell
 * through xlsformatear. Row and column come back by ref, so the caller can chain calls across a
 * row.
 */
using GeneXus.Application;
using System;
using System.Xml.Serialization;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.WebControls;
namespace GeneXus.Programs {
   public class xlsnum : GXProcedure
   {
      public xlsnum( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
   		IsMain = true;
         context.SetDefaultTheme("GenteagCarmine");
      }

      public xlsnum( IGxContext context )
      {
         this.context = context;
   		IsMain = false;
      }

      /// <summary>
      /// The row and column passed in name the last cell written. For example, row 3 and column 5
      /// with newline 0 write to (3,6) and return column 6, while newline 1 writes to (4,1).
      /// </summary>
      public void execute( ref GeneXus.Office.ExcelDocumentI aP0_ExcelDocument ,
                           ref int aP1_row ,
                           ref int aP2_col ,
                           short aP3_newline ,
                           string aP4_formato ,
                           decimal aP5_numero )
      {
         this.AV8ExcelDocument = aP0_ExcelDocument;
         this.AV13row = aP1_row;
         this.AV10col = aP2_col;
         this.AV11newline = aP3_newline;
         this.AV14formato = aP4_formato;
         this.AV12numero = aP5_numero;
         initialize();
         executePrivate();
         aP0_ExcelDocument=this.AV8ExcelDocument;
         aP1_row=this.AV13row;
         aP2_col=this.AV10col;
      }

      /// <summary>
      /// Row and column are copied back right after queuing, without waiting for the worker, so
      /// they may not reflect the move yet.
      /// </summary>
      public void executeSubmit( ref GeneXus.Office.ExcelDocumentI aP0_ExcelDocument ,
                                 ref int aP1_row ,
                                 ref int aP2_col ,
                                 short aP3_newline ,
                                 string aP4_formato ,
                                 decimal aP5_numero )
      {
         xlsnum objxlsnum;
         objxlsnum = new xlsnum();
         objxlsnum.AV8ExcelDocument = aP0_ExcelDocument;
         objxlsnum.AV13row = aP1_row;
         objxlsnum.AV10col = aP2_col;
         objxlsnum.AV11newline = aP3_newline;
         objxlsnum.AV14formato = aP4_formato;
         objxlsnum.AV12numero = aP5_numero;
         objxlsnum.context.SetSubmitInitialConfig(context);
         objxlsnum.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )), objxlsnum);
         aP0_ExcelDocument=objxlsnum.AV8ExcelDocument;
         aP1_row=objxlsnum.AV13row;
         aP2_col=objxlsnum.AV10col;
      }

      /// <summary>
      /// Failures on the worker are logged under "PlanCapacitacion" and rethrown.
      /// </summary>
      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((xlsnum)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
                GXUtil.SaveToEventLog("PlanCapacitacion", e);
                throw;
         }
      }

      void executePrivate( )
      {
         // Only a value of exactly 1 starts a new row; any other value stays on the current row.
         if ( AV11newline == 1 )
         {
            AV13row = (int)(AV13row+1);
            // The column is set to 0 so that the increment below lands on column 1.
            AV10col = 0;
         }
         AV10col = (int)(AV10col+1);
         // The decimal is converted to double and written to a single 1x1 cell range.
         AV8ExcelDocument.get_Cells(AV13row, AV10col, 1, 1).Number = ((double)(AV12numero));
         // A blank or space-only format skips formatting entirely.
         if ( StringUtil.StrCmp(StringUtil.RTrim( AV14formato), "") != 0 )
         {
            // AV9xlsFormato is created in initialize, so initialize must run first.
            AV9xlsFormato.FromXml(AV14formato, null, "", "");
            // The document is passed by ref, so a replacement from xlsformatear is what execute
            // returns.
            new xlsformatear(context ).execute(  ref AV8ExcelDocument,  AV9xlsFormato,  AV13row,  AV10col) ;
         }
         cleanup();
      }

      /// <summary>
      /// Connections are closed only for an instance built with its own context.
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

      public override void initialize( )
      {
         AV9xlsFormato = new SdtxlsFormato(context);
         context.Gx_err = 0;
      }

      private short AV11newline ;
      private int AV13row ;
      private int AV10col ;
      private decimal AV12numero ;
      private string AV14formato ;
      private GeneXus.Office.ExcelDocumentI aP0_ExcelDocument ;
      private int aP1_row ;
      private int aP2_col ;
      private GeneXus.Office.ExcelDocumentI AV8ExcelDocument ;
      private SdtxlsFormato AV9xlsFormato ;
   }

}
