/*
 * Keeps the trace channels of one CTraceCli in a Hashtable, logs at debug level when built, and
 * renders the channels as a numbered summary by handing each one to its own addInfos after a count
 * line.
 */
namespace com.lornetro.tracecli {
    using com.ms.vjsharp.cor;
    
    
    /// <summary>
    /// Channel table keyed as the owning CTraceCli stores it; values are CTraceCliChanel.
    /// </summary>
    public class CTraceCliChanels : java.util.Hashtable {
        
        private const long serialVersionUID = 3761124942426419506L;
        
        private ITracer pTracer;
        
        private CTraceCli pTraceCli;
        
        [JavaFlags(0)]
        public CTraceCliChanels(ITracer aTracer, CTraceCli aTraceCli) {
            this.pTracer = aTracer;
            this.pTraceCli = aTraceCli;
            // The table has just been created, so the size written here is always 0.
            if (this.pTracer.traceLevelFilter(ITracer.LEVEL_DEBUG)) {
                CTraceBuffer ktb = new CTraceBuffer(128).appendMethodName("<init>");
                ktb.appendDescrRightAligned("size ", this.size(), 5);
                this.pTracer.trace(this, ITracer.LEVEL_DEBUG, ktb);
            }
        }
        
        /// <summary>
        /// aKind 1 gives plain text, 2 wraps each entry in HTML list tags; numbering starts at 1
        /// and follows the table's enumeration order, not insertion order.
        /// </summary>
        [JavaFlags(0)]
        public virtual java.lang.StringBuffer addInfos(java.lang.StringBuffer aText, int aKind) {
            CTraceCli.addInfoInLine(aText, aKind, "NbChanels", com.ms.vjsharp.lang.StringImpl.valueOf(this.size()));
            // Every value must be a CTraceCliChanel, or the cast below fails.
            java.util.Enumeration cs = this.elements();
            int nb = 0;
            while (cs.hasMoreElements()) {
                // In HTML each channel becomes "<li>Chanel [n]</li><ul>details</ul>", so its
                // details sit in a nested list after the item. With two channels the output is the
                // count line, then blocks 1 and 2.
                if ((aKind == CTraceCli.INFOS_HTML)) {
                    aText.append("<li>");
                }
                nb++;
                aText.append("Chanel [").append(nb).append(']');
                if ((aKind == CTraceCli.INFOS_HTML)) {
                    aText.append("</li>");
                }
                if ((aKind == CTraceCli.INFOS_HTML)) {
                    aText.append("<ul>");
                }
                ((CTraceCliChanel)cs.nextElement()).addInfos(aText, aKind);
                if ((aKind == CTraceCli.INFOS_HTML)) {
                    aText.append("</ul>");
                }
            }
            // The same buffer is returned, so calls can be chained.
            return aText;
        }
    }
}
