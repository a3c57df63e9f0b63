/*
 * Holds one TCP connection to a trace server and runs as that connection's reader thread. The
 * constructor resolves the host, connects, wraps the socket streams, sets a read timeout and
 * starts the thread. If the socket exists, it then also starts a CTraceCliTimeAdjust bound to this
 * connection. Writers call writeMess, which is synchronized because each frame is assembled in the
 * shared pPrefix buffer before the prefix and payload are written and flushed as one line. The
 * reader thread passes each incoming line to the registered waiter; end() stops its loop, and
 * run() then closes the socket.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

using System;
using System.Runtime.CompilerServices;

namespace com.lornetro.tracecli
{
	public class CTraceCliConn:java.lang.Thread
	{
		/// <summary>
		/// Selectors for getInfo; other values yield null.
		/// </summary>
		new public const int INFO_ADDRESS = 1;
		new public const int INFO_OPEN    = 2;
		private CTraceCli    pTraceCli;
		private string       pKey;
		private string       pHost;
		private java.net.InetAddress    pHostInetaddress;
		private int          pPort;
		private java.net.Socket      pSocket;
		private java.io.BufferedReader pBufferedReader;
		private java.io.BufferedWriter pBufferedWriter;
		private bool         pContinue;
		private CTraceCliWaiter pTraceCliWaiter;
		private CTraceCliTimeAdjust pTimeAdjuster;
		/// <summary>
		/// Milliseconds added to the local clock in each frame's time field.
		/// </summary>
		private long               pAdjustTime;
		private ITracer            pTracer;
		/// <summary>
		/// Reused for every frame, so it is only touched from within the synchronized writeMess.
		/// </summary>
		private CTraceBuffer       pPrefix;
		
		/// <summary>
		/// Class-name field text used when the traced object is null.
		/// </summary>
		private const string NULL      = "(null)";
		/// <summary>
		/// Fixed width of the class-name field in each 'L' frame.
		/// </summary>
		private const int    CLASS_LEN = 23;
		
		[JavaFlags(0)]
		public CTraceCliConn(CTraceCli aTraceCli, string aKey, string aHost, int aPort)
		{
			pHostInetaddress = null;
			pSocket          = null;
			pBufferedReader  = null;
			pBufferedWriter  = null;
			pContinue        = true;
			pTraceCliWaiter  = null;
			pTimeAdjuster    = null;
			pAdjustTime      = 0L;
			pPrefix          = new CTraceBuffer(128);
			
			pTraceCli = aTraceCli;
			pTracer = aTraceCli.getLocalTracer();
			pKey = aKey;
			pHost = aHost;
			pPort = aPort;
			// open() connects and also starts this thread, so the reader is already running before
			// the time adjuster is created.
			open();
			// A failed connection leaves the socket null, so no adjuster starts and the object
			// stays unopened; CTraceCliConns does not store such a connection.
			if(isOpened()) { pTimeAdjuster = new CTraceCliTimeAdjust(this); pTimeAdjuster.start(); }
		}

		/// <summary>
		/// Offset computed by the time adjuster, added to the time of every frame from now on.
		/// </summary>
		[JavaFlags(0)]
		public virtual void setAdjustTime(long aAdjustTime)
		{
			pAdjustTime = aAdjustTime;
		}

		/// <summary>
		/// Reader thread: hands each line of the server to doDispatch while getContinue() holds (a
		/// read timeout just loops), then closes the connection.
		/// </summary>
		public override void run()
		{
			try
			{
				while(getContinue())
				{
					try
					{
						// Blocks for at most the socket timeout. A timeout raises
						// InterruptedIOException, caught below so the loop can recheck
						// getContinue, which is how end() stops this thread.
						string lLine = pBufferedReader.readLine();
						// Null means the server closed the stream.
						if(lLine == null) break;
						doDispatch(lLine);
					}
					catch(java.io.InterruptedIOException)
					{
					}
				}
			}
			catch(java.io.IOException e)
			{
				pTracer.trace(this,0,".run: erreur:"+e);
			}
			// Reached on every exit from the loop, including after an IOException.
			close();
		}


		[JavaFlags(0)]
		public new virtual bool isOpened()
		{
			return pSocket != null;
		}
		
		[JavaFlags(0)]
		public new virtual void open()
		{
			// A host that cannot be resolved leaves the address null, and no connection is
			// attempted.
			pHostInetaddress = verifyAddress(pHost);
			if(pHostInetaddress != null)
			{
				try
				{
					pSocket = new java.net.Socket(pHostInetaddress, pPort);
					initBuffers();
					initTimeOut();
					// The thread gets priority 4 and starts only after the streams and timeout are
					// set, since run() reads pBufferedReader at once.
					setPriority(4);
					start();
				}
				catch(java.io.IOException e)
				{
					pTracer.trace(this,0,".open: erreur:"+e.ToString());
				}
			}
		}
		
		[JavaFlags(0)]
		public new virtual java.net.InetAddress verifyAddress(string aHostName)
		{
			java.net.InetAddress lInetaddress = null;
			try
			{
				lInetaddress = java.net.InetAddress.getByName(aHostName);
			}
			catch(java.net.UnknownHostException e)
			{
				pTracer.trace(this,0,".verifyAddress: getByName["+aHostName+"] "+e.ToString());
			}
			return lInetaddress;
		}
		
		[JavaFlags(0)]
		public new virtual void initBuffers()
		{
			try
			{
				pBufferedReader = new java.io.BufferedReader(new java.io.InputStreamReader(pSocket.getInputStream()));
				pBufferedWriter = new java.io.BufferedWriter(new java.io.OutputStreamWriter(pSocket.getOutputStream()));
			}
			catch(java.io.IOException e)
			{
				pTracer.trace(this,0,".open: erreur:"+e);
			}
		}

		private void  initTimeOut()
		{
			try
			{
				// This timeout is what lets run() notice end(); without it readLine could block
				// indefinitely.
				pSocket.setSoTimeout(CTraceCli.TIMEOUT_SOCKET);
			}
			catch(java.net.SocketException e)
			{
				pTracer.trace(this,0,".setTimeOut: erreur:"+e);
			}
		}

		private void  initTcpDelay()
		{
			try
			{
				pSocket.setTcpNoDelay(true);
			}
			catch(java.net.SocketException e)
			{
				pTracer.trace(this,0,".setTcpDelay: erreur:"+e);
			}
		}

		private void initLinger()
		{
			try
			{
				pSocket.setSoLinger(true, 1);
			}
			catch(java.net.SocketException e)
			{
				pTracer.trace(this,0,".setLinger: erreur:"+e);
			}
		}
		
		private string calcTraceTime()
		{
			// E.g. a clock of 5000 ms with an adjustment of -200 gives "4800".
			long lTime = java.lang.System.currentTimeMillis() + pAdjustTime;
			return StringImpl.valueOf(lTime);
		}

		/// <summary>
		/// Writes a field between '¨' and "^^" that always holds exactly CLASS_LEN characters,
		/// padded with blanks.
		/// </summary>
		private void  addClassName(object aObject) 
		{
			int lLen = 0;
			pPrefix.append('¨');
			// aObject peut etre null par exemple dans CTraceCliChanel.trace
			if (aObject == null)
			{
				pPrefix.append(NULL);
				lLen += StringImpl.length(NULL);
			}
			else
			{
				string lS = null;
				// Class objects use their own name, strings are used as given, and any other
				// object uses its runtime class name.
				if (aObject is java.lang.Class) lS = ((java.lang.Class) aObject).getName();
				else if (aObject is string) lS = (string) aObject;
				else lS = ObjectImpl.getClass(aObject).getName();
				
				// On supprime des 1ers caracteres pour limiter la longueur
				int lInd = StringImpl.lastIndexOf(lS, '.');
				// Only the part after the last dot is kept, e.g. "x.y.TraceWorker" becomes
				// "TraceWorker"; string arguments are cut the same way.
				if (lInd > -1) lS = StringImpl.substring(lS, lInd + 1);
				// Names longer than 23 characters are cut to 22, which leaves no room for the id.
				if(StringImpl.length(lS) > CLASS_LEN) lS=StringImpl.substring(lS,0,CLASS_LEN-1);
				pPrefix.append(lS);
				lLen += StringImpl.length(lS);
				
				// on tente de placer l'identificateur d'objet
				if(lLen+1 < CLASS_LEN)
				{
					object id = aObject;
					// Strings use their content hash, so equal strings share an id; other objects
					// use GetHashCode.
					lS = StringImpl.valueOf(!(aObject is string) ? id.GetHashCode() :StringImpl.hashCode((string) id));
					if(StringImpl.length(lS)+lLen+1 >CLASS_LEN) lS = StringImpl.substring(lS, 0, CLASS_LEN-(lLen+1));
					pPrefix.append('_').append(lS);
					lLen += 1 + StringImpl.length(lS);
				}
			}
			//On complete avec des blancs
			if(lLen < CLASS_LEN) addChars(' ',CLASS_LEN-lLen);
            pPrefix.append("^^");
		}
		
		private void  addChars(char aChar,int aLen)
		{
			for (int i = 0; i < aLen; i++)
				pPrefix.append(aChar);
		}
		
		[JavaFlags(0), MethodImpl(MethodImplOptions.Synchronized)]
		public new virtual void  writeMess(int aCanalId,int aLevel, char aVerbe, object aObject, CTraceBuffer aLine)
		{
			// A closed connection silently drops the frame.
			if (isOpened())
			{
				// Clears what the previous frame left in the shared buffer.
				pPrefix.delete();
				
				// CTraceBuffer PREFIX prepare le format d'une trame
				pPrefix.append(aVerbe);                //car    idx=0
				pPrefix.append('|').append(aCanalId);  //ident  idx=2
				pPrefix.append('|').append(aLevel);
				pPrefix.append('|').append(calcTraceTime());
				pPrefix.append('|');
				if (aVerbe == 'L') addClassName(aObject);
				// While the local trace file is on, each frame is echoed to the local tracer at
				// debug level, using a pooled buffer that is handed back afterwards.
				if(pTraceCli.isLocalTraceFileOn())
				{
					CTraceBuffer lTraceBuffer = pTraceCli.popTraceBuffer();
					lTraceBuffer.appendMethodName("writeMess");
					lTraceBuffer.append((object) pPrefix);
					lTraceBuffer.append((object) aLine);
					pTracer.trace(this,ITracer.LEVEL_DEBUG,lTraceBuffer);
					pTraceCli.pushTraceBuffer(lTraceBuffer);
				}
				try
				{
					pBufferedWriter.write(pPrefix.getChars(),0,pPrefix.length());
					pBufferedWriter.write(aLine.getChars(),0,aLine.length());
					pBufferedWriter.newLine();
					// Flushing per frame sends each trace at once instead of waiting for the
					// writer buffer to fill.
					pBufferedWriter.flush();
				}
				catch (java.io.IOException lEx)
				{
					// The local trace file is switched on just long enough to record the write
					// failure, then set off regardless of its earlier state.
					pTraceCli.setLocalTraceFileOn(true);
					CTraceBuffer lTraceBuffer = pTraceCli.popTraceBuffer();
					lTraceBuffer.appendMethodName("writeMess");
					lTraceBuffer.appendDescr("WRITE_ERROR",lEx);
					pTracer.trace(this,0,lTraceBuffer);
					pTraceCli.setLocalTraceFileOn(false);
				}
			}
		}


		[JavaFlags(32), MethodImpl(MethodImplOptions.Synchronized)]
		public new virtual void  registerWaiter(CTraceCliWaiter aTraceCliWaiter)
		{
			// Only one waiter is held; registering replaces any previous one.
			pTraceCliWaiter = aTraceCliWaiter;
		}
		
		[JavaFlags(32), MethodImpl(MethodImplOptions.Synchronized)]
		public new virtual void  unregisterWaiter()
		{
			pTraceCliWaiter = null;
		}

		[JavaFlags(0)]
		public new virtual string getInfo(int aInfoId)
		{
			switch (aInfoId)
			{
				case INFO_ADDRESS: return getCliInetAddresssInString();
				
				case INFO_OPEN:    return StringImpl.valueOf(isOpened());
			}
			return null;
		}
		
		public new virtual string[] getInfos(int[] aInfoIds)
		{
			int lN = 0;
			if (aInfoIds!=null) lN = aInfoIds.Length;
			string[] lInfos = new string[lN];
			for (int i = 0; i < lN; i++) lInfos[i] = getInfo(aInfoIds[i]);
			return lInfos;
		}
		
		[JavaFlags(32), MethodImpl(MethodImplOptions.Synchronized)]
		public new virtual CTraceCliWaiter getWaiter()
		{
			return pTraceCliWaiter;
		}
		
		private void  doDispatch(string aReadString)
		{
			// Read through the synchronized getter because registration happens on other threads;
			// lines that arrive while no waiter is registered are dropped.
			CTraceCliWaiter lTraceCliWaiter = getWaiter();
			if (lTraceCliWaiter != null) lTraceCliWaiter.storeWaitedReply(aReadString);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		private void  setContinue(bool aContinue)
		{
			// Synchronized so that the value set by end() on the caller's thread is seen by the
			// reader loop.
			pContinue = aContinue;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		private bool getContinue()
		{
			return pContinue;
		}
		
		[JavaFlags(0)]
		public new virtual void  close()
		{
			pTracer.trace(this,1,"CTraceCliConn.close: begin");
			// Logs a level-0 stack dump showing the calling path on every close.
			pTracer.trace(this,new java.lang.Exception("DUMP STACK"));
			try
			{
				pSocket.close();//On ne peut fermer separement les I/O
			}
			catch(java.io.IOException e)
			{
				pTracer.trace(this,0,".close: erreur:"+e);
			}
			// Nulling the socket is what makes isOpened false, so later writeMess calls do
			// nothing.
			pSocket = null;
			pBufferedReader = null;
			pBufferedWriter = null;
			pTracer.trace(this,1,"CTraceCliConn.close: end");
		}
		
		
		[JavaFlags(0)]
		public new virtual void  end()
		{
			pTracer.trace(this,1,"CTraceCliConn.end: begin");
			// Only asks the reader loop to stop; run() closes the socket when the loop exits,
			// which can take up to one socket timeout.
			setContinue(false);
			try
			{
				// Waits at most 3 seconds for the reader thread to finish.
				if(isAlive()) join(3000L);
			}
			catch(java.lang.InterruptedException  e)
			{
				pTracer.trace(this,0,".end: erreur:"+e);
			}
			pTracer.trace(this,1,"CTraceCliConn.end: end");
		}
		
		
		[JavaFlags(0)]
		public new virtual java.net.InetAddress getCliInetAddresss()
		{
			if( pSocket != null) return pSocket.getLocalAddress();
			else return null;
		}
		
		[JavaFlags(0)]
		public new virtual string getCliInetAddresssInString()
		{
			// Returns "-" when there is no socket, so the info output never holds null for the
			// address.
			if(pSocket != null) return pSocket.getLocalAddress().ToString();
			else return "-";
		}
		
		[JavaFlags(0)]
		public new virtual string getCliHostname()
		{
			java.net.InetAddress lInetaddress = getCliInetAddresss();
			if(lInetaddress != null) return lInetaddress.ToString();
			else return null;
		}
		
		[JavaFlags(0)]
		public new virtual java.net.InetAddress getHostInetAddresss()
		{
			return pHostInetaddress;
		}
		
		[JavaFlags(0)]
		public new virtual string getHostHostname()
		{
			java.net.InetAddress lInetAddress = getHostInetAddresss();
			if(lInetAddress != null) return lInetAddress.ToString();
			else return null;
		}
		
		
		[JavaFlags(0)]
		public new virtual string getKey()
		{
			return pKey;
		}
		
		[JavaFlags(0)]
		public new virtual void  setKey(string aKey)
		{
			pKey = aKey;
		}
		
		[JavaFlags(0)]
		public new virtual bool isConnectedWithOtherMachine()
		{
			// Compares the host string literally with "localhost", then compares the resolved
			// server address with this socket's local address.
			if(pHost.Equals("localhost") || pHostInetaddress.Equals(getCliInetAddresss())) return false;
			else return true;
		}
		
		public override string ToString()
		{
			return addInfos(new java.lang.StringBuffer(256),1).ToString(); 
		}
		
		[JavaFlags(0)]
		public new virtual string toHtml()
		{
			return addInfos(new java.lang.StringBuffer(256),2).ToString(); 
		}
		
		[JavaFlags(0)]
		public new virtual java.lang.StringBuffer addInfos(java.lang.StringBuffer aText,int aKind)
		{
			// ToString passes kind 1 and toHtml passes kind 2; the formatting for each kind is
			// left to CTraceCli.addInfoInLine.
			CTraceCli.addInfoInLine(aText,aKind,"isOpened",StringImpl.valueOf(isOpened()));
			CTraceCli.addInfoInLine(aText,aKind,"Adr",getCliInetAddresssInString());
            return aText;
		}

	}
}
