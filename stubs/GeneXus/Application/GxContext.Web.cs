// Stand-in for the GeneXus runtime: the web members of the context (HTML output, cookies, redirects, popups, return to the caller).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Web;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.WebControls;

namespace GeneXus.Application
{
   public partial interface IGxContext
   {
      void WriteHtmlText(string s);
      void WriteHtmlTextNl(string s);
      void SendWebValue(string s);
      void skipLines(long nToSkip);
      void CloseHtmlHeader();
      void AddJavascriptSource(string jsSrc, string urlBuildNumber, bool userDefined, bool isInlined);
      string BuildHTMLColor(int lColor);
      string GetCookie(string name);
      short SetCookie(string name, string value, string path, DateTime expires, string domain, int secure);
      int GetHttpSecure();
      string GetRequestMethod();
      short GetBrowserType();
      string GetBrowserVersion();
      string GetBuildNumber(int buildN);
      string GetImagePath(string id, string kbId, string theme);
      string GetImageSrcSet(string baseImage);
      string PathToRelativeUrl(string path);
      string convertURL(string file);
      bool ExposeMetadata();
      bool IsLocalStorageSupported();
      void PushCurrentUrl();
      void PopUp(string url, object[] returnParms);
      void Redirect(string url);
      bool WillRedirect();
      int wjLocDisableFrm { get; set; }
      short nUserReturn { get; set; }
      short wbGlbDoneStart { get; set; }
      short wbHandled { get; set; }
      void setWebReturnParms(object[] retParms);
      void setWebReturnParmsMetadata(object[] retParmsMetadata);
      void SetWrapped(bool wrapped);
      bool isAjaxRequest();
      bool isSpaRequest();
      string getJSONResponse();
      void DispatchAjaxCommands();
      void DoAjaxLoad(int SId, GXWebRow row);
      void DoAjaxRefresh();
      void DoAjaxRefreshForm();
      GxHttpResponse GX_webresponse { get; }
      HttpAjaxContext httpAjaxContext { get; }
   }

   public partial class GxContext
   {
      internal bool outputEnabled = true;
      internal bool refreshFormPending;
      internal readonly List<string> popups = new List<string>();
      internal object[] webReturnParms = new object[0];
      HttpAjaxContext ajaxContext;
      GxHttpResponse webResponse;

      public int wjLocDisableFrm { get; set; }
      public short nUserReturn { get; set; }
      public short wbGlbDoneStart { get; set; }
      public short wbHandled { get; set; }

      HttpResponse Response
      {
         get { return HttpContext != null ? HttpContext.Response : null; }
      }

      public void WriteHtmlText(string s)
      {
         if (outputEnabled && Response != null)
            Response.Write(s ?? "");
      }

      public void WriteHtmlTextNl(string s)
      {
         WriteHtmlText((s ?? "") + "\n");
      }

      public void SendWebValue(string s)
      {
         WriteHtmlText(HttpUtility.HtmlEncode(s ?? ""));
      }

      public void skipLines(long nToSkip)
      {
         for (long i = 0; i < nToSkip; i++)
            WriteHtmlText("\n");
      }

      public void CloseHtmlHeader()
      {
         WriteHtmlTextNl("</head>");
      }

      // No GeneXus client scripts are served: the page works by full post-back with a few lines of its own.
      public void AddJavascriptSource(string jsSrc, string urlBuildNumber, bool userDefined, bool isInlined)
      {
      }

      public string BuildHTMLColor(int lColor)
      {
         return "#" + (lColor & 0xFFFFFF).ToString("X6");
      }

      public string GetCookie(string name)
      {
         if (HttpContext == null)
            return "";
         foreach (string key in Response.Cookies.AllKeys)
            if (key == name)
               return Response.Cookies[name].Value ?? "";
         HttpCookie c = HttpContext.Request.Cookies[name];
         // Mono escapes cookie values when it sends them, and gives them back as they come.
         return c == null ? "" : Uri.UnescapeDataString(c.Value ?? "");
      }

      public short SetCookie(string name, string value, string path, DateTime expires, string domain, int secure)
      {
         if (HttpContext == null)
            return 1;
         HttpCookie c = new HttpCookie(name, value ?? "");
         c.Path = string.IsNullOrEmpty(path) ? "/" : path;
         if (expires != DateTime.MinValue)
            c.Expires = expires;
         if (!string.IsNullOrEmpty(domain))
            c.Domain = domain;
         c.Secure = secure == 1;
         c.HttpOnly = true;
         Response.Cookies.Set(c);
         return 0;
      }

      public int GetHttpSecure()
      {
         return HttpContext != null && HttpContext.Request.IsSecureConnection ? 1 : 0;
      }

      public string GetRequestMethod()
      {
         return HttpContext != null ? HttpContext.Request.HttpMethod : "GET";
      }

