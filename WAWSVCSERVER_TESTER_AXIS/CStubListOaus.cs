/*
 * Wraps a CServiceObdelixObjectList for the "OAUS" list, built on the root URL plus URL_SUBPATH,
 * and offers two calls on it: a keyed query and a description request. Each method wraps its
 * single list call in a begin/end trace step and returns the result unchanged.
 */
using System;  // exception

using com.lornetro.wsvc; // CActivityViewer, CServiceObdelixCallContext, CServiceObdelixObjectList
//------------------------------------------------------------------
// in C# "stub" is a not a namespace
namespace WAWSVCSERVER_TESTER_AXIS
{
	public class CStubListOaus
	{
		private bool pActivityViewerOn;
		private CActivityViewer pActivityViewer;

		private CServiceObdelixObjectList pServiceObdelixObjectList;

		//------------------------------------------------------------------
		public CStubListOaus(CActivityViewer aActivityViewer, string aUrl,
				                CServiceObdelixCallContext aCtx)
		{ 
			// Tracing is decided once, here. A null viewer means no tracing, and a later change in
			// the viewer's trace state is not picked up by this stub.
			pActivityViewerOn = aActivityViewer != null && aActivityViewer.isTraceOn();
			pActivityViewer    = aActivityViewer;
			//
			string url = aUrl + CServiceObdelixObjectList.URL_SUBPATH;
			pServiceObdelixObjectList = new CServiceObdelixObjectList(aActivityViewer, "OAUS", url, aCtx);
			if (pActivityViewerOn) pActivityViewer.traceWrite("new COausListStub ok "+url);
		}

		//------------------------------------------------------------------
		public CServiceObdelixResult getUsers(string aUserKey, int aListSize)
		{
			if (pActivityViewerOn) pActivityViewer.traceBeginStep("getUsers");

			// One key slot: slot 0 gets "1" and the caller's value. For example, getUsers("A*",
			// 10) queries with "A*" and passes 10 as the list size.
			CServiceObdelixKeys keys = new CServiceObdelixKeys(1);
			keys.set(0, "1", aUserKey);
			CServiceObdelixResult result = pServiceObdelixObjectList.execQuery(keys, aListSize);

			if (pActivityViewerOn) pActivityViewer.traceEndStep();
			return result;
		}
		//------------------------------------------------------------------
		public CServiceObdelixResult getDescription()
		{
			if (pActivityViewerOn) pActivityViewer.traceBeginStep("getDescription");

			CServiceObdelixResult result = pServiceObdelixObjectList.execGetDescription();

			if (pActivityViewerOn) pActivityViewer.traceEndStep();
			return result;
		}
	//--------------------------------------------------------
	//--------------------------------------------------------
	//--------------------------------------------------------
	}
//--------------------------------------------------------
}
//--------------------------------------------------------
