using com.ms.vjsharp.lang;

namespace com.lornetro.tracecli
{
	/// <summary>
	/// Buffer d'une ligne de trace : texte libre, descriptions "Id=[valeur]", nom de méthode,
	/// exception, date et nom de classe ; chaque append retourne le buffer pour chaîner les appels.
	/// </summary>
	public class CTraceBuffer
	{
		private const string NULL = "(null)";

		private System.Text.StringBuilder pSB;

		public CTraceBuffer() : this(256)
		{
		}

		public CTraceBuffer(int aLength)
		{
			pSB = new System.Text.StringBuilder(aLength);
		}

		public CTraceBuffer(string aString) : this(256)
		{
			append(aString);
		}

		public virtual CTraceBuffer append(string aString)
		{
			pSB.Append(aString ?? "null");
			return this;
		}

		public virtual CTraceBuffer append(char aChar)
		{
			pSB.Append(aChar);
			return this;
		}

		public virtual CTraceBuffer append(int aValue)
		{
			pSB.Append(StringImpl.valueOf(aValue));
			return this;
		}

		public virtual CTraceBuffer append(long aValue)
		{
			pSB.Append(StringImpl.valueOf(aValue));
			return this;
		}

		public virtual CTraceBuffer append(bool aValue)
		{
			pSB.Append(StringImpl.valueOf(aValue));
			return this;
		}

		public virtual CTraceBuffer append(object aObject)
		{
			pSB.Append(StringImpl.valueOf(aObject));
			return this;
		}

		/// <summary>
		/// Nom de la méthode qui trace : ".nom:" ; les descriptions suivent après un blanc.
		/// </summary>
		public virtual CTraceBuffer appendMethodName(string aMethodName)
		{
			return append('.').append(aMethodName).append(':');
		}

		/// <summary>
		/// Description "Id=[valeur]", séparée de ce qui précède par un blanc (sauf en début de
		/// ligne), comme CTraceCli.infoToString.
		/// </summary>
		public virtual CTraceBuffer appendDescr(string aId, string aValue)
		{
			char lLast = pSB.Length > 0 ? pSB[pSB.Length - 1] : '\n';
			if (lLast != '\n' && lLast != ' ') pSB.Append(' ');
			return append(aId).append("=[").append(aValue).append(']');
		}

		public virtual CTraceBuffer appendDescr(string aId, bool aValue)
		{
			return appendDescr(aId, StringImpl.valueOf(aValue));
		}

		public virtual CTraceBuffer appendDescr(string aId, int aValue)
		{
			return appendDescr(aId, StringImpl.valueOf(aValue));
		}

		public virtual CTraceBuffer appendDescr(string aId, object aValue)
		{
			return appendDescr(aId, StringImpl.valueOf(aValue));
		}

		/// <summary>
		/// Description dont la valeur est cadrée à droite sur aWidth caractères :
		/// ("size", 4, 5) donne "size=[    4]".
		/// </summary>
		public virtual CTraceBuffer appendDescrRightAligned(string aId, int aValue, int aWidth)
		{
			return appendDescr(aId, StringImpl.valueOf(aValue).PadLeft(aWidth));
		}

		/// <summary>
		/// Description d'une exception : "classe: message", sa pile, puis ses causes.
		/// </summary>
		public virtual CTraceBuffer appendThrowableDescr(java.lang.Throwable e)
		{
			if (e == null) return append(NULL);
			System.Exception lEx = e;
			for (bool lFirst = true; lEx != null; lEx = lEx.InnerException, lFirst = false)
			{
				if (!lFirst) append("\nCaused by: ");
				append(lEx is java.lang.Throwable ? lEx.ToString() : lEx.GetType().FullName + ": " + lEx.Message);
				if (lEx.StackTrace != null) append('\n').append(lEx.StackTrace);
			}
			return this;
		}

		/// <summary>
		/// Heure courante au format mm:ss:mmm, comme CTraceCliTimeAdjust.longTime2string.
		/// </summary>
		public virtual CTraceBuffer appendDateMMSSmmm()
		{
			java.util.Calendar lCalendar = java.util.Calendar.getInstance();
			append(CTraceCliTimeAdjust.stripNumString(lCalendar.get(java.util.Calendar.MINUTE), 2)).append(':');
			append(CTraceCliTimeAdjust.stripNumString(lCalendar.get(java.util.Calendar.SECOND), 2)).append(':');
			return append(CTraceCliTimeAdjust.stripNumString(lCalendar.get(java.util.Calendar.MILLISECOND), 3));
		}

		/// <summary>
		/// Nom court (sans package) de la classe de l'objet, comme CTraceCliConn.addClassName ; une
		/// chaîne est prise comme nom, null donne "(null)".
		/// </summary>
		public virtual CTraceBuffer appendClassName(object aObject)
		{
			if (aObject == null) return append(NULL);
			string lName;
			if (aObject is java.lang.Class) lName = ((java.lang.Class) aObject).getName();
			else if (aObject is string) lName = (string) aObject;
			else lName = ObjectImpl.getClass(aObject).getName();
			return append(lName.Substring(lName.LastIndexOf('.') + 1));
		}

		/// <summary>
		/// Remplace les fins de ligne pour qu'une ligne reste une seule trame : '\n' devient
		/// TRACE_LINE_DELIM et '\r' TRACE_CR_DELIM.
		/// </summary>
		public virtual CTraceBuffer replaceSpecialTraceChars()
		{
			pSB.Replace('\n', CTraceCli.TRACE_LINE_DELIM).Replace('\r', CTraceCli.TRACE_CR_DELIM);
			return this;
		}

		public virtual int indexOf(char aChar)
		{
			for (int i = 0; i < pSB.Length; i++)
				if (pSB[i] == aChar) return i;
			return -1;
		}

		/// <summary>
		/// Vide le buffer pour le réutiliser.
		/// </summary>
		public virtual CTraceBuffer delete()
		{
			pSB.Length = 0;
			return this;
		}

		public virtual int length()
		{
			return pSB.Length;
		}

		public virtual char[] getChars()
		{
			return pSB.ToString().ToCharArray();
		}

		public virtual sbyte[] getBytes()
		{
			return StringImpl.getBytes(pSB.ToString());
		}

		public virtual string getValue()
		{
			return pSB.ToString();
		}

		public override string ToString()
		{
			return pSB.ToString();
		}
	}
}
