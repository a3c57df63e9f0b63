// STAND-IN: plain stand-in of the ERP's web service server (the Obdelix SOAP services), written
// for this project's tests and tries. No business logic and no store: each answer is computed from
// the call (operation, public name, keys, calling context, XML). See README.md and LAYOUT.md.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;

namespace ObdelixServer {
	/// <summary>
	/// HTTP listener on 127.0.0.1:PORT answering SOAP 1.1 RPC/encoded calls of the five services.
	/// </summary>
	public class CObdelixServer {
		private const string SOAPENV = "http://schemas.xmlsoap.org/soap/envelope/";
		// namespace of the result types, whatever the operation's namespace
		private const string TYPES = "http://www.lornetro.com/WSS";
		private static readonly string[] OPERATIONS = {
			"run", "runXml", "getDescription", "getDataXmlSchema", "read", "save", "delete", "modify", "actionObject", "query", "insertLines", "deleteLines" };
		private static readonly string[] SERVICES = {
			"CObdelixWebServiceXmlCC", "CObdelixWebServiceDomCC", "CObdelixSubProgramXml", "CObdelixObjectXml", "CObdelixObjectListXml" };

		public static void Main(string[] aArgs) {
			int lPort = aArgs.Length > 0 ? int.Parse(aArgs[0]) : 9080;
			TcpListener lListener = new TcpListener(IPAddress.Loopback, lPort);
			lListener.Start();
			Console.WriteLine("ObdelixServer (stand-in) listening on 127.0.0.1:" + lPort);
			while (true) {
				TcpClient lClient = lListener.AcceptTcpClientAsync().Result;
				new Thread(() => serve(lClient)) { IsBackground = true }.Start();
			}
		}

		/// <summary>
		/// One request a connection: request line (origin or absolute form), headers, body.
		/// </summary>
		private static void serve(TcpClient aClient) {
			try {
				using (aClient) {
					NetworkStream lStream = aClient.GetStream();
					string lRequestLine = readLine(lStream);
					int lLength = 0;
					string lLine;
					while (!string.IsNullOrEmpty(lLine = readLine(lStream))) {
						int lColon = lLine.IndexOf(':');
						if (lColon < 0) continue;
						string lName = lLine.Substring(0, lColon).Trim().ToLowerInvariant();
						string lValue = lLine.Substring(lColon + 1).Trim();
						if (lName == "content-length") lLength = int.Parse(lValue);
						if (lName == "expect" && lValue.ToLowerInvariant() == "100-continue") write(lStream, "HTTP/1.1 100 Continue\r\n\r\n");
					}
					byte[] lBody = new byte[lLength];
					for (int lRead = 0; lRead < lLength; ) {
						int lNb = lStream.ReadAsync(lBody, lRead, lLength - lRead).Result;
						if (lNb <= 0) break;
						lRead += lNb;
					}
					string[] lParts = (lRequestLine ?? "").Split(' ');
					string lTarget = lParts.Length > 1 ? lParts[1] : "";
					int lQuery = lTarget.IndexOf('?');
					string lPath = lQuery < 0 ? lTarget : lTarget.Substring(0, lQuery);
					string lService = null;
					foreach (string lName in SERVICES) {
						if (lPath.EndsWith("/services/" + lName)) lService = lName;
					}
					if (lParts[0] != "POST" || lService == null) {
						respond(lStream, "404 Not Found", "text/plain", "no service at " + lTarget);
						return;
					}
					string lAnswer;
					string lStatus = "200 OK";
					try {
						lAnswer = answer(lService, Encoding.UTF8.GetString(lBody).TrimStart((char)0xFEFF));
					} catch (Exception lEx) {
						lStatus = "500 Internal Server Error";
						lAnswer = fault(lEx.Message);
						Console.WriteLine(lService + " fault " + lEx.Message);
					}
					respond(lStream, lStatus, "text/xml; charset=utf-8", lAnswer);
				}
			} catch (Exception lEx) {
				Console.WriteLine("connection error " + lEx.Message);
			}
		}

		/// <summary>
		/// Reads are asynchronous: under Mono a blocking read that a signal (the GC's) interrupts
		/// comes back empty, as if the client had closed.
		/// </summary>
		private static string readLine(Stream aStream) {
			StringBuilder lSB = new StringBuilder();
			byte[] lByte = new byte[1];
			int lNb;
			while ((lNb = aStream.ReadAsync(lByte, 0, 1).Result) > 0 && lByte[0] != '\n') {
				if (lByte[0] != '\r') lSB.Append((char)lByte[0]);
			}
			return (lNb <= 0 && lSB.Length == 0) ? null : lSB.ToString();
		}

		private static void write(Stream aStream, string aText) {
			byte[] lBytes = Encoding.UTF8.GetBytes(aText);
			aStream.Write(lBytes, 0, lBytes.Length);
		}

