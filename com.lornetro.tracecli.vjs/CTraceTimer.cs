/*
 * Measures elapsed time between start and stop in milliseconds. The constructor decides once, from
 * the JVM vendor and version properties, whether the high-resolution branch applies, and both
 * getHighResCounter and getDuration branch on that flag. On that branch highResCounter returns a
 * fixed 0 and the frequency is 1000. Otherwise ticks are currentTimeMillis differences, reported
 * directly as milliseconds.
 */
namespace com.lornetro.tracecli {
    using System;

    
[com.ms.vjsharp.cor.JavaInterfacesAttribute("1;com/lornetro/tracecli/ITraceTimer;")]
public class CTraceTimer : ITraceTimer {
    /// <summary>
    /// Converts ticks to milliseconds as ticks * 1000 / frequency. With the fixed frequency of
    /// 1000, 5000 ticks stay 5000.
    /// </summary>
    public virtual System.Double getDuration()
    {
        if(pIsSunPerfAvailable) {
            return (pNbTicks * 1000.0 / highResFrequency());
        }
        else {
            return pNbTicks;
        }
    }
    public virtual System.Boolean isStarted()
    {
        // A start value of 0 reads as not started, which is the state reset leaves.
        return pStartTick != 0;
    }
    public virtual System.Boolean isSunPerfAvailable()
    {
        return pIsSunPerfAvailable;
    }
    public virtual void  reset()
    {
        pStartTick = 0;
        pNbTicks = 0;
    }
    public virtual void  start()
    {
        pStartTick = getHighResCounter();
    }
    public virtual void  stop()
    {
        // pStartTick is kept, so a second stop measures again from the same start.
        pNbTicks = getHighResCounter() - pStartTick;
    }
    [com.ms.vjsharp.cor.JavaFlagsAttribute(25)]
public static CTraceTimer newStartedTimer()
    {
        CTraceTimer timer = new CTraceTimer();
        timer.reset();
        timer.start();
        return timer;
    }
    public CTraceTimer() {
        // The flag is fixed for the life of the timer.
        pIsSunPerfAvailable = testSunPerfAvailable();
        reset();
    }
    private static System.Double highResFrequency()
    {
        // not available
        return 1000;
    }
    // Not available
    private static System.Int64 highResCounter()
    {
        return 0;
    }
    private System.Int64 getHighResCounter()
    {
        if(pIsSunPerfAvailable) {
            return highResCounter();
        }
        else {
            return java.lang.System.currentTimeMillis();
        }
    }
    /// <summary>
    /// True only when java.vendor contains "sun microsystems" in any case and java.version compares
    /// lexically at or above "1.4.". For example, "1.4.2" and "1.5.0" pass, while "1.3.1" fails.
    /// </summary>
    private static System.Boolean testSunPerfAvailable()
    {
        
            System.String vendor = java.lang.System.getProperty(JAVA_VENDOR);
            if(vendor != null && com.ms.vjsharp.lang.StringImpl.indexOf(com.ms.vjsharp.lang.StringImpl.toLowerCase(vendor), JAVA_VENDOR_SUN) > -1) {
                System.String version = java.lang.System.getProperty(JAVA_VERSION);
                return version != null && com.ms.vjsharp.lang.StringImpl.compareTo(version, JAVA_VERSION_14) >= 0;
            }
            else {
                return false;
            }
    }
    [com.ms.vjsharp.cor.JavaFlagsAttribute(4227073)]
public override System.String ToString() {
        return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
    }
    [com.ms.vjsharp.cor.JavaThrownExceptionsAttribute("1;java/lang/CloneNotSupportedException;")]
	[com.ms.vjsharp.cor.JavaFlagsAttribute(4227077)]
public virtual System.Object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
    [com.ms.vjsharp.cor.JavaFlagsAttribute(24)]
    public const System.String JAVA_VENDOR = "java.vendor";

    [com.ms.vjsharp.cor.JavaFlagsAttribute(24)]
    public const System.String JAVA_VENDOR_SUN = "sun microsystems";

    [com.ms.vjsharp.cor.JavaFlagsAttribute(24)]
    public const System.String JAVA_VERSION = "java.version";

    [com.ms.vjsharp.cor.JavaFlagsAttribute(24)]
    public const System.String JAVA_VERSION_14 = "1.4.";

    [com.ms.vjsharp.cor.JavaFlagsAttribute(0)]
        public System.Boolean pIsSunPerfAvailable;

    /// <summary>
    /// Counter values are held as doubles, and the same field serves both branches.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlagsAttribute(0)]
        public System.Double pNbTicks;

    [com.ms.vjsharp.cor.JavaFlagsAttribute(0)]
        public System.Double pStartTick;
} // CTraceTimer
} // com.lornetro.tracecli
