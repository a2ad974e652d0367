// Stand-in for the GeneXus runtime: the execution context (core members; data and web add theirs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using GeneXus.Http;
using GeneXus.Utils;

namespace GeneXus.Application
{
   public partial class GxContext : IGxContext
   {
      protected internal System.Web.HttpContext _httpContext;
      protected internal ArrayList _dataStores;
      protected internal int _handle;
      string _theme = "";
      LocalUtil _localUtil;
      msglist _msglist = new msglist();
      GxFile _fileIO;

      public GxContext()
      {
      }

      public GxContext(int handle, ArrayList dataStores, System.Web.HttpContext httpContext)
      {
         _handle = handle;
         _dataStores = dataStores;
         _httpContext = httpContext;
      }

      public short Gx_err { get; set; }
      public string wjLoc { get; set; }

      public System.Web.HttpContext HttpContext
      {
         get { return _httpContext ?? System.Web.HttpContext.Current; }
      }

      public LocalUtil localUtil
      {
         get { return _localUtil ?? (_localUtil = new LocalUtil()); }
      }

      public msglist GX_msglist
      {
         get { return _msglist; }
         set { _msglist = value; }
      }

      public GxFile FileIOInstance
      {
         get { return _fileIO ?? (_fileIO = new GxFile()); }
      }

      public IGxSession GetSession()
      {
         return new GxWebSession(HttpContext);
      }

      public void SetDefaultTheme(string theme)
      {
         _theme = theme ?? "";
      }

      public string GetTheme()
      {
         return _theme;
      }

      // A procedure submitted to the thread pool runs in its own context: it takes over the caller's settings.
      public void SetSubmitInitialConfig(IGxContext ctx)
      {
         GxContext other = ctx as GxContext;
         if (other == null)
            return;
         _theme = other._theme;
         _httpContext = other.HttpContext;
      }

      public int FileExists(string fileName)
      {
         return File.Exists(PhysicalPath(fileName)) ? 1 : 0;
      }

      static readonly Dictionary<string, string> Messages = new Dictionary<string, string>
      {
         { "GXM_noupdate", "No se pudo actualizar." },
         { "GXM_badnum", "Número inválido." },
         { "GXM_faildate", "Fecha inválida en %1" },
      };

      /// <summary>
      /// In this stub the language argument is ignored, only three ids are known, and any other id
      /// comes back as the id itself, whereas the GeneXus runtime looks the message up in its
      /// localized resources for the given language.
      /// </summary>
      public string GetMessage(string id, string language)
      {
         return GetMessage(id, new object[0]);
      }

      public string GetMessage(string id, object[] args)
      {
         string text;
         if (!Messages.TryGetValue(id, out text))
            text = id;
         for (int i = 0; args != null && i < args.Length; i++)
            text = text.Replace("%" + (i + 1), Convert.ToString(args[i]));
         return text;
      }

      // Application folder (trailing separator): the site's folder in a web request, else the program's folder.
      internal static string ApplicationPath()
      {
         string path = System.Web.HttpRuntime.AppDomainAppPath;
         if (string.IsNullOrEmpty(path))
            path = AppDomain.CurrentDomain.BaseDirectory;
         if (!path.EndsWith(Path.DirectorySeparatorChar.ToString()))
            path += Path.DirectorySeparatorChar;
         return path;
      }

      // Relative file names are taken from the application folder, as GeneXus does.
      internal static string PhysicalPath(string fileName)
      {
         fileName = (fileName ?? "").Trim();
         return Path.IsPathRooted(fileName) ? fileName : Path.Combine(ApplicationPath(), fileName);
      }
   }
}
