/*
 * Represents one named trace channel of a CTraceCli. It holds the channel's name, an id taken from
 * the instance hash code, a level between 1 and 10 and an opened flag, and it turns trace calls
 * into messages for the owner's connection set through getConns().writeMess. openCanal must run
 * while the owner reports an open connection before levelled trace calls can pass levelFilter;
 * closeCanal sends the matching close message and clears the flag. Trace lines go through
 * sendMessSecure, which rewrites special characters first. The open and close messages go through
 * sendMess, which sends the line unchanged but logs a local error when it holds a newline. Timers
 * and pooled trace buffers are delegated to the owning CTraceCli.
 */
namespace com.lornetro.tracecli {
    using System;
    using com.ms.vjsharp.cor;
    
    
    [JavaInterfaces("1;com/lornetro/tracecli/ITracer;")]
    public class CTraceCliChanel : ITracer {
        
        /// <summary>
        /// Keys accepted by getInfo: INFO_ID returns the channel name, INFO_LEVEL the level and
        /// INFO_OPEN the opened flag, each as a string.
        /// </summary>
        public const int INFO_ID = 1;
        
        public const int INFO_LEVEL = 2;
        
        public const int INFO_OPEN = 3;
        
        /// <summary>
        /// Owner that supplies the connections, the local tracer, the client name and the channel
        /// count used in the open and close messages.
        /// </summary>
        private CTraceCli pTraceCli;
        
        private string pCanalName;
        
        /// <summary>
        /// Id written into every message of this channel; set once in the constructor and never
        /// changed.
        /// </summary>
        private int pCanalID;
        
        private bool pOpened;
        
        /// <summary>
        /// Threshold used by levelFilter, kept within 1..10; it starts at 9, so an out-of-range
        /// constructor level leaves 9.
        /// </summary>
        private int pLevel;
        
        /// <summary>
        /// Viewer name sent as a field of the open message; the short constructor passes "VIEW".
        /// </summary>
        private string pViewer;
        
        private int pBufferSize;
        
        /// <summary>
        /// Local tracer of the owner, used to report this channel's own send errors.
        /// </summary>
        private ITracer pTracer;
        
        /// <summary>
        /// pLevel is set to 9 before setLevel runs, so a level outside 1..10 keeps that default;
        /// for example, aLevel 0 or 12 gives level 9. The channel starts closed, and openCanal must
        /// be called before levelled traces pass.
        /// </summary>
        public CTraceCliChanel(CTraceCli aTraceCli, string aCanalName, int aLevel, string aViewer, int aBufferSize) {
            this.pOpened = false;
            this.pLevel = 9;
            this.pTraceCli = aTraceCli;
            this.pTracer = aTraceCli.getLocalTracer();
            this.pCanalName = aCanalName;
            this.setLevel(aLevel);
            this.pViewer = aViewer;
            this.pBufferSize = aBufferSize;
            // The id comes from this object's hash code, so it does not depend on the channel
            // name.
            this.pCanalID = com.ms.vjsharp.lang.ObjectImpl.hashCode(this);
        }
        
        public CTraceCliChanel(CTraceCli aTraceCli, string aCanalName, int aLevel) 
                : this(aTraceCli, aCanalName, aLevel, "VIEW", 0) {
        }
        
        public virtual string getCanalName() {
            return this.pCanalName;
        }
        
        /// <summary>
        /// Returns the part of the name before the first CTraceCli.CANAL_PREFIX_SEPARATOR, or the
        /// whole name when no separator occurs.
        /// </summary>
        public virtual string getCanalPrefixName() {
            int idx = this.pCanalName.IndexOf(CTraceCli.CANAL_PREFIX_SEPARATOR);
            if ((idx > -1)) {
                return this.pCanalName.Substring(0, idx);
            }
            else {
                return this.pCanalName;
            }
        }
        
        /// <summary>
        /// Appends '_' and the number to a base name; for example, ("DB", 2) gives "DB_2".
        /// </summary>
        public static string buildCanalName(string aCanalName, int aSuffix) {
            return new java.lang.StringBuffer(aCanalName)
                .append('_')
                .append(aSuffix)
                .ToString();
        }
        
        public virtual int getCanalId() {
            return this.pCanalID;
        }
        
        private void setOpened(bool aOpened) {
            this.pOpened = aOpened;
        }
        
        public virtual bool isOpened() {
            return this.pOpened;
        }
        
        public virtual string isOpenedInString() {
            return com.ms.vjsharp.lang.StringImpl.valueOf(this.pOpened);
        }
        
        /// <summary>
        /// Any other id returns null.
        /// </summary>
        public virtual string getInfo(int aInfoId) {
            switch (aInfoId) {
                case INFO_ID:
                    return this.pCanalName;
                case INFO_LEVEL:
                    return com.ms.vjsharp.lang.StringImpl.valueOf(this.pLevel);
                case INFO_OPEN:
                    return com.ms.vjsharp.lang.StringImpl.valueOf(this.pOpened);
            }
            return null;
        }
        
        /// <summary>
        /// A null id array gives an empty result. Each slot gets getInfo of the matching id, so
        /// unknown ids leave null entries.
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
        
