using System;
using GeneXus.Application;
using GeneXus.Http;
namespace GeneXus.Programs {
   public class promptmasterpage : GXMasterPage, System.Web.SessionState.IRequiresSessionState
   {
      public promptmasterpage( )
      {
         context = new GxContext(  );
         IsMain = true;
      }

      public promptmasterpage( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public override void master_styles( )
      {
      }

   }

}
