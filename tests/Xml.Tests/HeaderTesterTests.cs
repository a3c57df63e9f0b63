/*
 * Runs the header tester program and the web service client classes against a server process
 * started through CStandIn, and checks the XML that each call echoes back. The two tests that run
 * the tester executable read its merged standard output and error. Where the tester cuts long
 * lines, they match against the text as rejoined by CStandIn.joined. The other tests call the
 * service objects and proxies in-process at lServer.Url addresses. Each server process is owned by
 * a using block, so it is killed when its test ends, even on a failed assertion.
 */
using System.Diagnostics;
using System.Threading;
using com.lornetro.wsvc;
using ObdelixWebServices_header_tester;
using Xunit;

namespace Program.Tests {
	/// <summary>
	/// Parts 001, 006, 012 and 003: the header tester and the XML web service client against the stand-ins.
	/// </summary>
	public class HeaderTesterTests {
		/// <summary>
		/// Resolved by CStandIn against the test base directory.
		/// </summary>
		private const string TESTER = "ObdelixWebServices_header_tester.exe";

		[Fact]
		public void HeaderTesterRunsItsThreeScenariosAgainstTheStandIn() {
			// The constructor polls the server output for "listening" for up to 20 seconds before
			// the tester is started.
			using (CStandIn lServer = new CStandIn("ObdelixServer.exe")) {
				Stopwatch lSW = Stopwatch.StartNew();
				// Blocks until the tester exits, for up to 120 seconds, and returns everything it
				// printed.
				string lOut = CStandIn.run(TESTER, "-wsvchost 127.0.0.1:" + lServer.Port + " -wsvclang ENG -wsvcuser JOE -wsvcalias POOL2 -wsvcpass secret");
				// Carriage returns are dropped and each newline is removed together with the
				// spaces after it, so XML that was cut over several lines can be matched as one
				// string.
				string lJoined = CStandIn.joined(lOut);
				// The stopwatch starts before the tester process, so this puts a two-second lower
				// bound on the whole run and sets no upper bound.
				Assert.True(lSW.ElapsedMilliseconds >= 2000);
				// The password given with -wsvcpass must be printed masked, and its text must
				// appear nowhere in the output.
				Assert.Contains("WsvcPass=[****]", lOut);
				Assert.DoesNotContain("secret", lOut);
				// The attributes echo the -wsvcuser, -wsvclang and -wsvcalias arguments. The match
				// uses the joined text because the element may be cut over lines.
				Assert.Contains("<RESULT OP=\"run\" NAME=\"QLFWSSLP\" USER=\"JOE\" LANG=\"ENG\" POOL=\"POOL2\">", lJoined);
				Assert.Contains("SIZE=\"10\"><KEY NAME=\"1\">A*</KEY", lJoined);
				Assert.Contains("<KEY NAME=\"1\">qsdfqsdfqsdf</KEY>", lJoined);
				// Matched against the raw output with only carriage returns removed, because the
				// expected text includes the dump's line breaks and four-space indent, and joined
				// would drop both.
				Assert.Contains("Status=[0]\n    HasValidStatus=[True]\n    nbMess=[1]\n    0=[3 | Empty XML (objectXml) for save of OAUS] HasResultXml=[False]", lOut.Replace("\r", ""));
				Assert.Contains("ACTION=\"£\"><KEY NAME=\"1\">wxcwcwxcwxcwxcwxc</KEY>", lJoined);
				Assert.Contains("End callObjOaus\nEnd run\nEnter to continue...\n", lOut.Replace("\r", ""));
			}
		}

