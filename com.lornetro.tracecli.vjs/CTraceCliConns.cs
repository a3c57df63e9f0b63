/*
 * Holds the open connections to trace servers in a Hashtable keyed by host:port and fans each
 * message out to them. addOneConn creates a CTraceCliConn only for a new key and stores it only if
 * its socket opened. The put override remembers the first stored connection, which writeMess uses
 * directly when the table holds a single entry. closeOneConn picks a replacement when that
 * connection is closed, and closing ends a connection's thread and removes it by its own key.
 */
namespace com.lornetro.tracecli {
    using com.ms.vjsharp.cor;
    
    
    [JavaFlags(32)]
    public class CTraceCliConns : java.util.Hashtable {
        
        private const long serialVersionUID = 3258415044868911410L;
        
        /// <summary>
        /// First stored connection, used by writeMess when the table holds one entry; put, clear
        /// and closeOneConn keep it in step with the table.
        /// </summary>
        private CTraceCliConn pFirstTraceCliConn;

        private ITracer pTracer;
        
        private CTraceCli pTraceCli;
        
        /// <summary>
        /// Logs the size at LEVEL_DEBUG when that level passes; the size is 0 for the freshly built
        /// table.
        /// </summary>
        [JavaFlags(0)]
        public CTraceCliConns(ITracer aTracer, CTraceCli aTraceCli) {
            this.pTracer = aTracer;
            this.pTraceCli = aTraceCli;
            if (this.pTracer.traceLevelFilter(ITracer.LEVEL_DEBUG)) {
                CTraceBuffer ktb = new CTraceBuffer(128).appendMethodName("<init>");
                ktb.appendDescrRightAligned("size ", this.size(), 5);
                this.pTracer.trace(this, ITracer.LEVEL_DEBUG, ktb);
            }
        }
        
        /// <summary>
        /// Writes the connection count, then for each connection a "connection [n]" header numbered
        /// from 1 and that connection's own lines. In HTML kind the header is wrapped in &lt;li&gt;
        /// and the details in &lt;ul&gt;. The order follows the Hashtable enumeration.
        /// </summary>
        [JavaFlags(0)]
        public virtual java.lang.StringBuffer addInfos(java.lang.StringBuffer aText, int aKind) {
            CTraceCli.addInfoInLine(aText, aKind, "NbConnections", com.ms.vjsharp.lang.StringImpl.valueOf(this.size()));
            java.util.Enumeration cs = this.elements();
            int nb = 0;
            while (cs.hasMoreElements()) {
                if ((aKind == CTraceCli.INFOS_HTML)) {
                    aText.append("<li>");
                }
                nb++;
                aText.append("connection [").append(nb).append(']');
                if ((aKind == CTraceCli.INFOS_HTML)) {
                    aText.append("</li>");
                }
                if ((aKind == CTraceCli.INFOS_HTML)) {
                    aText.append("<ul>");
                }
                ((CTraceCliConn)cs.nextElement()).addInfos(aText, aKind);
                if ((aKind == CTraceCli.INFOS_HTML)) {
                    aText.append("</ul>");
                }
            }
            return aText;
        }
        
        /// <summary>
        /// Ignores a null host, a port of 0 or less, and a key already present. A connection that
        /// fails to open is not stored, so a later call with the same host and port tries again.
        /// </summary>
        [JavaFlags(0)]
        public virtual void addOneConn(string aHost, int aPort) {
            if (this.pTraceCli.isLocalTraceFileOn()) {
                CTraceBuffer buf = this.pTraceCli.popTraceBuffer();
                buf.appendMethodName("addOneConn");
                buf.appendDescr("aHost", aHost);
                buf.appendDescr("aPort", aPort);
                this.pTracer.trace(this, ITracer.LEVEL_DEBUG, buf);
                this.pTraceCli.pushTraceBuffer(buf);
            }
            if (((aHost != null) 
                        && (aPort > 0))) {
                string connKey = CTraceCliConns.buildConnKey(aHost, aPort);
                if ((this.containsKey(connKey) == false)) {
                    CTraceCliConn conn = new CTraceCliConn(this.pTraceCli, connKey, aHost, aPort);
                    if (conn.isOpened()) {
                        this.put(connKey, conn);
                    }
                }
            }
        }
        
