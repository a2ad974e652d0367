/*
 * Opens a spreadsheet file into a document object supplied by the caller and reports the result as
 * an error code and message. The document is passed by ref, so the caller keeps working with it
 * after the call. execute always returns row and column as 0.
 */
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Threading;

namespace GeneXus.Programs
{
    public class xlsopen : GXProcedure
    {
        private short AV12retN;
        private int AV14row;
        private GeneXus.Office.ExcelDocumentI AV8ExcelDocument;
        private int AV11col;
        private String AV10archivo;
        private String AV9retMsg;
        private GeneXus.Office.ExcelDocumentI aP0_ExcelDocument;
        private int aP2_row;
        private int aP3_col;
        private short aP4_retN;
        private String aP5_retMsg;

        public xlsopen()
        {
            context = new GxContext();
            DataStoreUtil.LoadDataStores( context);
            IsMain = true;
            context.SetDefaultTheme("GenteagCarmine");
        }

        public xlsopen( IGxContext context )
        {
            this.context = context;
            IsMain = false;
        }

        /// <summary>
        /// The document and file name go in. The document comes back through the ref parameter,
        /// along with row, column, error code and message.
        /// </summary>
        public void execute( ref GeneXus.Office.ExcelDocumentI aP0_ExcelDocument ,
                             String aP1_archivo ,
                             out int aP2_row ,
                             out int aP3_col ,
                             out short aP4_retN ,
                             out String aP5_retMsg )
        {
            this.AV8ExcelDocument = aP0_ExcelDocument;
            this.AV10archivo = aP1_archivo;
            this.AV14row = 0 ;
            this.AV11col = 0 ;
            this.AV12retN = 0 ;
            this.AV9retMsg = "" ;
            initialize();
            executePrivate();
            aP0_ExcelDocument=this.AV8ExcelDocument;
            aP2_row=this.AV14row;
            aP3_col=this.AV11col;
            aP4_retN=this.AV12retN;
            aP5_retMsg=this.AV9retMsg;
        }

        /// <summary>
        /// Function-style form that returns the error message; the message out argument is written
        /// into a field.
        /// </summary>
        public String executeUdp( ref GeneXus.Office.ExcelDocumentI aP0_ExcelDocument ,
                                  String aP1_archivo ,
                                  out int aP2_row ,
                                  out int aP3_col ,
                                  out short aP4_retN )
        {
            execute(ref aP0_ExcelDocument, aP1_archivo, out aP2_row, out aP3_col, out aP4_retN, out aP5_retMsg);
            return AV9retMsg ;
        }

        /// <summary>
        /// Only the document handle is taken from the worker instance. Code, message, row and
        /// column come from this instance and do not wait for the worker.
        /// </summary>
        public void executeSubmit( ref GeneXus.Office.ExcelDocumentI aP0_ExcelDocument ,
                                   String aP1_archivo ,
                                   out int aP2_row ,
                                   out int aP3_col ,
                                   out short aP4_retN ,
                                   out String aP5_retMsg )
        {
            xlsopen objxlsopen;
            objxlsopen = new xlsopen();
            objxlsopen.AV8ExcelDocument = aP0_ExcelDocument;
            objxlsopen.AV10archivo = aP1_archivo;
            objxlsopen.AV14row = 0 ;
            objxlsopen.AV11col = 0 ;
            objxlsopen.AV12retN = 0 ;
            objxlsopen.AV9retMsg = "" ;
            objxlsopen.context.SetSubmitInitialConfig(context);
            objxlsopen.initialize();
            System.Threading.ThreadPool.QueueUserWorkItem(GeneXus.Procedure.GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objxlsopen);
            aP0_ExcelDocument=objxlsopen.AV8ExcelDocument;
            aP2_row=this.AV14row;
            aP3_col=this.AV11col;
            aP4_retN=this.AV12retN;
            aP5_retMsg=this.AV9retMsg;
        }

        private void executePrivateCatch( Object stateInfo )
        {
            try
            {
                ((xlsopen)stateInfo).executePrivate();
            }
            catch ( Exception e )
            {
                GXUtil.SaveToEventLog("PlanCapacitacion", e);
                throw;
            }
        }

        private void executePrivate( )
        {
            AV14row = 0 ;
            AV11col = 0 ;
            // The file is loaded, AutoFit is set to 1 and Clear is called on the document. ErrCode
            // and ErrDescription are read only after all of these calls.
            AV8ExcelDocument.Open(AV10archivo);
            AV8ExcelDocument.AutoFit = 1;
            AV8ExcelDocument.Clear();
            // retN and retMsg carry the document's own error code and description, untranslated.
            AV12retN = AV8ExcelDocument.ErrCode;
            AV9retMsg = AV8ExcelDocument.ErrDescription;
            cleanup();
        }

        /// <summary>
        /// Closes connections only when this instance owns its context, then ends the procedure.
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
        /// Resets only the message and the context error code; row, column and code are set by the
        /// callers before this runs.
        /// </summary>
        public override void initialize( )
        {
            AV9retMsg = "";
            context.Gx_err = 0;
        }

    }

}
