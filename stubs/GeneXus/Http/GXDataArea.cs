// Stand-in for the GeneXus runtime: a web page (data area) over System.Web, rendered on the server, events by full post-back.
using System;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using GeneXus.Application;
using GeneXus.Encryption;
using GeneXus.Utils;

namespace GeneXus.Http
{
   public class GXDataArea : IHttpHandler
   {
      bool ajaxCallMode;
      bool jsOutput = true;
      string[] parms;
      int nextPar;

      public virtual IGxContext context { get; set; }
      public bool IsMain { get; set; }
      protected GXMasterPage MasterPageObj { get; set; }

      public msglist GX_msglist
      {
         get { return context.GX_msglist; }
         set { context.GX_msglist = value; }
      }

      public bool IsReusable
      {
         get { return false; }
      }

      /// <summary>
      /// The context adopts this HttpContext only when it has none yet. The response is always
      /// declared as UTF-8 HTML before webExecute renders the page.
      /// </summary>
      public void ProcessRequest(HttpContext httpContext)
      {
         GxContext gc = context as GxContext;
         if (gc != null && gc._httpContext == null)
            gc._httpContext = httpContext;
         httpContext.Response.ContentType = "text/html";
         httpContext.Response.ContentEncoding = Encoding.UTF8;
         webExecute();
      }

      public virtual void webExecute() { }
      public virtual void initialize() { }
      public virtual void cleanup() { }
      public virtual void setparameters(Object[] obj) { }
      public virtual void initialize_properties() { }
      public virtual void InitializeDynEvents() { }
      public virtual short ExecuteStartEvent() { return 0; }
      public virtual void DispatchEvents() { }
      public virtual void RenderHtmlHeaders() { }
      public virtual void RenderHtmlOpenForm() { }
      public virtual void RenderHtmlContent() { }
      public virtual void RenderHtmlCloseForm() { }
      public virtual bool SupportAjaxEvent() { return false; }
      public virtual bool HasEnterEvent() { return false; }
      public virtual string AjaxOnSessionTimeout() { return ""; }
      public virtual string GetSelfLink() { return ""; }
      public virtual string GetPgmname() { return GetType().Name; }
      public virtual string GetPgmdesc() { return ""; }
      public virtual GXWebForm GetForm() { return null; }
      public virtual string getresponse(string sGXDynURL) { return ""; }
      protected virtual void createObjects() { }
      protected virtual void define_styles() { }
      protected virtual void include_jscripts() { }
      protected virtual void ValidateSpaRequest() { }

      public virtual bool isAjaxCallMode() { return ajaxCallMode; }
      public virtual bool isFullAjaxMode() { return false; }
      protected virtual void setAjaxCallMode() { ajaxCallMode = true; }
      protected virtual void setAjaxEventMode() { ajaxCallMode = true; }
      /// <summary>
      /// Every call counts as valid, and DecryptAjaxCall returns its text unchanged. The GeneXus
      /// runtime instead checks the Ajax security token and decrypts the call.
      /// </summary>
      protected bool IsValidAjaxCall(bool insideAjaxCall) { return true; }
      protected string DecryptAjaxCall(string encrypted) { return encrypted; }

      public void AddString(string sValue)
      {
         context.WriteHtmlText(sValue);
      }

      // Style sheets are site files under Resources/; a missing one is left out.
      public void AddStyleSheetFile(string styleSheet, string urlBuildNumber, bool isDeferred)
      {
         string rel = "Resources/" + styleSheet;
         if (System.IO.File.Exists(GxContext.PhysicalPath(rel)))
            context.WriteHtmlTextNl("<link rel=\"stylesheet\" type=\"text/css\" href=\"" + rel + urlBuildNumber + "\"/>");
      }

      public void AddThemeStyleSheetFile(string kbPrefix, string styleSheet, string urlBuildNumber)
      {
         AddStyleSheetFile(kbPrefix + styleSheet, urlBuildNumber, false);
      }

      public string GetCacheInvalidationToken()
      {
         return "1";
      }

      // Nothing on the page reads attribute/property changes back: the whole page is rendered again.
      public void AssignAttri(string CmpContext, bool IsMasterPage, string AttName, object AttValue) { }
      public void AssignProp(string CmpContext, bool IsMasterPage, string Control, string Property, string Value, bool SendAjax) { }
      protected void setEventMetadata(string EventName, string Metadata) { }

      public void CallWebObject(string url)
      {
         context.wjLoc = url;
      }

      public string formatLink(string jumpURL)
      {
         return jumpURL;
      }

      public virtual string UrlEncode(string s)
      {
         return HttpUtility.UrlEncode(s ?? "");
      }

      protected string Encrypt64(string value, string key)
      {
         return Crypto.Encrypt64(value, key);
      }

      protected string Decrypt64(string value, string key)
      {
         return Crypto.Decrypt64(value, key);
      }

      protected string UriEncrypt64(string value, string key)
      {
         return Crypto.UriEncrypt64(value, key);
      }

