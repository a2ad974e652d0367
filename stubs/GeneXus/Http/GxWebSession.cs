// Stand-in for the GeneXus runtime: the web session (the ASP.NET session, or a process-wide one outside a request).
using System.Collections.Generic;

namespace GeneXus.Http
{
   /// <summary>
   /// Keeps strings in the request's ASP.NET session, else one locked process-wide dictionary;
   /// missing keys read as empty.
   /// </summary>
   public interface IGxSession
   {
      string Get(string key);
      void Set(string key, string value);
   }

   public class GxWebSession : IGxSession
   {
      static readonly Dictionary<string, string> processSession = new Dictionary<string, string>();
      readonly System.Web.SessionState.HttpSessionState session;

      public GxWebSession(System.Web.HttpContext httpContext)
      {
         session = httpContext != null ? httpContext.Session : null;
      }

      public string Get(string key)
      {
         if (session != null)
            return (session[key] as string) ?? "";
         lock (processSession)
         {
            string value;
            return processSession.TryGetValue(key, out value) ? value : "";
         }
      }

      public void Set(string key, string value)
      {
         if (session != null)
         {
            session[key] = value;
            return;
         }
         lock (processSession)
            processSession[key] = value;
      }
   }
}
