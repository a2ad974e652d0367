// Stand-in for the GeneXus runtime: the list of messages shown to the user.
using System.Collections.Generic;

namespace GeneXus.Application
{
   public class msglist
   {
      readonly List<string[]> items = new List<string[]>();

      public int DisplayMode { get; set; }

      public void addItem(string msg)
      {
         addItem(msg, 0, "");
      }

      public void addItem(string msg, int type, string att)
      {
         items.Add(new[] { msg ?? "", type.ToString(), att ?? "" });
      }

      // For rendering: 1-based, like GeneXus.
      public int getItemCount()
      {
         return items.Count;
      }

      public string getItemText(int i)
      {
         return items[i - 1][0];
      }

      public int getItemType(int i)
      {
         return int.Parse(items[i - 1][1]);
      }
   }
}
