// STAND-IN: part of the Visual J# class library stand-in (see java.lang.cs).
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace java.net {
	public class SocketException : java.io.IOException {
		public SocketException(string aMessage) : base(aMessage) { }
	}

	public class UnknownHostException : java.io.IOException {
		public UnknownHostException(string aMessage) : base(aMessage) { }
	}

	public sealed class InetAddress {
		internal readonly IPAddress pAddress;
		private readonly string pHostName;
		internal InetAddress(string aHostName, IPAddress aAddress) { pHostName = aHostName; pAddress = aAddress; }
		/// <summary>The host's address, IPv4 first.</summary>
		public static InetAddress getByName(string aHost) {
			try {
				IPAddress[] lAddresses = Dns.GetHostAddresses(aHost);
				IPAddress lAddress = lAddresses.FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork) ?? lAddresses.First();
				return new InetAddress(IPAddress.TryParse(aHost, out IPAddress lLiteral) ? "" : aHost, lAddress);
			} catch (System.Exception e) when (e is SocketException || e is System.ArgumentException || e is System.InvalidOperationException) {
				throw new UnknownHostException(aHost + ": " + e.Message);
			}
		}
		public override bool Equals(object aOther) { return aOther is InetAddress lOther && pAddress.Equals(lOther.pAddress); }
		public override int GetHashCode() { return pAddress.GetHashCode(); }
		/// <summary>Java's form: host name, '/', address.</summary>
		public override string ToString() { return pHostName + "/" + pAddress; }
	}

	public class Socket {
		private readonly System.Net.Sockets.Socket pSocket;
		private NetworkStream pStream;
		private int pSoTimeout;
		private System.IAsyncResult pPending;
		private readonly byte[] pReceived = new byte[8192];
		public Socket(InetAddress aAddress, int aPort) {
			pSocket = new System.Net.Sockets.Socket(aAddress.pAddress.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
			try {
				pSocket.Connect(aAddress.pAddress, aPort);
			} catch (System.Net.Sockets.SocketException e) {
				pSocket.Close();
				// Every connect failure, not only a refusal, becomes a SocketException whose
				// message starts "Connection refused", whereas Java throws ConnectException, a
				// SocketException subclass that this stub does not have.
				throw new SocketException("Connection refused: " + aAddress + ":" + aPort + " (" + e.Message + ")");
			}
			pStream = new NetworkStream(pSocket, true);
		}
		/// <summary>
		/// A read waits at most the SoTimeout (when above 0), then throws InterruptedIOException; the
		/// receive goes on and the next read takes its data. It is asynchronous: under Mono a blocking
		/// receive that a signal (the GC's) interrupts comes back with 0 bytes, as if the peer had closed.
		/// </summary>
		public java.io.InputStream getInputStream() {
			return new java.io.InputStream(aBuffer => call(() => {
				if (pPending == null) pPending = pSocket.BeginReceive(pReceived, 0, System.Math.Min(pReceived.Length, aBuffer.Length), SocketFlags.None, null, null);
				if (!pPending.AsyncWaitHandle.WaitOne(pSoTimeout > 0 ? pSoTimeout : System.Threading.Timeout.Infinite)) {
					throw new java.io.InterruptedIOException("Read timed out");
				}
				System.IAsyncResult lDone = pPending;
				pPending = null;
				int lNb = pSocket.EndReceive(lDone);
				System.Buffer.BlockCopy(pReceived, 0, aBuffer, 0, lNb);
				return lNb;
			}));
		}
		public java.io.OutputStream getOutputStream() { return new java.io.OutputStream(pStream); }
		public void setSoTimeout(int aMillis) { pSoTimeout = aMillis; }
		public void setTcpNoDelay(bool aOn) { call(() => pSocket.NoDelay = aOn); }
		public void setSoLinger(bool aOn, int aSeconds) { call(() => pSocket.LingerState = new LingerOption(aOn, aSeconds)); }
		public InetAddress getLocalAddress() { return new InetAddress("", ((IPEndPoint)pSocket.LocalEndPoint).Address); }
		public void close() { pStream.Close(); }

		private static T call<T>(System.Func<T> aCall) {
			try {
				return aCall();
			} catch (System.Exception e) when (e is System.Net.Sockets.SocketException || e is System.ObjectDisposedException) {
				throw new SocketException(e.Message);
			}
		}
	}
}
