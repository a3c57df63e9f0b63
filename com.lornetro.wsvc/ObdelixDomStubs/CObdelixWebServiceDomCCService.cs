/*
 * Every public method copies its arguments into an object array in parameter order and passes them
 * to the base class's synchronous Invoke under the operation's message name. It then casts the
 * first returned value to CObdelixResultDom. The attributes on each method set the wire form: an
 * empty SOAPAction, the WSS namespace for request and response, and the name of the return
 * element. These must match what the server sends and expects. SoapInclude registers the key/value
 * and message types so the encoded serializer can write and read them inside arrays.
 */
namespace com.lornetro.wsvc.ObdelixDomStubs {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <summary>
    /// SOAP proxy (RPC/encoded) of the CObdelixWebServiceDomCC service, whose results carry a DOM
    /// element; every operation passes through PostFormExtension.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="CObdelixWebServiceDomCCSoapBinding", Namespace="http://www.lornetro.com/WSS")]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(CObdelixParamKeyValue))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(CObdelixMessage))]
    public class CObdelixWebServiceDomCCService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The endpoint is read once from the application settings when the instance is built.
        /// Setting Url afterwards redirects later calls.
        /// </summary>
        public CObdelixWebServiceDomCCService() {
            this.Url = global::com.lornetro.wsvc.Properties.Settings.Default.RalsaLia_ObdelixDomStubs_CObdelixWebServiceDomCCService;
        }
        
        /// <summary>
        /// run sends callContext, publicName and inputXml. Invoke blocks until the reply arrives,
        /// and a SOAP fault in the reply is thrown as a SoapException rather than returned.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.lornetro.com/WSS", ResponseNamespace="http://www.lornetro.com/WSS")]
        [com.lornetro.wsvc.PostFormExtension(traceon = true)]
        [return: System.Xml.Serialization.SoapElementAttribute("runReturn")]
        public CObdelixResultDom run(CObdelixCallContext callContext, string publicName, string inputXml) {
            // Invoke matches this array to the method's parameters by position, so an element
            // added to or reordered in the signature has to be added or moved here in the same
            // way.
            object[] results = this.Invoke("run", new object[] {
                        callContext,
                        publicName,
                        inputXml});
            // results[0] holds the deserialized return element ("runReturn"). A null there stays
            // null after the cast, so callers must check before reading status or messages.
            return ((CObdelixResultDom)(results[0]));
        }
        
        /// <summary>
        /// save sends the whole object as objectXml under the given public name.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.lornetro.com/WSS", ResponseNamespace="http://www.lornetro.com/WSS")]
        [com.lornetro.wsvc.PostFormExtension(traceon = true)]
        [return: System.Xml.Serialization.SoapElementAttribute("saveReturn")]
        public CObdelixResultDom save(CObdelixCallContext callContext, string publicName, string objectXml) {
            object[] results = this.Invoke("save", new object[] {
                        callContext,
                        publicName,
                        objectXml});
            return ((CObdelixResultDom)(results[0]));
        }
        
        /// <summary>
        /// delete identifies the object only by the key/value pairs in objectKeys.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.lornetro.com/WSS", ResponseNamespace="http://www.lornetro.com/WSS")]
        [com.lornetro.wsvc.PostFormExtension(traceon = true)]
        [return: System.Xml.Serialization.SoapElementAttribute("deleteReturn")]
        public CObdelixResultDom delete(CObdelixCallContext callContext, string publicName, CObdelixParamKeyValue[] objectKeys) {
            object[] results = this.Invoke("delete", new object[] {
                        callContext,
                        publicName,
                        objectKeys});
            return ((CObdelixResultDom)(results[0]));
        }
        
        /// <summary>
        /// read takes the same arguments as delete and gets the object back in the result element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.lornetro.com/WSS", ResponseNamespace="http://www.lornetro.com/WSS")]
        [com.lornetro.wsvc.PostFormExtension(traceon = true)]
        [return: System.Xml.Serialization.SoapElementAttribute("readReturn")]
        public CObdelixResultDom read(CObdelixCallContext callContext, string publicName, CObdelixParamKeyValue[] objectKeys) {
            object[] results = this.Invoke("read", new object[] {
                        callContext,
                        publicName,
                        objectKeys});
            return ((CObdelixResultDom)(results[0]));
        }
        
        /// <summary>
        /// query adds listSize to the keys. It is sent as an int and not checked here, so 0 or a
        /// negative value goes to the server unchanged.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.lornetro.com/WSS", ResponseNamespace="http://www.lornetro.com/WSS")]
        [com.lornetro.wsvc.PostFormExtension(traceon = true)]
        [return: System.Xml.Serialization.SoapElementAttribute("queryReturn")]
        public CObdelixResultDom query(CObdelixCallContext callContext, string publicName, CObdelixParamKeyValue[] objectKeys, int listSize) {
            object[] results = this.Invoke("query", new object[] {
                        callContext,
                        publicName,
                        objectKeys,
                        listSize});
            return ((CObdelixResultDom)(results[0]));
        }
        
