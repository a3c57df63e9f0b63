/*
 * Lets an object append its own description to a trace buffer and return that buffer.
 */
namespace com.lornetro.tracecli {
    [com.ms.vjsharp.cor.JavaInterfaceAttribute()]
public interface ITraceDescriber {
    CTraceBuffer addDescrInTB(CTraceBuffer aTB)
    ;
} // ITraceDescriber
} // com.lornetro.tracecli
