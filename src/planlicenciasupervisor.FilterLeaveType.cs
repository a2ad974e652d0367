/*
 * Keeps AV18TLicTipo in step with the filter id AV62TLicIdF. When the id differs from the one seen
 * last time, the type is cleared and reloaded from the first row that cursor 10 returns for that
 * id. The current id is then saved for the next comparison.
 */
using System;
using GeneXus;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Metadata;
using GeneXus.Utils;
using GeneXus.WebControls;
using System.Web;
using System.Web.SessionState;
namespace GeneXus.Programs
{
	public partial class planlicenciasupervisor : GXDataArea, System.Web.SessionState.IRequiresSessionState
	{
		protected void S142( )
		{
			/* 'S142' Routine */
			returnInSub = false;
			// A lookup runs only when the id has changed since the last call, so repeated calls
			// with the same id keep the current type.
			if ( StringUtil.StrCmp(AV62TLicIdF, AV63TLicIdFAnt) != 0 )
			{
				AV18TLicTipo = "";
				AssignAttri("", false, "AV18TLicTipo", AV18TLicTipo);
				// The hidden hash field is rewritten after each assignment, so its token matches
				// the value just set.
				GxWebStd.gx_hidden_field( context, "gxhash_vTLICTIPO", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV18TLicTipo, "")), context));
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV62TLicIdF)) )
				{
					/* Using cursor H003X12 */
					pr_default.execute(10, new Object[] {AV62TLicIdF});
					while ( (pr_default.getStatus(10) != 101) )
					{
						A1300TLicId = H003X12_A1300TLicId[0];
						n1300TLicId = H003X12_n1300TLicId[0];
						A1310TLicTipo = H003X12_A1310TLicTipo[0];
						n1310TLicTipo = H003X12_n1310TLicTipo[0];
						AV18TLicTipo = A1310TLicTipo;
						AssignAttri("", false, "AV18TLicTipo", AV18TLicTipo);
						GxWebStd.gx_hidden_field( context, "gxhash_vTLICTIPO", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV18TLicTipo, "")), context));
						// Only the first row is used. An empty id, or a query with no rows, leaves
						// AV18TLicTipo empty.
						if (true) break;
					}
					pr_default.close(10);
				}
			}
			// This runs whether or not the id changed, so the next call compares against this id.
			AV63TLicIdFAnt = AV62TLicIdF;
			AssignAttri("", false, "AV63TLicIdFAnt", AV63TLicIdFAnt);
			GxWebStd.gx_hidden_field( context, "gxhash_vTLICIDFANT", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV63TLicIdFAnt, "@!")), context));
		}

	}

}
