/*
 * Console tester that reads its settings from the command line, optionally opens a trace client
 * channel, then runs three groups of service calls and traces each result. The constructor parses
 * arguments before calling initTraceCli, so pTracer is ready when run asks
 * createRequestActivityViewer for the per-request viewer. run hands that viewer to callQlfWsSlp,
 * callListOaus and callObjectOaus in that order. Each of these builds a call context and URL root
 * from the arguments, creates its stub and passes every result to dumpResult. destroy then
 * releases the trace channels. CActivityViewerTraceCli adapts an ITracer to the viewer type the
 * stubs use.
 */
using System;  // Exception
using System.Text; // StringBuilder

using com.lornetro.wsvc; // CActivityViewer, CServiceObdelixCallContext,...
using com.lornetro.tracecli; // CTraceCli, CTraceCliChanel
//------------------------------------------------------------------
namespace WAWSVCSERVER_TESTER_AXIS
{
	class CTesterWsdlAxis
	{
		private bool pActivityViewerOn;
		private CActivityViewer pActivityViewer;

		private CTesterArguments pTesterArguments;

		//---------------------------------------
		[System.STAThread]
		static void Main(string[] args)
		{
			// obj is assigned only if the constructor succeeds. An exception skips the remaining
			// steps and is printed, and the console then waits for Enter in every case.
			CTesterWsdlAxis obj;
			try {
				obj = new CTesterWsdlAxis(args);
				obj.run();
				obj.destroy();
			} catch(System.Exception e) {
				System.Console.WriteLine(e);
			}
			System.Console.WriteLine("Enter to continue...");
			System.Console.ReadLine();
		}
		//------------------------------------------------------------------
		private CTraceCli pTraceCli = null;
		private CTraceCliChanel pTraceCliChanel = null;
		/// <summary>
		/// Starts as CTracerNull.getInstance(). It becomes the trace channel only when pTraceOn is
		/// set, and destroy puts it back.
		/// </summary>
		private ITracer pTracer
			           = CTracerNull.getInstance();

