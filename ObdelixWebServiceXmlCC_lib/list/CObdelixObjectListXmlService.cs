/*
 * A SOAP client for a remote list service. Each operation has a blocking method built on Invoke,
 * plus a Begin/End pair that starts the same call with BeginInvoke and collects it with EndInvoke.
 * The base protocol class encodes arguments in RPC style, as the binding and method attributes
 * direct. Each result comes back as an object array whose first element is cast to the result
 * type.
 */
namespace com.lornetro.wsvc.list {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="CObdelixObjectListXmlSoapBinding", Namespace="http://www.lornetro.com/WSS")]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(CObdelixMessage))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(CObdelixParamKeyValue))]
    public class CObdelixObjectListXmlService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public CObdelixObjectListXmlService() {
            // This is the default endpoint; assign Url before a call to target another server.
            this.Url = "http://erp-server.example:1898/adxwsvc/services/CObdelixObjectListXml";
        }
        
        /// <summary>
        /// The web method that Beginquery names; the client protocol reads its SOAP form here.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.lornetro.com/WSS", ResponseNamespace="http://www.lornetro.com/WSS")]
        [return: System.Xml.Serialization.SoapElementAttribute("queryReturn")]
        public CObdelixResultXml query(string publicName, CObdelixParamKeyValue[] objectKeys, int listSize) {
            // Invoke matches array entries to the method's parameters by position, so their order
            // must follow the signature.
            object[] results = this.Invoke("query", new object[] {
                        publicName,
                        objectKeys,
                        listSize});
            // Element zero holds the queryReturn value; a SOAP fault surfaces as an exception from
            // Invoke before this cast.
            return ((CObdelixResultXml)(results[0]));
        }
        
        public System.IAsyncResult Beginquery(string publicName, CObdelixParamKeyValue[] objectKeys, int listSize, System.AsyncCallback callback, object asyncState) {
            // This returns at once; asyncState is handed back through the IAsyncResult passed to
            // the callback.
            return this.BeginInvoke("query", new object[] {
                        publicName,
                        objectKeys,
                        listSize}, callback, asyncState);
        }
        
        public CObdelixResultXml Endquery(System.IAsyncResult asyncResult) {
            // EndInvoke blocks until the response arrives and rethrows any fault, so the
            // IAsyncResult must come from Beginquery.
            object[] results = this.EndInvoke(asyncResult);
            return ((CObdelixResultXml)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.lornetro.com/WSS", ResponseNamespace="http://www.lornetro.com/WSS")]
        [return: System.Xml.Serialization.SoapElementAttribute("getDescriptionReturn")]
        public CObdelixResultXml getDescription(string publicName) {
            object[] results = this.Invoke("getDescription", new object[] {
                        publicName});
            return ((CObdelixResultXml)(results[0]));
        }
        
        public System.IAsyncResult BegingetDescription(string publicName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getDescription", new object[] {
                        publicName}, callback, asyncState);
        }
        
        public CObdelixResultXml EndgetDescription(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CObdelixResultXml)(results[0]));
        }
    }
}
