/*
 * Copies the four fields of a service result and renders them as a text dump. dump writes the
 * status and checks whether it is valid. Only when the status is zero or more does it go on to
 * write the message count, each message's type and text, and whether a result element is present.
 * If there is one, it writes the element's runtime type name. For an XmlNode array it also writes
 * the length and the outer XML of the first node. addDescrInSB writes every entry as id=[value],
 * with a space before it unless it starts the buffer or a new line.
 */
namespace com.lornetro.wsvc {
    using com.lornetro.wsvc.ObdelixDomStubs;
    using System.Text;
    using System.Xml;

    public class CServiceObdelixResult : CObdelixResultDom {
        public CServiceObdelixResult(CObdelixResultDom aObdelixResultDom) {
            this.messages = aObdelixResultDom.messages;
            this.resultElmt = aObdelixResultDom.resultElmt;
            this.status = aObdelixResultDom.status;
            // The array and object references are taken over from the source, not copied.
            this.technicalInfos = aObdelixResultDom.technicalInfos;
        }
        public string dump() {
            StringBuilder tSB = new StringBuilder();
            addDescrInSB(tSB, "Status", status + "");
            // A negative status, e.g. -1, ends the dump after the Status and HasValidStatus
            // entries.
            bool hasValidStatus = status > (-1);
            tSB.Append('\n');
            addDescrInSB(tSB, "HasValidStatus", hasValidStatus + "");
            if (hasValidStatus) {
                // A null array counts as no message.
                int tNbMessages = messages == null ? 0 : messages.Length;
                tSB.Append('\n');
                addDescrInSB(tSB, "nbMess", tNbMessages + "");
                for (int i = 0; i < tNbMessages; i++) {
                    tSB.Append('\n');
                    addDescrInSB(tSB, i + "", messages[i].type, messages[i].message);
                }
                bool hasResultElmt = null != resultElmt;
                // No newline comes first, so this entry follows the last message on the same line,
                // after a space.
                addDescrInSB(tSB, "HasResultElmt", hasResultElmt + "");
                if (hasResultElmt) {
                    string tResultClassName = resultElmt.GetType().FullName;
                    addDescrInSB(tSB, "ResultElmt.Type.FullName", tResultClassName);
                    // Any other result type shows only its type name.
                    if (resultElmt is XmlNode[]) {
                        XmlNode[] tResultElmtArray = (XmlNode[])resultElmt;
                        int tResultElmtArrayLen = tResultElmtArray.Length;
                        addDescrInSB(tSB, "XmlNode[].Length", tResultElmtArrayLen + "");
                        if (tResultElmtArrayLen > 0) {
                            // Only the first node is rendered, and the other nodes count only
                            // toward the length.
                            XmlNode tXmlNode = tResultElmtArray[0];
                            tSB.Append('\n');
                            string tResultXmlStr = tXmlNode.OuterXml;
                            addDescrInSB(tSB, "ResultXml", "\n" + tResultXmlStr + "\n");
                        }
                    }
                }
            }
            return tSB.ToString();
        }
        private static StringBuilder addDescrInSB(StringBuilder aSB, string aId, string aValue, string aValueB) {
            // Joins the two values with " | ", the same way the trace viewer does.
            return addDescrInSB(aSB, aId, aValue + " | " + aValueB);
        }
        private static StringBuilder addDescrInSB(StringBuilder aSB, string aId, string aValue) {
            // Adds a separating space unless the buffer is empty or ends in a newline, e.g. after
            // "Status=[0]" and "\n" the next entry gets no space.
            if (!(aSB.Length <= 0 || aSB.ToString().LastIndexOf('\n') == aSB.Length - 1)) {
                aSB.Append(' ');
            }
            aSB.Append(aId);
            aSB.Append("=[");
            aSB.Append(aValue);
            aSB.Append(']');
            return aSB;
        }
    }
}
