/*
 * Holds trace channels in a hashtable, logs its own construction to the local tracer at debug
 * level, and writes a count plus one numbered, optionally HTML-wrapped entry per channel into a
 * text buffer.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;


namespace com.lornetro.tracecli
{
	public class CTraceCliChanels:java.util.Hashtable
	{
		private const long serialVersionUID = 3761124942426419506L;
		private ITracer pTracer;
		private CTraceCli pTraceCli;

		[JavaFlags(0)]
		public CTraceCliChanels(ITracer aTracer, CTraceCli aTraceCli)
		{
			CTraceBuffer lTraceBuffer;
			
			pTracer    = aTracer;
			pTraceCli  = aTraceCli;
			if(pTracer.traceLevelFilter(ITracer.LEVEL_DEBUG))
			{
				lTraceBuffer = new CTraceBuffer(128).appendMethodName("<init>");
				// The table is still empty here, so the line always ends ".<init>: size =[    0]",
				// with the value padded to width 5.
				lTraceBuffer.appendDescrRightAligned("size ",size(),5);
				pTracer.trace(this,ITracer.LEVEL_DEBUG,lTraceBuffer);
			}
		}

		[JavaFlags(0)]
		public virtual java.lang.StringBuffer addInfos(java.lang.StringBuffer aText,int aKind)
		{
			// Writes the channel count, then one numbered entry per channel, counted from 1. With
			// aKind 2 the entries are wrapped in HTML list tags.
			CTraceCli.addInfoInLine(aText,aKind,"NbChanels",StringImpl.valueOf(size()));
			java.util.Enumeration lEnum = elements();
			int lCount = 0;
			while(lEnum.hasMoreElements())
			{
				if(aKind == CTraceCli.INFOS_HTML) aText.append("<li>");
				lCount++;
				aText.append("Chanel ["+lCount+"]");
				if(aKind == CTraceCli.INFOS_HTML) aText.append("</li>");
				if(aKind == CTraceCli.INFOS_HTML) aText.append("<ul>");
				((CTraceCliChanel) lEnum.nextElement()).addInfos(aText,aKind);
				if(aKind == CTraceCli.INFOS_HTML) aText.append("</ul>");
			}
			return aText;
		}
	}
}
