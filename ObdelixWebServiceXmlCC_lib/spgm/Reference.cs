/*
 * Acts as a SOAP client for a sub-program service and exposes two operations. runXml sends a
 * public name with an input XML string, and getDescription sends only the public name; both return
 * a CObdelixResultXml. Each operation has a blocking form and a Begin/End pair, and the
 * IAsyncResult from a Begin call must be handed to the matching End call. The binding is declared
 * in the WSS namespace, but every request and response uses the xtrt11 namespace.
 */
namespace com.lornetro.wsvc.spgm {

    /// <summary>
    /// Registering CObdelixMessage with the serializer lets the messages array inside a result be
    /// read from the SOAP response.
    /// </summary>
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
            // Invoke blocks until the response arrives and sends the values positionally under the
            // operation name, so their order must match the service's parameters.
            object[] results = this.Invoke("runXml", new object[] {
                        publicName,
                        inputXml});
            // An RPC call has one return value, so it is always at index 0.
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
        
        /// <summary>
        /// The response element here is named "pgm", not "result" as for runXml, so a renamed
        /// element would deserialize as missing.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.lornetro.com/XObdelix/xtrt11", ResponseNamespace="http://www.lornetro.com/XObdelix/xtrt11")]
        [return: System.Xml.Serialization.SoapElementAttribute("pgm")]
        public CObdelixResultXml getDescription(string publicName) {
            // Only the public name is sent; no input XML is needed to describe the sub-program.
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
