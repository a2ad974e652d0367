// Stand-in for the GeneXus runtime: the page state that travels in the form (hidden fields, SDTs) — no Ajax.
using System.Collections.Generic;
using System.Web;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.WebControls;

namespace GeneXus.Http
{
   public class HttpAjaxContext
   {
      // Last value wins: each hidden field is written once, when the form closes.
      readonly Dictionary<string, object> hiddens = new Dictionary<string, object>();
      readonly List<string> order = new List<string>();

      public void ajax_rsp_assign_hidden(string name, string value)
      {
         Set(name, value ?? "");
      }

      public void ajax_rsp_assign_hidden_sdt(string SdtName, object SdtObj)
      {
         Set(SdtName, SdtObj);
      }

      void Set(string name, object value)
      {
         if (!hiddens.ContainsKey(name))
            order.Add(name);
         hiddens[name] = value;
      }

      public void ajax_rsp_assign_sdt_attri(string CmpContext, bool IsMasterPage, string AttName, object SdtObj)
      {
      }

      /// <summary>
      /// This does nothing in this stub, while GeneXus sends the grid to the client here.
      /// </summary>
      public void ajax_rsp_assign_grid(string gridName, GXWebGrid gridObj)
      {
      }

      internal void WriteHiddens(IGxContext context)
      {
         foreach (string name in order)
         {
            object v = hiddens[name];
            IGxXMLSerializable sdt = v as IGxXMLSerializable;
            string text = sdt != null ? sdt.ToXml(false, true, "", "") : (string)v;
            context.WriteHtmlTextNl("<input type=\"hidden\" name=\"" + HttpUtility.HtmlAttributeEncode(name) + "\" value=\"" + HttpUtility.HtmlAttributeEncode(text) + "\"/>");
         }
      }
   }
}
