/*
 * Exercises the trace client library. One test connects to a TraceServer process and checks the
 * pipe-separated frames it prints, one line per frame: the first field is the kind (O, L, C or F
 * here) and the second is a channel id. Another test makes the same calls with nobody listening.
 * The rest need no server and check level and module filters, clock formatting, the timer and the
 * local file tracer. The tests without a server pass a null host and port 0, and the file test
 * changes the process working directory and restores it in finally.
 */
using System;
using System.IO;
using System.Linq;
using com.lornetro.tracecli;
using Xunit;

namespace Program.Tests {
	/// <summary>
	/// The trace client (011 in Xml.Tests, its J# form 010 in Dom.Tests) against the TraceServer stand-in.
	/// </summary>
	public class TraceCliTests {
		[Fact]
		public void ChanelLinesReachTheTraceServerAsFramesOfTheChanel() {
			using (CStandIn lServer = new CStandIn("TraceServer.exe")) {
				CTraceCli lCli = new CTraceCli("AXISCLI", true, "127.0.0.1", lServer.Port, 9);
				CTraceCliChanel lChanel = lCli.newChanel(true, "AXISCLI", 9);
				string lId = lChanel.getCanalId().ToString();
				lChanel.trace(this, 1, "first line");
				// Level 10 is above the channel's level 9, and the frames checked below show that
				// it was never sent.
				lChanel.trace(this, 10, "above the level");
				// Traced on the client itself. The newline inside the message shows up as "§" in
				// the frame.
				lCli.trace(this, 1, "two\nlines");
				// Waits for an F frame before the description is read, so the connection state is
				// settled.
				Assert.True(lServer.waitFor("\nF|0|0|", 30000), lServer.Output);
				string lDescr = lCli.toStringDescrFull();
				Assert.Contains("HasConnOpened=[true], NbConnections=[1],connection [1] isOpened=[true], Adr=[/127.0.0.1],", lDescr);
				Assert.Contains("NbChanels=[1],Chanel [1] name=[AXISCLI], level=[9], opened=[true]", lDescr);
				CTraceCliConn lConn = lCli.getConns().getFirstTraceCliConn();
				Assert.Equal("/127.0.0.1", lConn.getInfo(CTraceCliConn.INFO_ADDRESS));
				Assert.Equal("true", lConn.getInfo(CTraceCliConn.INFO_OPEN));
				// The null tracer refuses level 1, and what it was given never reaches the server.
				ITracer lNull = CTracerNull.getInstance();
				lNull.trace(this, 1, "to the null tracer");
				Assert.False(lNull.traceLevelFilter(1));
				// Destroying the channels sends a C frame carrying the channel id, which is
				// awaited next.
				lCli.destroyAllChanels();
				Assert.True(lServer.waitFor("\nC|" + lId + "|1|", 10000), lServer.Output);

				// One frame per line once carriage returns are dropped.
				string[] lFrames = lServer.Output.Replace("\r", "").Split('\n');
				Assert.Contains(lFrames, f => f.StartsWith("O|" + lId + "|1|") && f.EndsWith("|AXISCLI|AXISCLI|" + lId + "|VIEW|1"));
				Assert.Contains(lFrames, f => f.StartsWith("L|" + lId + "|0|") && f.Contains(".newChanel: CanalOpen=[true] CanalName=[AXISCLI]"));
				Assert.Contains(lFrames, f => f.StartsWith("L|" + lId + "|1|") && f.Contains("¨TraceCliTests_") && f.EndsWith("^^first line"));
				Assert.Contains(lFrames, f => f.StartsWith("L|" + lId + "|1|") && f.EndsWith("^^two§lines"));
				Assert.DoesNotContain(lFrames, f => f.Contains("above the level") || f.Contains("to the null tracer"));
				// The count is exact, so any change in how many such frames the client sends on id
				// 0 fails this test.
				Assert.Equal(10, lFrames.Count(f => f.StartsWith("L|0|0|") && f.Contains("^^TIME  Ask[")));
			}
		}

		[Fact]
		public void WithNoServerTheSameCallsTraceNothingAndThrowNothing() {
			// freePort returns a port that was just released, so nothing listens there. Every call
			// below must complete without throwing.
			CTraceCli lCli = new CTraceCli("AXISCLI", true, "127.0.0.1", CStandIn.freePort(), 9);
			CTraceCliChanel lChanel = lCli.newChanel(true, "AXISCLI", 9);
			lChanel.trace(this, 1, "nobody listens");
			lCli.trace(this, 1, "nobody listens");
			Assert.False(lCli.hasConnOpened());
			Assert.False(lChanel.isOpened());
			Assert.Contains("NbConnections=[0],", lCli.toStringDescrFull());
			lCli.destroyAllChanels();
			Assert.Equal(0, lCli.getNbChanels());
		}

