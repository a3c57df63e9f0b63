/*
 * Calls a remote SOAP service over HTTP, exposing two RPC-encoded operations, query and
 * getDescription, each in a blocking form and a Begin/End asynchronous pair. Each call packs its
 * arguments into an object array in parameter order and hands it to the base protocol, which
 * serializes the request and deserializes the reply. The reply always arrives as
 * CObdelixResultXml, which bundles a status code, message list, result XML text and timing
 * details. The SoapInclude attributes register the message and key/value types so the serializer
 * can handle them inside encoded payloads.
 */
namespace WAWSVCSERVER_TESTER_AXIS.obdelix.ech.dradetix {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    
    
    /// <remarks/>
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(CObdelixMessage))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(CObdelixParamKeyValue))]
    [System.Web.Services.WebServiceBindingAttribute(Name="CObdelixObjectListXmlSoapBinding", Namespace="http://www.lornetro.com/WSS")]
    [DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CObdelixObjectListXmlService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <remarks/>
        public CObdelixObjectListXmlService() {
            // Default endpoint; callers can assign Url on an instance before calling to target
            // another server.
            this.Url = "http://erp-server.example:1898/adxwsvc/services/CObdelixObjectListXml";
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.lornetro.com/WSS", ResponseNamespace="http://www.lornetro.com/WSS")]
        [return: System.Xml.Serialization.SoapElementAttribute("queryReturn")]
        public CObdelixResultXml query(string publicName, CObdelixParamKeyValue[] objectKeys, int listSize) {
            // The operation name must match this method so the base class finds its SoapRpcMethod
            // metadata, and the array order must match the parameters; a SOAP fault from the
            // server surfaces as a SoapException here.
            object[] results = this.Invoke("query", new object[] {
                        publicName,
                        objectKeys,
                        listSize});
            // Invoke returns the return value first, followed by any out parameters; query has
            // none, so index 0 is the whole result.
            return ((CObdelixResultXml)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult Beginquery(string publicName, CObdelixParamKeyValue[] objectKeys, int listSize, System.AsyncCallback callback, object asyncState) {
            // Starts the request without blocking; callback runs when it completes, and asyncState
            // comes back through the IAsyncResult's AsyncState property.
            return this.BeginInvoke("query", new object[] {
                        publicName,
                        objectKeys,
                        listSize}, callback, asyncState);
        }
        
        /// <remarks/>
        public CObdelixResultXml Endquery(System.IAsyncResult asyncResult) {
            // Accepts the IAsyncResult returned by Beginquery; it blocks if the call is still
            // running and rethrows any failure the request produced.
            object[] results = this.EndInvoke(asyncResult);
            // Same layout as the synchronous call: element 0 holds the deserialized result.
            return ((CObdelixResultXml)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.lornetro.com/WSS", ResponseNamespace="http://www.lornetro.com/WSS")]
        [return: System.Xml.Serialization.SoapElementAttribute("getDescriptionReturn")]
        public CObdelixResultXml getDescription(string publicName) {
            // Only a name is sent, so this returns a result in the same CObdelixResultXml shape as
            // query.
            object[] results = this.Invoke("getDescription", new object[] {
                        publicName});
            // Element 0 holds the getDescriptionReturn value.
            return ((CObdelixResultXml)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetDescription(string publicName, System.AsyncCallback callback, object asyncState) {
            // Begin half of getDescription; pair it with EndgetDescription to collect the result.
            return this.BeginInvoke("getDescription", new object[] {
                        publicName}, callback, asyncState);
        }
        
        /// <remarks/>
        public CObdelixResultXml EndgetDescription(System.IAsyncResult asyncResult) {
            // Blocks until the matching BegingetDescription call finishes, then rethrows any error
            // it raised.
            object[] results = this.EndInvoke(asyncResult);
            // Casts the single returned value, as the blocking form does.
            return ((CObdelixResultXml)(results[0]));
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("CObdelixParamKeyValue", "http://www.lornetro.com/WSS")]
    public class CObdelixParamKeyValue {
        /// <remarks/>
        public string key;
        
        /// <remarks/>
        public string value;
    }

    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("CObdelixTechnicalInfos", "http://www.lornetro.com/WSS")]
    public class CObdelixTechnicalInfos {
        
        /// <remarks/>
        public bool busy;
        
        /// <remarks/>
        public bool changeLanguage;
        
        /// <remarks/>
        public bool changeUserId;
        
        /// <remarks/>
        public bool flushObdelix;
        
        /// <remarks/>
        public double loadWebsDuration;
        
        /// <remarks/>
        public int nbDistributionCycle;
        
        /// <remarks/>
        public double poolDistribDuration;
        
        /// <remarks/>
        public int poolEntryIdx;
        
        /// <remarks/>
        public double poolExecDuration;
        
        /// <remarks/>
        public double poolRequestDuration;
        
        /// <remarks/>
        public double poolWaitDuration;
        
        /// <remarks/>
        public string processReport;
        
        /// <remarks/>
        public int processReportSize;
        
        /// <remarks/>
        public bool reloadWebs;
        
        /// <remarks/>
        public bool resumitAfterDBOpen;
        
        /// <remarks/>
        public int rowInDistribStack;
        
        /// <remarks/>
        public double totalDuration;
        
        /// <remarks/>
        public string traceRequest;
        
        /// <remarks/>
        public int traceRequestSize;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("CObdelixMessage", "http://www.lornetro.com/WSS")]
    public class CObdelixMessage {
        /// <remarks/>
        public string message;
        
        /// <remarks/>
        public string type;
    }

    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("CObdelixResultXml", "http://www.lornetro.com/WSS")]
    public class CObdelixResultXml {
        /// <remarks/>
        public CObdelixMessage[] messages;
        
        /// <remarks/>
        public string resultXml;
        
        /// <remarks/>
        public int status;
        
        /// <remarks/>
        public CObdelixTechnicalInfos technicalInfos;
    }
}