        public virtual int getLevel() {
            return this.pLevel;
        }
        
        public virtual string getLevelInString() {
            return com.ms.vjsharp.lang.StringImpl.valueOf(this.pLevel);
        }
        
        /// <summary>
        /// Values outside 1..10 are ignored without notice, and the current level is kept.
        /// </summary>
        public virtual void setLevel(int aLevel) {
            if (((aLevel >= 1) 
                        && (aLevel <= 10))) {
                this.pLevel = aLevel;
            }
        }
        
        /// <summary>
        /// Passes when the channel is opened and aLevel does not exceed the channel level, or
        /// whenever aLevel is 0, even on a closed channel. With level 5, a 3 passes only if the
        /// channel is opened, a 7 never passes and a 0 always passes.
        /// </summary>
        public virtual bool levelFilter(int aLevel) {
            bool rep = (((this.pOpened 
                            && (aLevel <= this.pLevel)) 
                        || (aLevel == 0)) 
                    == true);
            return rep;
        }

        /// <summary>
        /// Filtered by levelFilter like the levelled trace overloads, then sent with verb 'B'
        /// instead of 'L' and no object, so the connection adds no class field for it.
        /// </summary>
        [Obsolete]
        public virtual void addTrame(int aLevel, string aString) {
            if (this.levelFilter(aLevel)) {
                this.sendMessSecure(this.pCanalID, aLevel, 'B', null, new CTraceBuffer(aString));
            }
        }
        
        /// <summary>
        /// Path of every trace line: the line goes through replaceSpecialTraceChars, and the result
        /// is handed to all connections with the given id, level, verb and object.
        /// </summary>
        private void sendMessSecure(int aCanalId, int aLevel, char aVerbe, System.Object aObj, CTraceBuffer aLine) {
            this.pTraceCli.getConns().writeMess(aCanalId, aLevel, aVerbe, aObj, aLine.replaceSpecialTraceChars());
        }
        
        /// <summary>
        /// Used for the open and close messages. A line holding '\n' is reported as WRITE_ERROR
        /// through the local tracer, with the local trace file switched on only around that report,
        /// and the line is then still written unchanged.
        /// </summary>
        private void sendMess(int aCanalId, int aLevel, char aVerbe, CTraceBuffer aLine) {
            int pos = aLine.indexOf('\n');
            if ((pos > -1)) {
                this.pTraceCli.setLocalTraceFileOn(true);
                CTraceBuffer tb = this.pTraceCli.popTraceBuffer();
                tb.appendMethodName("sendMess");
                tb.appendDescr("WRITE_ERROR", new java.lang.Exception(new java.lang.StringBuffer()
                                .append("Line with \'\\n\' at index=[")
                                .append(pos).append(']').ToString()));
                this.pTracer.trace(this, 0, tb);
                this.pTraceCli.setLocalTraceFileOn(false);
            }
            this.pTraceCli.getConns().writeMess(aCanalId, aLevel, aVerbe, null, aLine);
        }
        
        public override string ToString() {
            return this.toStringDescr();
        }
        
        /// <summary>
        /// Text form with kind 1; toHtml uses kind 2 for the same name, level and opened fields.
        /// </summary>
        public virtual string toStringDescr() {
            return this.addInfos(new java.lang.StringBuffer(256), 1).ToString();
        }
        
        [JavaFlags(0)]
        public virtual string toHtml() {
            return this.addInfos(new java.lang.StringBuffer(256), 2).ToString();
        }
        
        [JavaFlags(0)]
        public virtual java.lang.StringBuffer addInfos(java.lang.StringBuffer aText, int aKind) {
            CTraceCli.addInfoInLine(aText, aKind, "name", this.pCanalName);
            CTraceCli.addInfoInLine(aText, aKind, "level", com.ms.vjsharp.lang.StringImpl.valueOf(this.pLevel));
            CTraceCli.addInfoInLine(aText, aKind, "opened", com.ms.vjsharp.lang.StringImpl.valueOf(this.pOpened));
            return aText;
        }
        
        /// <summary>
        /// Sends an 'O' message only when the owner has an open connection and this channel is not
        /// yet opened; otherwise it does nothing, so a repeated call sends no second message. The
        /// body is client|name|id|viewer|channel count. It is sent at level 1 through sendMess
        /// before the flag is set.
        /// </summary>
        public virtual void openCanal() {
            if ((this.pTraceCli.hasConnOpened() && (!this.pOpened))) {
                CTraceBuffer buf = new CTraceBuffer(128);
                buf.append(this.pTraceCli.getClientName());
                buf.append('|').append(this.pCanalName);
                buf.append('|').append(this.pCanalID);
                buf.append('|').append(this.pViewer);
                buf.append('|').append(this.pTraceCli.getNbChanels());
                this.sendMess(this.pCanalID, 1, 'O', buf);
                this.setOpened(true);
            }
        }
        
