namespace ObdelixWebServiceXmlCC_lib.Properties
{
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0.0.0")]
	internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
		
		private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
		
		public static Settings Default {
			get {
				return defaultInstance;
			}
		}
		
		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("http://localhost:1898/adxwsvc/services/CObdelixWebServiceXmlCC")]
		[global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
		public string ObdelixWebServiceCC_lib_com_lornetro_wsvc_CObdelixWebServiceXmlCCService {
			get {
				return ((string)(this["ObdelixWebServiceCC_lib_com_lornetro_wsvc_CObdelixWebServiceXmlCCService"]));
			}
		}
	}
}
