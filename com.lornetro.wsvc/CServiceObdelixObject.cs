/*
 * Wraps the inherited SOAP client for one object id, so each exec method sends one request with
 * the shared call context and that id. Each exec method opens a trace step and calls the matching
 * inherited method with getObdelixCallContext(), pObjId and its own arguments. It then closes the
 * step and wraps the returned CObdelixResultDom in a CServiceObdelixResult. Keyed methods first
 * turn their CServiceObdelixKeys into the stub's key parameter. The constructor sets the endpoint
 * URL, user agent and UTF-8 request encoding.
 */
namespace com.lornetro.wsvc
{
	using System.Xml.Serialization;
	using System.Text;
	using System.Web.Services;
	using System.Web;
	using System.Web.Services.Protocols;

	using com.lornetro.wsvc.ObdelixDomStubs;

	public class CServiceObdelixObject: CObdelixWebServiceDomCCService
	{		
		/// <summary>
		/// Fixed at construction, so turning the viewer's trace on or off later has no effect on
		/// this instance.
		/// </summary>
		private bool								pActivityViewerOn;
		private CActivityViewer						pActivityViewer;
		private string								pObjId;
		

		/// <summary>
		/// Public and assignable, so the context can be swapped between calls. Each exec method
		/// reads it at call time and throws a NullReferenceException if it is null.
		/// </summary>
		public CServiceObdelixCallContext				pServiceObdelixCallContext;


		public CServiceObdelixObject(	CActivityViewer			aActivityViewer, 
									string					aObjId,
									string 					aUrl,
									CServiceObdelixCallContext	aCtx)
		{
			Url = aUrl;
			pActivityViewerOn				= (aActivityViewer != null) && aActivityViewer.isTraceOn();
			pActivityViewer					= aActivityViewer;
			pObjId							= aObjId;
			pServiceObdelixCallContext 			= aCtx;			
			// Uses the runtime type name, so a subclass sends its own name as the user agent.
			UserAgent 						= this.GetType().FullName;  	
			RequestEncoding 				= Encoding.UTF8;
			if ( pActivityViewerOn )	pActivityViewer.traceWrite("new CServiceObdelixObject ok");
		}

		private CObdelixCallContext getObdelixCallContext()
		{
			// Reads the public field on every call, so a reassigned context is used from the next
			// request on.
			return pServiceObdelixCallContext.getObdelixCallContext();
		}

		public CServiceObdelixResult execActionObject(string actionCode, string objectXml)
		{
			CObdelixResultDom		result;
			if ( pActivityViewerOn )	pActivityViewer.traceBeginStep("execActionObject");
			// Sends the XML text as given; the overload below sends keys in its place.
			result = actionObject(getObdelixCallContext(), pObjId, actionCode, objectXml);
			if ( pActivityViewerOn )	pActivityViewer.traceEndStep();
			return new CServiceObdelixResult(result);
		}
		
		public CServiceObdelixResult execActionObject(string actionCode, CServiceObdelixKeys aObjectKeys)
		{
			CObdelixResultDom		result;
			if ( pActivityViewerOn )	pActivityViewer.traceBeginStep("execActionObject");
			result = actionObject(getObdelixCallContext(), pObjId, actionCode, aObjectKeys.getObdelixParamsKeys());
			if ( pActivityViewerOn )	pActivityViewer.traceEndStep();
			return new CServiceObdelixResult(result);
		}

		/// <summary>
		/// aObjectKeys must not be null in this and every other keyed call, since
		/// getObdelixParamsKeys is called on it before the request.
		/// </summary>
		public CServiceObdelixResult execDelete(CServiceObdelixKeys	aObjectKeys)
		{
			CObdelixResultDom		result;
			if ( pActivityViewerOn )	pActivityViewer.traceBeginStep("execDelete");
			result = delete(getObdelixCallContext(), pObjId, aObjectKeys.getObdelixParamsKeys());
			if ( pActivityViewerOn )	pActivityViewer.traceEndStep();
			return new CServiceObdelixResult(result);
		}

		public CServiceObdelixResult execGetDescription()
		{
			CObdelixResultDom		result;

			if ( pActivityViewerOn )	pActivityViewer.traceBeginStep("execGetDescription");
			result = getDescription(getObdelixCallContext(), pObjId);
			if ( pActivityViewerOn )	pActivityViewer.traceEndStep();

			return new CServiceObdelixResult(result);
		}

		public CServiceObdelixResult execModify(CServiceObdelixKeys aObjectKeys, string objectXml)
		{
			CObdelixResultDom		result;

			if ( pActivityViewerOn )	pActivityViewer.traceBeginStep("execModify");
			result = modify(getObdelixCallContext(), pObjId, aObjectKeys.getObdelixParamsKeys(), objectXml);
			if ( pActivityViewerOn )	pActivityViewer.traceEndStep();

			return new CServiceObdelixResult(result);
		}

		public CServiceObdelixResult execRead(CServiceObdelixKeys aObjectKeys)
		{
			CObdelixResultDom		result;

			if ( pActivityViewerOn )	pActivityViewer.traceBeginStep("execRead");
			result = read(getObdelixCallContext(), pObjId, aObjectKeys.getObdelixParamsKeys());
			if ( pActivityViewerOn )	pActivityViewer.traceEndStep();

			return new CServiceObdelixResult(result);
		}

		public CServiceObdelixResult execSave(string objectXml)
		{
			CObdelixResultDom		result;

			if ( pActivityViewerOn )	pActivityViewer.traceBeginStep("execSave");
			result = save(getObdelixCallContext(), pObjId, objectXml);
			if ( pActivityViewerOn )	pActivityViewer.traceEndStep();

			return new CServiceObdelixResult(result);
		}

		public CServiceObdelixResult execDeleteLines(CServiceObdelixKeys aObjectKeys, string blocKey, string[] lineKey)
		{
			CObdelixResultDom		result;

			if ( pActivityViewerOn )	pActivityViewer.traceBeginStep("execDeleteLines");
			// lineKey is an array, so several line keys of one block go in a single request, while
			// execInsertLines takes one line key and its XML.
			result = deleteLines(getObdelixCallContext(), pObjId, aObjectKeys.getObdelixParamsKeys(), blocKey, lineKey);
			if ( pActivityViewerOn )	pActivityViewer.traceEndStep();

			return new CServiceObdelixResult(result);
		}

		public CServiceObdelixResult execInsertLines(CServiceObdelixKeys aObjectKeys, string blocKey, string lineKey, string lineXml)
		{
			CObdelixResultDom		result;

			if ( pActivityViewerOn )	pActivityViewer.traceBeginStep("execInsertLines");
			result = insertLines(getObdelixCallContext(), pObjId, aObjectKeys.getObdelixParamsKeys(), blocKey, lineKey, lineXml);
			if ( pActivityViewerOn )	pActivityViewer.traceEndStep();
			return new CServiceObdelixResult(result);
		}

		/// <summary>
		/// Public, static and not readonly. It holds the same value in the list and subprogram
		/// wrappers, and the default service URL in Settings ends with it.
		/// </summary>
		public static string URL_SUBPATH = "/services/CObdelixWebServiceDomCC";

	} // CServiceObdelixObject
} // com.lornetro.wsvc
