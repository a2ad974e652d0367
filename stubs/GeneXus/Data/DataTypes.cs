// Stand-in for the GeneXus runtime: data-store interfaces, parameter types, error masks and the smart cache.
using System;
using System.Collections.Generic;

namespace GeneXus.Data
{
   public interface IGxDataStore
   {
      string Id { get; }
      GxSmartCacheProvider SmartCacheProvider { get; }
   }

   public interface IGxConnection
   {
      string UserId { get; set; }
      string UserPassword { get; set; }
      string Data { get; set; }
      short ShowPrompt { get; set; }
   }

   public enum GXType { Int16, Int32, Decimal, Char, NVarChar, Date }

   [Flags]
   public enum GxErrorMask { GX_NOMASK = 0, GX_MASKLOOPLOCK = 8 }

   public class GxCacheFrequency
   {
      public const int OFF = 0;
   }

   // Remembers when each table was last updated (the cache itself is OFF for every cursor of the project).
   public class GxSmartCacheProvider
   {
      readonly Dictionary<string, DateTime> updated = new Dictionary<string, DateTime>(StringComparer.OrdinalIgnoreCase);

      public void SetUpdated(string table)
      {
         lock (updated) updated[table] = DateTime.Now;
      }
   }
}
