/*
 * Contract shared by the tracers. It has trace overloads taking String, StringBuffer or
 * CTraceBuffer text, optionally with a source object, a level or a Throwable. It also declares
 * level and module filters, timer calls, and push and pop of trace buffers.
 */
namespace com.lornetro.tracecli {
    
[com.ms.vjsharp.cor.JavaInterfaceAttribute()]
public interface ITracer {
    const System.String CONSTRUCTOR = "<init>";
    /// <summary>
    /// LEVEL_BUFFER equals LEVEL_MAX (10), and LEVEL_CALLS equals LEVEL_MIN and LEVEL_ONE (1).
    /// LEVEL_ZERO lies below the minimum.
    /// </summary>
    const System.Int32 LEVEL_BUFFER = 10;
    const System.Int32 LEVEL_CALLS = 1;
    const System.Int32 LEVEL_DEBUG = 9;
    const System.Int32 LEVEL_MAX = 10;
    const System.Int32 LEVEL_MIN = 1;
    const System.Int32 LEVEL_ONE = 1;
    const System.Int32 LEVEL_PARAMETERS = 5;
    const System.Int32 LEVEL_ZERO = 0;
    const System.String LIB_MODULE_DISABLED = "module trace disabled.";
    void  trace(System.Object aObj, java.lang.StringBuffer aSB)
    ;
    void  trace(System.Object aObj, System.String aS)
    ;
    void  trace(System.Object aObj, System.Int32 aLevel, java.lang.StringBuffer aSB)
    ;
    void  trace(System.Object aObj, System.Int32 aLevel, System.String aS)
    ;
    void  trace(System.Object aObj, CTraceBuffer aSB, java.lang.Throwable e)
    ;
    void  trace(System.Object aObj, java.lang.StringBuffer aSB, java.lang.Throwable e)
    ;
    void  trace(System.Object aObj, System.String aS, java.lang.Throwable e)
    ;
    void  trace(java.lang.StringBuffer aSB)
    ;
    void  trace(System.String aS)
    ;
    void  trace(System.Object aObj, java.lang.Throwable e)
    ;
    /// <summary>
    /// In CTracerLocal this returns true for every level while file tracing is on.
    /// </summary>
    bool  traceLevelFilter(System.Int32 aLevel)
    ;
    bool  traceModuleFilter(System.String aModuleName)
    ;
    void  trace(System.Object aObj, System.Int32 aLevel, CTraceBuffer aST)
    ;
    double  startTimer()
    ;
    double  stopTimer()
    ;
    double  getDuration()
    ;
    CTraceBuffer  popTraceBuffer()
    ;
    void  pushTraceBuffer(CTraceBuffer aStringBuffer)
    ;
} // ITracer
} // com.lornetro.tracecli
