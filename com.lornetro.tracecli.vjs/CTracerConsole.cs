/*
 * Tracer that writes every message to standard output, switching that output on when it is
 * constructed.
 */
namespace com.lornetro.tracecli {
    using System;

    
[com.ms.vjsharp.cor.JavaInterfacesAttribute("1;com/lornetro/tracecli/ITracer;")]
public class CTracerConsole : CAbstractTracer, ITracer {
    public override void  trace(System.Object aObj, System.Int32 aLevel, System.String aS)
    {
        if(isTraceSysOutOn()) {
            // The level only shapes the prefix; this method does no level filtering.
            traceInSysOut(buildPrefix(aObj, aLevel), com.ms.vjsharp.lang.StringImpl.getBytes(aS));
        }
    }
    public CTracerConsole() : base() {
        setTraceSysOutOn();
    }
} // CTracerConsole
} // com.lornetro.tracecli
