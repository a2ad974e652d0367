/*
 * Applies the settings of an SdtxlsFormato to the single cell at the given row and column of an
 * Excel document. execute copies its arguments into fields and executePrivate sets each cell
 * attribute. An attribute is changed only when its format value is nonzero or nonempty, so any
 * other value leaves that attribute as it was. The document is handed back through the ref
 * parameter.
 */
using System;
using System.Threading;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
	public class xlsformatear : GXProcedure
	{
		public xlsformatear( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true ;
			context.SetDefaultTheme("GenteagCarmine");
		}

		/// <summary>
		/// Uses the caller's context; IsMain is false, so cleanup does not close the caller's
		/// connections.
		/// </summary>
		public xlsformatear( IGxContext context )
		{
			this.context = context;
			IsMain = false ;
		}

		public void execute( ref GeneXus.Office.ExcelDocumentI aP0_ExcelDocument ,
							 SdtxlsFormato aP1_XlsFormato ,
							 int aP2_row ,
							 int aP3_col )
		{
			this.AV8ExcelDocument = aP0_ExcelDocument;
			this.AV9XlsFormato = aP1_XlsFormato;
			this.AV10row = aP2_row;
			this.AV11col = aP3_col;
			initialize();
			executePrivate();
			aP0_ExcelDocument=this.AV8ExcelDocument;
		}

		/// <summary>
		/// Formats on a thread-pool thread using a new instance, and returns without waiting for
		/// it.
		/// </summary>
		public void executeSubmit( ref GeneXus.Office.ExcelDocumentI aP0_ExcelDocument ,
								   SdtxlsFormato aP1_XlsFormato ,
								   int aP2_row ,
								   int aP3_col )
		{
			xlsformatear objxlsformatear;
			objxlsformatear = new xlsformatear();
			objxlsformatear.AV8ExcelDocument = aP0_ExcelDocument;
			objxlsformatear.AV9XlsFormato = aP1_XlsFormato;
			objxlsformatear.AV10row = aP2_row;
			objxlsformatear.AV11col = aP3_col;
			objxlsformatear.context.SetSubmitInitialConfig(context);
			objxlsformatear.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objxlsformatear);
			aP0_ExcelDocument=objxlsformatear.AV8ExcelDocument;
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((xlsformatear)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw ;
			}
		}

		void executePrivate( )
		{
			/* GeneXus formulas */
			if ( AV9XlsFormato.gxTpr_Tamanio != 0 )
			{
				// Every attribute targets the same one-cell range, get_Cells(row, col, 1, 1).
				AV8ExcelDocument.get_Cells(AV10row, AV11col, 1, 1).Size = (double)(AV9XlsFormato.gxTpr_Tamanio);
			}
			if ( StringUtil.StrCmp(AV9XlsFormato.gxTpr_Fuente, "") != 0 )
			{
				AV8ExcelDocument.get_Cells(AV10row, AV11col, 1, 1).Font = AV9XlsFormato.gxTpr_Fuente;
			}
			if ( AV9XlsFormato.gxTpr_Color != 0 )
			{
				AV8ExcelDocument.get_Cells(AV10row, AV11col, 1, 1).Color = (int)(AV9XlsFormato.gxTpr_Color);
			}
			if ( AV9XlsFormato.gxTpr_Negrita != 0 )
			{
				// Bold, italic and underline take the format's numeric value directly; a value of
				// 0 is never written, so this procedure cannot clear those attributes.
				AV8ExcelDocument.get_Cells(AV10row, AV11col, 1, 1).Bold = AV9XlsFormato.gxTpr_Negrita;
			}
			if ( AV9XlsFormato.gxTpr_Italica != 0 )
			{
				AV8ExcelDocument.get_Cells(AV10row, AV11col, 1, 1).Italic = AV9XlsFormato.gxTpr_Italica;
			}
			if ( AV9XlsFormato.gxTpr_Subrayado != 0 )
			{
				AV8ExcelDocument.get_Cells(AV10row, AV11col, 1, 1).Underline = AV9XlsFormato.gxTpr_Subrayado;
			}
			cleanup();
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
		/// Only the context error code is reset, because this procedure uses no cursors.
		/// </summary>
		public override void initialize( )
		{
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private int AV10row ;
		private int AV11col ;
		private GeneXus.Office.ExcelDocumentI aP0_ExcelDocument ;
		private GeneXus.Office.ExcelDocumentI AV8ExcelDocument ;
		private SdtxlsFormato AV9XlsFormato ;
	}

}
