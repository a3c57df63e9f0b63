/*
 * Wraps the inherited SOAP client for one subprogram id. execRun sends the XML data and
 * execGetDescription asks for the description, each with the shared call context, and each result
 * is wrapped in a CServiceObdelixResult. Trace steps bracket each call when tracing was on at
 * construction. ToString gives a three-line summary.
 */
namespace com.lornetro.wsvc
{
	using System.Xml.Serialization;
	using System.Text;
	using System.Web.Services;
	using System.Web;
	using System.Web.Services.Protocols;
	
	using com.lornetro.wsvc.ObdelixDomStubs;

	public class CServiceObdelixSubProgram : CObdelixWebServiceDomCCService
	{		
		private bool								pActivityViewerOn;
		private CActivityViewer						pActivityViewer;
		private string								pSpgmId;

		public CServiceObdelixCallContext				pServiceObdelixCallContext;

		public CServiceObdelixSubProgram(	CActivityViewer			aActivityViewer, 
										string					aSpgmId,
										string 					aUrl,
										CServiceObdelixCallContext	aCtx)
		{
			Url = aUrl;
			pActivityViewerOn				= (aActivityViewer != null) && aActivityViewer.isTraceOn();
			pActivityViewer					= aActivityViewer;
			pSpgmId							= aSpgmId;
			// Not checked for null here; execRun and execGetDescription dereference it on every
			// call.
			pServiceObdelixCallContext			= aCtx;	
			UserAgent = this.GetType().FullName;  	
			RequestEncoding = Encoding.UTF8;
			if ( pActivityViewerOn )	pActivityViewer.traceWrite("new CObdelixSubProgram ok");
		}

		private CObdelixCallContext getObdelixCallContext()
		{
			return pServiceObdelixCallContext.getObdelixCallContext();
		}

		public CServiceObdelixResult execRun(string aDataXml)
		{
			CObdelixResultDom		result;
			// The step label is execSpgm, so run requests appear under that name in the trace.
			if ( pActivityViewerOn )	pActivityViewer.traceBeginStep("execSpgm");
			result = run(getObdelixCallContext(), pSpgmId, aDataXml);
			if ( pActivityViewerOn )	pActivityViewer.traceEndStep();
			return new CServiceObdelixResult(result);
		}

		public CServiceObdelixResult execGetDescription()
		{
			CObdelixResultDom		result;

			if ( pActivityViewerOn )	pActivityViewer.traceBeginStep("getDescription");
			result = getDescription(getObdelixCallContext(), pSpgmId);
			if ( pActivityViewerOn )	pActivityViewer.traceEndStep();

			return new CServiceObdelixResult(result);
		}

		/// <summary>
		/// Shows only whether a context is set, not its contents. For example, id X with a context
		/// gives Spgm=[X], url=[...] and hasCtx=[True] on three lines.
		/// </summary>
		public override string ToString()
		{
			StringBuilder				lSB;

			lSB = new StringBuilder();
			lSB.Append("Spgm=[").Append(pSpgmId).Append(']');
			lSB.Append('\n');
			lSB.Append("url=[").Append(this.Url).Append(']');
			lSB.Append('\n');
			lSB.Append("hasCtx=[").Append(pServiceObdelixCallContext != null).Append(']');
			return lSB.ToString();
		}
		
		public static string URL_SUBPATH = "/services/CObdelixWebServiceDomCC";

	} // CServiceObdelixSubProgram
} // com.lornetro.wsvc
