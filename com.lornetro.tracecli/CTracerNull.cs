namespace com.lornetro.tracecli
{
   /// <summary>
   /// Tracer that discards every message; only the timer does anything.
   /// </summary>
   public sealed class CTracerNull : ITracer
   {
      /// <summary>
      /// Shared instance returned by getInstance. The constructor stays public, so other instances
      /// can still exist.
      /// </summary>
      private static CTracerNull sTracerNull = new CTracerNull();
      private double pTimer = 0;
      private bool pTimerOn = false;

      /**
       * @return instance of TracerNull. /!\ There's no need to have more than one
       *         instance of CTracerNull
       */
      public static ITracer getInstance()
      {
         return sTracerNull;
      }

      public CTracerNull()
      {
      }

      /// <summary>
      /// Returns -1 while the timer is running; otherwise the last measured milliseconds.
      /// </summary>
      public double getDuration()
      {
         return pTimerOn ? -1 : pTimer;
      }

      /// <summary>
      /// Always a fresh buffer; there is no pooling, and pushTraceBuffer drops what it is given.
      /// </summary>
      public CTraceBuffer popTraceBuffer()
      {
         return new CTraceBuffer(512); // pop
      }

      public void pushTraceBuffer(CTraceBuffer aTraceBuffer)
      {
         // push
      }

      /// <summary>
      /// Returns -1 and leaves the start time as is if the timer is already running.
      /// </summary>
      public double startTimer()
      {
         if (!pTimerOn)
         {
            pTimerOn = true;
            pTimer = java.lang.System.currentTimeMillis();
            return pTimer;
         }

         return -1;
      }

      public double stopTimer()
      {
         if (pTimerOn)
         {
            // pTimer holds the start time while the timer runs and the elapsed time once it is
            // stopped.
            pTimer = java.lang.System.currentTimeMillis() - pTimer;
            pTimerOn = false;
            return pTimer;
         }

         return -1;
      }

      public void trace(object aObj, CTraceBuffer aTB, java.lang.Throwable e)
      {
      }

      public void trace(object aObj, int aLevel, CTraceBuffer aST)
      {
         // Trace Level 1 Method and exit.
      }

      /**
       * Use method that use CTraceBuffer.
       */
      public void trace(object aObj, int aLevel, string aS)
      {
         // Trace String message at aLevel.
      }

      public void trace(object aObj, int aLevel, java.lang.StringBuffer aSB)
      {
         // Trace StringBuffer message at aLevel.
      }

      /**
       * Use method that use CTraceBuffer.
       */
      public void trace(object aObj, string aS)
      {
         // Trace String message at Level 1.
      }

      public void trace(object aObj, string aS, java.lang.Throwable e)
      {
      }

      public void trace(object aObj, java.lang.StringBuffer aSB)
      {
         // Trace StringBuffer message at Level 1.
      }

      public void trace(object aObj, java.lang.StringBuffer aSB, java.lang.Throwable e)
      {
      }

      public void trace(object aObj, java.lang.Throwable e)
      {
      }

      public void trace(string aS)
      {
         // Trace String message at Level 1.
      }

      public void trace(java.lang.StringBuffer aSB)
      {
         // Trace StringBuffer message at Level 1.
      }

      /// <summary>
      /// Returning false tells callers to skip building any message.
      /// </summary>
      public bool traceLevelFilter(int aLevel)
      {
         return false;
      }

      public bool traceModuleFilter(string aModuleName)
      {
         return false;
      }
   }
}
