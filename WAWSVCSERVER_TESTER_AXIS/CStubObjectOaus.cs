/*
 * Calls the OAUS object service for one user record at a time. The constructor builds a single
 * CServiceObdelixObject from the root URL plus the object sub-path, the name "OAUS" and the
 * caller's call context, and every public method reuses it. Each method wraps exactly one exec
 * call between traceBeginStep and traceEndStep and returns the service result unchanged. Besides
 * that service object and the trace flag, the methods share no state.
 */
using System;  // exception

using com.lornetro.wsvc; // CActivityViewer, CServiceObdelixCallContext
//------------------------------------------------------------------
// in C# "stub" is a not a namespace
namespace WAWSVCSERVER_TESTER_AXIS
{
	/// <summary>
	/// Wraps the OAUS object service for the read, save, modify, delete, action and description
	/// calls. Key based calls send one key named "1".
	/// </summary>
	public class CStubObjectOaus
	{
		/// <summary>
		/// Computed once in the constructor. Every trace call checks it, so a null viewer is never
		/// dereferenced, and a later change of the viewer's trace state is not picked up.
		/// </summary>
		private bool pActivityViewerOn;
		private CActivityViewer pActivityViewer;

		/// <summary>
		/// Set once in the constructor and used by every call. It carries the URL, the object name
		/// and the call context.
		/// </summary>
		private CServiceObdelixObject pServiceObdelixObject;

		//------------------------------------------------------------------
		public CStubObjectOaus(CActivityViewer aActivityViewer, string aUrl,
				                CServiceObdelixCallContext aCtx)
		{ 
			pActivityViewerOn = aActivityViewer != null && aActivityViewer.isTraceOn();
			pActivityViewer    = aActivityViewer;
			//
			string url = aUrl + CServiceObdelixObject.URL_SUBPATH;
			// The same viewer, possibly null, is passed on to the service as well.
			pServiceObdelixObject = new CServiceObdelixObject(aActivityViewer, "OAUS", url, aCtx);
			if (pActivityViewerOn) pActivityViewer.traceWrite("new CStubObjectOaus ok "+url);
		}

		//------------------------------------------------------------------
		public CServiceObdelixResult deleteUser(string aUserId)
		{
			// The step is not closed in a finally, so if the exec call throws, the exception
			// leaves this method with the step still begun.
			if (pActivityViewerOn) pActivityViewer.traceBeginStep("deleteUser");

			CServiceObdelixKeys keys = new CServiceObdelixKeys(1);
			keys.set(0, "1", aUserId);
			// Delete is identified by the key alone, and no XML data is sent.
			CServiceObdelixResult result = pServiceObdelixObject.execDelete(keys);

			if (pActivityViewerOn) pActivityViewer.traceEndStep();
			return result;
		}

		//------------------------------------------------------------------
		public CServiceObdelixResult actionTestOnUserWithData(string aDataXml)
		{
			if (pActivityViewerOn) pActivityViewer.traceBeginStep("actionTestOnUserWithData");

			// "£" is the action code sent to the server, here with XML data instead of keys.
			CServiceObdelixResult result = pServiceObdelixObject.execActionObject("£", aDataXml);

			if (pActivityViewerOn) pActivityViewer.traceEndStep();
			return result;
		}

		//------------------------------------------------------------------
		public CServiceObdelixResult actionTestOnUser(string aUserId)
		{
			if (pActivityViewerOn) pActivityViewer.traceBeginStep("actionTestOnUser");

			CServiceObdelixKeys keys = new CServiceObdelixKeys(1);
			keys.set(0, "1", aUserId);
			// Same action code as the data variant, but identified by the user key.
			CServiceObdelixResult result = pServiceObdelixObject.execActionObject("£", keys);

			if (pActivityViewerOn) pActivityViewer.traceEndStep();
			return result;
		}

		//------------------------------------------------------------------
		public CServiceObdelixResult modifyUser(string aUserId, string aDataXml)
		{
			if (pActivityViewerOn) pActivityViewer.traceBeginStep("modifyUser");

			CServiceObdelixKeys keys = new CServiceObdelixKeys(1);
			keys.set(0, "1", aUserId);
			// Sends both the key and the XML data. The tester passes an empty string as data.
			CServiceObdelixResult result = pServiceObdelixObject.execModify(keys, aDataXml);

			if (pActivityViewerOn) pActivityViewer.traceEndStep();
			return result;
		}

		//------------------------------------------------------------------
		public CServiceObdelixResult readUser(string aUserId)
		{
			if (pActivityViewerOn) pActivityViewer.traceBeginStep("readUser");

			CServiceObdelixKeys keys = new CServiceObdelixKeys(1);
			keys.set(0, "1", aUserId);
			// Read sends only the key, as delete does.
			CServiceObdelixResult result = pServiceObdelixObject.execRead(keys);

			if (pActivityViewerOn) pActivityViewer.traceEndStep();
			return result;
		}

		//------------------------------------------------------------------
		public CServiceObdelixResult saveUser(string aDataXml)
		{
			if (pActivityViewerOn) pActivityViewer.traceBeginStep("saveUser");

			// Save builds no key set. Only the XML data is sent, and it is an empty string in the
			// tester.
			CServiceObdelixResult result = pServiceObdelixObject.execSave(aDataXml);

			if (pActivityViewerOn) pActivityViewer.traceEndStep();
			return result;
		}
		//------------------------------------------------------------------
		public CServiceObdelixResult getDescription()
		{
			if (pActivityViewerOn) pActivityViewer.traceBeginStep("getDescription");

			// Needs no key or data. It asks the service for the object's description.
			CServiceObdelixResult result = pServiceObdelixObject.execGetDescription();

			if (pActivityViewerOn) pActivityViewer.traceEndStep();
			return result;
		}

	//--------------------------------------------------------
	//--------------------------------------------------------
	//--------------------------------------------------------
	//--------------------------------------------------------
	}
//--------------------------------------------------------
}
//--------------------------------------------------------
