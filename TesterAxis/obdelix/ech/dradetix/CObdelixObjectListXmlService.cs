/*
 * Client proxy for a SOAP RPC endpoint with two operations, query and getDescription, plus the
 * types its replies are read into. Each operation has a blocking method that passes its arguments
 * to SoapHttpClientProtocol.Invoke and casts element 0 of the reply, and a Begin/End pair that
 * splits the same exchange across BeginInvoke and EndInvoke. The proxy keeps only its Url and
 * inherited connection settings between calls. The result, message, key/value and technical-info
 * classes here are separate types from the same-named classes in the other namespaces and cannot
 * be cast across them.
 */
namespace WAWSVCSERVER_TESTER_AXIS.obdelix.ech.dradetix {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="CObdelixObjectListXmlSoapBinding", Namespace="http://www.lornetro.com/WSS")]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(CObdelixMessage))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(CObdelixParamKeyValue))]
    public class CObdelixObjectListXmlService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Sets the default endpoint; a caller may assign Url afterwards, and later requests go to
        /// the new value.
        /// </summary>
        public CObdelixObjectListXmlService() {
            this.Url = "http://wsserver.example:1898/adxwsvc/services/CObdelixObjectListXml";
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.lornetro.com/WSS", ResponseNamespace="http://www.lornetro.com/WSS")]
        [return: System.Xml.Serialization.SoapElementAttribute("queryReturn")]
        public CObdelixResultXml query(string publicName, CObdelixParamKeyValue[] objectKeys, int listSize) {
            // Invoke finds the operation by this string, so it must match the method's SOAP name;
            // the array order publicName, objectKeys, listSize is the parameter order of the RPC
            // body. A SOAP fault from the server is thrown here as SoapException.
            object[] results = this.Invoke("query", new object[]{publicName,objectKeys,listSize});
            // Element 0 holds the value mapped from queryReturn; a null reply stays null through
            // the cast, and any other type throws InvalidCastException.
            return ((CObdelixResultXml)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult Beginquery(string publicName, CObdelixParamKeyValue[] objectKeys, int listSize, System.AsyncCallback callback, object asyncState) {
            // Starts the same request without blocking; the returned IAsyncResult must later go to
            // Endquery, and the callback, if given, runs when the exchange finishes.
            return this.BeginInvoke("query", new object[]{publicName,objectKeys,listSize}, callback, asyncState);
        }
        
        /// <remarks/>
        public CObdelixResultXml Endquery(System.IAsyncResult asyncResult) {
            // Waits for the exchange begun by Beginquery if it is still running; errors of that
            // exchange are thrown from here.
            object[] results = this.EndInvoke(asyncResult);
            return ((CObdelixResultXml)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.lornetro.com/WSS", ResponseNamespace="http://www.lornetro.com/WSS")]
        [return: System.Xml.Serialization.SoapElementAttribute("getDescriptionReturn")]
        public CObdelixResultXml getDescription(string publicName) {
            // Only the public name goes on the wire.
            object[] results = this.Invoke("getDescription", new object[]{publicName});
            return ((CObdelixResultXml)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetDescription(string publicName, System.AsyncCallback callback, object asyncState) {
            // Asynchronous start of getDescription, completed by EndgetDescription.
            return this.BeginInvoke("getDescription", new object[]{publicName}, callback, asyncState);
        }
        
        /// <remarks/>
        public CObdelixResultXml EndgetDescription(System.IAsyncResult asyncResult) {
            // Blocks until the reply is in, then unpacks element 0 as the synchronous form does.
            object[] results = this.EndInvoke(asyncResult);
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
