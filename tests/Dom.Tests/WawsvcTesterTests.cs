/*
 * Xunit tests that start server executables through CStandIn and check both the text the
 * WAWSVCSERVER tester prints and the results its client classes return. Each CStandIn sits in a
 * using block, so every server a test starts is disposed when that test ends. The server's Port or
 * Url is passed to the tester's command line or to the client objects, and its Output holds what
 * the server printed. Two tests run the tester executable and compare its output, and the trace
 * server's frames, with expected text. The rest call the result, object and web-reference classes
 * directly and compare the XML and messages they return.
 */
using System.Text.RegularExpressions;
using System.Xml;
using com.lornetro.wsvc;
using com.lornetro.wsvc.ObdelixDomStubs;
using Xunit;

namespace Program.Tests {
	/// <summary>
	/// Parts 007, 009, 004, 005 and 008: the WAWSVCSERVER tester and the DOM web service client against the stand-ins.
	/// </summary>
	public class WawsvcTesterTests {
		private const string TESTER = "WAWSVCSERVER_TESTER_AXIS.exe";

		[Fact]
		public void TesterTracesItsSoapTrafficWithTheContextPrefixedAndThePasswordMasked() {
			using (CStandIn lServer = new CStandIn("ObdelixServer.exe")) {
				string lOut = CStandIn.run(TESTER, "-wsvchost 127.0.0.1:" + lServer.Port + " -viewsoapon on -wsvcpass s3cr3t");
				// The long SOAP and result checks run on the joined text, and the password and
				// plain-line checks run on the raw output.
				string lJoined = CStandIn.joined(lOut);
				// The password given with -wsvcpass must appear nowhere in the output, and the
				// next checks show it traced as ****.
				Assert.DoesNotContain("s3cr3t", lOut);
				Assert.Contains("NewCC=[<tns:CObdelixCallContext id=\"id1\" xsi:type=\"tns:CObdelixCallContext\"><tns:codeLang xsi:type=\"xsd:string\">FRA</tns:codeLang><tns:codeUser", lJoined);
				Assert.Contains("<tns:password xsi:type=\"xsd:string\">****</tns:password>", lJoined);
				Assert.Contains("** SoapResponse", lOut);
				// Removing \r lets this check pass whether the output ends its lines with \r\n or
				// \n.
				Assert.Contains("actionTestOnUserWithData()\n  Begin actionTestOnUserWithData\n", lOut.Replace("\r", ""));
				Assert.Contains("HasResultElmt=[True] ResultElmt.Type.FullName=[System.Xml.XmlNode[]] XmlNode[].Length=[1]ResultXml=[<RESULT OP=\"read\" NAME=\"OAUS\" USER=\"ADMIN\" LANG=\"FRA\" POOL=\"X3\"><KEY NAME=\"1\">qsdfqsdfqsdf</KEY></RESULT>]", lJoined);
				Assert.Contains("Status=[0]HasValidStatus=[True]nbMess=[1]0=[3 | Empty XML (objectXml) for save of OAUS] HasResultElmt=[False]", lJoined);
				// The server's own output must show the actionObject call, which proves the
				// request reached it and got status 0.
				Assert.Contains("CObdelixWebServiceDomCC actionObject OAUS status=0", lServer.Output);
			}
		}

		[Fact]
		public void TesterSendsItsRequestActivityToTheTraceServer() {
			using (CStandIn lServer = new CStandIn("ObdelixServer.exe"))
			using (CStandIn lTrace = new CStandIn("TraceServer.exe")) {
				string lOut = CStandIn.run(TESTER, "-wsvchost 127.0.0.1:" + lServer.Port + " -traceon on -tracehost 127.0.0.1 -traceport " + lTrace.Port);
				Assert.Contains("TraceCli=[ TraceOn=[true], ClientName=[AXISCLI]", lOut);
				// The test waits up to 10000 ms for the end-of-call frame, and on failure the
				// message holds both outputs.
				Assert.True(lTrace.waitFor("^^End callObjOaus", 10000), lOut + lTrace.Output);
				// Frames are "verb|channel id|level|time|text", so
				// "O|-42|1|1700|AXISCLI|AXISCLI|..." gives the id -42. The leading \n anchors the
				// match at the start of a printed frame.
				string lId = Regex.Match(lTrace.Output, "\nO\\|(-?\\d+)\\|1\\|\\d+\\|AXISCLI\\|AXISCLI\\|").Groups[1].Value;
				// The L frames of the same channel must carry level 0. If no O frame matched, lId
				// is empty and this looks for "\nL||0|", which fails.
				Assert.Contains("\nL|" + lId + "|0|", lTrace.Output);
				Assert.Contains("¨CActivityViewerTraceCli^^    0=[3 | Empty XML (objectXml) for save of OAUS] HasResultElmt=[False]", lTrace.Output);
			}
		}

