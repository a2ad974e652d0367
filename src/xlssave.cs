/*
 * Saves and closes a workbook, then reports the outcome of the save as an error code and message.
 * Synchronous callers get the document back through the ref parameter, along with ErrCode and
 * ErrDescription read right after Save. executeUdp returns the message instead of using an out
 * parameter.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
	public class xlssave : GXProcedure
	{
		public xlssave( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("FennovanCarmine");
		}

		public xlssave( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( ref GeneXus.Office.ExcelDocumentI aP0_ExcelDocument ,
		                     out short aP1_retN ,
		                     out string aP2_retMsg )
		{
			this.AV8ExcelDocument = aP0_ExcelDocument;
			this.AV10retN = 0 ;
			this.AV9retMsg = "" ;
			initialize();
			executePrivate();
			aP0_ExcelDocument=this.AV8ExcelDocument;
			aP1_retN=this.AV10retN;
			aP2_retMsg=this.AV9retMsg;
		}

		/// <summary>
		/// The message goes into the aP2_retMsg field and is returned from AV9retMsg, which execute
		/// has just set.
		/// </summary>
		public string executeUdp( ref GeneXus.Office.ExcelDocumentI aP0_ExcelDocument ,
		                          out short aP1_retN )
		{
			execute(ref aP0_ExcelDocument, out aP1_retN, out aP2_retMsg);
			return AV9retMsg ;
		}

		/// <summary>
		/// Queues the save on a thread-pool instance and returns at once. retN and retMsg are
		/// copied from this instance's fields, not from objxlssave, so they do not carry the
		/// worker's save result.
		/// </summary>
		public void executeSubmit( ref GeneXus.Office.ExcelDocumentI aP0_ExcelDocument ,
		                           out short aP1_retN ,
		                           out string aP2_retMsg )
		{
			xlssave objxlssave;
			objxlssave = new xlssave();
			objxlssave.AV8ExcelDocument = aP0_ExcelDocument;
			objxlssave.AV10retN = 0 ;
			objxlssave.AV9retMsg = "" ;
			objxlssave.context.SetSubmitInitialConfig(context);
			objxlssave.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objxlssave);
			aP0_ExcelDocument=objxlssave.AV8ExcelDocument;
			aP1_retN=this.AV10retN;
			aP2_retMsg=this.AV9retMsg;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((xlssave)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw;
			}
		}

		/// <summary>
		/// The error code and text are read after Save and before Close, so they describe the save.
		/// Close runs whether or not Save reported an error.
		/// </summary>
		private void executePrivate( )
		{
			AV8ExcelDocument.Save();
			AV10retN = AV8ExcelDocument.ErrCode;
			AV9retMsg = AV8ExcelDocument.ErrDescription;
			AV8ExcelDocument.Close();
			this.cleanup();
		}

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
		/// Clears the message and the context error before each run.
		/// </summary>
		public override void initialize( )
		{
			AV9retMsg = "";
			context.Gx_err = 0;
		}

		private short AV10retN ;
		private string AV9retMsg ;
		private GeneXus.Office.ExcelDocumentI aP0_ExcelDocument ;
		private short aP1_retN ;
		private string aP2_retMsg ;
		private GeneXus.Office.ExcelDocumentI AV8ExcelDocument ;
	}

}
