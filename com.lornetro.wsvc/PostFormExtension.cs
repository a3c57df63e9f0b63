namespace com.lornetro.wsvc
{
	using System;
	using System.Xml.Serialization;
	using System.Text;
	using System.Text.RegularExpressions;
	using System.Web.Services.Protocols;
	using System.Collections;
	using System.IO;

    /// <summary>
    /// Applied to proxy methods so their SOAP traffic passes through PostFormExtension.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
	public class PostFormExtensionAttribute : SoapExtensionAttribute 
	{
		private bool				pActivityViewerOn;  // disabled by default
		private int					priority;

		public PostFormExtensionAttribute()
		{
		}

		public override Type ExtensionType 
		{
			get { return typeof(PostFormExtension); }
		}

		public override int Priority 
		{
			get { return priority; }
			set { priority = value; }
		}

		/// <summary>
		/// Read by GetInitializer; tracing then also needs the global post-form viewer to be on.
		/// </summary>
		public bool traceon
		{
			get { return pActivityViewerOn; }
			set { pActivityViewerOn = value; }
		}

	} // PostFormExtensionAttribute


	/// <summary>
	/// Rewrites each outgoing request so the calling-context element and its fields carry the tns:
	/// prefix, and copies requests and responses through memory so they can be traced.
	/// </summary>
	public class PostFormExtension : SoapExtension 
	{
		private bool							pActivityViewerOn;  // disabled by default
		private	CActivityViewer					pActivityViewer;
		private	 Stream							oldStream;
		private	 Stream							newStream;
		/// <summary>
		/// These markers must match the serialized request exactly; if they do not, the request is
		/// sent unchanged.
		/// </summary>
		private	 string							TAG_BEGIN = "<tns:CObdelixCallContext";
		private	 string							TAG_END = "</tns:CObdelixCallContext>";
		private	 string[]						TAGS = { "codeLang", "codeUser", "password", "poolAlias", "requestConfig"} ;

		// Save the Stream representing the SOAP request or SOAP response into
		// a local memory buffer. During analyse time , read the buffer memory and write the 
		//  ChainStream.
		public override Stream ChainStream( Stream stream ) 
		{
			// The proxy writes into newStream; the real network stream is kept so PostForm and
			// WriteInput can copy between them.
			oldStream = stream;
			newStream = new MemoryStream();
			return newStream; 
		}

		public override object GetInitializer(LogicalMethodInfo methodInfo, SoapExtensionAttribute attribute) {
			//return the trace flag of the attribute from the method being invoked
			return ((PostFormExtensionAttribute) attribute).traceon;
		}

		public override object GetInitializer(Type WebServiceType) {
			// When the extension is set by type rather than by attribute, tracing is always off.
			return false;
		}

		// called the first time your SOAP extension is called, allows
		// you to initialize any necessary resources only once
		public override void Initialize(object initializer) {
			//get the initializer that you passed back from 'GetInitializer' and
			//set the sibling flag
			pActivityViewerOn = (bool)initializer;
			if ( pActivityViewerOn )
			{
				// The attribute flag only asks for tracing; it stays on only if the shared viewer
				// exists and is on.
				pActivityViewer		= CActivityViewer.getPostFormActivityViewer();
				pActivityViewerOn	= (pActivityViewer != null) && pActivityViewer.isTraceOn();
				if ( pActivityViewerOn )	pActivityViewer.traceWriteLine("PostFormExtension.Initialize OK");
			}
		}

		public override void ProcessMessage(SoapMessage message) 
		{
			switch (message.Stage) 
			{
				case SoapMessageStage.BeforeSerialize:	
					if ( pActivityViewerOn )	AlterMessage(message);
					break;

				case SoapMessageStage.AfterSerialize:
					// The rewrite runs whether or not tracing is on; skipping it would leave
					// oldStream empty and send no request.
					PostForm(message);
					break;

				case SoapMessageStage.BeforeDeserialize:
					// The response must be copied into newStream every time, or the proxy would
					// read nothing back.
					WriteInput(message);
					break;

				case SoapMessageStage.AfterDeserialize:
					if ( pActivityViewerOn )	readMessage(message);
					break;
				
				default:
					// Any other stage value fails the whole call.
					throw new System.Exception("invalid stage");
			} // switch
		} // ProcessMessage


		public void AlterMessage(SoapMessage message)
		{
			if ( pActivityViewerOn ) 
			{
				pActivityViewer.traceBeginStep("AlterMessage");
				dumpMessage(message);
				pActivityViewer.traceEndStep();
			}
		}
		public void readMessage(SoapMessage message)
		{
			if ( pActivityViewerOn ) 
			{
				pActivityViewer.traceBeginStep("readMessage");
				dumpMessage(message);
				pActivityViewer.traceEndStep();
			}
		}

		private void dumpMessage(SoapMessage message)
		{
			bool						lHasReturnValue; 
			SoapHeaderCollection		lHeaders;
			IEnumerator					lIter;
			if ( pActivityViewerOn ) 
			{
				pActivityViewer.traceBeginStep("dumpMessage");
				if ( message.Stage == SoapMessageStage.BeforeSerialize ) 
				{
					pActivityViewer.traceWriteDescr("message.Action", message.Action);
					pActivityViewer.traceWriteDescr("message.ContentEncoding", message.ContentEncoding);
					pActivityViewer.traceWriteDescr("message.ContentType", message.ContentType);
				}
				if ( message.Stage == SoapMessageStage.AfterDeserialize ) 
				{
					lHasReturnValue = message.GetReturnValue() != null;
					pActivityViewer.traceWriteDescr("message.hasReturnValue", lHasReturnValue.ToString());
				}
				pActivityViewer.traceWriteDescr("message.Url", message.Url);
				lHeaders = message.Headers;
				if ( lHeaders != null ) 
				{
					pActivityViewer.traceWriteDescr("hasHeaders", (lHeaders.Count > 0).ToString());
					lIter = lHeaders.GetEnumerator();
					// Counts with Count instead of MoveNext's result, so it relies on the
					// enumerator yielding exactly Count items.
					for(int i=0; i<lHeaders.Count; i++)
					{
						lIter.MoveNext();
						pActivityViewer.traceWriteDescr("header", lIter.Current.GetType().FullName);
					}
				}
				pActivityViewer.traceEndStep();
			}
		}

		// modify the SOAP stream by prefixing the calling context element names
		// with "tns:" while keeping the first "tns:CObdelixCallContext"
		public void PostForm(SoapMessage message) 
		{
			StringWriter			lStream;
			string					lRequest;

			if ( pActivityViewerOn )	pActivityViewer.traceBeginStep("PostForm");

			lStream = new StringWriter(new StringBuilder());	
			// The serializer leaves the buffer at its end, so it is rewound before reading.
			newStream.Position = 0;
			Copy(newStream, lStream);
			
			lRequest = PostFormCallingContext(lStream.ToString());
			// The trace is masked with hidePassword; the unmasked text goes to the wire.
			if ( pActivityViewerOn )	traceStream("SoapRequest", hidePassword(lRequest));
			Copy(lRequest, oldStream);

			if ( pActivityViewerOn )	pActivityViewer.traceEndStep();
		} // PostForm

		// modification only for the first and unique 
		// "CObdelixCallContext" but not for the tags in it
		// the CObdelixCallContext is entirely replaced (not only the label)
		// to avoid namespace conflicts
		private string PostFormCallingContext(string aStream)
		{
			int			lIdx;
			int			lIdxB;
			string		lStrOld;
			string		lStrNew;
			StringBuilder lSB	= null;

			if ( pActivityViewerOn )	pActivityViewer.traceBeginStep("PostFormCallingContext");

			lIdx = aStream.IndexOf(TAG_BEGIN);
			if ( lIdx > -1 ) {
				// The search for the end tag starts after the opening marker, so only the first
				// context block is touched; example: open at 100 and close at 400 replace chars
				// 100 to 400 plus the close tag length.
				lIdxB = aStream.IndexOf(TAG_END, lIdx + TAG_BEGIN.Length);
				if ( lIdxB > -1 ) {
					lStrOld = aStream.Substring(lIdx, lIdxB - lIdx + TAG_END.Length);
					if ( pActivityViewerOn )	pActivityViewer.traceWriteDescr("OldCC", hidePassword(lStrOld));
					lStrNew = PostFormNameSpace(lStrOld);
					if ( pActivityViewerOn )	pActivityViewer.traceWriteDescr("NewCC", hidePassword(lStrNew));
					lSB = new StringBuilder();
					lSB.Append(aStream.Substring(0, lIdx));
					lSB.Append(lStrNew);
					lSB.Append(aStream.Substring(lIdxB +  TAG_END.Length));
					aStream = lSB.ToString(); 
				}
			}
			if ( pActivityViewerOn )	pActivityViewer.traceEndStep();
			return aStream;
		}

		// simple :  literal1 -> tns:literal1
		private string PostFormNameSpace(string aStream)
		{
			for(int i=0; i<TAGS.Length; i++) {
				if ( pActivityViewerOn )	pActivityViewer.traceWriteDescr("Tag", TAGS[i]);
				// Only the open and close tags are prefixed, not a value that holds the name;
				// example: <codeUser becomes <tns:codeUser.
				aStream = aStream.Replace("<" + TAGS[i], "<tns:" + TAGS[i]).Replace("</" + TAGS[i], "</tns:" + TAGS[i]);
			}
			return aStream;
		}

		// hides the password value before tracing
		private static string hidePassword(string aStream)
		{
			// Keeps the open tag with or without tns: and attributes, and the closing "</",
			// replacing only the text in between; a self-closing password tag is left alone.
			return Regex.Replace(aStream, @"(<(?:tns:)?password(?:\s[^>]*)?(?<!/)>)[^<]*(</)", "$1****$2");
		}

		private void traceStream(string aTitle, Stream aStream)
		{
			StringBuilder			lSB;
			StringWriter			lSW;

			lSB = new StringBuilder();
			lSW = new StringWriter(lSB);
			// Rewinds the stream before reading it; the caller rewinds again afterwards for the
			// proxy.
			aStream.Position = 0;
			Copy(aStream, lSW);
			traceStream(aTitle, lSB.ToString());
		}

		private void traceStream(string aTitle, string aStream)
		{
			StringBuilder			lSB;

			lSB = new StringBuilder(aStream.Length + 128);
			lSB.Append("** ");
			lSB.Append(aTitle);
			lSB.Append(" (");
			lSB.Append(aStream.Length);
			lSB.Append(") at ");
			lSB.Append(DateTime.Now.ToLongTimeString());
			lSB.Append(" : ");
			lSB.Append(aStream);
			if ( pActivityViewerOn )	pActivityViewer.traceWrite(lSB.ToString());
		} // fin traceStream

		public void WriteInput(SoapMessage message) 
		{
			if ( pActivityViewerOn )	pActivityViewer.traceBeginStep("WriteInput");
			Copy(oldStream, newStream); 
			if ( pActivityViewerOn )	traceStream("SoapResponse", newStream);
			// The proxy reads the response from newStream, so it must start at the beginning.
			newStream.Position = 0;
			if ( pActivityViewerOn )	pActivityViewer.traceEndStep();
		}

		// copy method overloaded
		// used in process methods (BeforeSerialize, ...)
		private void Copy(Stream from, Stream to)
		{
			TextReader		reader;
			TextWriter		writer;

			// The reader and writer are left undisposed on purpose, since disposing them would
			// close the underlying streams the proxy still uses.
			reader = new StreamReader(from);
			writer = new StreamWriter(to);
			writer.Write(reader.ReadToEnd()); 
			writer.Flush();
		}
		// used to trace
		private void Copy(Stream from, StringWriter to)
		{
			TextReader		reader;

			reader = new StreamReader(from);
			to.Write(reader.ReadToEnd()); 
			to.Flush();
		}

		// used to trace and PostForm
		private void Copy(string from, Stream to)
		{
			TextWriter		writer;

			// Writes UTF-8 text; a StreamWriter made this way adds no byte order mark.
			writer = new StreamWriter(to);
			writer.Write(from); 
			writer.Flush();
		}
	} // PostFormExtension
} // com.lornetro.wsvc