		[Fact]
		public void HeaderTesterSendsItsRequestActivityToTheTraceServer() {
			using (CStandIn lServer = new CStandIn("ObdelixServer.exe"))
			using (CStandIn lTrace = new CStandIn("TraceServer.exe")) {
				// -traceon with -tracehost and -traceport sends the tester's activity to the
				// second server process.
				string lOut = CStandIn.run(TESTER, "-wsvchost 127.0.0.1:" + lServer.Port + " -traceon on -tracehost 127.0.0.1 -traceport " + lTrace.Port);
				Assert.Contains("TraceCli=[ TraceOn=[true], ClientName=[AXISCLI]", lOut);
				// With tracing on, the step lines go to the trace server and are absent from
				// standard output.
				Assert.DoesNotContain("Begin callQlfWsSlp", lOut);
				// The failure message carries both outputs.
				Assert.True(lTrace.waitFor("^^End callObjOaus", 10000), lOut + lTrace.Output);
				string lTraced = lTrace.Output;
				// Takes the signed number after "O|" on a line whose next field is 1 and that
				// names AXISCLI twice. For example "O|-42|1|7|AXISCLI|AXISCLI|" gives "-42". With
				// no match Groups[1] is "", which the next assertion rejects.
				string lId = System.Text.RegularExpressions.Regex.Match(lTraced, "\nO\\|(-?\\d+)\\|1\\|\\d+\\|AXISCLI\\|AXISCLI\\|").Groups[1].Value;
				Assert.NotEqual("", lId);
				// An L frame must carry the same id followed by 0.
				Assert.Contains("\nL|" + lId + "|0|", lTraced);
				// Each traced step line carries CActivityViewerTraceCli as its source before "^^",
				// followed by the text with its indentation kept.
				Assert.Contains("¨CActivityViewerTraceCli^^Begin callQlfWsSlp", lTraced);
				Assert.Contains("¨CActivityViewerTraceCli^^    0=[3 | Empty XML (objectXml) for save of OAUS] HasResultXml=[False]", lTraced);
			}
		}

		[Fact]
		public void TesterArgumentsRules() {
			// "-wsvcpass none" yields an empty password. "-wsvcuser", followed straight by another
			// option, leaves the user at ADMIN. "-unknown x" and the lone "stray" do not disturb
			// the options after them, and the text after -traceport is read as a number.
			CTesterArguments lArgs = new CTesterArguments(null, new[] { "-wsvcpass", "none", "-wsvcuser", "-wsvclang", "ENG", "-unknown", "x", "stray", "-traceport", "2000" });
			Assert.Equal("", lArgs.pWsvcPass);
			Assert.Equal("ADMIN", lArgs.pWsvcUser);
			Assert.Equal("ENG", lArgs.pWsvcLang);
			Assert.Equal(2000, lArgs.pTracePort);
			// An empty password is shown empty, and any other is shown as four stars whatever its
			// length: "x" gives ****.
			Assert.Contains("WsvcPass=[]\n", lArgs.toStringDescr());
			Assert.Contains("WsvcPass=[****]\n", new CTesterArguments(null, new[] { "-wsvcpass", "x" }).toStringDescr());
		}

		[Fact]
		public void ResultDumpCountsNoMessagesWhenThereAreNone() {
			// With a status set and no messages, the dump stops at nbMess=[0] and prints no
			// message lines.
			Assert.Equal("HasResult=[True]\nStatus=[1]\nHasValidStatus=[True]\nnbMess=[0] HasResultXml=[False]", CObdelixResultXml.dumpInString(new CObdelixResultXml { status = 1 }));
		}

		/// <summary>
		/// Each test builds its own context rather than sharing one.
		/// </summary>
		private static CServiceObdelixCallContext context() {
			return CServiceObdelixCallContext.buildObdelixCallContext(null, "FRA", "ADMIN", "", "X3", "");
		}

