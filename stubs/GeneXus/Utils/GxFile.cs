// Stand-in for the GeneXus runtime: delimited-file reading (DFROpen/DFRNext/DFRGTxt/DFRClose).
using System.Collections.Generic;
using System.IO;
using System.Text;
using GeneXus.Application;

namespace GeneXus.Utils
{
   // Return codes as GeneXus: 0 ok, 1 end of file (dfrnext) or no more fields (dfrgtxt), -1 file not open or error.
   public class GxFile
   {
      StreamReader reader;
      string fldDelim;
      char strDelim;
      List<string> fields;
      int nextField;

      public int dfropen(string fileName, int recordLen, string fldDelim, string strDelim, string encoding)
      {
         dfrclose();
         try
         {
            Encoding enc = string.IsNullOrEmpty(encoding) ? Encoding.UTF8 : Encoding.GetEncoding(encoding);
            reader = new StreamReader(GxContext.PhysicalPath(fileName), enc);
         }
         catch (IOException)
         {
            return -1;
         }
         this.fldDelim = string.IsNullOrEmpty(fldDelim) ? "," : fldDelim;
         this.strDelim = string.IsNullOrEmpty(strDelim) ? '\0' : strDelim[0];
         fields = null;
         return 0;
      }

      public short dfrnext()
      {
         if (reader == null)
            return -1;
         string line = reader.ReadLine();
         if (line == null)
         {
            fields = null;
            return 1;
         }
         fields = Split(line);
         nextField = 0;
         return 0;
      }

      // Fields are split at fldDelim outside strDelim quotes; a quoted field loses its quotes.
      List<string> Split(string line)
      {
         List<string> result = new List<string>();
         StringBuilder current = new StringBuilder();
         bool quoted = false;
         for (int i = 0; i < line.Length; i++)
         {
            char c = line[i];
            if (strDelim != '\0' && c == strDelim)
               quoted = !quoted;
            else if (!quoted && string.CompareOrdinal(line, i, fldDelim, 0, fldDelim.Length) == 0)
            {
               result.Add(current.ToString());
               current.Clear();
               i += fldDelim.Length - 1;
            }
            else
               current.Append(c);
         }
         result.Add(current.ToString());
         return result;
      }

      public short dfrgtxt(out string value, int len)
      {
         value = "";
         if (reader == null || fields == null)
            return -1;
         if (nextField >= fields.Count)
            return 1;
         value = fields[nextField++];
         if (value.Length > len)
            value = value.Substring(0, len);
         return 0;
      }

      public short dfrclose()
      {
         if (reader == null)
            return -1;
         reader.Dispose();
         reader = null;
         fields = null;
         return 0;
      }
   }
}
