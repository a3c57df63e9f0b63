/*
 * A tracer that discards every message: each trace overload is empty, both filters return false
 * and pushTraceBuffer ignores its argument. Only the timer does work. startTimer stores the
 * current time in milliseconds in pTimer and sets pTimerOn, stopTimer replaces pTimer with the
 * elapsed span and clears the flag, and getDuration reads that span. getInstance hands out one
 * static instance, so every caller using it shares these timer fields.
 */
namespace com.lornetro.tracecli {
    using System;

    
[com.ms.vjsharp.cor.JavaInterfacesAttribute("1;com/lornetro/tracecli/ITracer;")]
public sealed class CTracerNull : ITracer {
    /// <summary>
    /// Every call returns the same object, created when the class is initialised.
    /// </summary>
    public static ITracer getInstance() {
        return sTracerNull;
    }
    /// <summary>
    /// False for every level, so under the interface's rule no message at any level is to be
    /// written.
    /// </summary>
    public bool traceLevelFilter(System.Int32 aLevel) {
        return false;
    }
    public System.Double getDuration() {
        // Returns the last measured span only when stopped; while running it returns -1.
        if(!pTimerOn) {
            return pTimer;
        }
        else {
            return -1;
        }
    }
    public CTraceBuffer popTraceBuffer() {
        // A fresh buffer is returned on every call; nothing is pooled.
        return new CTraceBuffer(512);
    }
    /// <summary>
    /// The buffer is dropped; popTraceBuffer allocates a new one each time, so nothing is kept for
    /// reuse.
    /// </summary>
    public void  pushTraceBuffer(CTraceBuffer aTraceBuffer)
    {
    }
    public System.Double startTimer()
    {
        
        if(!pTimerOn) {
            // pTimer holds the start time while running and the duration after stopTimer.
            pTimer = java.lang.System.currentTimeMillis();
            pTimerOn = true;
            return pTimer;
        }
        else {
            // A second start without a stop is refused with -1 and keeps the first start time.
            return -1;
        }
    }
    public System.Double stopTimer()
    {
        
        if(pTimerOn) {
            // Example: a start at 1000 ms and a stop at 1250 ms leave pTimer at 250, which
            // getDuration then returns.
            pTimer = java.lang.System.currentTimeMillis() - pTimer;
            pTimerOn = false;
            return pTimer;
        }
        else {
            // Stopping a timer that is not running leaves pTimer unchanged, so getDuration still
            // returns the last span.
            return -1;
        }
    }
    public bool traceModuleFilter(System.String aModuleName)
    {
        return false;
    }
    public void  trace(System.Object aObj, CTraceBuffer aTB, java.lang.Throwable e)
    {
    }
    public void  trace(System.Object aObj, System.Int32 aLevel, CTraceBuffer aST)
    {
    }
    public void  trace(System.Object aObj, System.Int32 aLevel, System.String aS)
    {
    }
    public void  trace(System.Object aObj, System.Int32 aLevel, java.lang.StringBuffer aSB)
    {
    }
    public void  trace(System.Object aObj, System.String aS)
    {
    }
    public void  trace(System.Object aObj, System.String aS, java.lang.Throwable e)
    {
    }
    public void  trace(System.Object aObj, java.lang.StringBuffer aSB)
    {
    }
    public void  trace(System.Object aObj, java.lang.StringBuffer aSB, java.lang.Throwable e)
    {
    }
    public void  trace(System.Object aObj, java.lang.Throwable e)
    {
    }
    public void  trace(System.String aS)
    {
    }
    public void  trace(java.lang.StringBuffer aSB)
    {
    }
    [com.ms.vjsharp.cor.JavaFlagsAttribute(0)]
    public CTracerNull() {
        // The timer begins stopped with a zero span, so getDuration returns 0 before any timing.
        pTimer = 0.0;
        pTimerOn = false;
    }
    [com.ms.vjsharp.cor.JavaFlagsAttribute(4227073)]
public override System.String ToString() {
        return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
    }
    [com.ms.vjsharp.cor.JavaThrownExceptionsAttribute("1;java/lang/CloneNotSupportedException;")]
	[com.ms.vjsharp.cor.JavaFlagsAttribute(4227077)]
public System.Object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
    private static CTracerNull sTracerNull = new CTracerNull();

    private System.Double pTimer;

    private System.Boolean pTimerOn;
} // CTracerNull
} // com.lornetro.tracecli
