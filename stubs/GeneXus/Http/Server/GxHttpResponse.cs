// Stand-in for the GeneXus runtime: the HTTP response of a page.
using GeneXus.Application;

namespace GeneXus.Http.Server
{
   public class GxHttpResponse
   {
      readonly IGxContext context;

      public GxHttpResponse(IGxContext context)
      {
         this.context = context;
      }

      public void AppendHeader(string name, string value)
      {
         if (context.HttpContext != null)
            context.HttpContext.Response.AppendHeader(name, value);
      }
   }
}
