/*
 * Calls a remote SOAP service over HTTP to run an XML sub-program by its public name, or to fetch
 * that sub-program's description. The client class inherits SoapHttpClientProtocol, which
 * serializes the arguments, posts them to Url and deserializes the reply into a CObdelixResultXml.
 * That result carries messages, result XML, a status code and timing details. Each operation has a
 * blocking call and a Begin/End pair, and an End method must receive the IAsyncResult returned by
 * its matching Begin.
 */
#pragma warning disable 1591, 108

namespace WAWSVCSERVER_TESTER_AXIS.obdelix.ech.belralin {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    
    
    /// <summary>
    /// The SoapInclude attribute below registers CObdelixMessage with the serializer, so the
    /// elements of the messages array are read back as that type.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="CObdelixSubProgramXmlSoapBinding", Namespace="http://www.lornetro.com/WSS")]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(CObdelixMessage))]
    public class CObdelixSubProgramXmlService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public CObdelixSubProgramXmlService() {
            // This is only the default endpoint, so assign Url before the first call to reach
            // another server.
            this.Url = "http://erpserver.example:1898/adxwsvc/services/CObdelixSubProgramXml";
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.lornetro.com/WSS", ResponseNamespace="http://www.lornetro.com/WSS")]
        [return: System.Xml.Serialization.SoapElementAttribute("runXmlReturn")]
        public CObdelixResultXml runXml(string publicName, string inputXml) {
            // Parameters are sent in array order as RPC-encoded parts, so that order must match
            // the service signature. results[0] holds the runXmlReturn element.
            object[] results = this.Invoke("runXml", new object[] {
                        publicName,
                        inputXml});
            return ((CObdelixResultXml)(results[0]));
        }

        public System.IAsyncResult BeginrunXml(string publicName, string inputXml, System.AsyncCallback callback, object asyncState) {
            // Returns at once, and the reply is only available by passing the returned
            // IAsyncResult to EndrunXml, which blocks until the reply arrives.
            return this.BeginInvoke("runXml", new object[] {
                        publicName,
                        inputXml}, callback, asyncState);
        }
        
        public CObdelixResultXml EndrunXml(System.IAsyncResult asyncResult) {
            // EndInvoke rethrows any fault raised by the call, such as a SoapException for a
            // server fault.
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

    /// <summary>
    /// Public field names become the wire element names, so renaming a field stops its value from
    /// being read from replies.
    /// </summary>
    [System.Xml.Serialization.SoapTypeAttribute("CObdelixResultXml", "http://www.lornetro.com/WSS")]
    public class CObdelixResultXml {
        
        public CObdelixMessage[] messages;
        
        public string resultXml;
        
        public int status;
        
        public CObdelixTechnicalInfos technicalInfos;
    }

    [System.Xml.Serialization.SoapTypeAttribute("CObdelixMessage", "http://www.lornetro.com/WSS")]
    public class CObdelixMessage {
        
        public string message;
        
        public string type;
    }

    [System.Xml.Serialization.SoapTypeAttribute("CObdelixTechnicalInfos", "http://www.lornetro.com/WSS")]
    public class CObdelixTechnicalInfos {
        
        /// <summary>
        /// These fields are only filled from the reply, and an element missing from it leaves its
        /// field at the default of false, 0 or null.
        /// </summary>
        public bool busy;
        
        public bool changeLanguage;
        
        public bool changeUserId;
        
        public bool flushObdelix;
        
        public double loadWebsDuration;
        
        public int nbDistributionCycle;
        
        public double poolDistribDuration;
        
        public int poolEntryIdx;
        
        public double poolExecDuration;
        
        public double poolRequestDuration;
        
        public double poolWaitDuration;
        
        public string processReport;
        
        public int processReportSize;
        
        public bool reloadWebs;
        
        public bool resumitAfterDBOpen;
        
        public int rowInDistribStack;
        
        public double totalDuration;
        
        public string traceRequest;
        
        public int traceRequestSize;
    }
}
