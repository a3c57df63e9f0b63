/*
 * Keeps one TCP connection to a trace server and also acts as the thread that reads its replies.
 * The constructor resolves the host, opens the socket, sets a read timeout and starts the thread.
 * It then starts a CTraceCliTimeAdjust, whose offset, set through setAdjustTime, is added to the
 * time stamp of each message. The synchronized writeMess builds a prefix of verb, channel id,
 * level, adjusted time and, for 'L' lines, a fixed-width class field, then writes the prefix, the
 * line and a newline and flushes. Lines read by run go to the waiter registered at that moment;
 * end stops the loop, and run then closes the socket, after which writeMess does nothing.
 */
namespace com.lornetro.tracecli {
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using java.io;
    using java.net;
    using System.Runtime.CompilerServices;
    
    
    public class CTraceCliConn : java.lang.Thread {
        
        /// <summary>
        /// Keys for getInfo: INFO_ADDRESS gives the local socket address as text, INFO_OPEN whether
        /// the socket is set.
        /// </summary>
        public const int INFO_ADDRESS = 1;
        
        public const int INFO_OPEN = 2;
        
        private CTraceCli pTraceCli;
        
        /// <summary>
        /// Key of this connection in CTraceCliConns, built there as host:port and used to remove
        /// it.
        /// </summary>
        private string pKey;

        private string pHost;

        private InetAddress pHostInetaddress;

        private int pPort;

        /// <summary>
        /// Non-null exactly while isOpened is true; close sets it back to null.
        /// </summary>
        private Socket pSocket;
        
        private BufferedReader pBufferedReader;
        
        private BufferedWriter pBufferedWriter;
        
        /// <summary>
        /// Loop flag of run. It is read and written only through the synchronized getContinue and
        /// setContinue, so a change made by end on another thread is seen by the reading thread.
        /// </summary>
        private bool pContinue;
        
        /// <summary>
        /// Receiver of the lines read from the server; while it is null, read lines are dropped.
        /// </summary>
        private CTraceCliWaiter pTraceCliWaiter;
        
        private CTraceCliTimeAdjust pTimeAdjuster;
        
        /// <summary>
        /// Milliseconds added to the local clock in calcTraceTime; it stays 0 until the time
        /// adjuster sets it.
        /// </summary>
        private long pAdjustTime;
        
        private ITracer pTracer;

        /// <summary>
        /// Prefix buffer reused by every writeMess call and cleared at the start of each call,
        /// which is why writeMess is synchronized.
        /// </summary>
        private CTraceBuffer pPrefix;
        
        private const string NULL = "(null)";

        /// <summary>
        /// Width of the class field written between '¨' and "^^" in 'L' messages.
        /// </summary>
        private const int CLASS_LEN = 23;
        
        /// <summary>
        /// Fields are reset before open because open starts the reading thread, which uses them. If
        /// open fails, the socket stays null, no thread runs and no time adjuster is started, so
        /// the caller must check isOpened.
        /// </summary>
        [JavaFlags(0)]
        public CTraceCliConn(CTraceCli aTraceCli, string aKey, string aHost, int aPort) {
            this.pHostInetaddress = null;
            this.pSocket = null;
            this.pBufferedReader = null;
            this.pBufferedWriter = null;
            this.pContinue = true;
            this.pTraceCliWaiter = null;
            this.pTimeAdjuster = null;
            this.pAdjustTime = 0;
            this.pPrefix = new CTraceBuffer(128);
            this.pTraceCli = aTraceCli;
            this.pTracer = aTraceCli.getLocalTracer();
            this.pKey = aKey;
            this.pHost = aHost;
            this.pPort = aPort;
            this.open();
            if (this.isOpened()) {
                this.pTimeAdjuster = new CTraceCliTimeAdjust(this);
                this.pTimeAdjuster.start();
            }
        }
        
        /// <summary>
        /// Offset computed by the time adjuster, added to the time of every line from now on.
        /// </summary>
        [JavaFlags(0)]
        public virtual void setAdjustTime(long aAdjustTime) {
            this.pAdjustTime = aAdjustTime;
        }
        
