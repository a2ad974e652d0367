// Stand-in for the GeneXus runtime: the grid, rendered on the server: each row's cells are written as HTML as they are added.
using System;
using System.Collections.Generic;
using System.Web;
using GeneXus.Application;

namespace GeneXus.WebControls
{
   /// <summary>
   /// The whole grid is inert in this stub: the constructor ignores the context, properties and
   /// rows are only stored, and the JavaScript and hidden-value methods return empty strings.
   /// </summary>
   public class GXWebGrid
   {
      readonly Dictionary<string, object> properties = new Dictionary<string, object>();
      readonly List<GXWebRow> rows = new List<GXWebRow>();

      public GXWebGrid(IGxContext context)
      {
      }

      public int PageSize { get; set; }

      public void AddObjectProperty(string name, object prop)
      {
         properties[name] = prop;
      }

      public void AddRow(GXWebRow row)
      {
         rows.Add(row);
      }

      public void ClearRows()
      {
         rows.Clear();
      }

      // Always "wrapped": the page writes the rows itself (no client grid).
      public int GetWrapped()
      {
         return 1;
      }

      /// <summary>
      /// This always gives "" in this stub, while the GeneXus grid gives its rows and properties as
      /// JSON for the client.
      /// </summary>
      public string ToJavascriptSource()
      {
         return "";
      }

      public string GridValuesHidden()
      {
         return "";
      }
   }

   public class GXWebColumn
   {
   }

   public class GXWebRow
   {
      IGxContext context;

      public static GXWebRow GetNew(IGxContext context, GXWebGrid grid)
      {
         GXWebRow row = new GXWebRow();
         row.context = context;
         return row;
      }

      static string Attr(object o)
      {
         return HttpUtility.HtmlAttributeEncode(Convert.ToString(o) ?? "");
      }

      static int Int(object o)
      {
         return Convert.ToInt32(o);
      }

      // The posted event of a control: "'',false,'E\'VER\'.0001'" -> E'VER'.0001
      internal static string EventName(string jsEvent)
      {
         string s = jsEvent ?? "";
         int i = s.IndexOf(",false,", StringComparison.Ordinal);
         if (i < 0)
            return "";
         s = s.Substring(i + 7).Trim();
         if (s.Length >= 2 && s[0] == '\'' && s[s.Length - 1] == '\'')
            s = s.Substring(1, s.Length - 2);
         return s.Replace("\\'", "'");
      }

      internal static string OnClick(string evt)
      {
         string row = evt.Length > 4 && char.IsDigit(evt[evt.Length - 1]) ? evt.Substring(evt.Length - 4) : "";
         return "return gxEvt('" + HttpUtility.JavaScriptStringEncode(evt) + "','','" + row + "')";
      }

      // Writes one cell's control: "edit" (read-only text when disabled), "combobox", "checkbox", "bitmap" (with its event).
      public void AddColumnProperties(string controlType, int valueIndex, bool isAjaxCallMode, object[] props)
      {
         if (isAjaxCallMode || context == null)
            return;
         string html = "";
         switch (controlType)
         {
            case "edit":
               {
                  string name = Convert.ToString(props[0]);
                  // props[2] is the value formatted by its picture (a zero under "ZZZZ" is blank); "" for plain text.
                  bool numeric = Convert.ToString(props[3]).Contains("numeric");
                  string text = numeric || Convert.ToString(props[2]).Length > 0 ? Convert.ToString(props[2]) : Convert.ToString(props[1]);
                  if (text.Trim(' ', '/', ':').Length == 0)
                     text = "";
                  string title = Convert.ToString(props[7]);
                  string t = title.Length > 0 ? " title=\"" + Attr(title) + "\"" : "";
                  if (Int(props[17]) != 0)
                     html = "<input type=\"text\" id=\"" + Attr(name) + "\" name=\"" + Attr(name) + "\" value=\"" + Attr(text) + "\" class=\"Attribute\"" + t + "/>";
                  else
                     html = "<span id=\"span_" + Attr(name) + "\" class=\"ReadonlyAttribute\"" + t + ">" + HttpUtility.HtmlEncode(text.Trim()) + "</span>";
                  break;
               }
            case "combobox":
               {
                  GXCombobox cmb = (GXCombobox)props[0];
                  string name = Convert.ToString(props[1]);
                  string value = Convert.ToString(props[2]);
                  if (Int(props[10]) != 0)
                  {
                     html = "<select id=\"" + Attr(name) + "\" name=\"" + Attr(name) + "\" class=\"Attribute\">";
                     for (int i = 1; i <= cmb.ItemCount; i++)
                        html += "<option value=\"" + Attr(cmb.getItemValue(i)) + "\"" + (cmb.getItemValue(i).TrimEnd() == value.TrimEnd() ? " selected" : "") + ">" + HttpUtility.HtmlEncode(cmb.getItemText(i)) + "</option>";
                     html += "</select>";
                  }
                  else
                     html = "<span id=\"span_" + Attr(name) + "\" class=\"ReadonlyAttribute\">" + HttpUtility.HtmlEncode(cmb.getDescription(value)) + "</span>";
                  break;
               }
            case "checkbox":
               {
                  string name = Convert.ToString(props[0]);
                  bool on = Convert.ToString(props[1]).TrimEnd() == Convert.ToString(props[6]).TrimEnd();
                  html = "<input type=\"checkbox\" id=\"" + Attr(name) + "\" name=\"" + Attr(name) + "\" value=\"" + Attr(props[6]) + "\" title=\"" + Attr(props[2]) + "\"" + (on ? " checked" : "") + (Int(props[5]) == 0 ? " disabled" : "") + "/>";
                  break;
               }
            case "bitmap":
               {
                  string name = Convert.ToString(props[0]);
                  if (Int(props[6]) == 0)
                     break;
                  string url = Convert.ToString(props[1]);
                  string title = Convert.ToString(props[9]);
                  string label = title.Length > 0 ? title : name.Substring(1, Math.Max(0, name.LastIndexOf('_') - 1));
                  string content = url.Length > 0 ? "<img src=\"" + Attr(url) + "\" alt=\"" + Attr(label) + "\"/>" : HttpUtility.HtmlEncode(label);
                  string evt = EventName(Convert.ToString(props[20]));
                  html = evt.Length > 0
                     ? "<a href=\"#\" id=\"" + Attr(name) + "\" class=\"Image\" title=\"" + Attr(title) + "\" onclick=\"" + Attr(OnClick(evt)) + "\">" + content + "</a>"
                     : "<span id=\"" + Attr(name) + "\" class=\"Image\" title=\"" + Attr(title) + "\">" + content + "</span>";
                  break;
               }
         }
         context.WriteHtmlText(html);
      }
   }
}
