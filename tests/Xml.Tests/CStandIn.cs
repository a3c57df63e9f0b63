using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Program.Tests {
	/// <summary>
	/// Starts a program of the build (a stand-in or a tester) under mono and gathers its output.
	/// </summary>
	public sealed class CStandIn : IDisposable {
		public readonly int Port;
		private readonly Process pProcess;
		private readonly StringBuilder pOutput = new StringBuilder();

		/// <summary>A stand-in server of stubs/ on a free loopback port.</summary>
		public CStandIn(string aExe) : this(aExe, null, null) {
			waitFor("listening", 20000);
		}

		private CStandIn(string aExe, string aArgs, string aHttpProxy) {
			Port = aArgs == null ? freePort() : 0;
			ProcessStartInfo lInfo = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, aExe) + "\" " + (aArgs ?? Port.ToString())) {
				UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, RedirectStandardInput = true,
				WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory };
			lInfo.EnvironmentVariables.Remove("http_proxy");
			if (aHttpProxy != null) lInfo.EnvironmentVariables["http_proxy"] = aHttpProxy;
			pProcess = new Process { StartInfo = lInfo };
			pProcess.OutputDataReceived += (s, e) => { if (e.Data != null) lock (pOutput) pOutput.AppendLine(e.Data); };
			pProcess.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (pOutput) pOutput.AppendLine(e.Data); };
			pProcess.Start();
			pProcess.BeginOutputReadLine();
			pProcess.BeginErrorReadLine();
			pProcess.StandardInput.Close();
		}

		/// <summary>Runs a program to its end (no standard input) and returns all it printed.</summary>
		public static string run(string aExe, string aArgs, string aHttpProxy = null, int aTimeoutMs = 120000) {
			using (CStandIn lRun = new CStandIn(aExe, aArgs, aHttpProxy)) {
				if (!lRun.pProcess.WaitForExit(aTimeoutMs)) throw new TimeoutException(aExe + " still running:\n" + lRun.Output);
				lRun.pProcess.WaitForExit();
				return lRun.Output;
			}
		}

		public string Output { get { lock (pOutput) return pOutput.ToString(); } }

		/// <summary>A program's output with its cut lines joined again (line ends and indentation dropped).</summary>
		public static string joined(string aOut) {
			return System.Text.RegularExpressions.Regex.Replace(aOut.Replace("\r", ""), "\n *", "");
		}

		public string Url(string aService) { return "http://127.0.0.1:" + Port + "/adxwsvc/services/" + aService; }

		/// <summary>Waits until the output holds the text; true when it came in time.</summary>
		public bool waitFor(string aText, int aTimeoutMs) {
			for (Stopwatch lSW = Stopwatch.StartNew(); lSW.ElapsedMilliseconds < aTimeoutMs; Thread.Sleep(50)) {
				if (Output.Contains(aText)) return true;
			}
			return false;
		}

		public static int freePort() {
			TcpListener lListener = new TcpListener(IPAddress.Loopback, 0);
			lListener.Start();
			int lPort = ((IPEndPoint)lListener.LocalEndpoint).Port;
			lListener.Stop();
			return lPort;
		}

		public void Dispose() {
			try { if (!pProcess.HasExited) pProcess.Kill(); } catch (InvalidOperationException) { }
			pProcess.Dispose();
		}
	}
}
