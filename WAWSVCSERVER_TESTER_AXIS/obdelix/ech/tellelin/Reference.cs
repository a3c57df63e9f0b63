/*
 * Acts as a SOAP client proxy built on SoapHttpClientProtocol for a remote object service that
 * uses RPC-style encoding. Each remote operation has a blocking method that passes the operation
 * name and its arguments to Invoke. It also has a Begin/End pair that does the same through
 * BeginInvoke and EndInvoke. Every reply is an object array whose first slot is cast to
 * CObdelixResultXml, which carries messages, a resultXml string, an integer status and
 * CObdelixTechnicalInfos. Objects are addressed by a public name plus arrays of
 * CObdelixParamKeyValue pairs. The endpoint comes from Url, which the constructor sets and callers
 * may change before any call.
 */
namespace WAWSVCSERVER_TESTER_AXIS.obdelix.ech.tellelin {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Web.Services;


    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="CObdelixObjectXmlSoapBinding", Namespace="http://www.lornetro.com/WSS")]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(CObdelixMessage))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(CObdelixParamKeyValue))]
    public class CObdelixObjectXmlService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public CObdelixObjectXmlService() {
            // SoapHttpClientProtocol reads Url at each call, so assigning Url on an instance after
            // construction redirects every later blocking and Begin call on that instance.
            this.Url = "http://erp-host.example:1898/adxwsvc/services/CObdelixObjectXml";
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.lornetro.com/WSS", ResponseNamespace="http://www.lornetro.com/WSS")]
        [return: System.Xml.Serialization.SoapElementAttribute("saveReturn")]
        public CObdelixResultXml save(string publicName, string objectXml) {
            // Invoke finds the save method's SOAP metadata by this name and serializes the array
            // by position as publicName then objectXml. It blocks until the reply is parsed. A
            // SOAP fault surfaces as a SoapException and a transport failure as a WebException.
            object[] results = this.Invoke("save", new object[] {
                        publicName,
                        objectXml});
            // Slot 0 holds the method's return value, and there are no out or ref parameters. A
            // null there casts to null, while any other type throws InvalidCastException.
            return ((CObdelixResultXml)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult Beginsave(string publicName, string objectXml, System.AsyncCallback callback, object asyncState) {
            // BeginInvoke reuses the metadata of the blocking save method named here and returns
            // at once. The callback, if any, runs when the reply arrives, and asyncState is
            // exposed on the returned IAsyncResult.
            return this.BeginInvoke("save", new object[] {
                        publicName,
                        objectXml}, callback, asyncState);
        }
        
        /// <remarks/>
        public CObdelixResultXml Endsave(System.IAsyncResult asyncResult) {
            // EndInvoke must receive the IAsyncResult that Beginsave returned on this same
            // instance. It blocks until the call completes and rethrows any fault or transport
            // error raised while the call ran.
            object[] results = this.EndInvoke(asyncResult);
            // This uses the same slot-0 cast as the blocking save, so both paths yield the same
            // kind of object for the same reply.
            return ((CObdelixResultXml)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.lornetro.com/WSS", ResponseNamespace="http://www.lornetro.com/WSS")]
        [return: System.Xml.Serialization.SoapElementAttribute("deleteReturn")]
        public CObdelixResultXml delete(string publicName, CObdelixParamKeyValue[] objectKeys) {
            // delete identifies its target by an array of key/value pairs instead of an XML
            // string. Nothing here checks objectKeys for null or emptiness, so how such input is
            // handled is left to the server.
            object[] results = this.Invoke("delete", new object[] {
                        publicName,
                        objectKeys});
            // The method does not inspect status or messages. A reply reporting failure therefore
            // returns normally, and only SOAP faults or transport errors become exceptions.
            return ((CObdelixResultXml)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult Begindelete(string publicName, CObdelixParamKeyValue[] objectKeys, System.AsyncCallback callback, object asyncState) {
            // The argument order must stay identical to delete's parameter list, because
            // BeginInvoke serializes against delete's signature.
            return this.BeginInvoke("delete", new object[] {
                        publicName,
                        objectKeys}, callback, asyncState);
        }
        
        /// <remarks/>
        public CObdelixResultXml Enddelete(System.IAsyncResult asyncResult) {
            // Pass only the IAsyncResult returned by Begindelete; results from another operation's
            // Begin method are not interchangeable.
            object[] results = this.EndInvoke(asyncResult);
            return ((CObdelixResultXml)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.lornetro.com/WSS", ResponseNamespace="http://www.lornetro.com/WSS")]
        [return: System.Xml.Serialization.SoapElementAttribute("readReturn")]
        public CObdelixResultXml read(string publicName, CObdelixParamKeyValue[] objectKeys) {
            // read sends the same publicName and key-array shape as delete. Any data in the reply
            // stays an unparsed string in resultXml.
            object[] results = this.Invoke("read", new object[] {
                        publicName,
                        objectKeys});
            return ((CObdelixResultXml)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult Beginread(string publicName, CObdelixParamKeyValue[] objectKeys, System.AsyncCallback callback, object asyncState) {
            // This is bound to read's metadata by name, so the two argument lists must change
            // together.
            return this.BeginInvoke("read", new object[] {
                        publicName,
                        objectKeys}, callback, asyncState);
        }
        
        /// <remarks/>
        public CObdelixResultXml Endread(System.IAsyncResult asyncResult) {
            // This blocks if the read has not finished yet.
            object[] results = this.EndInvoke(asyncResult);
            return ((CObdelixResultXml)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.lornetro.com/WSS", ResponseNamespace="http://www.lornetro.com/WSS")]
        [return: System.Xml.Serialization.SoapElementAttribute("modifyReturn")]
        public CObdelixResultXml modify(string publicName, CObdelixParamKeyValue[] objectKeys, string objectXml) {
            // modify is the only operation that sends both a key array and an XML string. The
            // serializer pairs values with parameters by position, so this order must match the
            // method's signature.
            object[] results = this.Invoke("modify", new object[] {
                        publicName,
                        objectKeys,
                        objectXml});
            return ((CObdelixResultXml)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult Beginmodify(string publicName, CObdelixParamKeyValue[] objectKeys, string objectXml, System.AsyncCallback callback, object asyncState) {
            // Order publicName, objectKeys, objectXml, as in modify.
            return this.BeginInvoke("modify", new object[] {
                        publicName,
                        objectKeys,
                        objectXml}, callback, asyncState);
        }
        
        /// <remarks/>
        public CObdelixResultXml Endmodify(System.IAsyncResult asyncResult) {
            // Faults from the asynchronous modify reappear here, not in Beginmodify.
            object[] results = this.EndInvoke(asyncResult);
            return ((CObdelixResultXml)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.lornetro.com/WSS", ResponseNamespace="http://www.lornetro.com/WSS")]
        [return: System.Xml.Serialization.SoapElementAttribute("actionObjectReturn")]
        public CObdelixResultXml actionObject(string publicName, string actionCode, string objectXml) {
            // This string-payload overload keeps the plain operation name. The key-array overload
            // below is registered under "actionObject1", so Invoke can tell the two apart even
            // though C# distinguishes them by parameter type.
            object[] results = this.Invoke("actionObject", new object[] {
                        publicName,
                        actionCode,
                        objectXml});
            return ((CObdelixResultXml)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginactionObject(string publicName, string actionCode, string objectXml, System.AsyncCallback callback, object asyncState) {
            // This Begin method pairs only with the string-payload overload; the key-array
            // overload has its own Begin/End methods with the 1 suffix.
            return this.BeginInvoke("actionObject", new object[] {
                        publicName,
                        actionCode,
                        objectXml}, callback, asyncState);
        }
        
        /// <remarks/>
        public CObdelixResultXml EndactionObject(System.IAsyncResult asyncResult) {
            // Pass only the IAsyncResult from BeginactionObject here.
            object[] results = this.EndInvoke(asyncResult);
            return ((CObdelixResultXml)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestElementName="actionObject", RequestNamespace="http://www.lornetro.com/WSS", ResponseElementName="actionObjectResponse", ResponseNamespace="http://www.lornetro.com/WSS")]
        [return: System.Xml.Serialization.SoapElementAttribute("actionObjectReturn")]
        [System.Web.Services.WebMethodAttribute(MessageName="actionObject1")]
        public CObdelixResultXml actionObject(string publicName, string actionCode, CObdelixParamKeyValue[] objectKeys) {
            // The overload is known to the proxy under the message name "actionObject1" because
            // overloads need distinct names; its request element is still actionObject, and the
            // response element is still "actionObjectReturn". Renaming this string without
            // changing the WebMethod MessageName on the method breaks the call.
            object[] results = this.Invoke("actionObject1", new object[] {
                        publicName,
                        actionCode,
                        objectKeys});
            // Both overloads declare the same return element, so the key-array reply is cast the
            // same way.
            return ((CObdelixResultXml)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginactionObject1(string publicName, string actionCode, CObdelixParamKeyValue[] objectKeys, System.AsyncCallback callback, object asyncState) {
            // This must name "actionObject1", because the plain name resolves to the
            // string-payload overload and would bind objectKeys to that overload's string
            // parameter.
            return this.BeginInvoke("actionObject1", new object[] {
                        publicName,
                        actionCode,
                        objectKeys}, callback, asyncState);
        }
        
        /// <remarks/>
        public CObdelixResultXml EndactionObject1(System.IAsyncResult asyncResult) {
            // This accepts only the IAsyncResult produced by BeginactionObject1.
            object[] results = this.EndInvoke(asyncResult);
            return ((CObdelixResultXml)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.lornetro.com/WSS", ResponseNamespace="http://www.lornetro.com/WSS")]
        [return: System.Xml.Serialization.SoapElementAttribute("deleteLinesReturn")]
        public CObdelixResultXml deleteLines(string publicName, CObdelixParamKeyValue[] objectKeys, string blocKey, string[] lineKeys) {
            // Four values go out by position: publicName, objectKeys, blocKey and lineKeys. Here
            // lineKeys is a plain string array, unlike the key/value pairs used for objectKeys.
            object[] results = this.Invoke("deleteLines", new object[] {
                        publicName,
                        objectKeys,
                        blocKey,
                        lineKeys});
            return ((CObdelixResultXml)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegindeleteLines(string publicName, CObdelixParamKeyValue[] objectKeys, string blocKey, string[] lineKeys, System.AsyncCallback callback, object asyncState) {
            // Order must match deleteLines' parameters exactly.
            return this.BeginInvoke("deleteLines", new object[] {
                        publicName,
                        objectKeys,
                        blocKey,
                        lineKeys}, callback, asyncState);
        }
        
        /// <remarks/>
        public CObdelixResultXml EnddeleteLines(System.IAsyncResult asyncResult) {
            // This blocks until the asynchronous deleteLines finishes and rethrows its errors.
            object[] results = this.EndInvoke(asyncResult);
            return ((CObdelixResultXml)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.lornetro.com/WSS", ResponseNamespace="http://www.lornetro.com/WSS")]
        [return: System.Xml.Serialization.SoapElementAttribute("insertLinesReturn")]
        public CObdelixResultXml insertLines(string publicName, CObdelixParamKeyValue[] objectKeys, string blocKey, string lineKey, string lineXml) {
            // insertLines takes a single lineKey and one lineXml string, whereas deleteLines takes
            // an array of keys. Five values go out in parameter order.
            object[] results = this.Invoke("insertLines", new object[] {
                        publicName,
                        objectKeys,
                        blocKey,
                        lineKey,
                        lineXml});
            return ((CObdelixResultXml)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegininsertLines(string publicName, CObdelixParamKeyValue[] objectKeys, string blocKey, string lineKey, string lineXml, System.AsyncCallback callback, object asyncState) {
            // The five arguments must keep insertLines' order.
            return this.BeginInvoke("insertLines", new object[] {
                        publicName,
                        objectKeys,
                        blocKey,
                        lineKey,
                        lineXml}, callback, asyncState);
        }
        
        /// <remarks/>
        public CObdelixResultXml EndinsertLines(System.IAsyncResult asyncResult) {
            // This pairs only with BegininsertLines.
            object[] results = this.EndInvoke(asyncResult);
            return ((CObdelixResultXml)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.lornetro.com/WSS", ResponseNamespace="http://www.lornetro.com/WSS")]
        [return: System.Xml.Serialization.SoapElementAttribute("getDescriptionReturn")]
        public CObdelixResultXml getDescription(string publicName) {
            // getDescription is the only operation taking just publicName. Invoke still needs a
            // one-element array, because it always takes the argument list as an array.
            object[] results = this.Invoke("getDescription", new object[] {
                        publicName});
            return ((CObdelixResultXml)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetDescription(string publicName, System.AsyncCallback callback, object asyncState) {
            // Even a single argument is passed as an array.
            return this.BeginInvoke("getDescription", new object[] {
                        publicName}, callback, asyncState);
        }
        
        /// <remarks/>
        public CObdelixResultXml EndgetDescription(System.IAsyncResult asyncResult) {
            // This pairs only with BegingetDescription and rethrows errors from that call.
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