		[Fact]
		public void ResultDumpStopsAtANegativeStatusAndCountsNoMessages() {
			CServiceObdelixResult lResult = new CServiceObdelixResult(new CObdelixResultDom { status = -1 });
			// Status -1 stops the dump after HasValidStatus, with no nbMess line. Status 1 is
			// valid, as 0 is in the first test, and adds nbMess=[0] and HasResultElmt=[False].
			Assert.Equal("Status=[-1]\nHasValidStatus=[False]", lResult.dump());
			Assert.Equal("Status=[1]\nHasValidStatus=[True]\nnbMess=[0] HasResultElmt=[False]", new CServiceObdelixResult(new CObdelixResultDom { status = 1 }).dump());
		}

		[Fact]
		public void ObjectLineCallsSendBlocAndLineKeys() {
			using (CStandIn lServer = new CStandIn("ObdelixServer.exe")) {
				// The expected RESULT below echoes these values as LANG="ENG", USER="JOE" and
				// POOL="X3".
				CServiceObdelixCallContext lCtx = CServiceObdelixCallContext.buildObdelixCallContext(null, "ENG", "JOE", "", "X3", "");
				CServiceObdelixObject lObject = new CServiceObdelixObject(null, "SOH", lServer.Url("CObdelixWebServiceDomCC"), lCtx);
				// The key list has one slot, which set fills at index 0.
				CServiceObdelixKeys lKeys = new CServiceObdelixKeys(1);
				lKeys.set(0, "SOHNUM", "S001");
				// resultElmt is an XmlNode[] whose first node is the echoed RESULT. The line
				// numbers 1000 and 2000 come back as LINE elements, in the order they were sent.
				XmlNode lDeleted = ((XmlNode[])lObject.execDeleteLines(lKeys, "SOH4_1", new[] { "1000", "2000" }).resultElmt)[0];
				Assert.Equal("<RESULT OP=\"deleteLines\" NAME=\"SOH\" USER=\"JOE\" LANG=\"ENG\" POOL=\"X3\"><KEY NAME=\"SOHNUM\">S001</KEY><BLOC>SOH4_1</BLOC><LINE>1000</LINE><LINE>2000</LINE></RESULT>", lDeleted.OuterXml);
				XmlNode lInserted = ((XmlNode[])lObject.execInsertLines(lKeys, "SOH4_1", "1000", "<LIN/>").resultElmt)[0];
				// The inserted XML travels as the text of DATA, so InnerText gives "<LIN/>" back
				// unchanged.
				Assert.Equal("<LIN/>", lInserted.SelectSingleNode("DATA").InnerText);
				// Empty line data still gives status 0, but no result element.
				CServiceObdelixResult lEmpty = lObject.execInsertLines(lKeys, "SOH4_1", "1000", "");
				Assert.Equal(0, lEmpty.status);
				Assert.Null(lEmpty.resultElmt);
			}
		}

		[Fact]
		public void WebReferencesOfTheTesterCallTheirServices() {
			using (CStandIn lServer = new CStandIn("ObdelixServer.exe")) {
				// Each web reference lives in its own namespace with its own CObdelixParamKeyValue
				// type, which is why the list filter below uses the dradetix type.
				var lObject = new WAWSVCSERVER_TESTER_AXIS.obdelix.ech.tellelin.CObdelixObjectXmlService { Url = lServer.Url("CObdelixObjectXml") };
				var lKey = new WAWSVCSERVER_TESTER_AXIS.obdelix.ech.tellelin.CObdelixParamKeyValue { key = "1", value = "JOE" };
				// The data "<FLD/>" comes back escaped as text inside DATA.
				Assert.Contains("OP=\"modify\" NAME=\"OAUS\"><KEY NAME=\"1\">JOE</KEY><DATA>&lt;FLD/&gt;</DATA>", lObject.modify("OAUS", new[] { lKey }, "<FLD/>").resultXml);
				Assert.Contains("OP=\"actionObject\" NAME=\"OAUS\" ACTION=\"LOCK\"><KEY NAME=\"1\">JOE</KEY>", lObject.actionObject("OAUS", "LOCK", new[] { lKey }).resultXml);
				var lSpgm = new WAWSVCSERVER_TESTER_AXIS.obdelix.ech.belralin.CObdelixSubProgramXmlService { Url = lServer.Url("CObdelixSubProgramXml") };
				Assert.Contains("OP=\"runXml\" NAME=\"QLFWSSLP\"", lSpgm.runXml("QLFWSSLP", "<PARAM/>").resultXml);
				var lList = new WAWSVCSERVER_TESTER_AXIS.obdelix.ech.dradetix.CObdelixObjectListXmlService { Url = lServer.Url("CObdelixObjectListXml") };
				var lFilter = new WAWSVCSERVER_TESTER_AXIS.obdelix.ech.dradetix.CObdelixParamKeyValue { key = "1", value = "A*" };
				// The third argument of query, 3, comes back as SIZE="3".
				Assert.Contains("SIZE=\"3\"><KEY NAME=\"1\">A*</KEY>", lList.query("OAUS", new[] { lFilter }, 3).resultXml);
				// An empty public name gives no result, only a message, and this checks the text
				// of the first one.
				Assert.Equal("Public name missing", lList.getDescription("").messages[0].message);
			}
		}
	}
}
