/*
 * Holds the tester's settings as public fields with built-in defaults, and overwrites them from
 * the command line in the constructor. Arguments are read as option/value pairs: a token starting
 * with "-" names the option and the next other token is its value. Unknown options and stray
 * values are ignored. Other classes read the fields directly after construction. toStringDescr
 * renders them for the trace with the password masked.
 */
using com.lornetro.wsvc; // CActivityViewer
//------------------------------------------------------------------
namespace WAWSVCSERVER_TESTER_AXIS
{
	public class CTesterArguments
	{
		private bool pActivityViewerOn;
		private CActivityViewer pActivityViewer;
		//-----------------------------
		// wsvc parameters
		//-----------------------------
		public string pWsvcHost   = "localhost";
		public string pWsvcPath   = "adxwsvc";
		public string pWsvcLang   = "FRA";
		public string pWsvcUser   = "ADMIN";
		public string pWsvcPass   = "";
		public string pWsvcAlias  = "X3";
		/// <summary>
		/// One string of key=value pairs separated by the literal text "&amp;amp;". A -wsvcconfig
		/// argument replaces the whole string, not single keys.
		/// </summary>
		public string pWsvcConfig = "adxwss.trace.on=on&amp;"
			                      + "adxwss.trace.size=16384&amp;"
			                      + "lornetro.trace.on=on&amp;"
			                      + "lornetro.trace.level=3&amp;"
			                      + "lornetro.trace.size=8";
		//-----------------------------
		// local view parameters
		//-----------------------------
		public bool   pViewActivityOn = true;
		public bool   pViewSoapOn     = false;
		// ------------------------------
		// trace parameters
		// ------------------------------
		public bool   pTraceOn        = false;
		public string pTraceHost      = "localhost";
		public int    pTracePort      = 1515;
		public int    pTraceLevel     = 9;
		//-------------------------------------------------
		public CTesterArguments(CActivityViewer aActivityViewer, string[] aArguments)
		{ 
			pActivityViewer      = aActivityViewer;
			// Set after pActivityViewer and before parsing, so that initTesterArguments can trace
			// its own step.
			pActivityViewerOn    = pActivityViewer != null && pActivityViewer.isTraceOn();
			initTesterArguments(aArguments);
			if (pActivityViewerOn) pActivityViewer.traceWrite("new CTesterArguments ok");
		}
		//-------------------------------------------------
		private void initTesterArguments(string[] aArguments)
		{
			if (pActivityViewerOn) pActivityViewer.traceBeginStep("initTesterArguments");
			//
			int argsLen = aArguments.Length;
			// Last option name seen. While it is null, a value has no option and is dropped.
			string argName = null;
			//
			for (int argIdx = 0; argIdx < argsLen; argIdx++) {
				string argVal = aArguments[argIdx];
				// Any token starting with "-" becomes the option name, so a value can never begin
				// with "-"; a negative port, for example, would be read as an option. If two
				// options come in a row, the first one is lost.
				if (argVal.StartsWith("-")) { argName = argVal; continue; }

				//-------------------------------------------------
				// wsvc options
				//-------------------------------------------------
				if ("-wsvchost".Equals(argName)) {
					pWsvcHost = argVal;
				} else if ("-wsvcpath".Equals(argName)) {
					pWsvcPath = argVal;
				} else if ("-wsvclang".Equals(argName)) {
					pWsvcLang = argVal;
				} else if ("-wsvcuser".Equals(argName)) {
					pWsvcUser = argVal;
				} else if ("-wsvcpass".Equals(argName)) {
					// "none" is how a caller passes an empty password: -wsvcpass none stores "".
					if ("none".Equals(argVal)) argVal = "";
					pWsvcPass = argVal;
				} else if ("-wsvcalias".Equals(argName)) {
					pWsvcAlias = argVal;
				} else if ("-wsvcconfig".Equals(argName)) {
					pWsvcConfig = argVal;
				//-------------------------------------------------
				// local options
				//-------------------------------------------------
				} else if ("-viewactivityon".Equals(argName)) {
					// Equals is case-sensitive, so only the exact lowercase "on" turns the flag
					// on. "ON", "yes" and anything else turn it off.
					pViewActivityOn = "on".Equals(argVal);
				} else if ("-viewsoapon".Equals(argName)) {
					pViewSoapOn = "on".Equals(argVal);
				//-------------------------------------------------
				// trace options
				//-------------------------------------------------
				} else if ("-traceon".Equals(argName)) {
					pTraceOn = "on".Equals(argVal);
				} else if ("-tracehost".Equals(argName)) {
					pTraceHost = argVal;
				} else if ("-traceport".Equals(argName)) {
					// int.Parse throws on a non-numeric value. The exception leaves the
					// constructor and reaches Main, which prints it.
					pTracePort = int.Parse(argVal);
				} else if ("-tracelevel".Equals(argName)) {
					pTraceLevel = int.Parse(argVal);
				}
				// Resetting the name makes each option take one value only. In "-wsvchost a b",
				// "a" sets the host and "b" is ignored.
				argName = null;
			}
			if (pActivityViewerOn) {
				pActivityViewer.traceWrite(toStringDescr());
				pActivityViewer.traceEndStep();
			}
		}
		//-------------------------------------------------
		public string toStringDescr()
		{
			// One field per line in a fixed order. The two view flags are not included.
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("WsvcHost=[").Append(pWsvcHost).Append(']');
			sb.Append('\n');
			sb.Append("WsvcPath=[").Append(pWsvcPath).Append(']');
			sb.Append('\n');
			sb.Append("WsvcLang=[").Append(pWsvcLang).Append(']');
			sb.Append('\n');
			sb.Append("WsvcUser=[").Append(pWsvcUser).Append(']');
			sb.Append('\n');
			// Shows only whether a password is set, never its text.
			sb.Append("WsvcPass=[").Append(string.IsNullOrEmpty(pWsvcPass) ? "" : "****").Append(']');
			sb.Append('\n');
			sb.Append("WsvcAlias=[").Append(pWsvcAlias).Append(']');
			sb.Append('\n');
			sb.Append("WsvcConfig=[").Append(pWsvcConfig).Append(']');
			sb.Append('\n');
			sb.Append("TraceOn=[").Append(pTraceOn).Append(']');
			sb.Append('\n');
			sb.Append("TraceHost=[").Append(pTraceHost).Append(']');
			sb.Append('\n');
			sb.Append("TracePort=[").Append(pTracePort).Append(']');
			sb.Append('\n');
			sb.Append("TraceLevel=[").Append(pTraceLevel).Append(']');
			return sb.ToString();
		}
	//--------------------------------------------------------
	}
//------------------------------------------------------------------
}
//------------------------------------------------------------------
