// STAND-IN: part of the Visual J# class library stand-in (see java.lang.cs). Text streams are UTF-8.
using System.Text;

namespace java.io {
	public class IOException : java.lang.Exception {
		public IOException(string aMessage) : base(aMessage) { }
	}

	/// <summary>Thrown by a socket read that waited longer than setSoTimeout.</summary>
	public class InterruptedIOException : IOException {
		public InterruptedIOException(string aMessage) : base(aMessage) { }
	}

	public class File {
		public static readonly char separatorChar = System.IO.Path.DirectorySeparatorChar;
		private readonly string pPath;
		public File(string aPath) { pPath = aPath; }
		internal string getPath() { return pPath; }
	}

	internal static class CIO {
		/// <summary>Runs a .NET I/O call; its errors come out as java.io.IOException.</summary>
		internal static T call<T>(System.Func<T> aCall) {
			try {
				return aCall();
			} catch (System.Exception e) when (e is System.IO.IOException || e is System.ObjectDisposedException
					|| e is System.Net.Sockets.SocketException || e is System.UnauthorizedAccessException) {
				throw new IOException(e.Message);
			}
		}
	}

	public class InputStream {
		private readonly System.Func<byte[], int> pRead;
		internal InputStream(System.Func<byte[], int> aRead) { pRead = aRead; }
		/// <summary>Reads what is there into the buffer; 0 at the end of the stream.</summary>
		internal int read(byte[] aBuffer) { return pRead(aBuffer); }
	}

	public class OutputStream {
		private readonly System.IO.Stream pStream;
		internal OutputStream(System.IO.Stream aStream) { pStream = aStream; }
		internal void write(byte[] aBytes) { CIO.call(() => { pStream.Write(aBytes, 0, aBytes.Length); return 0; }); }
		internal void flush() { CIO.call(() => { pStream.Flush(); return 0; }); }
	}

	public class PrintStream : OutputStream {
		public PrintStream(System.IO.Stream aStream) : base(aStream) { }
		public void write(sbyte[] aBytes, int aOffset, int aLength) {
			byte[] lBytes = new byte[aLength];
			System.Buffer.BlockCopy(aBytes, aOffset, lBytes, 0, aLength);
			write(lBytes);
			flush();
		}
		public void print(char aChar) { write(Encoding.UTF8.GetBytes(aChar.ToString())); flush(); }
		public void println(string aLine) { write(Encoding.UTF8.GetBytes((aLine ?? "null") + "\n")); flush(); }
	}

	public class InputStreamReader {
		private readonly InputStream pIn;
		private readonly Decoder pDecoder = new UTF8Encoding(false).GetDecoder();
		private readonly byte[] pBytes = new byte[4096];
		public InputStreamReader(InputStream aIn) { pIn = aIn; }
		/// <summary>Decoded characters of one read; -1 at the end of the stream.</summary>
		internal int read(char[] aChars) {
			int lNb;
			do {
				lNb = pIn.read(pBytes);
				if (lNb <= 0) return -1;
				lNb = pDecoder.GetChars(pBytes, 0, lNb, aChars, 0);
			} while (lNb == 0);
			return lNb;
		}
	}

	/// <summary>Line reader; a line cut by a read timeout is kept for the next call.</summary>
	public class BufferedReader {
		private readonly InputStreamReader pIn;
		private readonly char[] pChars = new char[8192];
		private int pPos, pEnd;
		private readonly StringBuilder pLine = new StringBuilder();
		public BufferedReader(InputStreamReader aIn) { pIn = aIn; }
		/// <summary>The next line without its end (\n, \r\n); null at the end of the stream.</summary>
		public string readLine() {
			while (true) {
				for (; pPos < pEnd; pPos++) {
					char lChar = pChars[pPos];
					if (lChar == '\n') {
						pPos++;
						string lLine = pLine.ToString();
						pLine.Length = 0;
						return lLine.EndsWith("\r") ? lLine.Substring(0, lLine.Length - 1) : lLine;
					}
					pLine.Append(lChar);
				}
				pPos = 0;
				pEnd = pIn.read(pChars);
				if (pEnd < 0) {
					pEnd = 0;
					if (pLine.Length == 0) return null;
					string lLast = pLine.ToString();
					pLine.Length = 0;
					return lLast;
				}
			}
		}
	}

	public class OutputStreamWriter {
		internal readonly OutputStream pOut;
		public OutputStreamWriter(OutputStream aOut) { pOut = aOut; }
	}

	public class BufferedWriter {
		private readonly OutputStream pOut;
		private readonly StringBuilder pBuffer = new StringBuilder();
		public BufferedWriter(OutputStreamWriter aOut) { pOut = aOut.pOut; }
		public void write(char[] aChars, int aOffset, int aLength) { pBuffer.Append(aChars, aOffset, aLength); }
		public void newLine() { pBuffer.Append('\n'); }
		public void flush() {
			byte[] lBytes = Encoding.UTF8.GetBytes(pBuffer.ToString());
			pBuffer.Length = 0;
			pOut.write(lBytes);
			pOut.flush();
		}
	}

	public class RandomAccessFile {
		private readonly System.IO.FileStream pFile;
		/// <summary>Mode "rw" opens or creates the file for reading and writing.</summary>
		public RandomAccessFile(File aFile, string aMode) {
			pFile = CIO.call(() => new System.IO.FileStream(aFile.getPath(),
				aMode == "r" ? System.IO.FileMode.Open : System.IO.FileMode.OpenOrCreate,
				aMode == "r" ? System.IO.FileAccess.Read : System.IO.FileAccess.ReadWrite, System.IO.FileShare.ReadWrite));
		}
		public long length() { return CIO.call(() => pFile.Length); }
		public void seek(long aPos) { CIO.call(() => pFile.Seek(aPos, System.IO.SeekOrigin.Begin)); }
		public void write(sbyte[] aBytes) {
			byte[] lBytes = (byte[])(System.Array)aBytes;
			CIO.call(() => { pFile.Write(lBytes, 0, lBytes.Length); pFile.Flush(); return 0; });
		}
		public void write(int aByte) { CIO.call(() => { pFile.WriteByte((byte)aByte); pFile.Flush(); return 0; }); }
		public void close() { CIO.call(() => { pFile.Dispose(); return 0; }); }
	}
}
