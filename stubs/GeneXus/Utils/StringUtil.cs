// Stand-in for the GeneXus runtime: the string functions of GeneXus (1-based positions, blank-padded numbers).
using System;
using System.Globalization;

namespace GeneXus.Utils
{
   public class StringUtil
   {
      public static string Trim(string s)
      {
         return (s ?? "").Trim(' ');
      }

      public static string RTrim(string s)
      {
         return (s ?? "").TrimEnd(' ');
      }

      public static string LTrim(string s)
      {
         return (s ?? "").TrimStart(' ');
      }

      public static string Upper(string s)
      {
         return (s ?? "").ToUpperInvariant();
      }

      public static string Lower(string s)
      {
         return (s ?? "").ToLowerInvariant();
      }

      public static int Len(string s)
      {
         return (s ?? "").Length;
      }

      // Trailing blanks do not count, as for GeneXus Character values.
      public static int StrCmp(string left, string right)
      {
         return Math.Sign(string.CompareOrdinal(RTrim(left), RTrim(right)));
      }

      public static bool StartsWith(string s1, string s2)
      {
         return (s1 ?? "").StartsWith(s2 ?? "", StringComparison.Ordinal);
      }

      public static string Substring(string strIn, int first, int len)
      {
         strIn = strIn ?? "";
         if (first < 1)
            first = 1;
         if (first > strIn.Length || len <= 0)
            return "";
         return strIn.Substring(first - 1, Math.Min(len, strIn.Length - first + 1));
      }

      // 1-based position of s2 in s1 from start, 0 when absent.
      public static int StringSearch(string s1, string s2, int start)
      {
         s1 = s1 ?? "";
         if (string.IsNullOrEmpty(s2) || start > s1.Length)
            return 0;
         return s1.IndexOf(s2, Math.Max(start, 1) - 1, StringComparison.Ordinal) + 1;
      }

      public static string StringReplace(string s, string substring, string replacement)
      {
         if (string.IsNullOrEmpty(s) || string.IsNullOrEmpty(substring))
            return s ?? "";
         return s.Replace(substring, replacement ?? "");
      }

      public static string PadL(string text, int size, string fill)
      {
         text = text ?? "";
         if (text.Length >= size)
            return text.Substring(0, size);
         char c = string.IsNullOrEmpty(fill) ? ' ' : fill[0];
         return text.PadLeft(size, c);
      }

      public static bool StrToBool(string value)
      {
         string v = Trim(value).ToLowerInvariant();
         return v == "true" || v == "1";
      }

      public static string BoolToStr(bool value)
      {
         return value ? "true" : "false";
      }

      // The number right-aligned in digits characters (sign and point included); fewer decimals, then '*', when it does not fit.
      public static string Str(decimal val, int digits, int decimals)
      {
         for (int d = Math.Max(decimals, 0); d >= 0; d--)
         {
            string s = Math.Round(val, d, MidpointRounding.AwayFromZero).ToString("F" + d, CultureInfo.InvariantCulture);
            if (s.Length <= digits)
               return s.PadLeft(digits);
         }
         return new string('*', Math.Max(digits, 0));
      }

      public static string LTrimStr(decimal val, int digits, int decimals)
      {
         return LTrim(Str(val, digits, decimals));
      }

      public static string NToC(decimal val, int digits, int decimals, string decSep, string thousandsSep)
      {
         string s = Trim(Str(val, digits, decimals));
         if (s.StartsWith("*"))
            return Str(val, digits, decimals);
         string sign = s.StartsWith("-") ? "-" : "";
         s = s.Substring(sign.Length);
         int point = s.IndexOf('.');
         string intPart = point < 0 ? s : s.Substring(0, point);
         string decPart = point < 0 ? "" : (decSep ?? ".") + s.Substring(point + 1);
         if (!string.IsNullOrEmpty(thousandsSep))
            for (int i = intPart.Length - 3; i > 0; i -= 3)
               intPart = intPart.Insert(i, thousandsSep);
         return (sign + intPart + decPart).PadLeft(digits);
      }
   }
}
