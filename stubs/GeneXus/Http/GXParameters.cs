// Stand-in for the GeneXus runtime: the parameters of a called web object, from its URL.
using System;
using System.Web;
using GeneXus.Application;
using GeneXus.Encryption;

namespace GeneXus.Http
{
   internal static class GXParameters
   {
      // Links are built as <object>.aspx?UriEncrypt64("<object>.aspx" + p1 + "," + p2 ... + CheckSum(..., 6), key), the key
      // being the cookie GX_SESSION_ID decrypted with the server key; plain "?p1,p2" is taken as it is.
      internal static string[] Parse(IGxContext context)
      {
         HttpContext h = context.HttpContext;
         if (h == null)
            return new string[0];
         string query = h.Request.Url.Query.TrimStart('?');
         if (query.Length == 0)
            return new string[0];
         string page = System.IO.Path.GetFileName(h.Request.Path);
         string key = Crypto.Decrypt64(context.GetCookie("GX_SESSION_ID"), Crypto.GetServerKey());
         string plain = Crypto.UriDecrypt64(query, key);
         if (plain.Length > 6)
         {
            string body = plain.Substring(0, plain.Length - 6);
            if (Crypto.CheckSum(body, 6) == plain.Substring(plain.Length - 6))
            {
               if (body.StartsWith(page, StringComparison.OrdinalIgnoreCase))
                  body = body.Substring(page.Length);
               query = body;
            }
         }
         string[] parts = query.Split(',');
         for (int i = 0; i < parts.Length; i++)
            parts[i] = HttpUtility.UrlDecode(parts[i]);
         return parts;
      }
   }
}
