// STAND-IN: plain stand-in of the Visual J# class library (vjslib) that the trace client was
// written against; only the members that parts 010 and 011 call, written on .NET's own classes,
// with Java's meaning. Threads started here do not keep the process alive (background threads).
using System.Text;

namespace java.lang {
	public class Throwable : global::System.Exception {
		public Throwable() { }
		public Throwable(string aMessage) : base(aMessage) { }
		public Throwable(string aMessage, global::System.Exception aCause) : base(aMessage, aCause) { }
		/// <summary>Java's form: class name, then ": message" when there is one.</summary>
		public override string ToString() {
			string lName = GetType().FullName;
			return Message == null ? lName : lName + ": " + Message;
		}
	}

	public class Exception : Throwable {
		public Exception() { }
		public Exception(string aMessage) : base(aMessage) { }
	}

	public class InterruptedException : Exception {
		public InterruptedException(string aMessage) : base(aMessage) { }
	}

	public class StringBuffer {
		private readonly StringBuilder pSB;
		public StringBuffer() { pSB = new StringBuilder(16); }
		public StringBuffer(int aCapacity) { pSB = new StringBuilder(aCapacity); }
		public StringBuffer(string aValue) { pSB = new StringBuilder(aValue ?? "null"); }
		public StringBuffer append(string aValue) { pSB.Append(aValue ?? "null"); return this; }
		public StringBuffer append(char aValue) { pSB.Append(aValue); return this; }
		public StringBuffer append(int aValue) { pSB.Append(aValue); return this; }
		public StringBuffer append(long aValue) { pSB.Append(aValue); return this; }
		public StringBuffer append(bool aValue) { pSB.Append(aValue ? "true" : "false"); return this; }
		public StringBuffer append(object aValue) { pSB.Append(com.ms.vjsharp.lang.StringImpl.valueOf(aValue)); return this; }
		public int length() { return pSB.Length; }
		public override string ToString() { return pSB.ToString(); }
	}

	public sealed class Boolean {
		private readonly bool pValue;
		public Boolean(bool aValue) { pValue = aValue; }
		public bool booleanValue() { return pValue; }
		public override string ToString() { return pValue ? "true" : "false"; }
	}

	public sealed class Class {
		private readonly global::System.Type pType;
		internal Class(global::System.Type aType) { pType = aType; }
		public string getName() { return pType.FullName; }
	}

	public static class Math {
		public static long abs(long aValue) { return aValue < 0 ? -aValue : aValue; }
	}

	public static class System {
		public static readonly java.io.PrintStream @out = new java.io.PrintStream(global::System.Console.OpenStandardOutput());
		public static long currentTimeMillis() { return global::System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(); }
		/// <summary>No Java system properties on .NET: every key answers null.</summary>
		public static string getProperty(string aKey) { return null; }
	}

	/// <summary>start() runs run() on a new thread, as in Java.</summary>
	public class Thread {
		private readonly global::System.Threading.Thread pThread;
		public Thread() {
			pThread = new global::System.Threading.Thread(() => run()) { IsBackground = true };
			pThread.Name = "Thread-" + pThread.ManagedThreadId;
		}
		public virtual void run() { }
		public void start() { pThread.Start(); }
		public bool isAlive() { return pThread.IsAlive; }
		public string getName() { return pThread.Name; }
		public void setPriority(int aPriority) {
			pThread.Priority = aPriority < 5 ? global::System.Threading.ThreadPriority.BelowNormal
				: aPriority > 5 ? global::System.Threading.ThreadPriority.AboveNormal : global::System.Threading.ThreadPriority.Normal;
		}
		public void join(long aMillis) {
			try {
				pThread.Join((int)aMillis);
			} catch (global::System.Threading.ThreadInterruptedException e) {
				throw new InterruptedException(e.Message);
			}
		}
		public new virtual object MemberwiseClone() { return base.MemberwiseClone(); }
	}
}
