namespace com.lornetro.wsvc.ObdelixDomStubs {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.lornetro.com/WSS")]
    public class CObdelixResultDom {
        
        private CObdelixMessage[] messagesField;
        
        private object resultElmtField;
        
        private int statusField;
        
        private CObdelixTechnicalInfos technicalInfosField;

        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public CObdelixMessage[] messages {
            get {
                return this.messagesField;
            }
            set {
                this.messagesField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public object resultElmt {
            get {
                return this.resultElmtField;
            }
            set {
                this.resultElmtField = value;
            }
        }
        
        public int status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public CObdelixTechnicalInfos technicalInfos {
            get {
                return this.technicalInfosField;
            }
            set {
                this.technicalInfosField = value;
            }
        }
    }
}
