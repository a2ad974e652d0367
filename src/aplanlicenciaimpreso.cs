/*
 * Writes an HTML page listing a plan collection: a heading with the year, one line describing the
 * filters, and a table with one row per item. The rows are not queried here; they are parsed from
 * XML held in the web session, and the filter arguments only shape the description text. S111
 * reads the status code in AV13Estado and writes its description to AV14EstadoDsc, so that pair is
 * set right before each call and read right after it. execute stores the arguments, then
 * initialize creates the collection and session objects that executePrivate uses.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class aplanlicenciaimpreso : GXProcedure
   {
      /// <summary>
      /// This constructor makes its own context, loads the data stores and marks the instance as
      /// main, so cleanup closes connections. The other constructor shares the caller's context and
      /// leaves connection closing to the caller.
      /// </summary>
      public aplanlicenciaimpreso( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public aplanlicenciaimpreso( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( short aP0_anio ,
                           string aP1_grupoLicencia ,
                           DateTime aP2_PLiFecInicioF ,
                           DateTime aP3_PLiFecFinF ,
                           string aP4_PLiAceptada ,
                           string aP5_TLicId ,
                           string aP6_PLiEstado )
      {
         this.AV2anio = aP0_anio;
         this.AV3grupoLicencia = aP1_grupoLicencia;
         this.AV4PLiFecInicioF = aP2_PLiFecInicioF;
         this.AV5PLiFecFinF = aP3_PLiFecFinF;
         this.AV6PLiAceptada = aP4_PLiAceptada;
         this.AV7TLicId = aP5_TLicId;
         this.AV8PLiEstado = aP6_PLiEstado;
         // initialize resets only the working fields, not the arguments stored above, so it is
         // safe to call after them.
         initialize();
         executePrivate();
      }

      private void executePrivate( )
      {
         /* The plan rows come from the panel, as it shows them */
         AV9SDTPlanLicenciaGrid.FromXml(AV10WebSession.Get("PlanLicenciaImpreso.SDTPlanLicenciaGrid"), null, "SDTPlanLicenciaGrid", "GenteAGv2");
         context.WriteHtmlTextNl( "<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>Plan de licencias</title>") ;
         context.WriteHtmlTextNl( "<style>body{font-family:sans-serif;font-size:10pt}table{border-collapse:collapse}th,td{border:1px solid #888;padding:2px 6px}</style></head>") ;
         context.WriteHtmlTextNl( "<body>") ;
         // The year is formatted as a number of length 4 with no decimals, then trimmed.
         context.WriteHtmlText( "<h2>Plan de licencias "+StringUtil.Trim( StringUtil.Str( (decimal)(AV2anio), 4, 0))+"</h2><p>") ;
         AV11Filtro = "Grupo: " + (String.IsNullOrEmpty(StringUtil.RTrim( AV3grupoLicencia)) ? "Todos" : StringUtil.Trim( AV3grupoLicencia));
         AV11Filtro = AV11Filtro + " - Desde: " + context.localUtil.Format( AV4PLiFecInicioF, "99/99/99") + " - Hasta: " + context.localUtil.Format( AV5PLiFecFinF, "99/99/99");
         AV11Filtro = AV11Filtro + " - Tipo: " + (String.IsNullOrEmpty(StringUtil.RTrim( AV7TLicId)) ? "Todos" : StringUtil.Trim( AV7TLicId));
         // The filter status goes through the same S111 mapping used for the rows. The code TO is
         // handled separately below, because S111 would describe it as Sin estado.
         AV13Estado = AV8PLiEstado;
         /* Execute user subroutine: 'DESCRIPCIONESTADO' */
         S111 ();
         AV11Filtro = AV11Filtro + " - Estado: " + ((StringUtil.StrCmp(AV8PLiEstado, "TO")==0) ? "Todos" : AV14EstadoDsc);
         // Only S and N are recognized for the acceptance filter; any other value, including
         // blank, is shown as Todas.
         AV11Filtro = AV11Filtro + " - Aceptadas: " + ((StringUtil.StrCmp(AV6PLiAceptada, "S")==0) ? "Sí" : ((StringUtil.StrCmp(AV6PLiAceptada, "N")==0) ? "No" : "Todas"));
         // The filter text is written with SendWebValue, the same call used for the cell values,
         // rather than as raw markup.
         context.SendWebValue( AV11Filtro) ;
         context.WriteHtmlTextNl( "</p>") ;
         context.WriteHtmlTextNl( "<table><tr><th>Nº funcionario</th><th>Apellidos y nombres</th><th>Tipo</th><th>Total</th><th>Días</th><th>Fecha inicio</th><th>Fecha fin</th><th>Fecha reintegro</th><th>Estado</th><th>Aceptada</th></tr>") ;
         // Items are read 1-based; an empty collection leaves the table with only its header row.
         AV15GXV1 = 1;
         while ( AV15GXV1 <= AV9SDTPlanLicenciaGrid.Count )
         {
            AV12SDTPlanLicenciaGridItem = ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV9SDTPlanLicenciaGrid.Item(AV15GXV1));
            // The status is mapped again for each row, so AV14EstadoDsc holds this row's
            // description when the cells are built.
            AV13Estado = AV12SDTPlanLicenciaGridItem.gxTpr_Pliestado;
            /* Execute user subroutine: 'DESCRIPCIONESTADO' */
            S111 ();
            // Cells follow the header order. A zero total becomes an empty cell while a zero day
            // count prints 0. Acceptance shows Sí only for S and No for every other value.
            AV16Celdas = new string[] {StringUtil.LTrimStr( (decimal)(AV12SDTPlanLicenciaGridItem.gxTpr_Funid), 9, 0), AV12SDTPlanLicenciaGridItem.gxTpr_Funapenom, AV12SDTPlanLicenciaGridItem.gxTpr_Tlicdes, ((AV12SDTPlanLicenciaGridItem.gxTpr_Totaldias==0) ? "" : StringUtil.LTrimStr( (decimal)(AV12SDTPlanLicenciaGridItem.gxTpr_Totaldias), 4, 0)), StringUtil.LTrimStr( (decimal)(AV12SDTPlanLicenciaGridItem.gxTpr_Plidias), 4, 0), context.localUtil.Format( AV12SDTPlanLicenciaGridItem.gxTpr_Plifecinicio, "99/99/99"), context.localUtil.Format( AV12SDTPlanLicenciaGridItem.gxTpr_Plifecfin, "99/99/99"), context.localUtil.Format( AV12SDTPlanLicenciaGridItem.gxTpr_Plifecreintegro, "99/99/99"), AV14EstadoDsc, ((StringUtil.StrCmp(AV12SDTPlanLicenciaGridItem.gxTpr_Pliaceptada, "S")==0) ? "Sí" : "No")};
            context.WriteHtmlText( "<tr>") ;
            foreach ( string AV17Celda in AV16Celdas )
            {
               context.WriteHtmlText( "<td>") ;
               // Trailing spaces are dropped from each cell before it is sent.
               context.SendWebValue( StringUtil.RTrim( AV17Celda)) ;
               context.WriteHtmlText( "</td>") ;
            }
            context.WriteHtmlTextNl( "</tr>") ;
            AV15GXV1 = (int)(AV15GXV1+1);
         }
         context.WriteHtmlTextNl( "</table></body></html>") ;
         // cleanup closes connections only for a main instance and then calls ExitApp.
         cleanup();
      }

      /// <summary>
      /// Maps the status codes SO, CO, LI, SU and TR to their descriptions; any other code, blank
      /// or TO included, yields Sin estado.
      /// </summary>
      protected void S111( )
      {
         /* 'DESCRIPCIONESTADO' Routine */
         if ( StringUtil.StrCmp(AV13Estado, "SO") == 0 )
         {
            AV14EstadoDsc = "Solicitud";
         }
         else if ( StringUtil.StrCmp(AV13Estado, "CO") == 0 )
         {
            AV14EstadoDsc = "Confirmada";
         }
         else if ( StringUtil.StrCmp(AV13Estado, "LI") == 0 )
         {
            AV14EstadoDsc = "Liquidada";
         }
         else if ( StringUtil.StrCmp(AV13Estado, "SU") == 0 )
         {
            AV14EstadoDsc = "Suspendida";
         }
         else if ( StringUtil.StrCmp(AV13Estado, "TR") == 0 )
         {
            AV14EstadoDsc = "Trasladada";
         }
         else
         {
            AV14EstadoDsc = "Sin estado";
         }
      }

      public override void cleanup( )
      {
         if ( IsMain )
         {
            context.CloseConnections();
         }
         ExitApp();
      }

      public override void initialize( )
      {
         // Created empty here; executePrivate fills it from the session XML.
         AV9SDTPlanLicenciaGrid = new GXBaseCollection<SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem>( context, "SDTPlanLicenciaGridItem", "GenteAGv2");
         AV10WebSession = context.GetSession();
         AV11Filtro = "";
         AV13Estado = "";
         AV14EstadoDsc = "";
         context.Gx_err = 0;
      }

      private short AV2anio ;
      /// <summary>
      /// 1-based index into the plan collection during the row loop.
      /// </summary>
      private int AV15GXV1 ;
      private string AV3grupoLicencia ;
      private string AV6PLiAceptada ;
      private string AV7TLicId ;
      private string AV8PLiEstado ;
      private string AV11Filtro ;
      private string AV13Estado ;
      private string AV14EstadoDsc ;
      private string[] AV16Celdas ;
      private DateTime AV4PLiFecInicioF ;
      private DateTime AV5PLiFecFinF ;
      private GXBaseCollection<SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem> AV9SDTPlanLicenciaGrid ;
      private SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem AV12SDTPlanLicenciaGridItem ;
      private IGxSession AV10WebSession ;
      private IGxDataStore dsDefault ;
   }

}
