namespace com.lornetro.wsvc.ObdelixDomStubs {
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.lornetro.com/WSS")]
    public partial class CObdelixCallContext {
        
        private string codeLangField;
        
        private string codeUserField;
        
        private string passwordField;
        
        private string poolAliasField;
        
        private string requestConfigField;
        
        /// <remarks/>
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string codeLang {
            get {
                return this.codeLangField;
            }
            set {
                this.codeLangField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string codeUser {
            get {
                return this.codeUserField;
            }
            set {
                this.codeUserField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string poolAlias {
            get {
                return this.poolAliasField;
            }
            set {
                this.poolAliasField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string requestConfig {
            get {
                return this.requestConfigField;
            }
            set {
                this.requestConfigField = value;
            }
        }
    }
}