        /// <summary>
        /// Reading thread: hands each line of the server to doDispatch while getContinue holds (a
        /// read timeout just loops), then closes the connection.
        /// </summary>
        public override void run() {
            try {
                while (this.getContinue()) {
                    try {
                        // The read timeout set in initTimeOut bounds each blocking readLine, so a
                        // stop requested by end is noticed once the current wait expires.
                        string line = this.pBufferedReader.readLine();
                        // A null line means the server closed the stream, which ends the loop.
                        if ((line == null)) {
                            break;
                        }
                        this.doDispatch(line);
                    }
                    catch (java.io.InterruptedIOException e) {
                    }
                }
            }
            catch (java.io.IOException ex) {
                // Any other read error also ends the loop and is only written to the local trace.
                this.pTracer.trace(this, 0, new java.lang.StringBuffer().append(".run: erreur:").append(ex).ToString());
            }
            // Reached after either exit from the loop; closing on the reading thread is what
            // releases the socket after end or a server disconnect.
            this.close();
        }
        
        [JavaFlags(0)]
        public virtual bool isOpened() {
            return (this.pSocket != null);
        }
        
        /// <summary>
        /// Does nothing when the host cannot be resolved. On a connect error only a local trace is
        /// written, so in both cases the socket stays null and no thread starts. The priority is
        /// set to 4 before the thread is started.
        /// </summary>
        [JavaFlags(0)]
        public virtual void open() {
            this.pHostInetaddress = this.verifyAddress(this.pHost);
            if ((this.pHostInetaddress != null)) {
                try {
                    this.pSocket = new Socket(this.pHostInetaddress, this.pPort);
                    this.initBuffers();
                    this.initTimeOut();
                    this.setPriority(4);
                    this.start();
                }
                catch (java.io.IOException ex) {
                    this.pTracer.trace(this, 0, new java.lang.StringBuffer().append(".open: erreur:").append(ex.ToString()).ToString());
                }
            }
        }
        
        /// <summary>
        /// Returns null and writes a local trace when the name does not resolve.
        /// </summary>
        [JavaFlags(0)]
        public virtual InetAddress verifyAddress(string aHostName) {
            InetAddress inetaddr = null;
            try {
                inetaddr = InetAddress.getByName(aHostName);
            }
            catch (UnknownHostException ex) {
                this.pTracer.trace(this, 0, new java.lang.StringBuffer().append(".verifyAddress: getByName[").append(aHostName).append("] ").append(ex.ToString()).ToString());
            }
            return inetaddr;
        }
        
        /// <summary>
        /// Wraps the socket streams in a buffered reader and writer that use the platform default
        /// charset.
        /// </summary>
        [JavaFlags(0)]
        public virtual void initBuffers() {
            try {
                this.pBufferedReader = new java.io.BufferedReader(new java.io.InputStreamReader(this.pSocket.getInputStream()));
                this.pBufferedWriter = new java.io.BufferedWriter(new java.io.OutputStreamWriter(this.pSocket.getOutputStream()));
            }
            catch (java.io.IOException ex) {
                this.pTracer.trace(this, 0, new java.lang.StringBuffer().append(".open: erreur:").append(ex).ToString());
            }
        }
        
        /// <summary>
        /// Sets the read timeout in milliseconds from CTraceCli.TIMEOUT_SOCKET; a failure is only
        /// traced and leaves reads without a timeout.
        /// </summary>
        private void initTimeOut() {
            try {
                this.pSocket.setSoTimeout(CTraceCli.TIMEOUT_SOCKET);
            }
            catch (SocketException ex) {
                this.pTracer.trace(this, 0, new java.lang.StringBuffer().append(".setTimeOut: erreur:").append(ex).ToString());
            }
        }
        
        private void initTcpDelay() {
            try {
                this.pSocket.setTcpNoDelay(true);
            }
            catch (SocketException ex) {
                this.pTracer.trace(this, 0, new java.lang.StringBuffer().append(".setTcpDelay: erreur:").append(ex).ToString());
            }
        }
        