		//------------------------------------------------------------------
		private CTesterWsdlAxis(string[] aArguments)
		{
			// This console viewer traces the tester's own steps and does not depend on
			// -viewactivityon, which controls only the per-request viewer.
			pActivityViewer   = new CActivityViewerConsole();
			pActivityViewerOn = pActivityViewer != null && pActivityViewer.isTraceOn();
			//
			pTesterArguments = new CTesterArguments(pActivityViewer, aArguments);
			//
			initTraceCli();
			//
			if (pActivityViewerOn) pActivityViewer.traceWrite("new TesterWsdlAxis ok");
		}
		//------------------------------------------------------------------
		private void initTraceCli()
		{
			// Unless -traceon on was given, only tracing happens here. Otherwise it creates the
			// client from host, port and level, opens one channel at that same level and routes
			// pTracer to it.
			if (pActivityViewerOn) pActivityViewer.traceBeginStep("initTraceCli");
			//
			if (pTesterArguments.pTraceOn) {
				//
				pTraceCli = new CTraceCli("AXISCLI", true, pTesterArguments.pTraceHost, pTesterArguments.pTracePort,
				   pTesterArguments.pTraceLevel);
				pTraceCliChanel = pTraceCli.newChanel(true, "AXISCLI", pTesterArguments.pTraceLevel);
				pTracer = pTraceCliChanel;
				//
				if (pActivityViewerOn) pActivityViewer.traceWriteDescr("TraceCli", pTraceCli.toStringDescrFull());
			}
			if (pActivityViewerOn) pActivityViewer.traceEndStep();
		}
		//------------------------------------------------------------------
		private ITracer getTracer()
		{
			return pTracer;
		}
		//-------------------------------------------------------------
		private void destroy()
		{
			// Skipped when no trace client was created. Otherwise it clears the fields and
			// restores the null tracer, so this object no longer points at the destroyed channels.
			if (pTraceCli != null)
			{
				pTraceCli.destroyAllChanels();
				pTraceCli = null;
				pTraceCliChanel = null;
				pTracer = CTracerNull.getInstance();
			}
		}
		//------------------------------------------------------------------
		// create objects from context
		//------------------------------------------------------------------
		private CServiceObdelixCallContext createCallContext(CActivityViewer aAViewerInTrace)
		{
			// Each call group gets a fresh context from the same argument fields plus the given
			// viewer, which may be null.
			string lang    = pTesterArguments.pWsvcLang;
			string user    = pTesterArguments.pWsvcUser;
			string pass    = pTesterArguments.pWsvcPass;
			string pool    = pTesterArguments.pWsvcAlias;
			string config  = pTesterArguments.pWsvcConfig;
			//
			return CServiceObdelixCallContext.buildObdelixCallContext(aAViewerInTrace, lang, user, pass, pool, config);
		}
		//------------------------------------------------------------------
		private CActivityViewer createRequestActivityViewer()
		{
			// Returns null when -viewactivityon is off; the call methods then skip all tracing and
			// result dumps but still make the calls. Otherwise output goes to the trace channel
			// when -traceon is on, else to the console.
			CActivityViewer viewerInTrace = null;
			if (pTesterArguments.pViewActivityOn) {
				if (pTesterArguments.pTraceOn) viewerInTrace = new CActivityViewerTraceCli(getTracer());
				else                          viewerInTrace = new CActivityViewerConsole();
				if (pTesterArguments.pViewSoapOn) {
					// Only when both activity and SOAP viewing are on is this viewer also passed
					// to the static setPostFormActivityViewer.
					CActivityViewer.setPostFormActivityViewer(viewerInTrace);
				}
			}
			return viewerInTrace;
		}
		//------------------------------------------------------------------
		private string createUrlRoot()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("http://");
			sb.Append(pTesterArguments.pWsvcHost);
			sb.Append('/');
			sb.Append(pTesterArguments.pWsvcPath);
			return sb.ToString();
		}
		//------------------------------------------------------------------
		private void callQlfWsSlp(CActivityViewer aAViewerInTrace)
		{
			// Null-checked because the request viewer is null when activity viewing is off.
			bool traceOn = aAViewerInTrace != null && aAViewerInTrace.isTraceOn();
			if (traceOn) aAViewerInTrace.traceBeginStep("callQlfWsSlp");
			CServiceObdelixCallContext callContext = createCallContext(aAViewerInTrace);
			string urlRoot = createUrlRoot();
			CStubSpgmQlfWsSlp stubSpgm = new CStubSpgmQlfWsSlp(aAViewerInTrace, urlRoot, callContext);
			if (traceOn) aAViewerInTrace.traceWriteDescr("=== StubSpgmQlfWsSlp", stubSpgm.ToString());

			CServiceObdelixResult result = null;
			if (traceOn) aAViewerInTrace.traceWrite("==== StubSpgmQlfWsSlp sleep()");
			// If a call throws, the remaining calls here and the later call groups in run are
			// skipped.
			result = stubSpgm.sleep(2);
			dumpResult(aAViewerInTrace, result);
			if (traceOn) aAViewerInTrace.traceWrite("==== StubSpgmQlfWsSlp getDescription()");
			result = stubSpgm.getDescription();
			dumpResult(aAViewerInTrace, result);
			if (traceOn) aAViewerInTrace.traceEndStep();
		}
		//------------------------------------------------------------------
		private void callListOaus(CActivityViewer aAViewerInTrace)
		{
			bool traceOn = aAViewerInTrace != null && aAViewerInTrace.isTraceOn();
			if (traceOn) aAViewerInTrace.traceBeginStep("callListOaus");
			CServiceObdelixCallContext callContext = createCallContext(aAViewerInTrace);
			string urlRoot = createUrlRoot();
			CStubListOaus stubList = new CStubListOaus(aAViewerInTrace, urlRoot, callContext);
			if (traceOn) aAViewerInTrace.traceWriteDescr("=== StubListOaus", stubList.ToString());

			CServiceObdelixResult result = null;
			if (traceOn) aAViewerInTrace.traceWrite("=== StubListOaus getUsers()");
			// Lists users matching "A*" with a list size of 10.
			result = stubList.getUsers("A*", 10);
			dumpResult(aAViewerInTrace, result);
			if (traceOn) aAViewerInTrace.traceWrite("=== StubListOaus getDescription()");
			result = stubList.getDescription();
			dumpResult(aAViewerInTrace, result);
			if (traceOn) aAViewerInTrace.traceEndStep();
		}
		//------------------------------------------------------------------
		private void callObjectOaus(CActivityViewer aAViewerInTrace)
		{
			bool traceOn = aAViewerInTrace != null && aAViewerInTrace.isTraceOn();
			if (traceOn) aAViewerInTrace.traceBeginStep("callObjOaus");
			CServiceObdelixCallContext callContext = createCallContext(aAViewerInTrace);
			string urlRoot = createUrlRoot();
			CStubObjectOaus stubObject = new CStubObjectOaus(aAViewerInTrace, urlRoot, callContext);
			if (traceOn) aAViewerInTrace.traceWriteDescr("=== StubObjectOaus", stubObject.ToString());

			CServiceObdelixResult result = null;
			if (traceOn) aAViewerInTrace.traceWrite("=== StubObjectOaus readUser()");
			// Runs the stub's calls in a fixed order on literal test inputs, dumping each result
			// before the next call.
			result = stubObject.readUser("qsdfqsdfqsdf");
			dumpResult(aAViewerInTrace, result);
			if (traceOn) aAViewerInTrace.traceWrite("=== StubObjectOaus saveUser()");
			result = stubObject.saveUser("");
			dumpResult(aAViewerInTrace, result);
			if (traceOn) aAViewerInTrace.traceWrite("=== StubObjectOaus modifyUser()");
			result = stubObject.modifyUser("sdfgsdfgsdfgsdfg", "");
			dumpResult(aAViewerInTrace, result);
			if (traceOn) aAViewerInTrace.traceWrite("=== StubObjectOaus deleteUser()");
			result = stubObject.deleteUser("sdfgsdfgsdfgsdfg");
			dumpResult(aAViewerInTrace, result);
			if (traceOn) aAViewerInTrace.traceWrite("=== StubObjectOaus actionTestOnUser()");
			result = stubObject.actionTestOnUser("wxcwcwxcwxcwxcwxc");
			dumpResult(aAViewerInTrace, result);
			if (traceOn) aAViewerInTrace.traceWrite("=== StubObjectOaus actionTestOnUserWithData()");
			result = stubObject.actionTestOnUserWithData("");
			dumpResult(aAViewerInTrace, result);
			if (traceOn) aAViewerInTrace.traceWrite("=== StubObjectOaus getDescription()");
			result = stubObject.getDescription();
			dumpResult(aAViewerInTrace, result);
			if (traceOn) aAViewerInTrace.traceEndStep();
		}
		//------------------------------------------------------------------
		private void dumpResult(CActivityViewer aAViewerInTrace, CServiceObdelixResult aObdelixResultXml)
		{
			// The result is formatted with dump() only when it will actually be written.
			bool traceOn = aAViewerInTrace != null && aAViewerInTrace.isTraceOn();
			if (traceOn) {
				aAViewerInTrace.traceBeginStep("dumpResult");
				aAViewerInTrace.traceWrite(aObdelixResultXml.dump());
				aAViewerInTrace.traceEndStep();
			}
		}
		//------------------------------------------------------------------
		private void run()
		{
			if (pActivityViewerOn) pActivityViewer.traceBeginStep("run");
			// One try covers all three groups. The first exception ends the sequence and is traced
			// only if the tester's own viewer is on. run then returns normally, so Main still
			// calls destroy.
			try
			{
				CActivityViewer viewerInTrace = createRequestActivityViewer();
				//------------------------------------------------------------------
				if (pActivityViewerOn) pActivityViewer.traceWrite("++++ callQlfWsSlp");
				callQlfWsSlp(viewerInTrace);
				if (pActivityViewerOn) pActivityViewer.traceWrite("++++ callOausList");
				callListOaus(viewerInTrace);
				if (pActivityViewerOn) pActivityViewer.traceWrite("++++ callOausObj");
				callObjectOaus(viewerInTrace);

			} catch (System.Exception e) {
				if (pActivityViewerOn) pActivityViewer.traceWrite(e.ToString());
			}
			if (pActivityViewerOn) pActivityViewer.traceEndStep();
		}

	//--------------------------------------------------------
	}
//--------------------------------------------------------
}
//--------------------------------------------------------
//--------------------------------------------------------
//--------------------------------------------------------
// classes externes
//--------------------------------------------------------
//--------------------------------------------------------
namespace WAWSVCSERVER_TESTER_AXIS
{
	//--------------------------------------------------------
	public class CActivityViewerTraceCli: CActivityViewer
	{
		/// <summary>
		/// All output and the on/off test go through this tracer; the class keeps no other state.
		/// </summary>
		private ITracer pTracer;

		//-------------------------------------------------
		public CActivityViewerTraceCli(ITracer aTracer)
		{
			pTracer = aTracer;
		}

		//-------------------------------------------------
		public override void writeLine(string aLine)
		{
			// Each line is traced with this viewer as its source object.
			pTracer.trace(this, aLine);
		}

		//-------------------------------------------------
		public override bool isTraceOn()
		{
			// Reports tracing as on exactly when the tracer's filter accepts level 1. The call
			// methods and stubs check this before any trace output.
			return pTracer.traceLevelFilter(1);
		}
	}
}
