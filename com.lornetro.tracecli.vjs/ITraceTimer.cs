/*
 * Timing contract with start, stop, reset and a readable duration; CTraceTimer implements it.
 */
namespace com.lornetro.tracecli {
    [com.ms.vjsharp.cor.JavaInterfaceAttribute()]
public interface ITraceTimer {
    void  start()
    ;
    void  stop()
    ;
    System.Double getDuration()
    ;
    void  reset()
    ;
} // ITraceTimer
} // com.lornetro.tracecli
