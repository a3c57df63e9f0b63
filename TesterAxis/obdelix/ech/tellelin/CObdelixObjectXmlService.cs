/*
 * Client proxy for a SOAP RPC endpoint that saves, reads, modifies, deletes and runs actions on
 * objects named by a public name, inserts and deletes lines within a block, and returns
 * descriptions, with the types its replies are read into. Objects are addressed either by
 * CObdelixParamKeyValue arrays or by an XML string. Every operation has a blocking method over
 * Invoke and a Begin/End pair over BeginInvoke and EndInvoke, each returning element 0 of the
 * reply as CObdelixResultXml. The two actionObject overloads share one request element but are
 * told apart on the proxy by the message name actionObject1.
 */
namespace WAWSVCSERVER_TESTER_AXIS.obdelix.ech.tellelin {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="CObdelixObjectXmlSoapBinding", Namespace="http://www.lornetro.com/WSS")]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(CObdelixMessage))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(CObdelixParamKeyValue))]
    public class CObdelixObjectXmlService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Default endpoint for this proxy; assigning Url later redirects the following calls, as
        /// the console tester does with its sub-program proxy.
        /// </summary>
        public CObdelixObjectXmlService() {
            this.Url = "http://wsserver.example:1898/adxwsvc/services/CObdelixObjectXml";
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.lornetro.com/WSS", ResponseNamespace="http://www.lornetro.com/WSS")]
        [return: System.Xml.Serialization.SoapElementAttribute("saveReturn")]
        public CObdelixResultXml save(string publicName, string objectXml) {
            // The object is passed whole as an XML string; the array order publicName, objectXml
            // is the parameter order of the RPC body.
            object[] results = this.Invoke("save", new object[]{publicName,objectXml});
            // Element 0 is the value mapped from saveReturn; a SOAP fault never reaches this line
            // because Invoke throws SoapException first.
            return ((CObdelixResultXml)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult Beginsave(string publicName, string objectXml, System.AsyncCallback callback, object asyncState) {
            // Non-blocking save; the caller keeps the IAsyncResult and must pass it to Endsave to
            // get the result or the error.
            return this.BeginInvoke("save", new object[]{publicName,objectXml}, callback, asyncState);
        }
        
        /// <remarks/>
        public CObdelixResultXml Endsave(System.IAsyncResult asyncResult) {
            // Waits for the save begun by Beginsave; errors of that exchange are thrown from this
            // call.
            object[] results = this.EndInvoke(asyncResult);
            return ((CObdelixResultXml)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.lornetro.com/WSS", ResponseNamespace="http://www.lornetro.com/WSS")]
        [return: System.Xml.Serialization.SoapElementAttribute("deleteReturn")]
        public CObdelixResultXml delete(string publicName, CObdelixParamKeyValue[] objectKeys) {
            // Delete addresses the object only by its key/value pairs; no object content is sent.
            object[] results = this.Invoke("delete", new object[]{publicName,objectKeys});
            // Same unpacking as save: element 0, mapped from deleteReturn, cast to this
            // namespace's result type.
            return ((CObdelixResultXml)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult Begindelete(string publicName, CObdelixParamKeyValue[] objectKeys, System.AsyncCallback callback, object asyncState) {
            // Starts delete asynchronously; callback and asyncState are handed unchanged to
            // BeginInvoke.
            return this.BeginInvoke("delete", new object[]{publicName,objectKeys}, callback, asyncState);
        }
        
        /// <remarks/>
        public CObdelixResultXml Enddelete(System.IAsyncResult asyncResult) {
            // Completes a Begindelete call, blocking if the reply has not arrived.
            object[] results = this.EndInvoke(asyncResult);
            return ((CObdelixResultXml)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.lornetro.com/WSS", ResponseNamespace="http://www.lornetro.com/WSS")]
        [return: System.Xml.Serialization.SoapElementAttribute("readReturn")]
        public CObdelixResultXml read(string publicName, CObdelixParamKeyValue[] objectKeys) {
            // Read takes exactly the same arguments as delete, so only this name string tells them
            // apart; writing "delete" here would delete the object instead of reading it.
            object[] results = this.Invoke("read", new object[]{publicName,objectKeys});
            // The operation has no out parameters, so the array holds only the readReturn value at
            // element 0.
            return ((CObdelixResultXml)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult Beginread(string publicName, CObdelixParamKeyValue[] objectKeys, System.AsyncCallback callback, object asyncState) {
            // Asynchronous read; its handle is completed by Endread.
            return this.BeginInvoke("read", new object[]{publicName,objectKeys}, callback, asyncState);
        }
        
        /// <remarks/>
        public CObdelixResultXml Endread(System.IAsyncResult asyncResult) {
            // Blocks until the read reply arrives or fails.
            object[] results = this.EndInvoke(asyncResult);
            return ((CObdelixResultXml)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.lornetro.com/WSS", ResponseNamespace="http://www.lornetro.com/WSS")]
        [return: System.Xml.Serialization.SoapElementAttribute("modifyReturn")]
        public CObdelixResultXml modify(string publicName, CObdelixParamKeyValue[] objectKeys, string objectXml) {
            // Modify is the only operation here that sends both the keys locating the object and
            // its objectXml; the array order publicName, objectKeys, objectXml must match the
            // signature.
            object[] results = this.Invoke("modify", new object[]{publicName,objectKeys,objectXml});
            return ((CObdelixResultXml)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult Beginmodify(string publicName, CObdelixParamKeyValue[] objectKeys, string objectXml, System.AsyncCallback callback, object asyncState) {
            // Non-blocking modify with the same three arguments in the same order.
            return this.BeginInvoke("modify", new object[]{publicName,objectKeys,objectXml}, callback, asyncState);
        }
        
        /// <remarks/>
        public CObdelixResultXml Endmodify(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CObdelixResultXml)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.lornetro.com/WSS", ResponseNamespace="http://www.lornetro.com/WSS")]
        [return: System.Xml.Serialization.SoapElementAttribute("actionObjectReturn")]
        public CObdelixResultXml actionObject(string publicName, string actionCode, string objectXml) {
            // This overload sends an action code with the object as XML; it keeps the plain SOAP
            // name actionObject, which the key-based overload therefore cannot use.
            object[] results = this.Invoke("actionObject", new object[]{publicName,actionCode,objectXml});
            return ((CObdelixResultXml)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginactionObject(string publicName, string actionCode, string objectXml, System.AsyncCallback callback, object asyncState) {
            // Starts the XML-based actionObject; the key-based form has its own
            // BeginactionObject1.
            return this.BeginInvoke("actionObject", new object[]{publicName,actionCode,objectXml}, callback, asyncState);
        }
        
        /// <remarks/>
        public CObdelixResultXml EndactionObject(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CObdelixResultXml)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestElementName="actionObject", RequestNamespace="http://www.lornetro.com/WSS", ResponseElementName="actionObjectResponse", ResponseNamespace="http://www.lornetro.com/WSS")]
        [System.Web.Services.WebMethodAttribute(MessageName="actionObject1")]
        [return: System.Xml.Serialization.SoapElementAttribute("actionObjectReturn")]
        public CObdelixResultXml actionObject(string publicName, string actionCode, CObdelixParamKeyValue[] objectKeys) {
            // The key-based overload is mapped to message name actionObject1, so both overloads
            // can exist on one proxy; the string here must match that name. The request element
            // stays actionObject.
            object[] results = this.Invoke("actionObject1", new object[]{publicName,actionCode,objectKeys});
            // Element 0 is mapped from actionObjectReturn, the same return element the XML-based
            // overload reads.
            return ((CObdelixResultXml)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginactionObject1(string publicName, string actionCode, CObdelixParamKeyValue[] objectKeys, System.AsyncCallback callback, object asyncState) {
            // Passes the message name actionObject1 so the request is built from the key-based
            // overload's parameter list rather than the XML-based one.
            return this.BeginInvoke("actionObject1", new object[]{publicName,actionCode,objectKeys}, callback, asyncState);
        }
        
        /// <remarks/>
        public CObdelixResultXml EndactionObject1(System.IAsyncResult asyncResult) {
            // Waits for a BeginactionObject1 request and returns element 0 of its reply.
            object[] results = this.EndInvoke(asyncResult);
            return ((CObdelixResultXml)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.lornetro.com/WSS", ResponseNamespace="http://www.lornetro.com/WSS")]
        [return: System.Xml.Serialization.SoapElementAttribute("deleteLinesReturn")]
        public CObdelixResultXml deleteLines(string publicName, CObdelixParamKeyValue[] objectKeys, string blocKey, string[] lineKeys) {
            // Sends the object keys, one blocKey string and an array of lineKeys strings, in this
            // order.
            object[] results = this.Invoke("deleteLines", new object[]{publicName,objectKeys,blocKey,lineKeys});
            return ((CObdelixResultXml)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegindeleteLines(string publicName, CObdelixParamKeyValue[] objectKeys, string blocKey, string[] lineKeys, System.AsyncCallback callback, object asyncState) {
            // Asynchronous deleteLines with the same argument order.
            return this.BeginInvoke("deleteLines", new object[]{publicName,objectKeys,blocKey,lineKeys}, callback, asyncState);
        }
        
        /// <remarks/>
        public CObdelixResultXml EnddeleteLines(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CObdelixResultXml)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.lornetro.com/WSS", ResponseNamespace="http://www.lornetro.com/WSS")]
        [return: System.Xml.Serialization.SoapElementAttribute("insertLinesReturn")]
        public CObdelixResultXml insertLines(string publicName, CObdelixParamKeyValue[] objectKeys, string blocKey, string lineKey, string lineXml) {
            // Unlike deleteLines, which takes an array of line keys, insertLines takes a single
            // lineKey together with one lineXml string.
            object[] results = this.Invoke("insertLines", new object[]{publicName,objectKeys,blocKey,lineKey,lineXml});
            return ((CObdelixResultXml)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegininsertLines(string publicName, CObdelixParamKeyValue[] objectKeys, string blocKey, string lineKey, string lineXml, System.AsyncCallback callback, object asyncState) {
            // Non-blocking insertLines; the five arguments keep the synchronous order.
            return this.BeginInvoke("insertLines", new object[]{publicName,objectKeys,blocKey,lineKey,lineXml}, callback, asyncState);
        }
        
        /// <remarks/>
        public CObdelixResultXml EndinsertLines(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CObdelixResultXml)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.lornetro.com/WSS", ResponseNamespace="http://www.lornetro.com/WSS")]
        [return: System.Xml.Serialization.SoapElementAttribute("getDescriptionReturn")]
        public CObdelixResultXml getDescription(string publicName) {
            // Only the public name is sent; the reply uses the same result type as every other
            // operation on this proxy.
            object[] results = this.Invoke("getDescription", new object[]{publicName});
            return ((CObdelixResultXml)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetDescription(string publicName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getDescription", new object[]{publicName}, callback, asyncState);
        }
        
        /// <remarks/>
        public CObdelixResultXml EndgetDescription(System.IAsyncResult asyncResult) {
            // Like the other End methods, it returns element 0 of EndInvoke's array cast to this
            // namespace's CObdelixResultXml.
            object[] results = this.EndInvoke(asyncResult);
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

}
