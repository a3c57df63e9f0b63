/*
 * Wraps the inherited SOAP client for listing one object id. execQuery sends the list keys and a
 * size, and execGetDescription asks for the description, both with the shared call context. A
 * trace step brackets each call when tracing was on at construction, and the stub result is
 * wrapped in a CServiceObdelixResult. The constructor sets the endpoint, user agent and UTF-8
 * encoding.
 */
namespace com.lornetro.wsvc
{
	using System.Xml.Serialization;
	using System.Text;
	using System.Web.Services;
	using System.Web;
	using System.Web.Services.Protocols;

	using com.lornetro.wsvc.ObdelixDomStubs;

	public class CServiceObdelixObjectList : CObdelixWebServiceDomCCService
	{		
		private bool								pActivityViewerOn;
		private CActivityViewer						pActivityViewer;
		private string								pObjId;

		public CServiceObdelixCallContext				pServiceObdelixCallContext;

		public CServiceObdelixObjectList(	CActivityViewer			aActivityViewer, 
										string					aObjId,
										string 					aUrl,
										CServiceObdelixCallContext	aCtx)
		{
			Url = aUrl;
			pActivityViewerOn				= (aActivityViewer != null) && aActivityViewer.isTraceOn();
			pActivityViewer					= aActivityViewer;
			pObjId							= aObjId;
			pServiceObdelixCallContext 			= aCtx;		
			UserAgent 						= this.GetType().FullName;  	
			RequestEncoding 				= Encoding.UTF8;
			if ( pActivityViewerOn )	pActivityViewer.traceWrite("new CObdelixObjectList ok");
		}

		private CObdelixCallContext getObdelixCallContext()
		{
			return pServiceObdelixCallContext.getObdelixCallContext();
		}

		/// <summary>
		/// aListKeys must not be null; aListSize is passed through unchecked, so any limit on it is
		/// set by the service.
		/// </summary>
		public CServiceObdelixResult execQuery(CServiceObdelixKeys aListKeys, int aListSize)
		{
			CObdelixResultDom		result;

			if ( pActivityViewerOn )	pActivityViewer.traceBeginStep("execQuery");
			result = query(getObdelixCallContext(), pObjId, aListKeys.getObdelixParamsKeys(), aListSize);
			if ( pActivityViewerOn )	pActivityViewer.traceEndStep();

			return new CServiceObdelixResult(result);
		}

		public CServiceObdelixResult execGetDescription()
		{
			CObdelixResultDom		result;

			// The trace step is labelled getDescription here, not execGetDescription as in the
			// single-object wrapper.
			if ( pActivityViewerOn )	pActivityViewer.traceBeginStep("getDescription");
			result = getDescription(getObdelixCallContext(), pObjId);
			if ( pActivityViewerOn )	pActivityViewer.traceEndStep();

			return new CServiceObdelixResult(result);
		}

		public static string URL_SUBPATH = "/services/CObdelixWebServiceDomCC";

	} // CServiceObdelixObjectList
} // com.lornetro.wsvc;
