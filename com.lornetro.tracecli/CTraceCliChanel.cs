/*
 * Represents one named trace channel that a client opens on its trace connections and then writes
 * trace lines through. Each message is either checked by levelFilter or sent at level 0. It is
 * then wrapped in a CTraceBuffer and handed via sendMessSecure to the connection set from
 * CTraceCli.getConns(), which writes it to each stored connection. openCanal sends an 'O' frame
 * announcing the channel and must run before leveled traces can pass the filter; closeCanal sends
 * the matching 'C' frame. Timers and the trace-buffer pool belong to the owning CTraceCli, and the
 * channel only forwards those calls.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

using System;

namespace com.lornetro.tracecli
{
	[JavaInterfaces("1;com/lornetro/tracecli/ITracer;")]
	public class CTraceCliChanel : ITracer
	{
		/// <summary>
		/// Selector values accepted by getInfo and getInfos; any other value yields null.
		/// </summary>
		new public const int INFO_ID = 1;
		new public const int INFO_LEVEL = 2;
		new public const int INFO_OPEN = 3;
		private CTraceCli pTraceCli;
		private string pCanalName;
		/// <summary>
		/// Channel identifier sent in every frame; it comes from GetHashCode, which this class does
		/// not override, so it is an identity hash and is not guaranteed unique.
		/// </summary>
		private int pCanalID;
		/// <summary>
		/// Gates leveled traces in levelFilter; set to true only by openCanal, and cleared by
		/// closeCanal.
		/// </summary>
		private bool pOpened;
		/// <summary>
		/// Highest event level let through; setLevel keeps it within 1..10.
		/// </summary>
		private int pLevel;
		private string pViewer;
		private int pBufferSize;
		/// <summary>
		/// Local tracer taken from CTraceCli, used here only to report a payload with an embedded
		/// newline in sendMess.
		/// </summary>
		private ITracer pTracer;

		public CTraceCliChanel(CTraceCli aTraceCli, string aCanalName, int aLevel, string aViewer, int aBufferSize)
		{
			pOpened = false;
			// The default of 9 is set before setLevel because setLevel ignores out-of-range
			// values, so a channel built with level 0 or 11 keeps 9.
			pLevel = 9;
			pTraceCli = aTraceCli;
			pTracer = aTraceCli.getLocalTracer();
			pCanalName = aCanalName;
			setLevel(aLevel);
			pViewer = aViewer;
			pBufferSize = aBufferSize;
			pCanalID = GetHashCode();
		}

		/// <summary>
		/// Short form using viewer "VIEW" and buffer size 0; the viewer name travels in the open
		/// frame.
		/// </summary>
		public CTraceCliChanel(CTraceCli aTraceCli, string aCanalName, int aLevel) : this(aTraceCli, aCanalName, aLevel, "VIEW", 0)
		{
		}

		public virtual string getCanalName()
		{
			return pCanalName;
		}

		public virtual string getCanalPrefixName()
		{
			int lUnderline;
			
			// Cuts at the first underscore, so "MAIN_3" gives "MAIN" and "A_B_C" gives "A"; a name
			// without an underscore is returned whole.
			lUnderline = StringImpl.indexOf(pCanalName, '_');
			if (lUnderline > -1) return StringImpl.substring(pCanalName, 0, lUnderline);
			else return pCanalName;
		}

		// L'appelant doit s'assurer que le canal n'existe pas ...
		public static string buildCanalName(string aCanalName, int aSuffix)
		{
			// Joins name and suffix with an underscore, e.g. ("MAIN", 3) gives "MAIN_3", the form
			// that getCanalPrefixName splits back.
			return
				new java.lang.StringBuffer(aCanalName)
				.append('_')
				.append(aSuffix)
				.ToString();
		}

		public virtual int getCanalId()
		{
			return pCanalID;
		}

		private void setOpened(bool aOpened)
		{
			pOpened = aOpened;
		}

		public virtual bool isOpened()
		{
			return pOpened;
		}

		public virtual string isOpenedInString()
		{
			return StringImpl.valueOf(pOpened);
		}

		public virtual string getInfo(int aInfoId)
		{
			switch (aInfoId)
			{
				case INFO_ID:  
					return pCanalName;
				
				case INFO_LEVEL: 
					return StringImpl.valueOf(pLevel);
				
				case INFO_OPEN:  
					return StringImpl.valueOf(pOpened);
			}
			return null;
		}

		public virtual string[] getInfos(int[] aInfoIds)
		{
			int lN = 0;
			// A null array yields an empty result rather than an exception; each slot holds
			// getInfo for the matching id, so unknown ids leave null entries.
			if (aInfoIds != null) lN = aInfoIds.Length;
			string[] lInfos = new string[lN];
			for (int i = 0; i < lN; i++) lInfos[i] = getInfo(aInfoIds[i]);
			return lInfos;
		}

		public virtual int getLevel()
		{
			return pLevel;
		}

		public virtual string getLevelInString()
		{
			return StringImpl.valueOf(pLevel);
		}

		public virtual void setLevel(int aLevel)
		{
			// Values outside 1..10 are silently ignored, leaving the previous level in place.
			if (aLevel >= 1 && aLevel <= 10)
				pLevel = aLevel;
		}

		// On genere la trace ssi:
		// le canal est ouvert et le niveau de l'evenement ne depasse pas celui du canal,
		// ou l'evenement est de niveau 0
		public virtual bool levelFilter(int aLevel)
		{
			// Example with the channel open at level 5: events of level 3 and 5 pass and 6 is
			// dropped; level 0 passes even while the channel is closed, which is why the unleveled
			// trace overloads send at 0.
			return (pOpened && aLevel <= pLevel) || aLevel == 0;
		}
		
		[Obsolete(null, false)]
		public virtual void addTrame(int aLevel, string aString)
		{
			// Sent with verb 'B' rather than 'L', so the connection adds no class-name field to
			// this frame.
			if (levelFilter(aLevel)) sendMessSecure(pCanalID, aLevel, 'B', null, new CTraceBuffer(aString));
		}

		private void sendMessSecure(int aCanalId, int aLevel, char aVerbe, object aObj, CTraceBuffer aLine)
		{
			// Every trace overload goes through this path and replaceSpecialTraceChars; the open
			// and close frames use sendMess instead.
			pTraceCli.getConns().writeMess(aCanalId, aLevel, aVerbe, aObj, aLine.replaceSpecialTraceChars());
		}

		private void sendMess(int aCanalId, int aLevel, char aVerbe, CTraceBuffer aLine)
		{
			int lInd;
			
			// A newline inside the payload would split the frame on the line-based link. It is
			// reported locally at level 0, with the local trace file switched on only for that
			// report, but the line is still sent unchanged.
			lInd = aLine.indexOf('\n');
			if (lInd > -1)
			{
				pTraceCli.setLocalTraceFileOn(true);
				CTraceBuffer lTraceBuffer = pTraceCli.popTraceBuffer();
				lTraceBuffer.appendMethodName("sendMess");
				lTraceBuffer.appendDescr("WRITE_ERROR", new java.lang.Exception("Line with '\\n' at index=[" + lInd + ']'));
                pTracer.trace(this, 0, lTraceBuffer);
				pTraceCli.setLocalTraceFileOn(false);
			}
			pTraceCli.getConns().writeMess(aCanalId, aLevel, aVerbe, null, aLine);
		}

		public override string ToString()
		{
			return toStringDescr();
		}
		
		public virtual string toStringDescr()
		{
			return addInfos(new java.lang.StringBuffer(256), 1).ToString();
		}

		[JavaFlags(0)]
		public virtual string toHtml()
		{
			return addInfos(new java.lang.StringBuffer(256), 2).ToString();
		}
		
		[JavaFlags(0)]
		public virtual java.lang.StringBuffer addInfos(java.lang.StringBuffer aText, int aKind)
		{
			CTraceCli.addInfoInLine(aText, aKind, "name", pCanalName);
			CTraceCli.addInfoInLine(aText, aKind, "level", StringImpl.valueOf(pLevel));
			CTraceCli.addInfoInLine(aText, aKind, "opened", StringImpl.valueOf(pOpened));
			return aText;
		}
		
		public virtual void openCanal()
		{
			// Needs at least one open connection and does nothing if the channel is already open,
			// so repeated calls send a single 'O' frame.
			if (pTraceCli.hasConnOpened() && !pOpened)
			{
				CTraceBuffer lTraceBuffer = new CTraceBuffer(128);
				
				// Open frame payload: client name|channel name|channel id|viewer|current channel
				// count.
				lTraceBuffer.append(pTraceCli.getClientName());
				//Canal name
				lTraceBuffer.append('|').append(pCanalName);
				//Canal Id
				lTraceBuffer.append('|').append(pCanalID);
				//Viewer name
				lTraceBuffer.append('|').append(pViewer);
				// Nbr de canal courant
				lTraceBuffer.append('|').append(pTraceCli.getNbChanels());
				
				// Sent through sendMess at level 1 without levelFilter, which would reject it here
				// because pOpened is still false.
				sendMess(pCanalID, 1, 'O', lTraceBuffer);
				setOpened(true);
			}
		}
		
		public virtual void closeCanal()
		{
			if (pOpened)
			{
				CTraceBuffer lTraceBuffer = new CTraceBuffer(128);
				
				// Close frame payload: channel id|channel count minus one.
				lTraceBuffer.append(pCanalID);
				lTraceBuffer.append('|');
				lTraceBuffer.append(pTraceCli.getNbChanels() - 1);

				sendMess(pCanalID, 1, 'C', lTraceBuffer);
				pOpened = false;
			}
		}

		public virtual void trace(object aObj, java.lang.Throwable e)
		{
			// Exception overloads always send at level 0 with verb 'L', so they skip filtering and
			// carry a class-name field built from aObj.
			sendMessSecure(pCanalID, 0, 'L', aObj, traceFormatException(null, e));
		}

		public virtual void trace(object aObj, string aS, java.lang.Throwable e)
		{
			sendMessSecure(pCanalID, 0, 'L', aObj, traceFormatException(aS, e));
		}

		public virtual void trace(object aObj, java.lang.StringBuffer aSB, java.lang.Throwable e)
		{
			sendMessSecure(pCanalID, 0, 'L', aObj, traceFormatException(aSB.ToString(), e));
		}
		
		public virtual void trace(object aObj, CTraceBuffer aTB, java.lang.Throwable e)
		{
			sendMessSecure(pCanalID, 0, 'L', aObj, traceFormatException(aTB.ToString(), e));
		}
		
		// Cette procedure est simplifiee.
		// en general on ne veut pas passer le temps a regarder les arguments
		// si le niveau de ctrace passe a la viewe
		public virtual void trace(string aS)
		{
			// aObj is null here, and the connection writes "(null)" in the class-name field.
			sendMessSecure(pCanalID, 0, 'L', null, new CTraceBuffer(aS));
		}

		public virtual void trace(java.lang.StringBuffer aSB)
		{
			sendMessSecure(pCanalID, 0, 'L', null, new CTraceBuffer(aSB.ToString()));
		}

		public virtual void trace(object aObj, string aS)
		{
			sendMessSecure(pCanalID, 0, 'L', aObj, new CTraceBuffer(aS));
		}
		
		public virtual void trace(object aObj, java.lang.StringBuffer aSB)
		{
			sendMessSecure(pCanalID, 0, 'L', aObj, new CTraceBuffer(aSB.ToString()));
		}
		
		public virtual void trace(object aObj, int aLevel, string aS)
		{
			if (levelFilter(aLevel)) sendMessSecure(pCanalID, aLevel, 'L', aObj, new CTraceBuffer(aS));
		}
		
		public virtual void trace(object aObj, int aLevel, java.lang.StringBuffer aSB)
		{
			if (levelFilter(aLevel)) sendMessSecure(pCanalID, aLevel, 'L', aObj, new CTraceBuffer(aSB.ToString()));
		}
		
		public virtual void trace(object aObj, int aLevel, CTraceBuffer aST)
		{
			// The caller's buffer is passed on directly rather than copied into a new
			// CTraceBuffer.
			if (levelFilter(aLevel)) sendMessSecure(pCanalID, aLevel, 'L', aObj, aST);
		}
		
		private CTraceBuffer traceFormatException(string aString, java.lang.Throwable e)
		{
			CTraceBuffer lTraceBuffer;
			
			lTraceBuffer = new CTraceBuffer(1024);
			// Builds the optional message, an ERROR line and the throwable description separated
			// by '\n'; e.g. ("load", e) yields "load\nERROR\n" followed by the description.
			if (aString != null) lTraceBuffer.append(aString).append('\n');
			lTraceBuffer.append("ERROR\n");
			lTraceBuffer.appendThrowableDescr(e);
			return lTraceBuffer;
		}

		public virtual bool traceLevelFilter(int aLevel)
		{
			// Same test as levelFilter, exposed through ITracer so callers can skip building a
			// message that would be dropped.
			return (pOpened && aLevel <= pLevel) || aLevel == 0;
		}
		
		public virtual bool traceModuleFilter(string aModuleName)
		{
			// Module filtering and the timers below live in the owning CTraceCli and are shared by
			// all its channels.
			return pTraceCli.traceModuleFilter(aModuleName);
		}

		public virtual double startTimer()
		{
			return pTraceCli.startTimer();
		}
		
		public virtual double stopTimer()
		{
			return pTraceCli.stopTimer();
		}

		public virtual double getDuration()
		{
			return pTraceCli.getDuration();
		}

		public virtual CTraceBuffer popTraceBuffer()
		{
			// Buffers come from the CTraceCli pool; one taken with popTraceBuffer is handed back
			// with pushTraceBuffer.
			return pTraceCli.popTraceBuffer();
		}

		public virtual void pushTraceBuffer(CTraceBuffer aTraceBuffer)
		{
			pTraceCli.pushTraceBuffer(aTraceBuffer);
		}
	}
}