      /// <summary>
      /// This stub always answers 0, whereas the GeneXus runtime works out the browser type from
      /// the request's user agent.
      /// </summary>
      public short GetBrowserType()
      {
         return 0;
      }

      public string GetBrowserVersion()
      {
         return "";
      }

      public string GetBuildNumber(int buildN)
      {
         return buildN.ToString();
      }

      // Theme images are site files: Resources/<theme>/<id>.svg, .png or .gif; "" when the site has none.
      public string GetImagePath(string id, string kbId, string theme)
      {
         foreach (string ext in new[] { ".svg", ".png", ".gif" })
         {
            string rel = "Resources/" + theme + "/" + id + ext;
            if (File.Exists(Path.Combine(ApplicationPath(), rel)))
               return rel;
         }
         return "";
      }

      public string GetImageSrcSet(string baseImage)
      {
         return "";
      }

      public string PathToRelativeUrl(string path)
      {
         return (path ?? "").Replace('\\', '/');
      }

      public string convertURL(string file)
      {
         return PathToRelativeUrl(file);
      }

      public bool ExposeMetadata()
      {
         return false;
      }

      public bool IsLocalStorageSupported()
      {
         return true;
      }

      public void PushCurrentUrl()
      {
      }

      // The called object opens over the page in a dialog frame; returnParms name the variables it gives back
      // (AV98respuesta -> hidden field vRESPUESTA), which the called page writes into this form before submitting it.
      public void PopUp(string url, object[] returnParms)
      {
         StringBuilder names = new StringBuilder();
         foreach (object o in returnParms ?? new object[0])
         {
            if (names.Length > 0)
               names.Append(",");
            names.Append(JsString(FieldName(Convert.ToString(o))));
         }
         popups.Add("gxPopUp(" + JsString(url) + ",[" + names + "]);");
      }

      internal static string FieldName(string variable)
      {
         int i = 0;
         if (variable.StartsWith("AV"))
         {
            i = 2;
            while (i < variable.Length && char.IsDigit(variable[i]))
               i++;
         }
         return "v" + variable.Substring(i).ToUpperInvariant();
      }

      internal static string JsString(string s)
      {
         return "'" + HttpUtility.JavaScriptStringEncode(s ?? "") + "'";
      }

      public void Redirect(string url)
      {
         if (Response != null)
            Response.Redirect(url, false);
      }

      public bool WillRedirect()
      {
         return !string.IsNullOrEmpty(wjLoc);
      }

      public void setWebReturnParms(object[] retParms)
      {
         webReturnParms = retParms ?? new object[0];
      }

      public void setWebReturnParmsMetadata(object[] retParmsMetadata)
      {
      }

      // The page ends: back to the page that called it (a dialog gives its values to the opener), else to the referrer.
      internal void ReturnToCaller()
      {
         StringBuilder values = new StringBuilder();
         foreach (object o in webReturnParms)
         {
            if (values.Length > 0)
               values.Append(",");
            values.Append(JsString(o is DateTime ? ((DateTime)o).ToString("dd/MM/yy") : Convert.ToString(o)));
         }
         WriteHtmlTextNl("<!DOCTYPE html><html><head><meta charset=\"utf-8\"></head><body><script>");
         WriteHtmlTextNl("var o=(window.parent!==window)?window.parent:window.opener,v=[" + values + "];");
         WriteHtmlTextNl("if(o&&o.gxPopUpReturn){o.gxPopUpReturn(v);if(o===window.opener)window.close();}");
         WriteHtmlTextNl("else if(document.referrer){location.replace(document.referrer);}");
         WriteHtmlTextNl("</script></body></html>");
      }

      public void SetWrapped(bool wrapped)
      {
      }

      /// <summary>
      /// Always false in this stub, so every request is handled as a full page; the GeneXus runtime
      /// detects Ajax requests from the request itself.
      /// </summary>
      public bool isAjaxRequest()
      {
         return false;
      }

      public bool isSpaRequest()
      {
         return false;
      }

      public string getJSONResponse()
      {
         return "";
      }

      /// <summary>
      /// Does nothing in this stub, whereas the GeneXus runtime writes the queued Ajax commands to
      /// the response.
      /// </summary>
      public void DispatchAjaxCommands()
      {
      }

      public void DoAjaxLoad(int SId, GXWebRow row)
      {
      }

      // A full post-back refreshes the page after the events anyway.
      public void DoAjaxRefresh()
      {
      }

      // Asked for while the page refreshes: the browser posts the form once more, so the page refreshes again.
      public void DoAjaxRefreshForm()
      {
         refreshFormPending = true;
      }

      public GxHttpResponse GX_webresponse
      {
         get { return webResponse ?? (webResponse = new GxHttpResponse(this)); }
      }

      public HttpAjaxContext httpAjaxContext
      {
         get { return ajaxContext ?? (ajaxContext = new HttpAjaxContext()); }
      }
   }
}
