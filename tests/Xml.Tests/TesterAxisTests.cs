/*
 * Runs the TesterAxis executable and two of its generated proxies against a server process started
 * through CStandIn. The two proxy namespaces both declare CObdelixParamKeyValue and
 * CObdelixResultXml, so they are aliased as Lst and Obj to keep the types apart. The first test
 * reaches the server only through the http_proxy variable given to the child process. The other
 * tests point each proxy's Url at the server. Each test checks the status and the echoed XML of
 * the answers.
 */
using System.Threading;
using Lst = WAWSVCSERVER_TESTER_AXIS.obdelix.ech.dradetix;
using Obj = WAWSVCSERVER_TESTER_AXIS.obdelix.ech.tellelin;
using Xunit;

namespace Program.Tests {
	/// <summary>
	/// Part 002: TesterAxis and its web references against the ObdelixServer stand-in.
	/// </summary>
	public class TesterAxisTests {
		[Fact]
		public void TesterAxisRunsTheSleepSubprogramThroughTheProxy() {
			using (CStandIn lServer = new CStandIn("ObdelixServer.exe")) {
				// No arguments are passed. CStandIn clears any inherited http_proxy and sets it to
				// the server's address, so the tester's requests go to that port.
				string lOut = CStandIn.run("TesterAxis.exe", "", "http://127.0.0.1:" + lServer.Port);
				Assert.Contains("Begin run\n  Begin callSpgm\n", lOut.Replace("\r", ""));
				Assert.Contains("    ObdelixResultXml=[status=[1]\n    nbMess=[1]]\n  End callSpgm\nEnd run\nEnter to continue...", lOut.Replace("\r", ""));
				// The server's own output logs each call it answered with its status.
				Assert.Contains("CObdelixSubProgramXml runXml QLFWSSLP status=1", lServer.Output);
			}
		}

		[Fact]
		public void ObjectProxyReadsActsAndRefusesAnEmptySave() {
			using (CStandIn lServer = new CStandIn("ObdelixServer.exe")) {
				Obj.CObdelixObjectXmlService lProxy = new Obj.CObdelixObjectXmlService { Url = lServer.Url("CObdelixObjectXml") };
				Obj.CObdelixParamKeyValue[] lKeys = { new Obj.CObdelixParamKeyValue { key = "USR", value = "ADMIN" } };
				Obj.CObdelixResultXml lRead = lProxy.read("OAUS", lKeys);
				// The read answers with status 1 and echoes the key it was sent.
				Assert.Equal(1, lRead.status);
				Assert.Contains("<KEY NAME=\"USR\">ADMIN</KEY>", lRead.resultXml);
				Obj.CObdelixResultXml lAction = lProxy.actionObject("OAUS", "LOCK", lKeys);
				Assert.Contains("OP=\"actionObject\"", lAction.resultXml);
				Assert.Contains("ACTION=\"LOCK\"", lAction.resultXml);
				// An empty XML save does not throw. It gives status 0, a first message of type "3"
				// mentioning Empty XML, and a null resultXml.
				Obj.CObdelixResultXml lSave = lProxy.save("OAUS", "");
				Assert.Equal(0, lSave.status);
				Assert.Equal("3", lSave.messages[0].type);
				Assert.Contains("Empty XML", lSave.messages[0].message);
				Assert.Null(lSave.resultXml);
			}
		}

		[Fact]
		public void ListProxyQueriesThroughBeginEnd() {
			using (CStandIn lServer = new CStandIn("ObdelixServer.exe")) {
				Lst.CObdelixObjectListXmlService lProxy = new Lst.CObdelixObjectListXmlService { Url = lServer.Url("CObdelixObjectListXml") };
				Lst.CObdelixParamKeyValue[] lKeys = { new Lst.CObdelixParamKeyValue { key = "USR", value = "A*" } };
				// Begin with no callback, then End on the same thread, which waits for the reply.
				System.IAsyncResult lAsync = lProxy.Beginquery("OAUS", lKeys, 10, null, null);
				Lst.CObdelixResultXml lList = lProxy.Endquery(lAsync);
				Assert.Equal(1, lList.status);
				Assert.Contains("OP=\"query\" NAME=\"OAUS\" SIZE=\"10\"", lList.resultXml);
				Assert.Contains("<KEY NAME=\"USR\">A*</KEY>", lList.resultXml);
			}
		}
	}
}