		[Fact]
		public void ObjectLineCallsSendBlocAndLineKeys() {
			using (CStandIn lServer = new CStandIn("ObdelixServer.exe")) {
				CServiceObdelixObject lObject = new CServiceObdelixObject(null, "SOH", lServer.Url("CObdelixWebServiceXmlCC"), context());
				CServiceObdelixKeys lKeys = new CServiceObdelixKeys(1);
				lKeys.set(0, "SOHNUM", "S001");
				CServiceObdelixResult lDeleted = lObject.execDeleteLines(lKeys, "SOH4_1", new[] { "1000", "2000" });
				// The server echoes the request: keys first, then BLOC, then one LINE for each
				// line number in the given order.
				Assert.Contains("<KEY NAME=\"SOHNUM\">S001</KEY><BLOC>SOH4_1</BLOC><LINE>1000</LINE><LINE>2000</LINE>", lDeleted.resultXml);
				CServiceObdelixResult lInserted = lObject.execInsertLines(lKeys, "SOH4_1", "1000", "<LIN/>");
				// The line data comes back escaped as text inside DATA.
				Assert.Contains("<BLOC>SOH4_1</BLOC><LINE>1000</LINE><DATA>&lt;LIN/&gt;</DATA>", lInserted.resultXml);
				// Empty data, or no keys and no lines, still return a result with status 0 instead
				// of throwing.
				Assert.Equal(0, lObject.execInsertLines(lKeys, "SOH4_1", "1000", "").status);
				Assert.Equal(0, lObject.execDeleteLines(new CServiceObdelixKeys(0), "SOH4_1", new string[0]).status);
			}
		}

		[Fact]
		public void ProxyGivesTheDataSchemaAndRunsAsynchronously() {
			using (CStandIn lServer = new CStandIn("ObdelixServer.exe")) {
				CObdelixWebServiceXmlCCService lProxy = new CObdelixWebServiceXmlCCService { Url = lServer.Url("CObdelixWebServiceXmlCC") };
				Assert.Contains("OP=\"getDataXmlSchema\" NAME=\"OAUS\"", lProxy.getDataXmlSchema(context().getObdelixCallContext(), "OAUS").resultXml);
				CObdelixResultXml lAsync = null;
				ManualResetEvent lDone = new ManualResetEvent(false);
				// The handler is attached before runAsync so the completion cannot be missed.
				// lAsync is assigned before Set, so the test thread reads it only after WaitOne
				// returns.
				lProxy.runCompleted += (s, e) => { lAsync = e.Result; lDone.Set(); };
				lProxy.runAsync(context().getObdelixCallContext(), "QLFWSSLP", "<PARAM/>");
				Assert.True(lDone.WaitOne(20000));
				Assert.Contains("OP=\"run\" NAME=\"QLFWSSLP\"", lAsync.resultXml);
			}
		}

		[Fact]
		public void ListAndSubProgramServicesAnswerThroughBeginEnd() {
			using (CStandIn lServer = new CStandIn("ObdelixServer.exe")) {
				com.lornetro.wsvc.list.CObdelixObjectListXmlService lList = new com.lornetro.wsvc.list.CObdelixObjectListXmlService { Url = lServer.Url("CObdelixObjectListXml") };
				CObdelixParamKeyValue[] lKeys = { new CObdelixParamKeyValue { key = "1", value = "A*" } };
				// Begin with no callback and no state, then End on the same thread, which waits
				// for the reply.
				CObdelixResultXml lQuery = lList.Endquery(lList.Beginquery("OAUS", lKeys, 5, null, null));
				Assert.Contains("OP=\"query\" NAME=\"OAUS\" SIZE=\"5\"><KEY NAME=\"1\">A*</KEY>", lQuery.resultXml);

				com.lornetro.wsvc.spgm.CObdelixSubProgramXmlService lSpgm = new com.lornetro.wsvc.spgm.CObdelixSubProgramXmlService { Url = lServer.Url("CObdelixSubProgramXml") };
				CObdelixResultXml lRun = lSpgm.EndrunXml(lSpgm.BeginrunXml("QLFWSSLP", "<PARAM/>", null, null));
				Assert.Contains("OP=\"runXml\" NAME=\"QLFWSSLP\"", lRun.resultXml);
				// getDescription answers with status 1.
				Assert.Equal(1, lSpgm.EndgetDescription(lSpgm.BegingetDescription("QLFWSSLP", null, null)).status);
			}
		}
	}
}
