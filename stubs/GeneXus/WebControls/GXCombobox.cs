// Stand-in for the GeneXus runtime: combo box, check box and radio (item lists and values; GxWebStd and the grid render them).
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace GeneXus.WebControls
{
   public class GXRadio
   {
      internal readonly List<string[]> items = new List<string[]>();

      public void addItem(string value, string description, int index)
      {
         items.Add(new[] { value ?? "", description ?? "" });
      }

      public int ItemCount
      {
         get { return items.Count; }
      }

      public string getItemValue(int i)
      {
         return items[i - 1][0];
      }

      public string getItemText(int i)
      {
         return items[i - 1][1];
      }
   }

   public class GXCheckbox
   {
      public GXCheckbox()
      {
         Caption = "";
         CheckedValue = "";
         Name = "";
         WebTags = "";
         Enabled = 1;
         Visible = 1;
      }

      public string Caption { get; set; }
      public string CheckedValue { get; set; }
      public int Enabled { get; set; }
      public string Name { get; set; }
      public int Visible { get; set; }
      public string WebTags { get; set; }
   }

   public class GXCombobox : GXRadio
   {
      public GXCombobox()
      {
         CurrentValue = "";
         Name = "";
         WebTags = "";
         Enabled = 1;
      }

      public string CurrentValue { get; set; }
      public int Enabled { get; set; }
      public string Name { get; set; }
      public string WebTags { get; set; }

      public void removeAllItems()
      {
         items.Clear();
      }

      // Values are compared without trailing blanks, as GeneXus does for character values.
      public string getValidValue(string value)
      {
         string v = (value ?? "").TrimEnd();
         foreach (string[] it in items)
            if (it[0].TrimEnd() == v)
               return it[0];
         return items.Count > 0 ? items[0][0] : value;
      }

      public string getDescription(string value)
      {
         string v = (value ?? "").TrimEnd();
         foreach (string[] it in items)
            if (it[0].TrimEnd() == v)
               return it[1];
         return "";
      }

      public string ToJavascriptSource()
      {
         StringBuilder sb = new StringBuilder("{\"v\":[");
         for (int i = 0; i < items.Count; i++)
            sb.Append(i > 0 ? "," : "").Append("[\"" + HttpUtility.JavaScriptStringEncode(items[i][0]) + "\",\"" + HttpUtility.JavaScriptStringEncode(items[i][1]) + "\"]");
         return sb.Append("],\"s\":\"" + HttpUtility.JavaScriptStringEncode(CurrentValue ?? "") + "\"}").ToString();
      }

      public void FromJSonString(string s)
      {
         items.Clear();
         foreach (Match m in Regex.Matches(s ?? "", "\\[\"((?:[^\"\\\\]|\\\\.)*)\",\"((?:[^\"\\\\]|\\\\.)*)\"\\]"))
            items.Add(new[] { Regex.Unescape(m.Groups[1].Value), Regex.Unescape(m.Groups[2].Value) });
         Match sel = Regex.Match(s ?? "", "\"s\":\"((?:[^\"\\\\]|\\\\.)*)\"");
         if (sel.Success)
            CurrentValue = Regex.Unescape(sel.Groups[1].Value);
      }
   }
}
