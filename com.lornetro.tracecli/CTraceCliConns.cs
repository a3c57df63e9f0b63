/*
 * Keeps the trace server connections in a table keyed by "host:port" and fans each frame out to
 * them. addOneConn creates a CTraceCliConn, which connects and starts its reader during
 * construction, and stores it only if its socket opened. closeOneConn ends a connection and
 * removes it from the table. Alongside the table it tracks a first connection, which put sets and
 * closeOneConn reassigns, and writeMess uses it as a shortcut when exactly one connection is
 * stored.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;


namespace com.lornetro.tracecli
{
	[JavaFlags(32)]
	public class CTraceCliConns:java.util.Hashtable
	{
		private const long serialVersionUID = 3258415044868911410L;
		private CTraceCliConn pFirstTraceCliConn;
		private ITracer       pTracer;
		private CTraceCli     pTraceCli;
		
		[JavaFlags(0)]
		public CTraceCliConns(ITracer aTracer, CTraceCli aTraceCli)
		{
			CTraceBuffer lTraceBuffer;
			
			pTracer    = aTracer;
			pTraceCli  = aTraceCli;
			// Logs the starting size at debug level when the tracer accepts that level.
			if(pTracer.traceLevelFilter(ITracer.LEVEL_DEBUG))
			{
				lTraceBuffer = new CTraceBuffer(128).appendMethodName("<init>");
				lTraceBuffer.appendDescrRightAligned("size ",size(),5);
				pTracer.trace(this,ITracer.LEVEL_DEBUG,lTraceBuffer);
			}
		}
		
		[JavaFlags(0)]
		public new virtual java.lang.StringBuffer addInfos(java.lang.StringBuffer aText,int aKind)
		{
            CTraceCli.addInfoInLine(aText,aKind,"NbConnections",StringImpl.valueOf(size()));
			java.util.Enumeration lEnum = elements();
			int lCount = 0;
			while(lEnum.hasMoreElements())
			{
				if(aKind == CTraceCli.INFOS_HTML) aText.append("<li>");
				lCount++;
				// Connections are numbered from 1 in Hashtable enumeration order, which is not
				// tied to the order they were added.
				aText.append("connection ["+lCount+"]");
				if(aKind == CTraceCli.INFOS_HTML) aText.append("</li>");
				if(aKind == CTraceCli.INFOS_HTML) aText.append("<ul>");
				((CTraceCliConn) lEnum.nextElement()).addInfos(aText,aKind);
				if(aKind == CTraceCli.INFOS_HTML) aText.append("</ul>");
			}
			return aText;
		}
		
		[JavaFlags(0)]
		public new virtual void addOneConn(string aHost, int aPort)
		{
			if(pTraceCli.isLocalTraceFileOn())
			{
				CTraceBuffer lTraceBuffer = pTraceCli.popTraceBuffer();
				lTraceBuffer.appendMethodName("addOneConn");
				lTraceBuffer.appendDescr("aHost",aHost);
				lTraceBuffer.appendDescr("aPort",aPort);
				pTracer.trace(this,ITracer.LEVEL_DEBUG,lTraceBuffer);
				pTraceCli.pushTraceBuffer(lTraceBuffer);
			}
			// Null hosts and non-positive ports are ignored.
			if(aHost != null && aPort > 0)
			{
				string lKey = buildConnKey(aHost,aPort);
				// An existing key is kept as is, so adding the same host and port twice creates
				// only one connection.
				if(! containsKey(lKey))
				{
					CTraceCliConn lTraceCliConn = new CTraceCliConn(pTraceCli,lKey,aHost,aPort);
					// A connection whose socket failed to open is not stored.
					if(lTraceCliConn.isOpened())
						put(lKey,lTraceCliConn);
				}
			}
		}
		
		
		// Permet de connaitre la clef sans avoir cree l'objet en fait on pourrait le faire a la main
		[JavaFlags(8)]
		public static string buildConnKey(string aHost, int aPort)
		{
			// E.g. ("localhost", 4444) gives "localhost:4444", the key used for lookup and
			// removal.
			return (new java.lang.StringBuffer(32)).append(aHost).append(':').append(StringImpl.valueOf(aPort)).ToString(); 
		}
		
		public  override void clear()
		{
			base.clear();
			pFirstTraceCliConn=null;
		}
		
		[JavaFlags(0)]
		public new virtual void closeAllConns()
		{
			if (!isEmpty())
			{
				java.util.Enumeration lEnum = elements();

				while(lEnum.hasMoreElements()) closeOneConn((CTraceCliConn) lEnum.nextElement());
			}
		}
		
		[JavaFlags(0)]
		public new virtual void closeOneConn(string aHost,int aPort)
		{
			if (aHost != null && aPort > 0)
			{
				string lKey = buildConnKey(aHost,aPort);
				// An unknown key gives null, which the private overload logs as "???" and
				// otherwise ignores.
				closeOneConn((CTraceCliConn) get(lKey));
			}
		}
		
		private void  closeOneConn(CTraceCliConn aTraceCliConn)
		{
			if(pTraceCli.isLocalTraceFileOn())
			{
				CTraceBuffer lTraceBuffer = pTraceCli.popTraceBuffer();
				lTraceBuffer.appendMethodName("closeOneConn");
				// Logs the connection's thread name, not its table key.
				lTraceBuffer.appendDescr("Key",aTraceCliConn == null?"???":aTraceCliConn.getName());
				pTracer.trace(this,ITracer.LEVEL_DEBUG,lTraceBuffer);
				pTraceCli.pushTraceBuffer(lTraceBuffer);
			}
			if (aTraceCliConn != null)
			{
				aTraceCliConn.end();
				// end() runs before removal, so the reader is asked to stop before the entry
				// leaves the table.
				remove(aTraceCliConn.getKey());
			}
			// If the closed connection was the first one, an arbitrary remaining entry becomes
			// first; a null argument also matches when no first connection is set.
			if (aTraceCliConn == pFirstTraceCliConn)
			{
				if(isEmpty())
					pFirstTraceCliConn = null;
				else
					pFirstTraceCliConn = (CTraceCliConn) elements().nextElement();
			}
				
		}
		
		[JavaFlags(0)]
		public new virtual bool hasDefaultConnOpened(string aDefaultHost, int aDefaultPort)
		{
			// A present key only shows that the connection opened when it was added; one whose
			// reader has since closed stays in the table until closeOneConn removes it.
			return !isEmpty() && containsKey(buildConnKey(aDefaultHost,aDefaultPort));
		}
		
		[JavaFlags(0)]
		public new virtual CTraceCliConn getFirstTraceCliConn()
		{
			return pFirstTraceCliConn;
		}
		
		[JavaFlags(0)]
		public new virtual CTraceCliConn put(string aKey, CTraceCliConn aTraceCliConn)
		{
			// Only the first stored connection becomes first; later puts leave it unchanged.
			if(pFirstTraceCliConn == null) pFirstTraceCliConn = aTraceCliConn;
			return (CTraceCliConn) base.put(aKey,aTraceCliConn);
		}
		
		[JavaFlags(0)]
		public new virtual void  writeMess(int aCanalId, int aLevel, char aVerbe, object aObjet, CTraceBuffer aLine)
		{
			// With one entry the frame goes straight to the first connection, relying on put and
			// closeOneConn keeping it in step with the table; with no entries nothing is written.
			if (size() == 1)
				pFirstTraceCliConn.writeMess(aCanalId, aLevel, aVerbe, aObjet, aLine);
			else
			{
				java.util.Enumeration lEnum = elements();
				while(lEnum.hasMoreElements()) ((CTraceCliConn) lEnum.nextElement()).writeMess(aCanalId, aLevel, aVerbe, aObjet, aLine);
			}
		}
	}
}
