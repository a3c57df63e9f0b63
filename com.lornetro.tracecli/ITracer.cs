namespace com.lornetro.tracecli
{
   /**
    * Trace in XML document public interface.
    */
   public interface ITracer
   {
      // ---------------------------------------------------------------------------
      // CONSTANTS

      // Dynamic Filter.
      public const string CONSTRUCTOR = "<init>";
      /// <summary>
      /// Valid trace levels run from LEVEL_MIN to LEVEL_MAX inclusive.
      /// </summary>
      public const int LEVEL_MIN = 1;
      public const int LEVEL_MAX = 10;

      // Predefined Level.
      public const int LEVEL_ZERO = 0;
      /// <summary>
      /// LEVEL_ONE and LEVEL_CALLS are both 1, so overloads without a level trace at call level.
      /// </summary>
      public const int LEVEL_ONE = LEVEL_MIN;
      public const int LEVEL_CALLS = 1;
      public const int LEVEL_PARAMETERS = 5;
      public const int LEVEL_DEBUG = 9;
      /// <summary>
      /// The highest level is meant to be logged at any filter setting.
      /// </summary>
      public const int LEVEL_BUFFER = LEVEL_MAX; // This level is logged always.

      // Lib Message
      public const string LIB_MODULE_DISABLED = "module trace disabled.";

      // ---------------------------------------------------------------------------
      // PUBLIC INTERFACE

      /** Trace Timer. */
      double getDuration();

      /** Tracebuffer buffer. */
      CTraceBuffer popTraceBuffer();

      /** Tracebuffer put in pool. */
      void pushTraceBuffer(CTraceBuffer aStringBuffer);

      /// <summary>
      /// Start and stop timer return the stamp or duration; CTracerNull returns -1 when called in
      /// the wrong state.
      /// </summary>
      double startTimer();

      double stopTimer();

      /** 
       * Trace all, message, TraceBuffer and Throwable : Level 1.
       * 
       * @param aObj : Object producing the trace.
       * @param aSB : TraceBuffer message.
       * @param e : Throwable message.
       */
      void trace(object aObj, CTraceBuffer aSB, java.lang.Throwable e);

      /**
       * CTraceBuffer trace interface.
       * 
       * @param aLevel Trace filter allows to display the trace or not.
       * @param aST : Buffered message.
       * @param aObj : Object producing the trace.
       */
      void trace(object aObj, int aLevel, CTraceBuffer aST);

      /**
       * String trace interface.
       * 
       * @param aLevel Trace filter allows to display the trace or not.
       * @param aS String to display.
       * @param aObj : Object producing the trace.
       */
      void trace(object aObj, int aLevel, string aS);

      /**
       * StringBuffer trace interface.
       * 
       * @param aLevel Trace filter allows to display the trace or not.
       * @param aSB String to display.
       * @param aObj : Object producing the trace.
       */
      void trace(object aObj, int aLevel, java.lang.StringBuffer aSB);

      /**
       * String trace interface.
       * 
       * @param aS String to display.
       * @param aObj : Object producing the trace.
       */
      void trace(object aObj, string aS);

      /** 
       * Trace all, message, TraceBuffer(which contains Throwable chain) : Level 1.
       * 
       * @param aS : String message.
       * @param aObj : Object producing the trace.
       */
      void trace(object aObj, string aS, java.lang.Throwable e);

      /**
       * StringBuffer trace interface.
       * 
       * @param aSB String to display.
       * @param aObj : Object producing the trace.
       */
      void trace(object aObj, java.lang.StringBuffer aSB);

      /** 
       * Trace all, message, TraceBuffer and Throwable : Level 1.
       * 
       * @param aSB : StringBuffer message.
       * @param aObj : Object producing the trace.
       */
      void trace(object aObj, java.lang.StringBuffer aSB, java.lang.Throwable e);

      /** 
       * Trace throwable and stack : Level 1.
       * 
       * @param e : Throwable message.
       * @param aObj : Object producing the trace.
       */
      void trace(object aObj, java.lang.Throwable e);

      /**
       * String trace interface.
       * 
       * @param aS String to display.
       */
      void trace(string aS);

      /**
       * StringBuffer trace interface.
       * 
       * @param aSB String to display.
       */
      void trace(java.lang.StringBuffer aSB);

      /**
       * Check the trace level corresponding to the trace panel.
       * 
       * @param aLevel
       */
      bool traceLevelFilter(int aLevel);

      /**
       * Check the trace module corresponding to the trace panel.
       * 
       * @param aModuleName
       */
      bool traceModuleFilter(string aModuleName);
   }
}
