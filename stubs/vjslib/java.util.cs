// STAND-IN: part of the Visual J# class library stand-in (see java.lang.cs).
namespace java.util {
	public interface Enumeration {
		bool hasMoreElements();
		object nextElement();
	}

	internal sealed class CEnumeration : Enumeration {
		private readonly System.Collections.IEnumerator pEnum;
		private bool pHasNext;
		internal CEnumeration(System.Collections.IEnumerable aItems) { pEnum = aItems.GetEnumerator(); pHasNext = pEnum.MoveNext(); }
		public bool hasMoreElements() { return pHasNext; }
		public object nextElement() {
			// An exhausted enumeration throws InvalidOperationException here, where Java throws
			// java.util.NoSuchElementException.
			if (!pHasNext) throw new System.InvalidOperationException("NoSuchElementException");
			object lItem = pEnum.Current;
			pHasNext = pEnum.MoveNext();
			return lItem;
		}
	}

	/// <summary>Synchronized map; elements() and keys() enumerate a snapshot.</summary>
	public class Hashtable {
		private readonly System.Collections.Hashtable pTable = new System.Collections.Hashtable();
		public virtual object put(object aKey, object aValue) {
			// A null value is stored here and a null key fails with ArgumentNullException, while
			// Java's Hashtable throws NullPointerException for either.
			lock (pTable) { object lOld = pTable[aKey]; pTable[aKey] = aValue; return lOld; }
		}
		public virtual object get(object aKey) { lock (pTable) return pTable[aKey]; }
		public virtual object remove(object aKey) {
			lock (pTable) { object lOld = pTable[aKey]; pTable.Remove(aKey); return lOld; }
		}
		public virtual bool containsKey(object aKey) { lock (pTable) return pTable.ContainsKey(aKey); }
		public virtual bool contains(object aValue) { lock (pTable) return pTable.ContainsValue(aValue); }
		public virtual int size() { lock (pTable) return pTable.Count; }
		public virtual bool isEmpty() { return size() == 0; }
		public virtual void clear() { lock (pTable) pTable.Clear(); }
		public virtual Enumeration elements() { lock (pTable) return new CEnumeration(new System.Collections.ArrayList(pTable.Values)); }
		public virtual Enumeration keys() { lock (pTable) return new CEnumeration(new System.Collections.ArrayList(pTable.Keys)); }
	}

	public class Stack {
		private readonly System.Collections.Stack pStack = new System.Collections.Stack();
		public virtual object push(object aItem) { lock (pStack) pStack.Push(aItem); return aItem; }
		/// <summary>
		/// Popping an empty stack throws InvalidOperationException, where Java throws
		/// EmptyStackException.
		/// </summary>
		public virtual object pop() { lock (pStack) return pStack.Pop(); }
		public virtual int size() { lock (pStack) return pStack.Count; }
	}

	public class ArrayList {
		private readonly System.Collections.ArrayList pList = new System.Collections.ArrayList();
		public virtual bool add(object aItem) { pList.Add(aItem); return true; }
	}

	public class Date {
		private readonly long pTime;
		public Date() : this(java.lang.System.currentTimeMillis()) { }
		public Date(long aTime) { pTime = aTime; }
		public long getTime() { return pTime; }
	}

	/// <summary>Gregorian calendar in local time; MONTH counts from 0 as in Java.</summary>
	public class Calendar {
		public const int YEAR = 1, MONTH = 2, DAY_OF_MONTH = 5, HOUR_OF_DAY = 11, MINUTE = 12, SECOND = 13, MILLISECOND = 14;
		private System.DateTime pTime = System.DateTime.Now;
		public static Calendar getInstance() { return new Calendar(); }
		public void setTime(Date aDate) { pTime = System.DateTimeOffset.FromUnixTimeMilliseconds(aDate.getTime()).LocalDateTime; }
		public int get(int aField) {
			switch (aField) {
				case YEAR: return pTime.Year;
				case MONTH: return pTime.Month - 1;
				case DAY_OF_MONTH: return pTime.Day;
				case HOUR_OF_DAY: return pTime.Hour;
				case MINUTE: return pTime.Minute;
				case SECOND: return pTime.Second;
				case MILLISECOND: return pTime.Millisecond;
			}
			throw new System.ArgumentException("unknown Calendar field " + aField);
		}
	}
}