		private static void respond(Stream aStream, string aStatus, string aType, string aBody) {
			byte[] lBody = Encoding.UTF8.GetBytes(aBody);
			write(aStream, "HTTP/1.1 " + aStatus + "\r\nContent-Type: " + aType + "\r\nContent-Length: " + lBody.Length + "\r\nConnection: close\r\n\r\n");
			aStream.Write(lBody, 0, lBody.Length);
			aStream.Flush();
		}

		/// <summary>
		/// Reads the call (the Body's first element and its parameters by name) and builds the answer.
		/// </summary>
		public static string answer(string aService, string aRequest) {
			XmlDocument lDoc = new XmlDocument();
			lDoc.LoadXml(aRequest);
			XmlElement lBody = firstChild(lDoc.DocumentElement, "Body");
			XmlElement lCall = lBody == null ? null : firstChild(lBody, null);
			if (lCall == null) throw new ArgumentException("no operation in the SOAP Body");
			string lOperation = lCall.LocalName;
			if (Array.IndexOf(OPERATIONS, lOperation) < 0) throw new ArgumentException("no operation " + lOperation);

			Dictionary<string, XmlElement> lParams = new Dictionary<string, XmlElement>();
			foreach (XmlNode lNode in lCall.ChildNodes) {
				if (lNode is XmlElement lParam) lParams[lParam.LocalName] = resolve(lDoc, lParam);
			}
			string lPublicName = text(lParams, "publicName");
			XmlElement lContext = lParams.TryGetValue("callContext", out XmlElement lCtx) ? lCtx : null;
			List<KeyValuePair<string, string>> lKeys = new List<KeyValuePair<string, string>>();
			if (lParams.TryGetValue("objectKeys", out XmlElement lKeyArray) && lKeyArray != null) {
				foreach (XmlElement lItem in items(lDoc, lKeyArray)) {
					lKeys.Add(new KeyValuePair<string, string>(fieldText(lItem, "key"), fieldText(lItem, "value")));
				}
			}
			string lXmlParam = lParams.ContainsKey("inputXml") ? "inputXml" : lParams.ContainsKey("objectXml") ? "objectXml" : lParams.ContainsKey("lineXml") ? "lineXml" : null;
			string lXml = lXmlParam == null ? null : text(lParams, lXmlParam);

			string lMissing = null;
			bool lNeedsKey = lOperation == "read" || lOperation == "delete" || lOperation == "modify"
				|| lOperation == "deleteLines" || lOperation == "insertLines" || (lOperation == "actionObject" && lParams.ContainsKey("objectKeys"));
			bool lNeedsXml = lOperation == "save" || lOperation == "modify" || lOperation == "insertLines" || (lOperation == "actionObject" && lParams.ContainsKey("objectXml"));
			if (string.IsNullOrEmpty(lPublicName)) {
				lMissing = "Public name missing";
			} else if (lNeedsKey && lKeys.Count == 0) {
				lMissing = "Object key missing for " + lOperation + " of " + lPublicName;
			} else if (lNeedsXml && string.IsNullOrEmpty(lXml)) {
				lMissing = "Empty XML (" + lXmlParam + ") for " + lOperation + " of " + lPublicName;
			}

			string lResult = null;
			if (lMissing == null) {
				if (lOperation == "run" || lOperation == "runXml") {
					Match lSleep = Regex.Match(lXml ?? "", "<FLD\\s+NAME=\"NBSEC\"\\s*>\\s*(\\d+)\\s*</FLD>");
					if (lSleep.Success) Thread.Sleep(int.Parse(lSleep.Groups[1].Value) * 1000);
				}
				StringBuilder lSB = new StringBuilder("<RESULT OP=\"" + esc(lOperation) + "\" NAME=\"" + esc(lPublicName) + "\"");
				if (lContext != null) {
					lSB.Append(" USER=\"" + esc(fieldText(lContext, "codeUser")) + "\" LANG=\"" + esc(fieldText(lContext, "codeLang"))
						+ "\" POOL=\"" + esc(fieldText(lContext, "poolAlias")) + "\"");
				}
				if (lParams.ContainsKey("actionCode")) lSB.Append(" ACTION=\"" + esc(text(lParams, "actionCode")) + "\"");
				if (lParams.ContainsKey("listSize")) lSB.Append(" SIZE=\"" + esc(text(lParams, "listSize")) + "\"");
				lSB.Append('>');
				foreach (KeyValuePair<string, string> lKey in lKeys) {
					lSB.Append("<KEY NAME=\"" + esc(lKey.Key) + "\">" + esc(lKey.Value) + "</KEY>");
				}
				if (lParams.ContainsKey("blocKey")) lSB.Append("<BLOC>" + esc(text(lParams, "blocKey")) + "</BLOC>");
				if (lParams.ContainsKey("lineKey")) lSB.Append("<LINE>" + esc(text(lParams, "lineKey")) + "</LINE>");
				if (lParams.TryGetValue("lineKeys", out XmlElement lLineKeys) && lLineKeys != null) {
					foreach (XmlElement lItem in items(lDoc, lLineKeys)) lSB.Append("<LINE>" + esc(lItem.InnerText) + "</LINE>");
				}
				if (lXml != null) lSB.Append("<DATA>" + esc(lXml) + "</DATA>");
				lSB.Append("</RESULT>");
				lResult = lSB.ToString();
			}
			int lStatus = lMissing == null ? 1 : 0;
			Console.WriteLine(aService + " " + lOperation + " " + lPublicName + " status=" + lStatus);
			return envelope(aService, lCall, lOperation, lStatus, lMissing ?? (lOperation + " of " + lPublicName + " done"), lResult);
		}

