/*
 * Turns a CObdelixResultXml into text of Id=[value] entries. dumpInString walks the result in a
 * fixed order: presence, then status, then the messages and the result XML, but the last two only
 * when the status is 0 or more. Every entry goes through addDescrInSB, which puts a blank between
 * entries that share a line.
 */
namespace com.lornetro.wsvc {
    
    public partial class CObdelixResultXml {
        public static string dumpInString( CObdelixResultXml aObdelixResultXml ) {
            var sb = new System.Text.StringBuilder();
            var hasResult = ( aObdelixResultXml != null );
            addDescrInSB( sb, "HasResult", hasResult.ToString());
            if ( hasResult ) {
                sb.Append('\n');
                addDescrInSB( sb, "Status", aObdelixResultXml.status.ToString());
                // A negative status such as -1 ends the dump after HasValidStatus=[False], so
                // neither messages nor XML are shown.
                var isValidStatus = ( aObdelixResultXml.status > -1 );
                sb.Append('\n');
                addDescrInSB( sb, "HasValidStatus", isValidStatus.ToString());
                if ( isValidStatus ) {
                    var nbMess = ( aObdelixResultXml.messages == null ? 0 : aObdelixResultXml.messages.Length );
                    sb.Append('\n');
                    addDescrInSB( sb, "nbMess", nbMess.ToString());
                    for(var i = 0; i < nbMess; i++ ) {
                        sb.Append('\n');
                        addDescrInSB( sb, i.ToString(), aObdelixResultXml.messages[i].type, aObdelixResultXml.messages[i].message );
                    }
                    var resultXml = aObdelixResultXml.resultXml;
                    var hasXmlResult = ( resultXml != null );
                    // No '\n' goes before this entry, so it joins the previous line after a blank,
                    // e.g. "nbMess=[0] HasResultXml=[False]".
                    addDescrInSB( sb, "HasResultXml", hasXmlResult.ToString());
                    if ( hasXmlResult ) {
                        sb.Append('\n');
                        addDescrInSB( sb, "ResultXml",
                            '\n' + resultXml + '\n' );
                    }
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Joins the two values, so ("0", "1", "text") gives "0=[1 | text]".
        /// </summary>
        private static System.Text.StringBuilder addDescrInSB( System.Text.StringBuilder aSB,string aId, string aValue, string aValueB ) {
            return addDescrInSB( aSB, aId, aValue + " | " + aValueB );
        }

        private static System.Text.StringBuilder addDescrInSB( System.Text.StringBuilder aSB,string aId, string aValue ) {
            // A blank is added unless the builder is empty or ends with '\n'. LastIndexOf runs on
            // a new copy of the whole text on each call.
            if ( aSB.Length > 0 && aSB.ToString().LastIndexOf('\n') != aSB.Length -1 ) {
                aSB.Append(' ');
            }
            aSB.Append( aId );
            aSB.Append("=[" );
            aSB.Append( aValue );
            aSB.Append(']');

            return aSB;
        }
    }
}
