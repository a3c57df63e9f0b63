/*
 * Tracer that turns standard-output tracing on at construction and writes each message there while
 * it stays on.
 */
namespace com.lornetro.tracecli
{
   public class CTracerConsole : CAbstractTracer, ITracer
   {
      public CTracerConsole()
      {
         setTraceSysOutOn();
      }

      public override void trace(object aObj, int aLevel, string aS)
      {
         if (isTraceSysOutOn())
            traceInSysOut(buildPrefix(aObj, aLevel), com.ms.vjsharp.lang.StringImpl.getBytes(aS));
      }
   }
}
