using System;
using System.Collections;
using System.Net;
using System.Text;

using WAWSVCSERVER_TESTER_AXIS.obdelix.ech.zenvirio_spgm;
namespace WAWSVCSERVER_TESTER_AXIS {
	/// <summary>
	/// Console harness that runs one subprogram call and prints a nested Begin/End trace, indenting
	/// each line two spaces per open step.
	/// </summary>
	class TesterAxis {
		// Constantes
		private string QLFWSSLP = "QLFWSSLP";
		/// <summary>
		/// Parameter block sent as the subprogram's input XML; fields are given by NAME, so adding
		/// one means adding another FLD element inside PARAM.
		/// </summary>
		private string QLFWSSLP_DATA =
			"<?xml version=\"1.0\" encoding=\"UTF-8\"?>"+ 
			"<PARAM>"+ 
			"\t<FLD NAME=\"NBSEC\" >5</FLD>"+ 
			"\t<FLD NAME=\"OK\" >-1</FLD>"+ 
			"</PARAM>";
		// Functions
			// Programme principal
		[STAThread]
		static void Main(string[] args) {
			// Any failure, including SOAP faults and network errors, is printed rather than
			// rethrown, so the prompt below is always reached.
			try {
				TesterAxis lTesterAxis = new TesterAxis();
				lTesterAxis.run();
			} catch (Exception lEx) {
				Console.WriteLine(lEx);
			}
			// Keeps the console window open until Enter is pressed.
			Console.WriteLine("Enter to continue...");
			Console.ReadLine();
		}
		// Stack
		private Stack pStackStepLine = new Stack(); // private to avoid accessor calls
		// Constructeur
		private TesterAxis() {
			// Printed before any step is pushed, so it has no indentation.
			traceWrite("TesterAxis.<init>");
		}
		private void callSpgm() {
			// Every traceBeginStep needs a matching traceEndStep; if runXml throws, the End line
			// is never printed and the stack keeps the entry.
			traceBeginStep("callSpgm");
			CObdelixSubProgramXmlService lCObdelixSubProgramXmlService = new CObdelixSubProgramXmlService();
			// Replaces the default address set in the service constructor; only this address is
			// used for the call.
			lCObdelixSubProgramXmlService.Url = "http://testhost.example:9080/adxwsvc/services/CObdelixSubProgramXml";

			traceWriteDescr("wSpgmStub",lCObdelixSubProgramXmlService.ToString());
			// [BUG IIS] lCObdelixSubProgramXmlService non utilisable sous IIS sans cette option
			// Set before the call because the flag is read when the request is sent.
			ServicePointManager.Expect100Continue = false;
			// Appel du sous programme
			CObdelixResultXml lObdelixResultXml = lCObdelixSubProgramXmlService.runXml(QLFWSSLP, QLFWSSLP_DATA);
			// dumpResult assumes the result is non-null; a response without messages counts none.
			traceWriteDescr("ObdelixResultXml" , dumpResult(lObdelixResultXml));
			traceEndStep();
		}
		/// <summary>
		/// Builds two lines of "id=[value]"; with status 0 and 3 messages it gives
		/// "status=[0]\nnbMess=[3]".
		/// </summary>
		private string dumpResult(CObdelixResultXml aObdelixResultXml) {
			StringBuilder lSB = new StringBuilder();
			// The newline makes traceWrite print each pair on its own indented line.
			addDescrInSB(lSB, "status"  , aObdelixResultXml.status                  .ToString());lSB.Append('\n');
			addDescrInSB(lSB, "nbMess"  , (aObdelixResultXml.messages == null ? 0 : aObdelixResultXml.messages.Length).ToString());
			return lSB.ToString();
		}
		/// <summary>
		/// Appends "id=[value]" and returns the same builder so calls can be chained.
		/// </summary>
		private StringBuilder addDescrInSB(StringBuilder aSB, String aId, String aValue) {
			// A space separates pairs on the same line, but none is added on an empty builder or
			// right after a newline.
			if ((aSB.Length > 0) && (aSB.ToString().LastIndexOf('\n') != aSB.Length - 1)) {
				aSB.Append(' ');
			}
			aSB.Append(aId); 
			aSB.Append("=["); 
			aSB.Append(aValue); 
			aSB.Append(']'); 
			return aSB;
		}
		/// <summary>
		/// Wraps the call in an outer step so its trace is indented one level.
		/// </summary>
		private void run() {
			traceBeginStep("run");
			callSpgm();
			traceEndStep();
		}
		/// <summary>
		/// Prints "id=[value]"; a multi-line value is split by traceWrite and each part is indented
		/// the same.
		/// </summary>
		private void traceWriteDescr(string aId,string aValue) {
			traceWrite(aId + "=[" + aValue + ']');
		}
		/// <summary>
		/// Indentation is two spaces per step still open, e.g. three open steps give six spaces.
		/// </summary>
		private void traceWrite(string aLine) {
			String lSpaces = new String(' ',pStackStepLine.Count*2); // count: number of steps alive
			if (aLine.IndexOf('\n') == -1) {
				// Single Line
				Console.WriteLine(lSpaces + aLine);
			} else {
				// Multiple Lines
				String[] lLineList = aLine.Split('\n');
				// A trailing newline yields an empty last element, which prints as an indent-only
				// line.
				for (int i = 0; i < lLineList.Length; i++) {
					Console.WriteLine(lSpaces + lLineList[i]);
				}
			}
		}
		/// <summary>
		/// A call with no open step prints nothing, so extra calls are harmless.
		/// </summary>
		private void traceEndStep() {
			// Pop Step
			if (pStackStepLine.Count > 0) {
				// Prints the label saved at Begin, so the End line always matches its Begin.
				String lLine = (String)pStackStepLine.Pop();
				traceWrite("End " + lLine);
			}
		}
		/// <summary>
		/// Opens an unnamed step shown as "-".
		/// </summary>
		private void traceBeginStep() {
			traceBeginStep(null);
		}
		/// <summary>
		/// The Begin line is written before the push, so it sits at the parent's level, as does the
		/// End line after the pop.
		/// </summary>
		private void traceBeginStep(String aLine) {
			// A null label is replaced by "-" so the trace line and the stored entry are never
			// null.
			if (aLine == null) {
				aLine = "-";
			}
			traceWrite("Begin " + aLine);
			// Push step
			// Must store line because start and stop can have diff param values.
			pStackStepLine.Push(aLine);
		}
	}

}
