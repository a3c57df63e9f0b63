namespace com.lornetro.wsvc.ObdelixDomStubs {
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.lornetro.com/WSS")]
    public partial class CObdelixTechnicalInfos {
        
        private bool busyField;
        
        private bool changeLanguageField;
        
        private bool changeUserIdField;
        
        private bool flushObdelixField;
        
        private double loadWebsDurationField;
        
        private int nbDistributionCycleField;
        
        private double poolDistribDurationField;
        
        private int poolEntryIdxField;
        
        private double poolExecDurationField;
        
        private double poolRequestDurationField;
        
        private double poolWaitDurationField;
        
        private string processReportField;
        
        private int processReportSizeField;
        
        private bool reloadWebsField;
        
        private bool resumitAfterDBOpenField;
        
        private int rowInDistribStackField;
        
        private double totalDurationField;
        
        private string traceRequestField;
        
        private int traceRequestSizeField;
        
        /// <remarks/>
        public bool busy {
            get {
                return this.busyField;
            }
            set {
                this.busyField = value;
            }
        }
        
        /// <remarks/>
        public bool changeLanguage {
            get {
                return this.changeLanguageField;
            }
            set {
                this.changeLanguageField = value;
            }
        }
        
        /// <remarks/>
        public bool changeUserId {
            get {
                return this.changeUserIdField;
            }
            set {
                this.changeUserIdField = value;
            }
        }
        
        /// <remarks/>
        public bool flushObdelix {
            get {
                return this.flushObdelixField;
            }
            set {
                this.flushObdelixField = value;
            }
        }
        
        /// <remarks/>
        public double loadWebsDuration {
            get {
                return this.loadWebsDurationField;
            }
            set {
                this.loadWebsDurationField = value;
            }
        }
        
        /// <remarks/>
        public int nbDistributionCycle {
            get {
                return this.nbDistributionCycleField;
            }
            set {
                this.nbDistributionCycleField = value;
            }
        }
        
        /// <remarks/>
        public double poolDistribDuration {
            get {
                return this.poolDistribDurationField;
            }
            set {
                this.poolDistribDurationField = value;
            }
        }
        
        /// <remarks/>
        public int poolEntryIdx {
            get {
                return this.poolEntryIdxField;
            }
            set {
                this.poolEntryIdxField = value;
            }
        }
        
        /// <remarks/>
        public double poolExecDuration {
            get {
                return this.poolExecDurationField;
            }
            set {
                this.poolExecDurationField = value;
            }
        }
        
        /// <remarks/>
        public double poolRequestDuration {
            get {
                return this.poolRequestDurationField;
            }
            set {
                this.poolRequestDurationField = value;
            }
        }
        
        /// <remarks/>
        public double poolWaitDuration {
            get {
                return this.poolWaitDurationField;
            }
            set {
                this.poolWaitDurationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string processReport {
            get {
                return this.processReportField;
            }
            set {
                this.processReportField = value;
            }
        }
        
        /// <remarks/>
        public int processReportSize {
            get {
                return this.processReportSizeField;
            }
            set {
                this.processReportSizeField = value;
            }
        }
        
        /// <remarks/>
        public bool reloadWebs {
            get {
                return this.reloadWebsField;
            }
            set {
                this.reloadWebsField = value;
            }
        }
        
        /// <remarks/>
        public bool resumitAfterDBOpen {
            get {
                return this.resumitAfterDBOpenField;
            }
            set {
                this.resumitAfterDBOpenField = value;
            }
        }
        
        /// <remarks/>
        public int rowInDistribStack {
            get {
                return this.rowInDistribStackField;
            }
            set {
                this.rowInDistribStackField = value;
            }
        }
        
        /// <remarks/>
        public double totalDuration {
            get {
                return this.totalDurationField;
            }
            set {
                this.totalDurationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string traceRequest {
            get {
                return this.traceRequestField;
            }
            set {
                this.traceRequestField = value;
            }
        }
        
        /// <remarks/>
        public int traceRequestSize {
            get {
                return this.traceRequestSizeField;
            }
            set {
                this.traceRequestSizeField = value;
            }
        }
    }
}