		/// <summary>
		/// RPC/encoded answer in the request's namespace, return element named after the operation.
		/// </summary>
		private static string envelope(string aService, XmlElement aCall, string aOperation, int aStatus, string aMessage, string aResult) {
			bool lDom = aService == "CObdelixWebServiceDomCC";
			StringBuilder lSB = new StringBuilder();
			lSB.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
			lSB.Append("<soapenv:Envelope xmlns:soapenv=\"" + SOAPENV + "\" xmlns:soapenc=\"http://schemas.xmlsoap.org/soap/encoding/\""
				+ " xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">");
			lSB.Append("<soapenv:Body soapenv:encodingStyle=\"http://schemas.xmlsoap.org/soap/encoding/\">");
			lSB.Append("<ns1:" + aCall.LocalName + "Response xmlns:ns1=\"" + esc(aCall.NamespaceURI) + "\" xmlns:wss=\"" + TYPES + "\">");
			lSB.Append("<" + aOperation + "Return xsi:type=\"wss:" + (lDom ? "CObdelixResultDom" : "CObdelixResultXml") + "\">");
			lSB.Append("<messages xsi:type=\"soapenc:Array\" soapenc:arrayType=\"wss:CObdelixMessage[1]\">");
			lSB.Append("<item xsi:type=\"wss:CObdelixMessage\"><message xsi:type=\"xsd:string\">" + esc(aMessage)
				+ "</message><type xsi:type=\"xsd:string\">" + (aStatus == 1 ? "1" : "3") + "</type></item></messages>");
			if (aResult == null) {
				lSB.Append(lDom ? "<resultElmt xsi:nil=\"true\"/>" : "<resultXml xsi:nil=\"true\"/>");
			} else if (lDom) {
				lSB.Append("<resultElmt>" + aResult + "</resultElmt>");
			} else {
				lSB.Append("<resultXml xsi:type=\"xsd:string\">" + esc(aResult) + "</resultXml>");
			}
			lSB.Append("<status xsi:type=\"xsd:int\">" + aStatus + "</status>");
			lSB.Append("</" + aOperation + "Return></ns1:" + aCall.LocalName + "Response></soapenv:Body></soapenv:Envelope>");
			return lSB.ToString();
		}

		private static string fault(string aMessage) {
			return "<?xml version=\"1.0\" encoding=\"utf-8\"?><soapenv:Envelope xmlns:soapenv=\"" + SOAPENV + "\"><soapenv:Body><soapenv:Fault>"
				+ "<faultcode>soapenv:Client</faultcode><faultstring>" + esc(aMessage) + "</faultstring></soapenv:Fault></soapenv:Body></soapenv:Envelope>";
		}

		/// <summary>
		/// Follows href="#id" to the multiRef element that holds the value.
		/// </summary>
		private static XmlElement resolve(XmlDocument aDoc, XmlElement aElmt) {
			string lHref = aElmt.GetAttribute("href");
			if (!lHref.StartsWith("#")) return aElmt;
			XmlElement lTarget = (XmlElement)aDoc.SelectSingleNode("//*[@id='" + lHref.Substring(1).Replace("'", "") + "']");
			return lTarget ?? aElmt;
		}

		private static List<XmlElement> items(XmlDocument aDoc, XmlElement aArray) {
			List<XmlElement> lItems = new List<XmlElement>();
			foreach (XmlNode lNode in aArray.ChildNodes) {
				if (lNode is XmlElement lItem) lItems.Add(resolve(aDoc, lItem));
			}
			return lItems;
		}

		private static XmlElement firstChild(XmlElement aParent, string aLocalName) {
			foreach (XmlNode lNode in aParent.ChildNodes) {
				if (lNode is XmlElement lElmt && (aLocalName == null || lElmt.LocalName == aLocalName)) return lElmt;
			}
			return null;
		}

		private static string fieldText(XmlElement aParent, string aLocalName) {
			XmlElement lField = firstChild(aParent, aLocalName);
			return lField == null ? "" : lField.InnerText;
		}

		private static string text(Dictionary<string, XmlElement> aParams, string aName) {
			return aParams.TryGetValue(aName, out XmlElement lElmt) && lElmt != null ? lElmt.InnerText : "";
		}

		private static string esc(string aText) {
			return SecurityElement.Escape(aText ?? "");
		}
	}
}
