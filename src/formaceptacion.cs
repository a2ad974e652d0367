/*
 * Fills an uploaded text or RTF model with the data of one PlanLice record and offers the result
 * for download through apdownload. PLiCorrel, FunId, allowed extensions and title come from
 * execute or, on a direct request, from URL parameters in INITWEB. ExecuteStartEvent loads the
 * record through cursor H004C2 and sets AV12Existe; the render methods show a summary, messages, a
 * file input and a Generar button. On ENTER, E114C2 checks the upload, fills its placeholders
 * through Llenar, writes the result into the folder from gettemp and calls apdownload with an
 * encrypted parameter string. formaceptacion__default defines the select and maps its columns.
 */
using System;
using System.Text;
using System.Web;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Encryption;
using GeneXus.Http;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class formaceptacion : GXDataArea, System.Web.SessionState.IRequiresSessionState
   {
      public formaceptacion( )
      {
         context = new GxContext(  );
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public formaceptacion( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( long aP0_PLiCorrel ,
                           int aP1_FunId ,
                           string aP2_extension ,
                           string aP3_titulo )
      {
         this.AV8PLiCorrel = aP0_PLiCorrel;
         this.AV9FunId = aP1_FunId;
         this.AV10extension = aP2_extension;
         this.AV11titulo = aP3_titulo;
         // nGotPars = 1 stops INITWEB from replacing these values with URL parameters.
         nGotPars = 1;
         executePrivate();
      }

      void executePrivate( )
      {
         webExecute();
      }

      protected void INITWEB( )
      {
         if ( nGotPars == 0 )
         {
            // Without execute, the four values come from positional URL parameters in the order
            // PLiCorrel, FunId, extensions, title.
            AV8PLiCorrel = (long)(NumberUtil.Val( GetNextPar( ), "."));
            AV9FunId = (int)(NumberUtil.Val( GetNextPar( ), "."));
            AV10extension = GetNextPar( );
            AV11titulo = GetNextPar( );
            nGotPars = 1;
         }
         // AV15Tipos is the allowed-extension list, lowercased, with '*', '.' and spaces removed
         // and entries separated by ';'; for example, "*.RTF; *.txt" becomes "rtf;txt".
         AV15Tipos = StringUtil.Lower( AV10extension).Replace("*", "").Replace(".", "").Replace(" ", "");
      }

      public override void webExecute( )
      {
         if ( initialized == 0 )
         {
            createObjects();
            initialize();
         }
         // INITWEB runs on every request after the one-time initialize, so AV15Tipos is rebuilt
         // each time.
         INITWEB( ) ;
         MasterPageObj = (GXMasterPage) ClassLoader.GetInstance("appmasterpage", "GeneXus.Programs.appmasterpage", new Object[] {new GxContext( context.handle, context.DataStores, context.HttpContext)});
         MasterPageObj.setDataArea(this,false);
         MasterPageObj.webExecute();
         cleanup();
      }

      /// <summary>
      /// Both PLiCorrel and FunId must match. Funciona is inner-joined, so a record whose FunId has
      /// no Funciona row is reported as missing; TipoLice is left-joined, so a missing type still
      /// returns the row.
      /// </summary>
      public override short ExecuteStartEvent( )
      {
         /* Using cursor H004C2 */
         pr_default.execute(0, new Object[] {AV8PLiCorrel, AV9FunId});
         if ( pr_default.getStatus(0) != 101 )
         {
            A1300TLicId = H004C2_A1300TLicId[0];
            A1309TLicDes = H004C2_A1309TLicDes[0];
            A84FunApeNom = H004C2_A84FunApeNom[0];
            A1302PLiFecInic = H004C2_A1302PLiFecInic[0];
            A1303PLiFecFin = H004C2_A1303PLiFecFin[0];
            A1304PLiFecRein = H004C2_A1304PLiFecRein[0];
            A1301PLiDias = H004C2_A1301PLiDias[0];
            // AV12Existe gates both the summary in RenderHtmlContent and the generation in E114C2.
            AV12Existe = true;
         }
         else
         {
            GX_msglist.addItem("No existe la licencia");
         }
         pr_default.close(0);
         return 0 ;
      }

      public override void DispatchEvents( )
      {
         if ( StringUtil.StrCmp(cgiGet( "_EventName"), "ENTER.") == 0 )
         {
            E114C2( ) ;
         }
      }

      protected void E114C2( )
      {
         /* Enter Routine: the chosen model filled with the leave's data, sent back as an attachment */
         AV13Modelo = context.HttpContext.Request.Files["vMODELO"];
         // With no record there is nothing to fill; the message added by ExecuteStartEvent is
         // already in the list.
         if ( ! AV12Existe )
         {
            return  ;
         }
         if ( ( AV13Modelo == null ) || String.IsNullOrEmpty(StringUtil.RTrim( AV13Modelo.FileName)) )
         {
            GX_msglist.addItem("Debe seleccionar el formulario modelo", 1, "vMODELO");
            return  ;
         }
         // The extension is lowercased and loses its dot; for example, "Modelo.RTF" gives "rtf".
         AV14Ext = StringUtil.Lower( System.IO.Path.GetExtension( AV13Modelo.FileName).TrimStart('.'));
         // Wrapping both sides in ';' makes only whole entries match. With "rtf;txt", "txt" is
         // found as ";txt;" but "tx" is not, and a file with no extension is rejected.
         if ( ( StringUtil.Len( AV14Ext) == 0 ) || ( (";" + AV15Tipos + ";").IndexOf(";" + AV14Ext + ";") < 0 ) )
         {
            GX_msglist.addItem("El formulario modelo debe ser de tipo "+AV15Tipos.Replace(";", ", "), 1, "vMODELO");
            return  ;
         }
         // The whole upload is read into one buffer sized by ContentLength.
         AV16Bytes = new byte[AV13Modelo.ContentLength];
         AV13Modelo.InputStream.Read(AV16Bytes, 0, AV16Bytes.Length);
         // A model whose first four bytes equal these values is turned back with a request to save
         // it as RTF, before Llenar ever sees it.
         if ( ( AV16Bytes.Length >= 4 ) && ( AV16Bytes[0] == 0xD0 ) && ( AV16Bytes[1] == 0xCF ) && ( AV16Bytes[2] == 0x11 ) && ( AV16Bytes[3] == 0xE0 ) )
         {
            GX_msglist.addItem("El formulario modelo debe ser de texto o RTF (guarde el documento como RTF)", 1, "vMODELO");
            return  ;
         }
         AV16Bytes = Llenar( AV16Bytes);
         new gettemp(context ).execute( out  AV17Carpeta) ;
         new idunico(context ).execute( out  AV18Id) ;
         System.IO.Directory.CreateDirectory( AV17Carpeta);
         // The path combines the folder from gettemp, a fixed prefix, the value from idunico and
         // the model's extension, for example folder/FormAceptacion_<id>.rtf, so the output keeps
         // the model's type.
         AV19Archivo = AV17Carpeta + "/" + "FormAceptacion" + "_" + AV18Id + "." + AV14Ext;
         System.IO.File.WriteAllBytes( AV19Archivo, AV16Bytes);
         // When there is no GX_SESSION_ID cookie, one is set holding the encryption key encrypted
         // with the server key. GXKey is the cookie value decrypted with the server key, and it
         // encrypts the parameters below.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
         {
            gxcookieaux = context.SetCookie( "GX_SESSION_ID", Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", DateTime.MinValue, "", (int)(context.GetHttpSecure( ))) ;
         }
         GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( )) ;
         // The string follows apdownload's execute order: the download name
         // FormularioAceptacion.<ext>, an empty type so that apdownload derives it from that name,
         // and the server path. A checksum is appended before encryption.
         GXEncryptionTmp = "apdownload.aspx" + UrlEncode(StringUtil.RTrim("FormularioAceptacion." + AV14Ext)) + "," + UrlEncode(StringUtil.RTrim("")) + "," + UrlEncode(StringUtil.RTrim(AV19Archivo));
         CallWebObject(formatLink("apdownload.aspx") + "?" + UriEncrypt64( GXEncryptionTmp+Crypto.CheckSum( GXEncryptionTmp, 6), GXKey));
      }

      // Placeholders [FunId] [FunApeNom] [TLicId] [TLicDes] [PLiFecInicio] [PLiFecFin] [PLiFecReintegro] [PLiDias] [Fecha];
      // an RTF model gets the values RTF-escaped, a text model is read and written as UTF-8 (Windows-1252 if not UTF-8).
      protected byte[] Llenar( byte[] modelo )
      {
         // Only a model whose first five bytes are the ASCII text {\rtf counts as RTF; any shorter
         // model is treated as text.
         bool rtf = Encoding.ASCII.GetString(modelo, 0, Math.Min(5, modelo.Length)) == "{\\rtf";
         // RTF models are always read and written with code page 1252; a text model switches
         // encoding only if the strict decode below succeeds.
         Encoding enc = Encoding.GetEncoding(1252);
         if ( ! rtf )
         {
            try
            {
               // The strict decoder throws DecoderFallbackException on any invalid sequence, so
               // enc becomes UTF-8 only when the whole model decodes.
               new UTF8Encoding(false, true).GetString(modelo);
               enc = new UTF8Encoding(modelo.Length >= 3 && modelo[0] == 0xEF && modelo[1] == 0xBB && modelo[2] == 0xBF);
            }
            catch ( DecoderFallbackException )
            {
            }
         }
         string texto = enc.GetString(modelo);
         // A leading U+FEFF left from a byte order mark is dropped from the text.
         if ( texto.Length > 0 && texto[0] == '\uFEFF' )
         {
            texto = texto.Substring(1);
         }
         // nombres and valores are parallel: [nombres[i]] is replaced by valores[i], so [PLiDias]
         // for a record of 10 days becomes "10". Replace is case-sensitive, so a spelling such as
         // [pliDias] stays as written.
         string[] nombres = new string[] {"FunId", "FunApeNom", "TLicId", "TLicDes", "PLiFecInicio", "PLiFecFin", "PLiFecReintegro", "PLiDias", "Fecha"};
         // All dates go through Fecha, so an unset date gives an empty string; [Fecha] takes the
         // server's current date.
         string[] valores = new string[] {StringUtil.Trim( StringUtil.Str( (decimal)(AV9FunId), 9, 0)), StringUtil.RTrim( A84FunApeNom), StringUtil.RTrim( A1300TLicId), StringUtil.RTrim( A1309TLicDes), Fecha( A1302PLiFecInic), Fecha( A1303PLiFecFin), Fecha( A1304PLiFecRein), StringUtil.Trim( StringUtil.Str( (decimal)(A1301PLiDias), 6, 0)), Fecha( DateTimeUtil.ServerDate( context, pr_default))};
         for ( int i = 0 ; i < nombres.Length ; i++ )
         {
            // RTF models get escaped values, so a brace, backslash or accented letter in a name
            // cannot break the RTF markup; text models get the values as they are.
            texto = texto.Replace("[" + nombres[i] + "]", rtf ? RtfEscape( valores[i]) : valores[i]);
         }
         return enc.GetBytes(texto) ;
      }

      string Fecha( DateTime d )
      {
         // DateTime.MinValue is treated as an empty date and gives "". Any other date is formatted
         // with picture 99/99/9999 by the context's local settings.
         return (DateTime.MinValue==d) ? "" : context.localUtil.Format( d, "99/99/9999") ;
      }

      static string RtfEscape( string s )
      {
         StringBuilder sb = new StringBuilder();
         foreach ( char c in s )
         {
            if ( c == '\\' || c == '{' || c == '}' )
            {
               sb.Append('\\').Append(c);
            }
            else if ( c > 127 )
            {
               sb.Append("\\u").Append((int)(short)c).Append('?');
            }
            else
            {
               sb.Append(c);
            }
         }
         return sb.ToString() ;
      }

      public override string GetPgmdesc( )
      {
         // The caller's title serves as the page description as well as the HTML title.
         return AV11titulo ;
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
         context.SendWebValue( AV11titulo) ;
         context.WriteHtmlTextNl( "</title>") ;
         AddThemeStyleSheetFile("", context.GetTheme( )+".css", "?"+GetCacheInvalidationToken( ));
         MasterPageObj.master_styles( ) ;
         context.CloseHtmlHeader( ) ;
         context.WriteHtmlTextNl( "<body class=\"Form\">") ;
         // The action repeats the current query string, so a post still carries the URL parameters
         // that INITWEB reads. multipart/form-data is needed for the vMODELO file to arrive in
         // Request.Files.
         context.WriteHtmlTextNl( "<form id=\"MAINFORM\" name=\"MAINFORM\" method=\"post\" enctype=\"multipart/form-data\" action=\""+formatLink("formaceptacion.aspx")+HttpUtility.HtmlAttributeEncode( context.HttpContext.Request.Url.Query)+"\">") ;
         GxWebStd.gx_hidden_field( context, "_EventName", "");
         GxWebStd.gx_hidden_field( context, "_EventGridId", "");
         GxWebStd.gx_hidden_field( context, "_EventRowId", "");
      }

      public override void RenderHtmlContent( )
      {
         if ( AV12Existe )
         {
            context.WriteHtmlText( "<p>") ;
            // Shows the name, type, start and end dates, and day count of the record found; the
            // text ends in, for example, "(10 días)".
            context.SendWebValue( StringUtil.RTrim( A84FunApeNom)+" - "+StringUtil.RTrim( A1309TLicDes)+" "+Fecha( A1302PLiFecInic)+" - "+Fecha( A1303PLiFecFin)+" ("+StringUtil.Trim( StringUtil.Str( (decimal)(A1301PLiDias), 6, 0))+" días)") ;
            context.WriteHtmlTextNl( "</p>") ;
         }
         GxWebStd.gx_msg_list( context, "", GX_msglist.DisplayMode, "", "ErrorViewer", "", "false");
         // accept is built from AV15Tipos, so "rtf;txt" becomes ".rtf,.txt"; E114C2 repeats the
         // check on the server.
         context.WriteHtmlTextNl( "<input type=\"file\" name=\"vMODELO\" id=\"vMODELO\" accept=\""+HttpUtility.HtmlAttributeEncode( "."+AV15Tipos.Replace(";", ",."))+"\"/>") ;
         GxWebStd.gx_button_ctrl( context, "BTNENTER", "Generar", 1, "Button", "ENTER.");
      }

      public override void RenderHtmlCloseForm( )
      {
         SendState();
         context.WriteHtmlTextNl( "</form>") ;
      }

      public override void cleanup( )
      {
         if ( IsMain )
         {
            context.CloseConnections();
         }
      }

      public override void initialize( )
      {
         AV10extension = "";
         AV11titulo = "";
         A1300TLicId = "";
         A1309TLicDes = "";
         A84FunApeNom = "";
         GXKey = "";
         GXEncryptionTmp = "";
         // The H004C2_* one-slot arrays are the buffers that getResults fills for cursor 0, and
         // ExecuteStartEvent copies them into the A* fields.
         H004C2_A1300TLicId = new string[] {""} ;
         H004C2_A1309TLicDes = new string[] {""} ;
         H004C2_A84FunApeNom = new string[] {""} ;
         H004C2_A1302PLiFecInic = new DateTime[] {DateTime.MinValue} ;
         H004C2_A1303PLiFecFin = new DateTime[] {DateTime.MinValue} ;
         H004C2_A1304PLiFecRein = new DateTime[] {DateTime.MinValue} ;
         H004C2_A1301PLiDias = new int[1] ;
         pr_default = new DataStoreProvider(context, new formaceptacion__default(),
            new Object[][] {
                new Object[] {
               H004C2_A1300TLicId, H004C2_A1309TLicDes, H004C2_A84FunApeNom, H004C2_A1302PLiFecInic, H004C2_A1303PLiFecFin, H004C2_A1304PLiFecRein, H004C2_A1301PLiDias
               }
            }
         );
         initialized = 1;
      }

      private short nGotPars ;
      private short initialized ;
      private short gxcookieaux ;
      private int AV9FunId ;
      private int A1301PLiDias ;
      private long AV8PLiCorrel ;
      private bool AV12Existe ;
      private string AV10extension ;
      private string AV11titulo ;
      private string AV14Ext ;
      private string AV15Tipos ;
      private string AV17Carpeta ;
      private string AV18Id ;
      private string AV19Archivo ;
      private string A1300TLicId ;
      private string A1309TLicDes ;
      private string A84FunApeNom ;
      private string GXKey ;
      private string GXEncryptionTmp ;
      private byte[] AV16Bytes ;
      private DateTime A1302PLiFecInic ;
      private DateTime A1303PLiFecFin ;
      private DateTime A1304PLiFecRein ;
      private HttpPostedFile AV13Modelo ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private string[] H004C2_A1300TLicId ;
      private string[] H004C2_A1309TLicDes ;
      private string[] H004C2_A84FunApeNom ;
      private DateTime[] H004C2_A1302PLiFecInic ;
      private DateTime[] H004C2_A1303PLiFecFin ;
      private DateTime[] H004C2_A1304PLiFecRein ;
      private int[] H004C2_A1301PLiDias ;
   }

   /// <summary>
   /// Holds the single select H004C2 at cursor index 0; its def is static and built once.
   /// </summary>
   public class formaceptacion__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
       };
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmH004C2;
            prmH004C2 = new Object[] {
            new ParDef("@PLiCorrel",GXType.Decimal,10,0) ,
            new ParDef("@FunId",GXType.Int32,9,0)
            } ;
            def= new CursorDef[] {
                new CursorDef("H004C2", "SELECT T1.[TLicId], T2.[TLicDes], T3.[FunApeNom], T1.[PLiFecInic], T1.[PLiFecFin], T1.[PLiFecRein], T1.[PLiDias] FROM (([PlanLice] T1 WITH (NOLOCK) LEFT JOIN [TipoLice] T2 WITH (NOLOCK) ON T2.[TLicId] = T1.[TLicId]) INNER JOIN [Funciona] T3 WITH (NOLOCK) ON T3.[FunId] = T1.[FunId]) WHERE T1.[PLiCorrel] = @PLiCorrel and T1.[FunId] = @FunId ORDER BY T1.[PLiCorrel] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH004C2,1, GxCacheFrequency.OFF ,false,true )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Columns land in select order in buffers 0 to 6, and the string reads use lengths
               // 8, 30 and 35.
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 8);
                  ((string[]) buf[1])[0] = rslt.getString(2, 30);
                  ((string[]) buf[2])[0] = rslt.getString(3, 35);
                  ((DateTime[]) buf[3])[0] = rslt.getGXDate(4);
                  ((DateTime[]) buf[4])[0] = rslt.getGXDate(5);
                  ((DateTime[]) buf[5])[0] = rslt.getGXDate(6);
                  ((int[]) buf[6])[0] = rslt.getInt(7);
                  return;
         }
      }

   }

}
