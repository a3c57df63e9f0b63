using System;

namespace com.lornetro.wsvc {
	/// <summary>
	/// Clé de recherche d'un objet sous forme de couple clé valeur
	/// </summary>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.lornetro.com/WSS")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.42")]
	public class CObdelixParamKeyValue {
		
		private string keyField;
		
		private string valueField;
		
		/// <remarks/>
        [System.Xml.Serialization.SoapElement(IsNullable=true)]
		public string key {
			get {
				return this.keyField;
			}
			set {
				this.keyField = value;
			}
		}
		
		/// <remarks/>
        [System.Xml.Serialization.SoapElement(IsNullable=true)]
		public string value {
			get {
				return this.valueField;
			}
			set {
				this.valueField = value;
			}
		}
	}
}
