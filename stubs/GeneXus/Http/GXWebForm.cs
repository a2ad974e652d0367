// Stand-in for the GeneXus runtime: the form of a page (caption, colours, meta tags, scripts).
using GeneXus.Utils;
using GeneXus.WebControls;

namespace GeneXus.Http
{
   /// <summary>
   /// Holds form settings, starting as name FORM, empty texts, white background colour, empty
   /// lists.
   /// </summary>
   public class GXWebForm
   {
      public GXWebForm()
      {
         Internalname = "FORM";
         Caption = "";
         Class = "";
         Headerrawhtml = "";
         Background = "";
         Backcolor = 0xFFFFFF;
         Meta = new GXRadio();
         Metaequiv = new GXRadio();
         Jscriptsrc = new GxStringCollection();
      }

      public string Internalname { get; set; }
      public string Caption { get; set; }
      public string Class { get; set; }
      public string Headerrawhtml { get; set; }
      public string Background { get; set; }
      public int Backcolor { get; set; }
      public int Textcolor { get; set; }
      public GXRadio Meta { get; set; }
      public GXRadio Metaequiv { get; set; }
      public GxStringCollection Jscriptsrc { get; set; }
   }
}
