/*
 * Callback through which a waiting object receives its reply string.
 */
namespace com.lornetro.tracecli
{
   public interface CTraceCliWaiter
   {
      void storeWaitedReply(string aMessageWait);
   }
}
