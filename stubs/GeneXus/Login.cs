// Stand-in for the sign-in of the larger application (not part of this project): asks for the employee number, keeps
// the sdtGlobal XML (FunId, Base) in session "global" and goes to the panel, which makes its own supervisor check.
using System.Web;
using System.Web.SessionState;
using GeneXus.Http;

namespace GeneXus.Programs
{
   public class login : IHttpHandler, IRequiresSessionState
   {
      public bool IsReusable
      {
         get { return false; }
      }

      public void ProcessRequest(HttpContext context)
      {
         int funId;
         if (context.Request.HttpMethod == "POST" && int.TryParse((context.Request.Form["FUNID"] ?? "").Trim(), out funId) && funId > 0)
         {
            new GxWebSession(context).Set("global", "<sdtGlobal xmlns=\"GenteAGv2\"><FunId>" + funId + "</FunId><Base></Base></sdtGlobal>");
            // A new sign-in starts a new GX_SESSION_ID (its key may come from an earlier server process).
            context.Response.Cookies.Add(new HttpCookie("GX_SESSION_ID", "") { Expires = System.DateTime.Now.AddDays(-1) });
            context.Response.Redirect("planlicenciasupervisor.aspx", false);
            return;
         }
         context.Response.ContentType = "text/html";
         context.Response.Write("<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>Ingreso</title></head><body>"
            + "<form method=\"post\" action=\"login.aspx\"><label for=\"FUNID\">Número de funcionario</label> "
            + "<input type=\"text\" id=\"FUNID\" name=\"FUNID\" inputmode=\"numeric\" autofocus/> "
            + "<input type=\"submit\" value=\"Ingresar\"/></form></body></html>");
      }
   }
}
