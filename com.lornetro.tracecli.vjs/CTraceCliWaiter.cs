/*
 * Callback an object registers in order to receive the reply message it is waiting for.
 */
namespace com.lornetro.tracecli {
    [com.ms.vjsharp.cor.JavaInterfaceAttribute()]
[com.ms.vjsharp.cor.JavaFlagsAttribute(1544)]
public interface CTraceCliWaiter {
    void  storeWaitedReply(System.String aMessageWait)
    ;
} // CTraceCliWaiter
} // com.lornetro.tracecli
