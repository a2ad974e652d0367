// Stand-in for the GeneXus runtime: numeric functions of GeneXus.
using System;
using System.Globalization;
using System.Text;

namespace GeneXus.Utils
{
   public class NumberUtil
   {
      // GeneXus rounds halves away from zero.
      public static decimal Round(decimal d, int decimals)
      {
         return Math.Round(d, decimals, MidpointRounding.AwayFromZero);
      }

      public static decimal Int(decimal d)
      {
         return Math.Truncate(d);
      }

      // Reads the leading number of s (blanks skipped); 0 when there is none.
      public static decimal Val(string s, string decSep)
      {
         string sep = string.IsNullOrEmpty(decSep) ? "." : decSep;
         string t = (s ?? "").Trim();
         StringBuilder num = new StringBuilder();
         int i = 0;
         if (i < t.Length && (t[i] == '-' || t[i] == '+'))
            num.Append(t[i++]);
         bool point = false;
         for (; i < t.Length; i++)
         {
            if (char.IsDigit(t[i]))
               num.Append(t[i]);
            else if (!point && string.CompareOrdinal(t, i, sep, 0, sep.Length) == 0)
            {
               point = true;
               num.Append('.');
               i += sep.Length - 1;
            }
            else
               break;
         }
         decimal result;
         return decimal.TryParse(num.ToString(), NumberStyles.Number, CultureInfo.InvariantCulture, out result) ? result : 0;
      }
   }
}