        private void initLinger() {
            try {
                this.pSocket.setSoLinger(true, 1);
            }
            catch (SocketException ex) {
                this.pTracer.trace(this, 0, new java.lang.StringBuffer().append(".setLinger: erreur:").append(ex).ToString());
            }
        }
        
        /// <summary>
        /// Current time in ms plus the adjust offset, as decimal text; for example, a clock of 1000
        /// with an offset of -250 gives "750".
        /// </summary>
        private string calcTraceTime() {
            long ttime = (java.lang.System.currentTimeMillis() + this.pAdjustTime);
            return com.ms.vjsharp.lang.StringImpl.valueOf(ttime);
        }
        
        /// <summary>
        /// Writes '¨', a 23-character class field, then "^^". The field holds the name of a Class,
        /// a string as given, or the name of the object's class, each cut after the last '.'. If
        /// that name plus '_' is shorter than 23, '_' and the hash code follow, trimmed to fit, and
        /// spaces pad the rest. For example, Foo with hash 123456789 gives "Foo_123456789" plus 10
        /// spaces, and null gives "(null)" plus 17 spaces.
        /// </summary>
        private void addClassName(System.Object aObject) {
            int len = 0;
            this.pPrefix.append('¨');
            if ((aObject == null)) {
                this.pPrefix.append(NULL);
                len = (len + NULL.Length);
            }
            else {
                string s = null;
                if ((aObject is java.lang.Class)) {
                    s = ((java.lang.Class)aObject).getName();
                }
                else {
                    if ((aObject is string)) {
                        s = ((string)aObject);
                    }
                    else {
                        s = com.ms.vjsharp.lang.ObjectImpl.getClass(aObject).getName();
                    }
                }
                int lpos = s.LastIndexOf('.');
                if ((lpos > -1)) {
                    s = s.Substring((lpos + 1));
                }
                if ((s.Length > CLASS_LEN)) {
                    // A name of 24 or more characters is cut to 22, then padded with one space. A
                    // 23-character name stays whole, with no hash and no padding.
                    s = s.Substring(0, 22);
                }
                this.pPrefix.append(s);
                len = (len + s.Length);
                if ((len + 1) < CLASS_LEN) {
                    // Strings use their content hash, and other objects use ObjectImpl.hashCode.
                    s = com.ms.vjsharp.lang.StringImpl.valueOf((aObject is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)aObject) : com.ms.vjsharp.lang.ObjectImpl.hashCode(aObject)));
                    if (((s.Length 
                                + (len + 1)) 
                                > CLASS_LEN)) {
                        // Cut so that the field reaches exactly CLASS_LEN characters.
                        s = s.Substring(0, (CLASS_LEN - (len + 1)));
                    }
                    this.pPrefix.append('_').append(s);
                    len = (len + ((1 + s.Length)));
                }
            }
            if (len < CLASS_LEN) {
                this.addChars(' ', (CLASS_LEN - len));
            }
            this.pPrefix.append("^^");
        }
        
        private void addChars(char aChar, int aLen) {
            {
                int i = 0;
                for (; (i < aLen); i++) {
                    this.pPrefix.append(aChar);
                }
            }
        }
        
        /// <summary>
        /// Does nothing on a closed connection. The prefix is verb|channel|level|time| followed,
        /// for 'L' only, by the class field, for example "L|42|3|750|¨Foo_123456789" plus padding
        /// and "^^". When the local trace file is on, the prefix and line are copied at LEVEL_DEBUG
        /// into a pooled buffer that is pushed back afterwards.
        /// </summary>
        [JavaFlags(0)]
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual void writeMess(int aCanalId, int aLevel, char aVerbe, System.Object aObject, CTraceBuffer aLine) {
            if (this.isOpened()) {
                this.pPrefix.delete();
                this.pPrefix.append(aVerbe);
                this.pPrefix.append('|').append(aCanalId);
                this.pPrefix.append('|').append(aLevel);
                this.pPrefix.append('|').append(this.calcTraceTime());
                this.pPrefix.append('|');
                if ((aVerbe == 'L')) {
                    this.addClassName(aObject);
                }
                if (this.pTraceCli.isLocalTraceFileOn()) {
                    CTraceBuffer buf = this.pTraceCli.popTraceBuffer();
                    buf.appendMethodName("writeMess");
                    buf.append(this.pPrefix);
                    buf.append(aLine);
                    this.pTracer.trace(this, ITracer.LEVEL_DEBUG, buf);
                    this.pTraceCli.pushTraceBuffer(buf);
                }
                // The prefix, the line and a newline are written as one message and flushed at
                // once, without waiting for later messages.
                try {
                    this.pBufferedWriter.write(this.pPrefix.getChars(), 0, this.pPrefix.length());
                    this.pBufferedWriter.write(aLine.getChars(), 0, aLine.length());
                    this.pBufferedWriter.newLine();
                    this.pBufferedWriter.flush();
                }
                catch (java.io.IOException ex) {
                    // On a write error the local trace file is switched on just for the
                    // WRITE_ERROR report and then off again. The message is lost, and the socket
                    // is left as it is, so the connection still counts as opened.
                    this.pTraceCli.setLocalTraceFileOn(true);
                    CTraceBuffer tb = this.pTraceCli.popTraceBuffer();
                    tb.appendMethodName("writeMess");
                    tb.appendDescr("WRITE_ERROR", ex);
                    this.pTracer.trace(this, 0, tb);
                    this.pTraceCli.setLocalTraceFileOn(false);
                }
            }
        }
        
        /// <summary>
        /// Registering, clearing and reading the waiter all take this object's lock, so the reading
        /// thread sees the current waiter.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaFlags(32)]
        public virtual void registerWaiter(CTraceCliWaiter aTraceCliWaiter) {
            this.pTraceCliWaiter = aTraceCliWaiter;
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaFlags(32)]
        public virtual void unregisterWaiter() {
            this.pTraceCliWaiter = null;
        }
        
        /// <summary>
        /// Any other id returns null.
        /// </summary>
        [JavaFlags(0)]
        public virtual string getInfo(int aInfoId) {
            switch (aInfoId) {
                case INFO_ADDRESS:
                    return this.getCliInetAddresssInString();
                case INFO_OPEN:
                    return com.ms.vjsharp.lang.StringImpl.valueOf(this.isOpened());
            }
            return null;
        }
        
        /// <summary>
        /// A null id array gives an empty array, and each entry comes from getInfo.
        /// </summary>
        public virtual string[] getInfos(int[] aInfoIds) {
            int len = 0;
            if ((aInfoIds != null)) {
                len = aInfoIds.Length;
            }
            string[] rep = new string[len];
            {
                int i = 0;
                for (; (i < len); i++) {
                    rep[i] = this.getInfo(aInfoIds[i]);
                }
            }
            return rep;
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaFlags(32)]
        public virtual CTraceCliWaiter getWaiter() {
            return this.pTraceCliWaiter;
        }
        
        /// <summary>
        /// Each read line goes to the waiter in place at that moment; with none registered, the
        /// line is dropped.
        /// </summary>
        private void doDispatch(string aReadString) {
            CTraceCliWaiter waiter = this.getWaiter();
            if ((waiter != null)) {
                waiter.storeWaitedReply(aReadString);
            }
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        private void setContinue(bool aContinue) {
            this.pContinue = aContinue;
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        private bool getContinue() {
            return this.pContinue;
        }
        
        /// <summary>
        /// Traces begin and end at level 1, plus a "DUMP STACK" exception that records the calling
        /// stack in the local trace. The socket, reader and writer are then set to null, so
        /// isOpened turns false and later writeMess calls are skipped.
        /// </summary>
        [JavaFlags(0)]
        public virtual void close() {
            this.pTracer.trace(this, 1, "CTraceCliConn.close: begin");
            this.pTracer.trace(this, new java.lang.Exception("DUMP STACK"));
            try {
                this.pSocket.close();
            }
            catch (java.io.IOException ex) {
                this.pTracer.trace(this, 0, new java.lang.StringBuffer().append(".close: erreur:").append(ex).ToString());
            }
            this.pSocket = null;
            this.pBufferedReader = null;
            this.pBufferedWriter = null;
            this.pTracer.trace(this, 1, "CTraceCliConn.close: end");
        }
        
        /// <summary>
        /// Only clears the loop flag and waits at most 3000 ms for the reading thread. The socket
        /// is closed by run once its loop sees the flag, which can take up to one read timeout.
        /// </summary>
        [JavaFlags(0)]
        public virtual void end() {
            this.pTracer.trace(this, 1, "CTraceCliConn.end: begin");
            this.setContinue(false);
            try {
                if (this.isAlive()) {
                    this.join(3000);
                }
            }
            catch (java.lang.InterruptedException ex) {
                this.pTracer.trace(this, 0, new java.lang.StringBuffer().append(".end: erreur:").append(ex).ToString());
            }
            this.pTracer.trace(this, 1, "CTraceCliConn.end: end");
        }
        
        /// <summary>
        /// Local address of the socket; null once the connection is closed.
        /// </summary>
        [JavaFlags(0)]
        public virtual InetAddress getCliInetAddresss() {
            if ((this.pSocket != null)) {
                return this.pSocket.getLocalAddress();
            }
            else {
                return null;
            }
        }
        
        /// <summary>
        /// Gives "-" instead of null when the connection is closed, for display.
        /// </summary>
        [JavaFlags(0)]
        public virtual string getCliInetAddresssInString() {
            if ((this.pSocket != null)) {
                return this.pSocket.getLocalAddress().ToString();
            }
            else {
                return "-";
            }
        }
        
        [JavaFlags(0)]
        public virtual string getCliHostname() {
            InetAddress iadr = this.getCliInetAddresss();
            if ((iadr != null)) {
                return iadr.ToString();
            }
            else {
                return null;
            }
        }
        
        [JavaFlags(0)]
        public virtual InetAddress getHostInetAddresss() {
            return this.pHostInetaddress;
        }
        
        [JavaFlags(0)]
        public virtual string getHostHostname() {
            InetAddress iadr = this.getHostInetAddresss();
            if ((iadr != null)) {
                return iadr.ToString();
            }
            else {
                return null;
            }
        }
        
        [JavaFlags(0)]
        public virtual string getKey() {
            return this.pKey;
        }
        
        [JavaFlags(0)]
        public virtual void setKey(string aKey) {
            this.pKey = aKey;
        }
        
        /// <summary>
        /// True when the host name is not literally "localhost" and the resolved server address
        /// differs from the socket's local address. A host name that resolves to this machine's
        /// local socket address therefore counts as local.
        /// </summary>
        [JavaFlags(0)]
        public virtual bool isConnectedWithOtherMachine() {
            bool rep = ((this.pHost.Equals("localhost") == false) 
                        && (this.pHostInetaddress.Equals(this.getCliInetAddresss()) == false));
            return rep;
        }
        
        public override string ToString() {
            return this.addInfos(new java.lang.StringBuffer(256), 1).ToString();
        }
        
        [JavaFlags(0)]
        public virtual string toHtml() {
            return this.addInfos(new java.lang.StringBuffer(256), 2).ToString();
        }
        
        /// <summary>
        /// Adds the isOpened and local address lines; ToString passes kind 1 and toHtml kind 2.
        /// </summary>
        [JavaFlags(0)]
        public virtual java.lang.StringBuffer addInfos(java.lang.StringBuffer aText, int aKind) {
            CTraceCli.addInfoInLine(aText, aKind, "isOpened", com.ms.vjsharp.lang.StringImpl.valueOf(this.isOpened()));
            CTraceCli.addInfoInLine(aText, aKind, "Adr", this.getCliInetAddresssInString());
            return aText;
        }
        
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public override System.Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
