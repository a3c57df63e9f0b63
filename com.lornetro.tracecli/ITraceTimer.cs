/*
 * Start, stop, reset and read elapsed duration of a timer.
 */
namespace com.lornetro.tracecli
{
   public interface ITraceTimer
   {
      void start();

      void stop();

      double getDuration();

      void reset();
   }
}
