namespace com.lornetro.wsvc.spgm {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name = "CObdelixSubProgramXmlSoapBinding", Namespace = "http://www.lornetro.com/WSS")]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(com.lornetro.wsvc.CObdelixMessage))]
    public class CObdelixSubProgramXmlService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        public CObdelixSubProgramXmlService() {
            // Default endpoint; callers can assign Url before making calls.
            this.Url = "http://erp-server.example:1898/adxwsvc/services/CObdelixSubProgramXml";
        }

        /// <summary>
        /// The web method that BeginrunXml names; the client protocol reads its SOAP form here.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace = "http://www.lornetro.com/XObdelix/xtrt11", ResponseNamespace = "http://www.lornetro.com/XObdelix/xtrt11")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public CObdelixResultXml runXml(string publicName, string inputXml) {
            object[] results = this.Invoke("runXml", new object[] {
                        publicName,
                        inputXml});
            return ((CObdelixResultXml)(results[0]));
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace = "http://www.lornetro.com/XObdelix/xtrt11", ResponseNamespace = "http://www.lornetro.com/XObdelix/xtrt11")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public System.IAsyncResult BeginrunXml(string publicName, string inputXml, System.AsyncCallback callback, object asyncState) {
            // The argument order must match the parameter order of the SOAP RPC operation.
            return this.BeginInvoke("runXml", new object[] {
                        publicName,
                        inputXml}, callback, asyncState);
        }

        public CObdelixResultXml EndrunXml(System.IAsyncResult asyncResult) {
            // The RPC response carries one return value, at index 0; the cast throws if it is not
            // a CObdelixResultXml.
            object[] results = this.EndInvoke(asyncResult);
            return ((CObdelixResultXml)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.lornetro.com/XObdelix/xtrt11", ResponseNamespace="http://www.lornetro.com/XObdelix/xtrt11")]
        [return: System.Xml.Serialization.SoapElementAttribute("pgm")]
        public CObdelixResultXml getDescription(string publicName) {
            object[] results = this.Invoke("getDescription", new object[] {
                        publicName});
            return ((CObdelixResultXml)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.lornetro.com/XObdelix/xtrt11", ResponseNamespace="http://www.lornetro.com/XObdelix/xtrt11")]
        [return: System.Xml.Serialization.SoapElementAttribute("pgm")]
        public System.IAsyncResult BegingetDescription(string publicName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getDescription", new object[] {
                        publicName}, callback, asyncState);
        }
        
        public CObdelixResultXml EndgetDescription(System.IAsyncResult asyncResult) {
            // getDescription returns the same result type as runXml.
            object[] results = this.EndInvoke(asyncResult);
            return ((CObdelixResultXml)(results[0]));
        }
    }
}
namespace com.lornetro.wsvc {
    
    /// <summary>
    /// Result of a sub-program call: status, server messages, the XML output and technical timing
    /// data.
    /// </summary>
    public partial class CObdelixResultXml {
        /// <summary>
        /// Builds a readable dump of a call result; a null result gives only "HasResult=[False]".
        /// </summary>
        public static string dumpInString( CObdelixResultXml wObdelixResultXml ) {
            var sb = new System.Text.StringBuilder();
            var bl = ( wObdelixResultXml != null );
            addDescrInSB( sb, "HasResult", bl.ToString());
            if ( bl ) {
                sb.Append('\n');
                addDescrInSB( sb, "Status", wObdelixResultXml.status.ToString());
                // Only a status of zero or above is treated as valid; a negative status skips the
                // message list and the result XML.
                var isValidStatus = ( wObdelixResultXml.status > -1 );
                sb.Append('\n');
                addDescrInSB( sb, "HasValidStatus", isValidStatus.ToString());
                if ( isValidStatus ) {
                    var l = ( wObdelixResultXml.messages == null ? 0 : wObdelixResultXml.messages.Length );
                    sb.Append('\n');
                    addDescrInSB( sb, "nbMess", l.ToString());
                    for(var i = 0; i < l; i++ ) {
                        sb.Append('\n');
                        addDescrInSB( sb, i.ToString(), wObdelixResultXml.messages[i].type, wObdelixResultXml.messages[i].message );
                    }
                    var resultXml = wObdelixResultXml.resultXml;
                    var hasXmlResult = ( resultXml != null );
                    // No newline is appended first, so this entry follows the last message, or
                    // "nbMess", on the same line after a space.
                    addDescrInSB( sb, "HasResultXml", hasXmlResult.ToString());
                    if ( hasXmlResult ) {
                        sb.Append('\n');
                        // The XML is wrapped in newlines so it starts and ends on its own lines
                        // inside the brackets.
                        addDescrInSB( sb, "ResultXml",
                            '\n' + resultXml + '\n' );
                    }
                }
            }
            return sb.ToString();
        }

        private static System.Text.StringBuilder addDescrInSB( System.Text.StringBuilder aSB,string aId, string aValue, string aValueB ) {
            // Joins both values with " | ", so message 0 of type "1" with text "x" becomes "0=[1 |
            // x]".
            return addDescrInSB( aSB, aId, aValue + " | " + aValueB );
        }

        private static System.Text.StringBuilder addDescrInSB( System.Text.StringBuilder aSB,string aId, string aValue ) {
            // A space separates entries unless the buffer is empty or already ends with a newline,
            // so "HasResult=[True]" is followed by "\nStatus=[0]" with no space.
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