		[Fact]
		public void ChanelLevelsAndModuleFilters() {
			CTraceCli lCli = new CTraceCli("LEVELS", true, null, 0);
			CTraceCliChanel lChanel = new CTraceCliChanel(lCli, "LEVELS", 5);
			// a closed channel lets only level 0 through
			Assert.True(lChanel.levelFilter(0));
			// Level 1 is refused while the channel is closed, although the channel's level is 5.
			Assert.False(lChanel.levelFilter(1));
			// 11 is refused, so the level stays at 5.
			lChanel.setLevel(11);
			Assert.Equal(5, lChanel.getLevel());
			// A name built with suffix 2 still yields LEVELS as its prefix.
			Assert.Equal("LEVELS", new CTraceCliChanel(lCli, CTraceCliChanel.buildCanalName("LEVELS", 2), 5).getCanalPrefixName());

			Assert.True(lCli.traceModuleFilter("SOAP"));
			// Setting a module's filter to true shuts out only that module. Setting it to false
			// lets the module through again.
			lCli.setModuleFilter("SOAP", true);
			Assert.False(lCli.traceModuleFilter("SOAP"));
			Assert.True(lCli.traceModuleFilter("OTHER"));
			lCli.setModuleFilter("SOAP", false);
			Assert.True(lCli.traceModuleFilter("SOAP"));
		}

		private class CFixedClock : CTraceClock {
			/// <summary>
			/// 1234567890123000 microseconds are 1234567890 whole seconds, 123 milliseconds and 0
			/// further microseconds, so the format keeps the last two digits of the seconds:
			/// 90"123.000.
			/// </summary>
			public override long getMicroseconds() { return 1234567890123000; }
		}

		[Fact]
		public void ClockShowsTheSecondsAndTheTimerReadsWhileItRuns() {
			Assert.Equal("90\"123.000", new CFixedClock().getSSmmmxxx());
			CTraceCli lCli = new CTraceCli("TIMER", true, null, 0);
			lCli.startTimer();
			System.Threading.Thread.Sleep(100);
			// The range leaves slack around the 100 ms sleep.
			Assert.InRange(lCli.getDuration(), 50, 10000);
			// The left operand is evaluated first, so this reads the duration after the stop and
			// requires that it not exceed the value stopTimer returned.
			Assert.True(lCli.stopTimer() >= lCli.getDuration());
		}

		[Fact]
		public void LocalTracerWritesItsFileWhereItsFolderExists() {
			// The tracer's folder is looked up from the working directory, which is process-wide,
			// so it is restored in finally.
			string lOldDir = Environment.CurrentDirectory;
			string lDir = Path.Combine(Path.GetTempPath(), "tracelocal" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(lDir);
			try {
				Environment.CurrentDirectory = lDir;
				CTracerLocal lTracer = new CTracerLocal("T");
				lTracer.setTraceFileOn(true);
				// With no folder in place, turning the file on has no effect and does not throw.
				Assert.False(lTracer.isTraceFileOn());

				// Path.Combine drops the earlier parts when a later one is rooted, so this folder
				// lands inside lDir only where "C:\\TEMP" is not a rooted path.
				string lFolder = Path.Combine(lDir, "C:\\TEMP", "Lornetro_X3", "TRACE");
				Directory.CreateDirectory(lFolder);
				lTracer.setTraceFileOn(true);
				Assert.True(lTracer.isTraceFileOn());
				lTracer.trace(this, 3, "into the file");
				// Turning the file off comes before the folder is read.
				lTracer.setTraceFileOn(false);
				string lFile = Assert.Single(Directory.GetFiles(lFolder, "TRACECLI_T_*.txt"));
				// One line per trace: a time of digits, the level 3, the caller's class name, a
				// tab, then the message and a newline.
				Assert.Matches("^\\d\\d:\\d\\d:\\d\\d\\d\\|3\\|TraceCliTests\tinto the file\n$", File.ReadAllText(lFile));
			} finally {
				Environment.CurrentDirectory = lOldDir;
				Directory.Delete(lDir, true);
			}
		}
	}
}
