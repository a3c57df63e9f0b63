using System;

namespace com.lornetro.wsvc {
	/// <summary>
	/// Résultat de la requête
	/// </summary>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.lornetro.com/WSS")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.42")]
	public partial class CObdelixResultXml {
		
		private CObdelixMessage[] messagesField;
		
		private string resultXmlField;
		
		private int statusField;
		
		private CObdelixTechnicalInfos technicalInfosField;
		
		/// <remarks/>
        [System.Xml.Serialization.SoapElement(IsNullable=true)]
		public CObdelixMessage[] messages {
			get {
				return this.messagesField;
			}
			set {
				this.messagesField = value;
			}
		}
		
		/// <remarks/>
        [System.Xml.Serialization.SoapElement(IsNullable=true)]
		public string resultXml {
			get {
				return this.resultXmlField;
			}
			set {
				this.resultXmlField = value;
			}
		}
		
		/// <remarks/>
		public int status {
			get {
				return this.statusField;
			}
			set {
				this.statusField = value;
			}
		}
		
		/// <remarks/>
        [System.Xml.Serialization.SoapElement(IsNullable=true)]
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
