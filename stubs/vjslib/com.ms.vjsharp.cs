// STAND-IN: part of the Visual J# class library stand-in (see java.lang.cs): the helpers through
// which J# code calls Java's String and Object methods on .NET strings and objects, and the
// attributes that carry J# metadata (they hold their value and do nothing else).
using System.Text;

namespace com.ms.vjsharp.lang {
	public static class StringImpl {
		public static string valueOf(bool aValue) { return aValue ? "true" : "false"; }
		public static string valueOf(int aValue) { return aValue.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		public static string valueOf(long aValue) { return aValue.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		public static string valueOf(char aValue) { return aValue.ToString(); }
		public static string valueOf(object aValue) {
			if (aValue == null) return "null";
			if (aValue is bool lBool) return valueOf(lBool);
			return aValue is System.IFormattable lNum ? lNum.ToString(null, System.Globalization.CultureInfo.InvariantCulture) : aValue.ToString();
		}
		public static int length(string aS) { return aS.Length; }
		public static char charAt(string aS, int aIndex) { return aS[aIndex]; }
		public static string substring(string aS, int aBegin) { return aS.Substring(aBegin); }
		public static string substring(string aS, int aBegin, int aEnd) { return aS.Substring(aBegin, aEnd - aBegin); }
		public static int indexOf(string aS, char aChar) { return aS.IndexOf(aChar); }
		public static int indexOf(string aS, string aSub) { return aS.IndexOf(aSub, System.StringComparison.Ordinal); }
		public static int lastIndexOf(string aS, char aChar) { return aS.LastIndexOf(aChar); }
		public static string toLowerCase(string aS) { return aS.ToLowerInvariant(); }
		public static int compareTo(string aS, string aOther) { return string.CompareOrdinal(aS, aOther); }
		public static bool equalsIgnoreCase(string aS, string aOther) {
			// A null receiver gives false here, where Java's call on a null string throws
			// NullPointerException.
			return aS != null && aOther != null && string.Equals(aS, aOther, System.StringComparison.OrdinalIgnoreCase);
		}
		/// <summary>Java's String.hashCode: s[0]*31^(n-1) + ... + s[n-1].</summary>
		public static int hashCode(string aS) {
			int lHash = 0;
			foreach (char lChar in aS) lHash = unchecked(31 * lHash + lChar);
			return lHash;
		}
		/// <summary>The string's bytes in UTF-8.</summary>
		public static sbyte[] getBytes(string aS) { return (sbyte[])(System.Array)Encoding.UTF8.GetBytes(aS ?? "null"); }
		public static string createString(string aS) { return aS == null ? null : new string(aS.ToCharArray()); }
	}

	public static class ObjectImpl {
		public static int hashCode(object aObj) { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(aObj); }
		public static java.lang.Class getClass(object aObj) { return new java.lang.Class(aObj.GetType()); }
		/// <summary>Java's Object.toString: class name, '@', identity hash in hex.</summary>
		public static string jloToString(object aObj) { return aObj.GetType().FullName + "@" + hashCode(aObj).ToString("x"); }
		/// <summary>Java's clone check; every object here may be cloned.</summary>
		public static void clone(object aObj) { }
		public static void wait(object aObj, long aMillis) {
			try {
				// Monitor.Wait with 0 ms returns as soon as the lock is taken back, so wait(obj,
				// 0) does not block here, whereas Java's wait(0) waits until notified.
				System.Threading.Monitor.Wait(aObj, (int)aMillis);
			} catch (System.Threading.ThreadInterruptedException e) {
				throw new java.lang.InterruptedException(e.Message);
			}
		}
		public static void notify(object aObj) { System.Threading.Monitor.Pulse(aObj); }
	}

	public static class ThrowableWrapper {
		/// <summary>A .NET exception as a java.lang.Throwable (itself when it is one already).</summary>
		public static java.lang.Throwable wrapThrowable(System.Exception aEx) {
			return aEx as java.lang.Throwable ?? new java.lang.Throwable(aEx.GetType().FullName + ": " + aEx.Message, aEx);
		}
	}
}

namespace com.ms.vjsharp.cor {
	[System.AttributeUsage(System.AttributeTargets.All)]
	public sealed class JavaFlagsAttribute : System.Attribute {
		public readonly int Value;
		public JavaFlagsAttribute(int aValue) { Value = aValue; }
	}

	[System.AttributeUsage(System.AttributeTargets.All)]
	public sealed class JavaInterfacesAttribute : System.Attribute {
		public readonly string Value;
		public JavaInterfacesAttribute(string aValue) { Value = aValue; }
	}

	[System.AttributeUsage(System.AttributeTargets.All)]
	public sealed class JavaThrownExceptionsAttribute : System.Attribute {
		public readonly string Value;
		public JavaThrownExceptionsAttribute(string aValue) { Value = aValue; }
	}

	[System.AttributeUsage(System.AttributeTargets.All)]
	public sealed class JavaInterfaceAttribute : System.Attribute {
	}
}
namespace java { }