        /// <summary>
        /// getDescription sends only the context and the public name.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.lornetro.com/WSS", ResponseNamespace="http://www.lornetro.com/WSS")]
        [com.lornetro.wsvc.PostFormExtension(traceon = true)]
        [return: System.Xml.Serialization.SoapElementAttribute("getDescriptionReturn")]
        public CObdelixResultDom getDescription(CObdelixCallContext callContext, string publicName) {
            object[] results = this.Invoke("getDescription", new object[] {
                        callContext,
                        publicName});
            return ((CObdelixResultDom)(results[0]));
        }
        
        /// <summary>
        /// modify sends both the keys that select the object and the XML that holds the new
        /// content.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.lornetro.com/WSS", ResponseNamespace="http://www.lornetro.com/WSS")]
        [com.lornetro.wsvc.PostFormExtension(traceon = true)]
        [return: System.Xml.Serialization.SoapElementAttribute("modifyReturn")]
        public CObdelixResultDom modify(CObdelixCallContext callContext, string publicName, CObdelixParamKeyValue[] objectKeys, string objectXml) {
            object[] results = this.Invoke("modify", new object[] {
                        callContext,
                        publicName,
                        objectKeys,
                        objectXml});
            return ((CObdelixResultDom)(results[0]));
        }
        
        /// <summary>
        /// This actionObject overload aims the action named by actionCode at an object chosen by
        /// keys. It keeps the default message name "actionObject".
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.lornetro.com/WSS", ResponseNamespace="http://www.lornetro.com/WSS")]
        [com.lornetro.wsvc.PostFormExtension(traceon = true)]
        [return: System.Xml.Serialization.SoapElementAttribute("actionObjectReturn")]
        public CObdelixResultDom actionObject(CObdelixCallContext callContext, string publicName, string actionCode, CObdelixParamKeyValue[] objectKeys) {
            object[] results = this.Invoke("actionObject", new object[] {
                        callContext,
                        publicName,
                        actionCode,
                        objectKeys});
            return ((CObdelixResultDom)(results[0]));
        }
        
        /// <summary>
        /// A second overload needs its own message name so the two can be told apart: MessageName
        /// "actionObject1" is what Invoke looks up. RequestElementName and ResponseElementName
        /// still put "actionObject" and "actionObjectResponse" on the wire, so the server sees one
        /// operation whose fourth parameter is objectXml instead of objectKeys.
        /// </summary>
        [System.Web.Services.WebMethodAttribute(MessageName="actionObject1")]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestElementName="actionObject", RequestNamespace="http://www.lornetro.com/WSS", ResponseElementName="actionObjectResponse", ResponseNamespace="http://www.lornetro.com/WSS")]
        [com.lornetro.wsvc.PostFormExtension(traceon = true)]
        [return: System.Xml.Serialization.SoapElementAttribute("actionObjectReturn")]
        public CObdelixResultDom actionObject(CObdelixCallContext callContext, string publicName, string actionCode, string objectXml) {
            // The name given to Invoke must be "actionObject1" and not "actionObject", or Invoke
            // would use the other overload's metadata and serialize the arguments wrongly.
            object[] results = this.Invoke("actionObject1", new object[] {
                        callContext,
                        publicName,
                        actionCode,
                        objectXml});
            return ((CObdelixResultDom)(results[0]));
        }
        
        /// <summary>
        /// deleteLines chooses the object by objectKeys and the block by blocKey, and sends the
        /// keys of the lines to remove as a string array.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.lornetro.com/WSS", ResponseNamespace="http://www.lornetro.com/WSS")]
        [com.lornetro.wsvc.PostFormExtension(traceon = true)]
        [return: System.Xml.Serialization.SoapElementAttribute("deleteLinesReturn")]
        public CObdelixResultDom deleteLines(CObdelixCallContext callContext, string publicName, CObdelixParamKeyValue[] objectKeys, string blocKey, string[] lineKeys) {
            object[] results = this.Invoke("deleteLines", new object[] {
                        callContext,
                        publicName,
                        objectKeys,
                        blocKey,
                        lineKeys});
            return ((CObdelixResultDom)(results[0]));
        }
        
        /// <summary>
        /// insertLines chooses the object and block the same way, then sends one line key and that
        /// line's content as lineXml.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.lornetro.com/WSS", ResponseNamespace="http://www.lornetro.com/WSS")]
        [com.lornetro.wsvc.PostFormExtension(traceon = true)]
        [return: System.Xml.Serialization.SoapElementAttribute("insertLinesReturn")]
        public CObdelixResultDom insertLines(CObdelixCallContext callContext, string publicName, CObdelixParamKeyValue[] objectKeys, string blocKey, string lineKey, string lineXml) {
            object[] results = this.Invoke("insertLines", new object[] {
                        callContext,
                        publicName,
                        objectKeys,
                        blocKey,
                        lineKey,
                        lineXml});
            return ((CObdelixResultDom)(results[0]));
        }
    }
}
