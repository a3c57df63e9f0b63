using System;
using System.Xml.Serialization;

namespace com.lornetro.wsvc {
	/// <summary>
	/// Données d'appel du web service
	/// </summary>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.lornetro.com/WSS")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.42")]
	public class CObdelixCallContext {
		
		private string codeLangField;
		
		private string codeUserField;
		
		private string passwordField;
		
		private string poolAliasField;
		
		private string requestConfigField;
		
		/// <remarks/>
        [SoapElement(IsNullable=true)]
		public string codeLang {
			get {
				return this.codeLangField;
			}
			set {
				this.codeLangField = value;
			}
		}
		
		/// <remarks/>
        [SoapElement(IsNullable=true)]
		public string codeUser {
			get {
				return this.codeUserField;
			}
			set {
				this.codeUserField = value;
			}
		}
		
		/// <remarks/>
        [SoapElement(IsNullable=true)]
		public string password {
			get {
				return this.passwordField;
			}
			set {
				this.passwordField = value;
			}
		}
		
		/// <remarks/>
        [SoapElement(IsNullable=true)]
		public string poolAlias {
			get {
				return this.poolAliasField;
			}
			set {
				this.poolAliasField = value;
			}
		}
		
		/// <remarks/>
        [SoapElement(IsNullable=true)]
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
