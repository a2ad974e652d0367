// Stand-in for the GeneXus runtime: the master page, which runs its data area's life cycle and wraps its content.
using GeneXus.Application;

namespace GeneXus.Http
{
   public class GXMasterPage
   {
      GXDataArea dataArea;

      public virtual IGxContext context { get; set; }
      public bool IsMain { get; set; }

      public void setDataArea(GXDataArea dataArea, bool isSpa)
      {
         this.dataArea = dataArea;
      }

      public GXDataArea getDataAreaObject()
      {
         return dataArea;
      }

      public virtual void master_styles() { }

      // The master's own layout; it calls getDataAreaObject().RenderHtmlContent() where the content goes.
      public virtual void RenderHtmlContent()
      {
         dataArea.RenderHtmlContent();
      }

      // Start (and the posted values), then the posted event, then either the return to the caller, a redirect,
      // or the page: headers, form, content (which refreshes and loads the grid), hidden state.
      public virtual void webExecute()
      {
         if (dataArea.ExecuteStartEvent() != 0)
            return;
         dataArea.DispatchEvents();
         GxContext dc = (GxContext)dataArea.context;
         dc.refreshFormPending = false;
         if (dc.nUserReturn == 1)
         {
            dc.ReturnToCaller();
            return;
         }
         if (dc.WillRedirect())
         {
            dc.Redirect(dc.wjLoc);
            return;
         }
         dataArea.RenderHtmlHeaders();
         dataArea.RenderHtmlOpenForm();
         RenderHtmlContent();
         dataArea.RenderHtmlCloseForm();
         dc.WriteHtmlTextNl("</body>");
         dc.WriteHtmlTextNl("</html>");
      }
   }
}