      public string cgiGet(string sVar)
      {
         HttpContext h = context.HttpContext;
         // The form is read unvalidated, so posted markup does not trip ASP.NET request
         // validation. Without an HttpContext the result is "".
         return h == null ? "" : (h.Request.Unvalidated.Form[sVar] ?? "");
      }

      public string GetPar(string parameterName)
      {
         HttpContext h = context.HttpContext;
         return h == null ? "" : (h.Request.QueryString[parameterName] ?? "");
      }

      // Parameters come as "?p1,p2,..." or, as the objects build their links, encrypted with the session key.
      public string GetNextPar()
      {
         if (parms == null)
            parms = GXParameters.Parse(context);
         // The parameters are parsed once per page object. After the last one has been read, each
         // further call gives "".
         return nextPar < parms.Length ? parms[nextPar++] : "";
      }

      public void ajax_req_read_hidden_sdt(string jsonStr, object SdtObj)
      {
         IGxXMLSerializable sdt = SdtObj as IGxXMLSerializable;
         if (sdt != null && !string.IsNullOrEmpty(jsonStr))
            sdt.FromXml(jsonStr, null, "", "");
      }

      /// <summary>
      /// The method is found by name among public and non-public instance methods and is called
      /// with no arguments. A name that matches no method gives null.
      /// </summary>
      public object dyncall(string MethodName)
      {
         MethodInfo m = GetType().GetMethod(MethodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
         return m == null ? null : m.Invoke(this, null);
      }

      public void disableOutput() { ((GxContext)context).outputEnabled = false; }
      public void enableOutput() { ((GxContext)context).outputEnabled = true; }
      public bool isOutputEnabled() { return ((GxContext)context).outputEnabled; }
      public void disableJsOutput() { jsOutput = false; }
      public void enableJsOutput() { jsOutput = true; }
      public bool isJsOutputEnabled() { return jsOutput; }
      public void flushBuffer() { }

      // Tamper tokens of the values kept in the page: a keyed hash (nothing reads them back in a full post-back).
      protected string GetSecureSignedToken(string cmpCtx, string value, IGxContext context)
      {
         using (HMACSHA256 h = new HMACSHA256(Encoding.UTF8.GetBytes(Crypto.GetServerKey())))
            return Convert.ToBase64String(h.ComputeHash(Encoding.UTF8.GetBytes(cmpCtx + (value ?? ""))));
      }

      protected string GetSecureSignedToken(string cmpCtx, GxUserType value, IGxContext context)
      {
         return GetSecureSignedToken(cmpCtx, value == null ? "" : value.ToXml(false, true, "", ""), context);
      }

      protected string GetSecureSignedToken(string cmpCtx, object value, IGxContext context)
      {
         IGxXMLSerializable sdt = value as IGxXMLSerializable;
         if (sdt != null)
            return GetSecureSignedToken(cmpCtx, sdt.ToXml(false, true, "", ""), context);
         if (value is DateTime)
            return GetSecureSignedToken(cmpCtx, ((DateTime)value).ToString("yyyy-MM-ddTHH:mm:ss"), context);
         return GetSecureSignedToken(cmpCtx, Convert.ToString(value), context);
      }

      /// <summary>
      /// SendAjaxEncryptionKey, SendSecurityToken, SendComponentObjects and SendServerCommands do
      /// nothing here, since every event is a full post-back.
      /// </summary>
      protected void SendAjaxEncryptionKey() { }
      protected void SendSecurityToken(string cmpCtx) { }
      public void SendComponentObjects() { }
      public void SendServerCommands() { }

      // Writes the hidden fields and the page's few lines of script: events post the form MAINFORM; called objects
      // open over the page and give their values back into the hidden fields named by the caller.
      protected void SendState()
      {
         GxContext gc = (GxContext)context;
         gc.httpAjaxContext.WriteHiddens(context);
         context.WriteHtmlTextNl("<script>");
         context.WriteHtmlTextNl("function gxEvt(e,g,r){var f=document.MAINFORM;f._EventName.value=e;f._EventGridId.value=g||'';f._EventRowId.value=r||'';f.submit();return false;}");
         context.WriteHtmlTextNl("var gxRet=[];function gxPopUp(u,n){gxRet=n;var d=document.createElement('div'),c=document.createElement('a'),i=document.createElement('iframe');d.className='gx-popup';c.textContent='\u00d7';c.href='#';c.onclick=function(){d.parentNode.removeChild(d);return false;};i.src=u;d.appendChild(c);d.appendChild(i);document.body.appendChild(d);}");
         context.WriteHtmlTextNl("function gxPopUpReturn(v){var f=document.MAINFORM;for(var k=0;k<gxRet.length&&k<v.length;k++){if(f[gxRet[k]])f[gxRet[k]].value=v[k];}gxEvt('ERFR.');}");
         foreach (string p in gc.popups)
            context.WriteHtmlTextNl(p);
         // A pending refresh posts the ERFR. event as soon as the page's script runs, so the page
         // is immediately submitted and rendered again.
         if (gc.refreshFormPending)
            context.WriteHtmlTextNl("gxEvt('ERFR.');");
         context.WriteHtmlTextNl("</script>");
      }
   }
}