        /// <summary>
        /// Builds the table key; for example, ("localhost", 5000) gives "localhost:5000".
        /// </summary>
        [JavaFlags(8)]
        public static string buildConnKey(string aHost, int aPort) {
            return new java.lang.StringBuffer(32)
                .append(aHost)
                .append(':')
                .append(com.ms.vjsharp.lang.StringImpl.valueOf(aPort))
                .ToString();
        }
        
        /// <summary>
        /// The first-connection field is reset with the table; otherwise writeMess and closeOneConn
        /// could still reach a removed connection.
        /// </summary>
        public override void clear() {
            base.clear();
            this.pFirstTraceCliConn = null;
        }
        
        /// <summary>
        /// Ends and removes each connection in turn through the private closeOneConn.
        /// </summary>
        [JavaFlags(0)]
        public virtual void closeAllConns() {
            if ((this.isEmpty() == false)) {
                java.util.Enumeration cs = this.elements();
                while (cs.hasMoreElements()) {
                    this.closeOneConn(((CTraceCliConn)(cs.nextElement())));
                }
            }
        }
        
        /// <summary>
        /// A host and port with no entry pass null to the private overload, and no connection is
        /// ended.
        /// </summary>
        [JavaFlags(0)]
        public virtual void closeOneConn(string aHost, int aPort) {
            if (((aHost != null) 
                        && (aPort > 0))) {
                string key = CTraceCliConns.buildConnKey(aHost, aPort);
                this.closeOneConn(((CTraceCliConn)(this.get(key))));
            }
        }
        
        /// <summary>
        /// Ends the connection's thread, waiting up to 3 s, and removes it by its own key. If it
        /// was the first connection, the next one from the enumeration becomes first, or null when
        /// the table is empty.
        /// </summary>
        private void closeOneConn(CTraceCliConn aTraceCliConn) {
            if (this.pTraceCli.isLocalTraceFileOn()) {
                CTraceBuffer buf = this.pTraceCli.popTraceBuffer();
                buf.appendMethodName("closeOneConn");
                buf.appendDescr("Key", ((object)aTraceCliConn != null) ? aTraceCliConn.getName() : "???");
                this.pTracer.trace(this, ITracer.LEVEL_DEBUG, buf);
                this.pTraceCli.pushTraceBuffer(buf);
            }
            if ((aTraceCliConn != null)) {
                aTraceCliConn.end();
                this.remove(aTraceCliConn.getKey());
            }
            if ((aTraceCliConn == this.pFirstTraceCliConn)) {
                if ((this.isEmpty() == true)) {
                    this.pFirstTraceCliConn = null;
                }
                else {
                    this.pFirstTraceCliConn = ((CTraceCliConn)(this.elements().nextElement()));
                }
            }
        }
        
        /// <summary>
        /// True when a connection is stored under the key built from the default host and port.
        /// </summary>
        [JavaFlags(0)]
        public virtual bool hasDefaultConnOpened(string aDefaultHost, int aDefaultPort) {
            bool rep = (((this.isEmpty() == false) 
                        && this.containsKey(CTraceCliConns.buildConnKey(aDefaultHost, aDefaultPort))) 
                    == true);
            return rep;
        }
        
        [JavaFlags(0)]
        public virtual CTraceCliConn getFirstTraceCliConn() {
            return this.pFirstTraceCliConn;
        }
        
        /// <summary>
        /// Keeps the first connection stored since the last clear; later puts do not change it.
        /// </summary>
        [JavaFlags(0)]
        public virtual CTraceCliConn put(string aKey, CTraceCliConn aTraceCliConn) {
            if ((this.pFirstTraceCliConn == null)) {
                this.pFirstTraceCliConn = aTraceCliConn;
            }
            return ((CTraceCliConn)(base.put(aKey, aTraceCliConn)));
        }
        
        /// <summary>
        /// With a single entry, the stored first connection writes directly. Otherwise every
        /// connection gets the message, and with an empty table nothing is sent. Each connection
        /// skips the write itself when it is closed.
        /// </summary>
        [JavaFlags(0)]
        public virtual void writeMess(int aCanalId, int aLevel, char aVerbe, System.Object aObjet, CTraceBuffer aLine) {
            if ((this.size() == 1)) {
                this.pFirstTraceCliConn.writeMess(aCanalId, aLevel, aVerbe, aObjet, aLine);
                return;
            }
            java.util.Enumeration cs = this.elements();
            while (cs.hasMoreElements()) {
                ((CTraceCliConn)cs.nextElement()).writeMess(aCanalId, aLevel, aVerbe, aObjet, aLine);
            }
        }
    }
}
