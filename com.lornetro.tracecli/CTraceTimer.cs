/*
 * Measures elapsed time between start and stop. At construction it checks JVM system properties
 * for a Sun vendor at version 1.4 or later. That flag picks which counter start and stop read, and
 * whether getDuration rescales ticks by the counter frequency. Tick counts are kept as doubles in
 * public fields.
 */
using System;

namespace com.lornetro.tracecli
{
   public class CTraceTimer : ITraceTimer
   {
      public const string JAVA_VENDOR = "java.vendor";
      public const string JAVA_VENDOR_SUN = "sun microsystems";
      public const string JAVA_VERSION = "java.version";
      public const string JAVA_VERSION_14 = "1.4.";

      public double pStartTick;
      public double pNbTicks;
      public bool pIsSunPerfAvailable;

      public static CTraceTimer newStartedTimer()
      {
         CTraceTimer self = new CTraceTimer();
         self.reset();
         self.start();
         return self;
      }

      private static bool testSunPerfAvailable()
      {
         string lJavaVendor = java.lang.System.getProperty(JAVA_VENDOR);

         // The vendor match ignores case because the string is lowered first, e.g. "Sun
         // Microsystems Inc." matches.
         if (lJavaVendor != null &&
             lJavaVendor.ToLower().IndexOf(JAVA_VENDOR_SUN, StringComparison.Ordinal) > -1)
         {
            string lJavaVersion = java.lang.System.getProperty(JAVA_VERSION);
            // This is an ordinal string comparison: "1.5.0" and "1.4.2" pass, while "1.3.1" fails.
            if (lJavaVersion != null && string.CompareOrdinal(lJavaVersion, JAVA_VERSION_14) >= 0)
               return true;
         }

         return false;
      }

      public CTraceTimer()
      {
         pIsSunPerfAvailable = testSunPerfAvailable();
         reset();
      }

      private static double highResFrequency()
      {
         return 1000;
      }

      private static long highResCounter()
      {
         return 0;
      }

      public virtual double getDuration()
      {
         // With a frequency of 1000, ticks*1000/1000 leaves the value unchanged; otherwise the
         // ticks are already milliseconds from currentTimeMillis.
         if (pIsSunPerfAvailable)
            return (pNbTicks * 1000) / highResFrequency();
         return pNbTicks;
      }

      private long getHighResCounter()
      {
         if (pIsSunPerfAvailable)
            return highResCounter();
         return java.lang.System.currentTimeMillis();
      }

      public virtual bool isStarted()
      {
         // Relies on reset storing 0, so a zero start reading also counts as not started.
         return pStartTick != 0;
      }

      public virtual bool isSunPerfAvailable()
      {
         return pIsSunPerfAvailable;
      }

      public virtual void reset()
      {
         pStartTick = 0;
         pNbTicks = 0;
      }

      public virtual void start()
      {
         pStartTick = getHighResCounter();
      }

      public virtual void stop()
      {
         // Each call overwrites pNbTicks with the time elapsed since the last start.
         pNbTicks = getHighResCounter() - pStartTick;
      }
   }
}
