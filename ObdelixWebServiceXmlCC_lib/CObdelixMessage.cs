using System;

namespace com.lornetro.wsvc {
	/// <summary>
	/// Message d'information ou erreur
	/// </summary>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.lornetro.com/WSS")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.42")]
	public class CObdelixMessage {
		
		private string messageField;
		
		private string typeField;
		
		/// <remarks/>
        [System.Xml.Serialization.SoapElement(IsNullable=true)]
		public string message {
			get {
				return this.messageField;
			}
			set {
				this.messageField = value;
			}
		}
		
		/// <remarks/>
        [System.Xml.Serialization.SoapElement(IsNullable=true)]
        public string type {
			get {
				return this.typeField;
			}
			set {
				this.typeField = value;
			}
		}
	}
}
