namespace com.lornetro.wsvc {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="CObdelixWebServiceXmlCCSoapBinding", Namespace="http://www.lornetro.com/WSS")]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(CObdelixParamKeyValue))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(CObdelixMessage))]
    public class CObdelixWebServiceXmlCCService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback runOperationCompleted;
        
        private System.Threading.SendOrPostCallback saveOperationCompleted;
        
        private System.Threading.SendOrPostCallback deleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback readOperationCompleted;

        private System.Threading.SendOrPostCallback queryOperationCompleted;

        private System.Threading.SendOrPostCallback getDescriptionOperationCompleted;

        private System.Threading.SendOrPostCallback modifyOperationCompleted;

        private System.Threading.SendOrPostCallback actionObjectOperationCompleted;

        private System.Threading.SendOrPostCallback actionObject1OperationCompleted;

        private System.Threading.SendOrPostCallback deleteLinesOperationCompleted;

        private System.Threading.SendOrPostCallback insertLinesOperationCompleted;

        private System.Threading.SendOrPostCallback getDataXmlSchemaOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public CObdelixWebServiceXmlCCService() {
            this.Url = global::ObdelixWebServiceXmlCC_lib.Properties.Settings.Default.ObdelixWebServiceCC_lib_com_lornetro_wsvc_CObdelixWebServiceXmlCCService;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event runCompletedEventHandler runCompleted;
        
        public event saveCompletedEventHandler saveCompleted;
        
        public event deleteCompletedEventHandler deleteCompleted;
        
        public event readCompletedEventHandler readCompleted;

        public event queryCompletedEventHandler queryCompleted;

        public event getDescriptionCompletedEventHandler getDescriptionCompleted;

        public event modifyCompletedEventHandler modifyCompleted;

        public event actionObjectCompletedEventHandler actionObjectCompleted;

        public event actionObject1CompletedEventHandler actionObject1Completed;

        public event deleteLinesCompletedEventHandler deleteLinesCompleted;

        public event insertLinesCompletedEventHandler insertLinesCompleted;

        public event getDataXmlSchemaCompletedEventHandler getDataXmlSchemaCompleted;

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.lornetro.com/WSS", ResponseNamespace="http://www.lornetro.com/WSS")]
        [return: System.Xml.Serialization.SoapElementAttribute("runReturn")]
        public CObdelixResultXml run(CObdelixCallContext callContext, string publicName, string inputXml) {
            object[] results = this.Invoke("run", new object[] {
                        callContext,
                        publicName,
                        inputXml});
            return ((CObdelixResultXml)(results[0]));
        }
        
        public System.IAsyncResult Beginrun(CObdelixCallContext callContext, string publicName, string inputXml, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("run", new object[] {
                        callContext,
                        publicName,
                        inputXml}, callback, asyncState);
        }
        
        public CObdelixResultXml Endrun(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CObdelixResultXml)(results[0]));
        }
        
        public void runAsync(CObdelixCallContext callContext, string publicName, string inputXml) {
            this.runAsync(callContext, publicName, inputXml, null);
        }
        
        public void runAsync(CObdelixCallContext callContext, string publicName, string inputXml, object userState) {
            if ((this.runOperationCompleted == null)) {
                this.runOperationCompleted = new System.Threading.SendOrPostCallback(this.OnrunOperationCompleted);
            }
            this.InvokeAsync("run", new object[] {
                        callContext,
                        publicName,
                        inputXml}, this.runOperationCompleted, userState);
        }
        
        private void OnrunOperationCompleted(object arg) {
            if ((this.runCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.runCompleted(this, new runCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.lornetro.com/WSS", ResponseNamespace="http://www.lornetro.com/WSS")]
        [return: System.Xml.Serialization.SoapElementAttribute("saveReturn")]
        public CObdelixResultXml save(CObdelixCallContext callContext, string publicName, string objectXml) {
            object[] results = this.Invoke("save", new object[] {
                        callContext,
                        publicName,
                        objectXml});
            return ((CObdelixResultXml)(results[0]));
        }
        
        public System.IAsyncResult Beginsave(CObdelixCallContext callContext, string publicName, string objectXml, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("save", new object[] {
                        callContext,
                        publicName,
                        objectXml}, callback, asyncState);
        }
        
        public CObdelixResultXml Endsave(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CObdelixResultXml)(results[0]));
        }
        
        public void saveAsync(CObdelixCallContext callContext, string publicName, string objectXml) {
            this.saveAsync(callContext, publicName, objectXml, null);
        }
        
        public void saveAsync(CObdelixCallContext callContext, string publicName, string objectXml, object userState) {
            if ((this.saveOperationCompleted == null)) {
                this.saveOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsaveOperationCompleted);
            }
            this.InvokeAsync("save", new object[] {
                        callContext,
                        publicName,
                        objectXml}, this.saveOperationCompleted, userState);
        }
        
        private void OnsaveOperationCompleted(object arg) {
            if ((this.saveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.saveCompleted(this, new saveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.lornetro.com/WSS", ResponseNamespace="http://www.lornetro.com/WSS")]
        [return: System.Xml.Serialization.SoapElementAttribute("deleteReturn")]
        public CObdelixResultXml delete(CObdelixCallContext callContext, string publicName, CObdelixParamKeyValue[] objectKeys) {
            object[] results = this.Invoke("delete", new object[] {
                        callContext,
                        publicName,
                        objectKeys});
            return ((CObdelixResultXml)(results[0]));
        }
        
        public System.IAsyncResult Begindelete(CObdelixCallContext callContext, string publicName, CObdelixParamKeyValue[] objectKeys, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("delete", new object[] {
                        callContext,
                        publicName,
                        objectKeys}, callback, asyncState);
        }
        
        public CObdelixResultXml Enddelete(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CObdelixResultXml)(results[0]));
        }
        
        public void deleteAsync(CObdelixCallContext callContext, string publicName, CObdelixParamKeyValue[] objectKeys) {
            this.deleteAsync(callContext, publicName, objectKeys, null);
        }
        
        public void deleteAsync(CObdelixCallContext callContext, string publicName, CObdelixParamKeyValue[] objectKeys, object userState) {
            if ((this.deleteOperationCompleted == null)) {
                this.deleteOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteOperationCompleted);
            }
            this.InvokeAsync("delete", new object[] {
                        callContext,
                        publicName,
                        objectKeys}, this.deleteOperationCompleted, userState);
        }
        
        private void OndeleteOperationCompleted(object arg) {
            if ((this.deleteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.deleteCompleted(this, new deleteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.lornetro.com/WSS", ResponseNamespace="http://www.lornetro.com/WSS")]
        [return: System.Xml.Serialization.SoapElementAttribute("readReturn")]
        public CObdelixResultXml read(CObdelixCallContext callContext, string publicName, CObdelixParamKeyValue[] objectKeys) {
            object[] results = this.Invoke("read", new object[] {
                        callContext,
                        publicName,
                        objectKeys});
            return ((CObdelixResultXml)(results[0]));
        }
        
        public System.IAsyncResult Beginread(CObdelixCallContext callContext, string publicName, CObdelixParamKeyValue[] objectKeys, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("read", new object[] {
                        callContext,
                        publicName,
                        objectKeys}, callback, asyncState);
        }
        
        public CObdelixResultXml Endread(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CObdelixResultXml)(results[0]));
        }
        
        public void readAsync(CObdelixCallContext callContext, string publicName, CObdelixParamKeyValue[] objectKeys) {
            this.readAsync(callContext, publicName, objectKeys, null);
        }
        
        public void readAsync(CObdelixCallContext callContext, string publicName, CObdelixParamKeyValue[] objectKeys, object userState) {
            if ((this.readOperationCompleted == null)) {
                this.readOperationCompleted = new System.Threading.SendOrPostCallback(this.OnreadOperationCompleted);
            }
            this.InvokeAsync("read", new object[] {
                        callContext,
                        publicName,
                        objectKeys}, this.readOperationCompleted, userState);
        }
        
        private void OnreadOperationCompleted(object arg) {
            if ((this.readCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.readCompleted(this, new readCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.lornetro.com/WSS", ResponseNamespace="http://www.lornetro.com/WSS")]
        [return: System.Xml.Serialization.SoapElementAttribute("queryReturn")]
        public CObdelixResultXml query(CObdelixCallContext callContext, string publicName, CObdelixParamKeyValue[] objectKeys, int listSize) {
            object[] results = this.Invoke("query", new object[] {
                        callContext,
                        publicName,
                        objectKeys,
                        listSize});
            return ((CObdelixResultXml)(results[0]));
        }
        
        public System.IAsyncResult Beginquery(CObdelixCallContext callContext, string publicName, CObdelixParamKeyValue[] objectKeys, int listSize, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("query", new object[] {
                        callContext,
                        publicName,
                        objectKeys,
                        listSize}, callback, asyncState);
        }
        
        public CObdelixResultXml Endquery(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CObdelixResultXml)(results[0]));
        }
        
        public void queryAsync(CObdelixCallContext callContext, string publicName, CObdelixParamKeyValue[] objectKeys, int listSize) {
            this.queryAsync(callContext, publicName, objectKeys, listSize, null);
        }
        
        public void queryAsync(CObdelixCallContext callContext, string publicName, CObdelixParamKeyValue[] objectKeys, int listSize, object userState) {
            if ((this.queryOperationCompleted == null)) {
                this.queryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnqueryOperationCompleted);
            }
            this.InvokeAsync("query", new object[] {
                        callContext,
                        publicName,
                        objectKeys,
                        listSize}, this.queryOperationCompleted, userState);
        }
        
        private void OnqueryOperationCompleted(object arg) {
            if ((this.queryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.queryCompleted(this, new queryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.lornetro.com/WSS", ResponseNamespace="http://www.lornetro.com/WSS")]
        [return: System.Xml.Serialization.SoapElementAttribute("getDescriptionReturn")]
        public CObdelixResultXml getDescription(CObdelixCallContext callContext, string publicName) {
            object[] results = this.Invoke("getDescription", new object[] {
                        callContext,
                        publicName});
            return ((CObdelixResultXml)(results[0]));
        }
        
        public System.IAsyncResult BegingetDescription(CObdelixCallContext callContext, string publicName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getDescription", new object[] {
                        callContext,
                        publicName}, callback, asyncState);
        }
        
        public CObdelixResultXml EndgetDescription(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CObdelixResultXml)(results[0]));
        }
        
        public void getDescriptionAsync(CObdelixCallContext callContext, string publicName) {
            this.getDescriptionAsync(callContext, publicName, null);
        }
        
        public void getDescriptionAsync(CObdelixCallContext callContext, string publicName, object userState) {
            if ((this.getDescriptionOperationCompleted == null)) {
                this.getDescriptionOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetDescriptionOperationCompleted);
            }
            this.InvokeAsync("getDescription", new object[] {
                        callContext,
                        publicName}, this.getDescriptionOperationCompleted, userState);
        }
        
        private void OngetDescriptionOperationCompleted(object arg) {
            if ((this.getDescriptionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getDescriptionCompleted(this, new getDescriptionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.lornetro.com/WSS", ResponseNamespace="http://www.lornetro.com/WSS")]
        [return: System.Xml.Serialization.SoapElementAttribute("modifyReturn")]
        public CObdelixResultXml modify(CObdelixCallContext callContext, string publicName, CObdelixParamKeyValue[] objectKeys, string objectXml) {
            object[] results = this.Invoke("modify", new object[] {
                        callContext,
                        publicName,
                        objectKeys,
                        objectXml});
            return ((CObdelixResultXml)(results[0]));
        }
        
        public System.IAsyncResult Beginmodify(CObdelixCallContext callContext, string publicName, CObdelixParamKeyValue[] objectKeys, string objectXml, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("modify", new object[] {
                        callContext,
                        publicName,
                        objectKeys,
                        objectXml}, callback, asyncState);
        }
        
        public CObdelixResultXml Endmodify(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CObdelixResultXml)(results[0]));
        }
        
        public void modifyAsync(CObdelixCallContext callContext, string publicName, CObdelixParamKeyValue[] objectKeys, string objectXml) {
            this.modifyAsync(callContext, publicName, objectKeys, objectXml, null);
        }
        
        public void modifyAsync(CObdelixCallContext callContext, string publicName, CObdelixParamKeyValue[] objectKeys, string objectXml, object userState) {
            if ((this.modifyOperationCompleted == null)) {
                this.modifyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnmodifyOperationCompleted);
            }
            this.InvokeAsync("modify", new object[] {
                        callContext,
                        publicName,
                        objectKeys,
                        objectXml}, this.modifyOperationCompleted, userState);
        }
        
        private void OnmodifyOperationCompleted(object arg) {
            if ((this.modifyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.modifyCompleted(this, new modifyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.lornetro.com/WSS", ResponseNamespace="http://www.lornetro.com/WSS")]
        [return: System.Xml.Serialization.SoapElementAttribute("actionObjectReturn")]
        public CObdelixResultXml actionObject(CObdelixCallContext callContext, string publicName, string actionCode, CObdelixParamKeyValue[] objectKeys) {
            object[] results = this.Invoke("actionObject", new object[] {
                        callContext,
                        publicName,
                        actionCode,
                        objectKeys});
            return ((CObdelixResultXml)(results[0]));
        }
        
        public System.IAsyncResult BeginactionObject(CObdelixCallContext callContext, string publicName, string actionCode, CObdelixParamKeyValue[] objectKeys, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("actionObject", new object[] {
                        callContext,
                        publicName,
                        actionCode,
                        objectKeys}, callback, asyncState);
        }
        
        public CObdelixResultXml EndactionObject(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CObdelixResultXml)(results[0]));
        }
        
        public void actionObjectAsync(CObdelixCallContext callContext, string publicName, string actionCode, CObdelixParamKeyValue[] objectKeys) {
            this.actionObjectAsync(callContext, publicName, actionCode, objectKeys, null);
        }
        
        public void actionObjectAsync(CObdelixCallContext callContext, string publicName, string actionCode, CObdelixParamKeyValue[] objectKeys, object userState) {
            if ((this.actionObjectOperationCompleted == null)) {
                this.actionObjectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnactionObjectOperationCompleted);
            }
            this.InvokeAsync("actionObject", new object[] {
                        callContext,
                        publicName,
                        actionCode,
                        objectKeys}, this.actionObjectOperationCompleted, userState);
        }
        
        private void OnactionObjectOperationCompleted(object arg) {
            if ((this.actionObjectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.actionObjectCompleted(this, new actionObjectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.WebMethodAttribute(MessageName="actionObject1")]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestElementName="actionObject", RequestNamespace="http://www.lornetro.com/WSS", ResponseElementName="actionObjectResponse", ResponseNamespace="http://www.lornetro.com/WSS")]
        [return: System.Xml.Serialization.SoapElementAttribute("actionObjectReturn")]
        public CObdelixResultXml actionObject(CObdelixCallContext callContext, string publicName, string actionCode, string objectXml) {
            object[] results = this.Invoke("actionObject1", new object[] {
                        callContext,
                        publicName,
                        actionCode,
                        objectXml});
            return ((CObdelixResultXml)(results[0]));
        }
        
        public System.IAsyncResult BeginactionObject1(CObdelixCallContext callContext, string publicName, string actionCode, string objectXml, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("actionObject1", new object[] {
                        callContext,
                        publicName,
                        actionCode,
                        objectXml}, callback, asyncState);
        }
        
        public CObdelixResultXml EndactionObject1(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CObdelixResultXml)(results[0]));
        }
        
        public void actionObject1Async(CObdelixCallContext callContext, string publicName, string actionCode, string objectXml) {
            this.actionObject1Async(callContext, publicName, actionCode, objectXml, null);
        }
        
        public void actionObject1Async(CObdelixCallContext callContext, string publicName, string actionCode, string objectXml, object userState) {
            if ((this.actionObject1OperationCompleted == null)) {
                this.actionObject1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnactionObject1OperationCompleted);
            }
            this.InvokeAsync("actionObject1", new object[] {
                        callContext,
                        publicName,
                        actionCode,
                        objectXml}, this.actionObject1OperationCompleted, userState);
        }
        
        private void OnactionObject1OperationCompleted(object arg) {
            if ((this.actionObject1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.actionObject1Completed(this, new actionObject1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.lornetro.com/WSS", ResponseNamespace="http://www.lornetro.com/WSS")]
        [return: System.Xml.Serialization.SoapElementAttribute("deleteLinesReturn")]
        public CObdelixResultXml deleteLines(CObdelixCallContext callContext, string publicName, CObdelixParamKeyValue[] objectKeys, string blocKey, string[] lineKeys) {
            object[] results = this.Invoke("deleteLines", new object[] {
                        callContext,
                        publicName,
                        objectKeys,
                        blocKey,
                        lineKeys});
            return ((CObdelixResultXml)(results[0]));
        }
        
        public System.IAsyncResult BegindeleteLines(CObdelixCallContext callContext, string publicName, CObdelixParamKeyValue[] objectKeys, string blocKey, string[] lineKeys, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("deleteLines", new object[] {
                        callContext,
                        publicName,
                        objectKeys,
                        blocKey,
                        lineKeys}, callback, asyncState);
        }
        
        public CObdelixResultXml EnddeleteLines(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CObdelixResultXml)(results[0]));
        }
        
        public void deleteLinesAsync(CObdelixCallContext callContext, string publicName, CObdelixParamKeyValue[] objectKeys, string blocKey, string[] lineKeys) {
            this.deleteLinesAsync(callContext, publicName, objectKeys, blocKey, lineKeys, null);
        }
        
        public void deleteLinesAsync(CObdelixCallContext callContext, string publicName, CObdelixParamKeyValue[] objectKeys, string blocKey, string[] lineKeys, object userState) {
            if ((this.deleteLinesOperationCompleted == null)) {
                this.deleteLinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteLinesOperationCompleted);
            }
            this.InvokeAsync("deleteLines", new object[] {
                        callContext,
                        publicName,
                        objectKeys,
                        blocKey,
                        lineKeys}, this.deleteLinesOperationCompleted, userState);
        }
        
        private void OndeleteLinesOperationCompleted(object arg) {
            if ((this.deleteLinesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.deleteLinesCompleted(this, new deleteLinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.lornetro.com/WSS", ResponseNamespace="http://www.lornetro.com/WSS")]
        [return: System.Xml.Serialization.SoapElementAttribute("insertLinesReturn")]
        public CObdelixResultXml insertLines(CObdelixCallContext callContext, string publicName, CObdelixParamKeyValue[] objectKeys, string blocKey, string lineKey, string lineXml) {
            object[] results = this.Invoke("insertLines", new object[] {
                        callContext,
                        publicName,
                        objectKeys,
                        blocKey,
                        lineKey,
                        lineXml});
            return ((CObdelixResultXml)(results[0]));
        }
        
        public System.IAsyncResult BegininsertLines(CObdelixCallContext callContext, string publicName, CObdelixParamKeyValue[] objectKeys, string blocKey, string lineKey, string lineXml, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("insertLines", new object[] {
                        callContext,
                        publicName,
                        objectKeys,
                        blocKey,
                        lineKey,
                        lineXml}, callback, asyncState);
        }
        
        public CObdelixResultXml EndinsertLines(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CObdelixResultXml)(results[0]));
        }
        
        public void insertLinesAsync(CObdelixCallContext callContext, string publicName, CObdelixParamKeyValue[] objectKeys, string blocKey, string lineKey, string lineXml) {
            this.insertLinesAsync(callContext, publicName, objectKeys, blocKey, lineKey, lineXml, null);
        }
        
        public void insertLinesAsync(CObdelixCallContext callContext, string publicName, CObdelixParamKeyValue[] objectKeys, string blocKey, string lineKey, string lineXml, object userState) {
            if ((this.insertLinesOperationCompleted == null)) {
                this.insertLinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OninsertLinesOperationCompleted);
            }
            this.InvokeAsync("insertLines", new object[] {
                        callContext,
                        publicName,
                        objectKeys,
                        blocKey,
                        lineKey,
                        lineXml}, this.insertLinesOperationCompleted, userState);
        }
        
        private void OninsertLinesOperationCompleted(object arg) {
            if ((this.insertLinesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.insertLinesCompleted(this, new insertLinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.lornetro.com/WSS", ResponseNamespace="http://www.lornetro.com/WSS")]
        [return: System.Xml.Serialization.SoapElementAttribute("getDataXmlSchemaReturn")]
        public CObdelixResultXml getDataXmlSchema(CObdelixCallContext callContext, string publicName) {
            object[] results = this.Invoke("getDataXmlSchema", new object[] {
                        callContext,
                        publicName});
            return ((CObdelixResultXml)(results[0]));
        }
        
        public System.IAsyncResult BegingetDataXmlSchema(CObdelixCallContext callContext, string publicName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getDataXmlSchema", new object[] {
                        callContext,
                        publicName}, callback, asyncState);
        }
        
        public CObdelixResultXml EndgetDataXmlSchema(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CObdelixResultXml)(results[0]));
        }
        
        public void getDataXmlSchemaAsync(CObdelixCallContext callContext, string publicName) {
            this.getDataXmlSchemaAsync(callContext, publicName, null);
        }
        
        public void getDataXmlSchemaAsync(CObdelixCallContext callContext, string publicName, object userState) {
            if ((this.getDataXmlSchemaOperationCompleted == null)) {
                this.getDataXmlSchemaOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetDataXmlSchemaOperationCompleted);
            }
            this.InvokeAsync("getDataXmlSchema", new object[] {
                        callContext,
                        publicName}, this.getDataXmlSchemaOperationCompleted, userState);
        }
        
        private void OngetDataXmlSchemaOperationCompleted(object arg) {
            if ((this.getDataXmlSchemaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getDataXmlSchemaCompleted(this, new getDataXmlSchemaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}
