// STAND-IN: plain stand-in of the trace server that the trace client (com.lornetro.tracecli)
// sends its frames to; it prints them and answers time requests. See README.md and LAYOUT.md.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace TraceServer {
	/// <summary>
	/// TCP listener on 127.0.0.1:PORT (1515 by default): one frame a line,
	/// "verb|channel id|level|time|text", UTF-8; each frame is printed on standard output.
	/// </summary>
	public class CTraceServer {
		private static TcpListener pListener;

		public static void Main(string[] aArgs) {
			int lPort = aArgs.Length > 0 ? int.Parse(aArgs[0]) : 1515;
			pListener = new TcpListener(IPAddress.Loopback, lPort);
			pListener.Start();
			Console.WriteLine("TraceServer (stand-in) listening on 127.0.0.1:" + lPort);
			try {
				while (true) {
					TcpClient lClient = pListener.AcceptTcpClientAsync().Result;
					new Thread(() => serve(lClient)) { IsBackground = true }.Start();
				}
			} catch (AggregateException) {
				// stopped by a Q frame
			}
		}

		private static void serve(TcpClient aClient) {
			try {
				using (aClient) {
					// asynchronous reads: under Mono a blocking read that a signal (the GC's) interrupts
					// comes back empty, as if the client had closed
					StreamReader lIn = new StreamReader(aClient.GetStream(), new UTF8Encoding(false));
					StreamWriter lOut = new StreamWriter(aClient.GetStream(), new UTF8Encoding(false)) { NewLine = "\n", AutoFlush = true };
					string lFrame;
					while ((lFrame = lIn.ReadLineAsync().Result) != null) {
						Console.WriteLine(lFrame);
						if (lFrame.StartsWith("I|")) {
							// time request: the client's adjuster reads the 4th field
							lOut.WriteLine("I|0|0|" + DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() + "|");
						} else if (lFrame.StartsWith("Q|")) {
							Console.WriteLine("TraceServer stopped");
							pListener.Stop();
							return;
						}
					}
				}
			} catch (Exception lEx) when (lEx is IOException || lEx is AggregateException) {
				Console.WriteLine("connection error " + lEx.Message);
			}
		}
	}
}
