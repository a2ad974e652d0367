// Stand-in for the GeneXus runtime: the base class of every generated procedure.
using System.Globalization;
using System.Threading;
using GeneXus.Application;
using GeneXus.Encryption;

namespace GeneXus.Procedure
{
   public class GXProcedure
   {
      public virtual IGxContext context { get; set; }
      public bool IsMain { get; set; }

      public virtual void initialize()
      {
      }

      public virtual void cleanup()
      {
      }

      // The generated code calls this last; a procedure ends by returning, so nothing is left to do here.
      protected void ExitApp()
      {
      }

      // Work queued by executeSubmit runs with the caller's culture.
      public static WaitCallback PropagateCulture(WaitCallback action)
      {
         CultureInfo culture = Thread.CurrentThread.CurrentCulture;
         CultureInfo uiCulture = Thread.CurrentThread.CurrentUICulture;
         return state =>
         {
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = uiCulture;
            action(state);
         };
      }

      public msglist GX_msglist
      {
         get { return context.GX_msglist; }
         set { context.GX_msglist = value; }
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

      // The web layer sends the browser to context.wjLoc once the procedure returns.
      public virtual void CallWebObject(string url)
      {
         context.wjLoc = url;
      }

      protected string formatLink(string url)
      {
         return url;
      }
   }
}
