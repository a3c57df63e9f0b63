/*
 * Client proxy for a SOAP RPC endpoint that sends a public name with an XML input string to
 * runXml, or asks for a description by public name, with the types its replies are read into. The
 * console tester creates this proxy, replaces its default Url, turns off Expect100Continue, calls
 * runXml once and prints the status and message count of the returned CObdelixResultXml. Each
 * operation has a blocking method over Invoke and a Begin/End pair over BeginInvoke and EndInvoke,
 * all returning element 0 of the reply. Only CObdelixMessage is registered with SoapInclude, since
 * no key/value type appears in these operations.
 */
namespace WAWSVCSERVER_TESTER_AXIS.obdelix.ech.zenvirio_spgm {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="CObdelixSubProgramXmlSoapBinding", Namespace="http://www.lornetro.com/WSS")]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(CObdelixMessage))]
    public class CObdelixSubProgramXmlService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Default endpoint; TesterAxis.callSpgm overwrites Url right after construction, so this
        /// value applies only to other callers.
        /// </summary>
        public CObdelixSubProgramXmlService() {
            this.Url = "http://wsserver.example:1898/adxwsvc/services/CObdelixSubProgramXml";
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.lornetro.com/WSS", ResponseNamespace="http://www.lornetro.com/WSS")]
        [return: System.Xml.Serialization.SoapElementAttribute("runXmlReturn")]
        public CObdelixResultXml runXml(string publicName, string inputXml) {
            // The input XML travels as a plain string; the tester sends a PARAM document of FLD
            // elements, and nothing here parses or validates it before sending.
            object[] results = this.Invoke("runXml", new object[]{publicName,inputXml});
            // Element 0 is the runXmlReturn value; the operation has no out parameters, so the
            // array holds nothing else.
            return ((CObdelixResultXml)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginrunXml(string publicName, string inputXml, System.AsyncCallback callback, object asyncState) {
            // Non-blocking runXml; the callback receives the IAsyncResult that EndrunXml needs.
            return this.BeginInvoke("runXml", new object[]{publicName,inputXml}, callback, asyncState);
        }
        
        /// <remarks/>
        public CObdelixResultXml EndrunXml(System.IAsyncResult asyncResult) {
            // Waits for the BeginrunXml exchange and throws any error from it.
            object[] results = this.EndInvoke(asyncResult);
            return ((CObdelixResultXml)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.lornetro.com/WSS", ResponseNamespace="http://www.lornetro.com/WSS")]
        [return: System.Xml.Serialization.SoapElementAttribute("getDescriptionReturn")]
        public CObdelixResultXml getDescription(string publicName) {
            // Asks only for the description of publicName; no input XML is sent.
            object[] results = this.Invoke("getDescription", new object[]{publicName});
            return ((CObdelixResultXml)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetDescription(string publicName, System.AsyncCallback callback, object asyncState) {
            // Asynchronous getDescription, completed by EndgetDescription.
            return this.BeginInvoke("getDescription", new object[]{publicName}, callback, asyncState);
        }
        
        /// <remarks/>
        public CObdelixResultXml EndgetDescription(System.IAsyncResult asyncResult) {
            // Blocks until the description reply is in.
            object[] results = this.EndInvoke(asyncResult);
            // Returns element 0 cast to this namespace's result type, the one TesterAxis reaches
            // through its using directive.
            return ((CObdelixResultXml)(results[0]));
        }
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
    
    /// <remarks/>
    [System.Xml.Serialization.SoapTypeAttribute("CObdelixMessage", "http://www.lornetro.com/WSS")]
    public class CObdelixMessage {
        /// <remarks/>
        public string message;
        
        /// <remarks/>
        public string type;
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

}
