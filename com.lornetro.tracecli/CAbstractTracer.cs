/*
 * Supplies a base tracer that formats trace lines and leaves only the final sink, the abstract
 * trace(object, int, string), to subclasses. All the other trace overloads turn their
 * StringBuffer, CTraceBuffer or Throwable input into a string and a level, then call that sink.
 * Subclasses can build a "time|level|class<TAB>" byte prefix with buildPrefix and print prefix
 * plus line through traceInSysOut. One shared flag turns console tracing on and off and also
 * drives traceLevelFilter. A start/stop millisecond timer is kept in shared fields, so calls must
 * alternate between startTimer and stopTimer.
 */
namespace com.lornetro.tracecli;

[com.ms.vjsharp.cor.JavaFlags(1056)]
[com.ms.vjsharp.cor.JavaInterfaces("1;com/lornetro/tracecli/ITracer;")]
public abstract class CAbstractTracer : com.lornetro.tracecli.ITracer
{
    [com.ms.vjsharp.cor.JavaFlags(0)]
    public CAbstractTracer()
    {
        // One prefix buffer is reused by every buildPrefix call instead of being allocated per
        // line.
        this.pPrefix = new com.lornetro.tracecli.CTraceBuffer(128);
        this.pTimer = 0;
        this.pTimerOn = false;
        this.pTraceSysOutOn = false;
    }
    private const string TENZEROSTRING = "0000000000";
    [com.ms.vjsharp.cor.JavaFlags(0)]
    public com.lornetro.tracecli.CTraceBuffer pPrefix;
    /// <summary>
    /// Holds the start time while the timer runs, and the elapsed milliseconds once it is stopped.
    /// </summary>
    private double pTimer;
    private bool pTimerOn;
    private bool pTraceSysOutOn;
    [com.ms.vjsharp.cor.JavaFlags(24)]
    public const string EMPTY = "";
    public abstract void trace(object aObj, int aLevel, string aS);
    /// <summary>
    /// Synchronized because every call clears and refills the one shared pPrefix; two threads at
    /// once would mix their prefixes.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    [com.ms.vjsharp.cor.JavaFlags(32)]
    public virtual sbyte[] buildPrefix(object aObject, int aGravite)
    {
        pPrefix.delete();
        pPrefix.appendDateMMSSmmm();
        pPrefix.append('|');
        pPrefix.append(aGravite);
        pPrefix.append('|');
        pPrefix.appendClassName(aObject);
        pPrefix.append('\t');
        return pPrefix.getBytes();
    }
    [com.ms.vjsharp.cor.JavaFlags(0)]
    public virtual string formatNum(int aValue, int aLong)
    {
        // Pads with up to ten zeros, then keeps the rightmost aLong characters. Example: 42 with
        // aLong 5 gives "000000000042", then "00042". 123456 with aLong 3 gives "456". Padding is
        // capped at ten zeros, so a width of more than ten plus the digit count comes out short.
        string s = aValue.ToString();
        if ((s.Length < aLong))
            s = (TENZEROSTRING + s);
        if ((s.Length > aLong))
            s = s.Substring((s.Length - aLong));
        return s;
    }
    public virtual double getDuration()
    {
        // Gives the last elapsed time only while the timer is stopped, -1 while it runs, and 0
        // before the first start.
        if ((pTimerOn == false))
            return pTimer;
        return (-1);
    }
    public virtual bool isTraceSysOutOn()
    {
        return pTraceSysOutOn;
    }
    public virtual com.lornetro.tracecli.CTraceBuffer popTraceBuffer()
    {
        // pushTraceBuffer keeps nothing, so each call here hands out a new 512-capacity buffer.
        return new com.lornetro.tracecli.CTraceBuffer(512);
    }
    public virtual void pushTraceBuffer(com.lornetro.tracecli.CTraceBuffer aTraceBuffer)
    {
        return;
    }
    [com.ms.vjsharp.cor.JavaFlags(0)]
    public virtual void setTraceSysOutOff()
    {
        this.setTraceSysOutOn(false);
    }
    [com.ms.vjsharp.cor.JavaFlags(0)]
    public virtual void setTraceSysOutOn()
    {
        this.setTraceSysOutOn(true);
    }
    [com.ms.vjsharp.cor.JavaFlags(0)]
    public virtual void setTraceSysOutOn(bool aTraceSysOutOn)
    {
        pTraceSysOutOn = aTraceSysOutOn;
        return;
    }
    public virtual double startTimer()
    {
        // A second start while running returns -1 and keeps the first start time.
        if ((pTimerOn == false)) {
            pTimer = java.lang.System.currentTimeMillis();
            pTimerOn = true;
            return pTimer;
        }
        return (-1);
    }
    public virtual double stopTimer()
    {
        if (pTimerOn) {
            // Replaces the start time with the elapsed milliseconds, so getDuration can report it.
            pTimer = (java.lang.System.currentTimeMillis() - pTimer);
            pTimerOn = false;
            return pTimer;
        }
        return (-1);
    }
    public virtual void trace(object aObj, com.lornetro.tracecli.CTraceBuffer aTB, java.lang.Throwable e)
    {
        this.trace(aObj, aTB.ToString(), e);
        return;
    }
    public virtual void trace(object aObj, int aLevel, java.lang.StringBuffer aSB)
    {
        this.trace(aObj, aLevel, aSB.ToString());
        return;
    }
    public virtual void trace(object aObj, string aS)
    {
        // Plain-text overloads without a level use level 1; those taking a Throwable use level 0.
        this.trace(aObj, 1, aS);
        return;
    }
    public virtual void trace(object aObj, string aS, java.lang.Throwable e)
    {
        // Puts the message and the throwable description on separate lines, then sends the result
        // at level 0.
        com.lornetro.tracecli.CTraceBuffer b = new com.lornetro.tracecli.CTraceBuffer(512).append(aS).append('\n').appendThrowableDescr(e);
        this.trace(aObj, 0, b);
        return;
    }
    public virtual void trace(object aObj, java.lang.StringBuffer aSB)
    {
        this.trace(aObj, 1, aSB.ToString());
        return;
    }
    public virtual void trace(object aObj, java.lang.StringBuffer aSB, java.lang.Throwable e)
    {
        this.trace(aObj, aSB.ToString(), e);
        return;
    }
    public virtual void trace(object aObj, int aLevel, com.lornetro.tracecli.CTraceBuffer aTB)
    {
        this.trace(aObj, aLevel, aTB.ToString());
        return;
    }
    public virtual void trace(object aObj, java.lang.Throwable e)
    {
        this.trace(aObj, "", e);
        return;
    }
    public virtual void trace(string aS)
    {
        // String-only overloads pass a null object, so buildPrefix receives no caller for
        // appendClassName.
        this.trace((object)null, 1, aS);
        return;
    }
    public virtual void trace(java.lang.StringBuffer aSB)
    {
        this.trace((object)null, 1, aSB.ToString());
        return;
    }
    [com.ms.vjsharp.cor.JavaFlags(0)]
    public virtual void traceInSysOut(sbyte[] aPrefix, sbyte[] aLine)
    {
        java.lang.System.@out.write(aPrefix, 0, aPrefix.Length);
        java.lang.System.@out.write(aLine, 0, aLine.Length);
        // Writes the prefix and line as raw bytes, then one newline to end the entry.
        java.lang.System.@out.print('\n');
        return;
    }
    public virtual bool traceLevelFilter(int aLevel)
    {
        // Ignores aLevel; every level passes exactly when console tracing is switched on.
        return pTraceSysOutOn;
    }
    public virtual bool traceModuleFilter(string aModuleName)
    {
        return true;
    }
    [com.ms.vjsharp.cor.JavaFlags(4227076)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual new object MemberwiseClone()
    {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
    [com.ms.vjsharp.cor.JavaFlags(4227073)]
    public override string ToString()
    {
        return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
    }
}
