// Stand-in for the GeneXus runtime: the execution context interface (core members; data and web add theirs).
using GeneXus.Http;
using GeneXus.Utils;

namespace GeneXus.Application
{
   public partial interface IGxContext
   {
      short Gx_err { get; set; }
      LocalUtil localUtil { get; }
      msglist GX_msglist { get; set; }
      IGxSession GetSession();
      void SetDefaultTheme(string theme);
      string GetTheme();
      void SetSubmitInitialConfig(IGxContext ctx);
      int FileExists(string fileName);
      GxFile FileIOInstance { get; }
      string GetMessage(string id, string language);
      string GetMessage(string id, object[] args);
      System.Web.HttpContext HttpContext { get; }
      string wjLoc { get; set; }
   }
}