        /// <summary>
        /// Sends a 'C' message whose body is the id and the owner's channel count minus one, then
        /// clears the flag; on a closed channel it does nothing.
        /// </summary>
        public virtual void closeCanal() {
            if (this.pOpened) {
                CTraceBuffer buf = new CTraceBuffer(128);
                buf.append(this.pCanalID);
                buf.append('|');
                buf.append((this.pTraceCli.getNbChanels() - 1));
                this.sendMess(this.pCanalID, 1, 'C', buf);
                this.pOpened = false;
            }
        }
        
        /// <summary>
        /// The overloads without a level send at level 0 and skip levelFilter, so they go out
        /// whether or not the channel is opened. The exception forms build their text with
        /// traceFormatException.
        /// </summary>
        public virtual void trace(System.Object aObj, java.lang.Throwable e) {
            this.sendMessSecure(this.pCanalID, 0, 'L', aObj, this.traceFormatException(null, e));
        }
        
        public virtual void trace(System.Object aObj, string aS, java.lang.Throwable e) {
            this.sendMessSecure(this.pCanalID, 0, 'L', aObj, this.traceFormatException(aS, e));
        }
        
        public virtual void trace(System.Object aObj, java.lang.StringBuffer aSB, java.lang.Throwable e) {
            this.sendMessSecure(this.pCanalID, 0, 'L', aObj, this.traceFormatException(aSB.ToString(), e));
        }
        
        public virtual void trace(System.Object aObj, CTraceBuffer aTB, java.lang.Throwable e) {
            this.sendMessSecure(this.pCanalID, 0, 'L', aObj, this.traceFormatException(aTB.ToString(), e));
        }
        
        public virtual void trace(string aS) {
            this.sendMessSecure(this.pCanalID, 0, 'L', null, new CTraceBuffer(aS));
        }
        
        public virtual void trace(java.lang.StringBuffer aSB) {
            this.sendMessSecure(this.pCanalID, 0, 'L', null, new CTraceBuffer(aSB.ToString()));
        }
        
        public virtual void trace(System.Object aObj, string aS) {
            this.sendMessSecure(this.pCanalID, 0, 'L', aObj, new CTraceBuffer(aS));
        }
        
        public virtual void trace(System.Object aObj, java.lang.StringBuffer aSB) {
            this.sendMessSecure(this.pCanalID, 0, 'L', aObj, new CTraceBuffer(aSB.ToString()));
        }
        
        /// <summary>
        /// The levelled overloads send only when levelFilter passes for the given level.
        /// </summary>
        public virtual void trace(System.Object aObj, int aLevel, string aS) {
            if (this.levelFilter(aLevel)) {
                this.sendMessSecure(this.pCanalID, aLevel, 'L', aObj, new CTraceBuffer(aS));
            }
        }
        
        public virtual void trace(System.Object aObj, int aLevel, java.lang.StringBuffer aSB) {
            if (this.levelFilter(aLevel)) {
                this.sendMessSecure(this.pCanalID, aLevel, 'L', aObj, new CTraceBuffer(aSB.ToString()));
            }
        }
        
        public virtual void trace(System.Object aObj, int aLevel, CTraceBuffer aST) {
            if (this.levelFilter(aLevel)) {
                this.sendMessSecure(this.pCanalID, aLevel, 'L', aObj, aST);
            }
        }
        
        /// <summary>
        /// Builds the text of an exception line: the optional message and '\n', then "ERROR\n",
        /// then the throwable's description. With a null message the text starts with ERROR.
        /// </summary>
        private CTraceBuffer traceFormatException(string aString, java.lang.Throwable e) {
            CTraceBuffer ts = new CTraceBuffer(1024);
            if ((aString != null)) {
                ts.append(aString).append('\n');
            }
            ts.append("ERROR\n");
            ts.appendThrowableDescr(e);
            return ts;
        }
        
        /// <summary>
        /// Applies the same test as levelFilter: opened and within the level, or level 0.
        /// </summary>
        public virtual bool traceLevelFilter(int aLevel) {
            bool rep = (((this.pOpened 
                            && (aLevel <= this.pLevel)) 
                        || (aLevel == 0)) 
                    == true);
            return rep;
        }
        
        /// <summary>
        /// Module filtering is decided by the owner, not by each channel.
        /// </summary>
        public virtual bool traceModuleFilter(string aModuleName) {
            bool rep = this.pTraceCli.traceModuleFilter(aModuleName);
            return rep;
        }
        
        /// <summary>
        /// Timer calls go to the owner, so all channels of one CTraceCli reach the same timer.
        /// </summary>
        public virtual double startTimer() {
            return this.pTraceCli.startTimer();
        }
        
        public virtual double stopTimer() {
            return this.pTraceCli.stopTimer();
        }
        
        public virtual double getDuration() {
            return this.pTraceCli.getDuration();
        }
        
        /// <summary>
        /// Buffer pool calls go to the owner; pair each pop with a push, as CTraceCliConn.writeMess
        /// does.
        /// </summary>
        public virtual CTraceBuffer popTraceBuffer() {
            return this.pTraceCli.popTraceBuffer();
        }
        
        public virtual void pushTraceBuffer(CTraceBuffer aTraceBuffer) {
            this.pTraceCli.pushTraceBuffer(aTraceBuffer);
        }
        
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
