// Stand-in for the GeneXus runtime: general helpers (event log, URL encoding, file URLs, long-text wrapping).
using System;
using System.Collections.Generic;
using GeneXus.Application;

namespace GeneXus.Utils
{
   public class GXUtil
   {
      // The event log of this stand-in is the standard error stream.
      public static void SaveToEventLog(string appName, Exception ex)
      {
         Console.Error.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + appName + ": " + ex);
      }

      public static string UrlEncode(string s)
      {
         return System.Web.HttpUtility.UrlEncode(s ?? "");
      }
   }

   public class GXDbFile
   {
      // A file under the application folder becomes a site-relative URL; other paths keep their text with '/'.
      public static string PathToUrl(string path)
      {
         path = path ?? "";
         string app = GxContext.ApplicationPath();
         if (path.StartsWith(app, StringComparison.OrdinalIgnoreCase))
            path = path.Substring(app.Length);
         return path.Replace('\\', '/');
      }
   }

   public class LVCharUtil
   {
      // Lines of at most len characters, broken at the last blank when there is one; line breaks are kept.
      static List<string> Wrap(string s, int len)
      {
         List<string> lines = new List<string>();
         if (len <= 0)
            return lines;
         foreach (string para in (s ?? "").TrimEnd().Replace("\r\n", "\n").Split('\n'))
         {
            string rest = para.TrimEnd();
            do
            {
               if (rest.Length <= len)
               {
                  lines.Add(rest);
                  break;
               }
               int cut = rest.LastIndexOf(' ', len);
               if (cut <= 0)
                  cut = len;
               lines.Add(rest.Substring(0, cut).TrimEnd());
               rest = rest.Substring(cut).TrimStart();
            } while (rest.Length > 0);
         }
         if (lines.Count == 1 && lines[0].Length == 0)
            lines.Clear();
         return lines;
      }

      public static int LinesWrap(string s, decimal len1)
      {
         return Wrap(s, (int)len1).Count;
      }

      public static string GetLineWrap(string s, int line, short len1)
      {
         List<string> lines = Wrap(s, len1);
         return line >= 1 && line <= lines.Count ? lines[line - 1] : "";
      }
   }
}
