/*
 * Runs the server subprogram QLFWSSLP through one CServiceObdelixSubProgram, built in the
 * constructor from the root URL plus the subprogram sub-path and the caller's call context. sleep
 * fills the fixed XML parameter block with the second count, traces it and runs it. getDescription
 * asks the same service for the subprogram's description. The trace flag is fixed at construction,
 * so a null viewer disables all tracing here.
 */
using System;  // exception

using com.lornetro.wsvc; // CActivityViewer, CServiceObdelixCallContext, CServiceObdelixSubProgram
//------------------------------------------------------------------
// in C# "stub" is a not a namespace
namespace WAWSVCSERVER_TESTER_AXIS
{
	/// <summary>
	/// Wraps the QLFWSSLP subprogram, which the tester calls to sleep a given number of seconds.
	/// </summary>
	public class CStubSpgmQlfWsSlp
	{
		private bool pActivityViewerOn;
		private CActivityViewer pActivityViewer;

		/// <summary>
		/// Shared by sleep and getDescription, so both go to the same URL and subprogram name.
		/// </summary>
		private CServiceObdelixSubProgram pServiceObdelixSubProgram;

		//------------------------------------------------------------------
		private String QLFWSSLP_DATA_FORMAT =
			"<?xml version=\"1.0\" encoding=\"UTF-8\"?>" 
			+ "<PARAM>" 
			+ "<FLD NAME=\"NBSEC\" >{0}</FLD>"
			+ "<FLD NAME=\"OK\" >-1</FLD>" 
			+ "</PARAM>";

		//------------------------------------------------------------------
		public CStubSpgmQlfWsSlp(CActivityViewer aActivityViewer, string aUrl,
				                CServiceObdelixCallContext aCtx)
		{ 
			pActivityViewerOn = aActivityViewer != null && aActivityViewer.isTraceOn();
			pActivityViewer    = aActivityViewer;
			//
			string url = aUrl + CServiceObdelixSubProgram.URL_SUBPATH;
			pServiceObdelixSubProgram = new CServiceObdelixSubProgram(aActivityViewer, "QLFWSSLP", url, aCtx);
			if (pActivityViewerOn) pActivityViewer.traceWrite("new CQlfWsSlpStub ok "+url);
		}
		//------------------------------------------------------------------
		public CServiceObdelixResult sleep(int aNbSec)
		{
			if (pActivityViewerOn) pActivityViewer.traceBeginStep("sleep");

			// aNbSec is inserted unescaped into the XML. For example 2 gives "<FLD NAME="NBSEC"
			// >2</FLD>".
			string data = string.Format(QLFWSSLP_DATA_FORMAT, aNbSec.ToString());
			// Written before the call, so the exact XML sent is in the trace even if execRun
			// throws.
			if (pActivityViewerOn) pActivityViewer.traceWrite(data);
			// The block always carries OK as -1 next to NBSEC. Only NBSEC varies between calls.
			CServiceObdelixResult result = pServiceObdelixSubProgram.execRun(data);

			if (pActivityViewerOn) pActivityViewer.traceEndStep();
			return result;
		}
		//------------------------------------------------------------------
		public CServiceObdelixResult getDescription()
		{
			if (pActivityViewerOn) pActivityViewer.traceBeginStep("getDescription");

			// No parameter block is built. Only the description request is sent.
			CServiceObdelixResult result = pServiceObdelixSubProgram.execGetDescription();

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
