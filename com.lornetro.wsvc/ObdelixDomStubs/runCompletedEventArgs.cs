namespace com.lornetro.wsvc.ObdelixDomStubs {
    using System.Xml.Serialization;
    using System.Diagnostics;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class runCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal runCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public CObdelixResultDom Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((CObdelixResultDom)(this.results[0]));
            }
        }
    }
}
