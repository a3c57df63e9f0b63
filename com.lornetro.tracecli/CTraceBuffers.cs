using com.ms.vjsharp.cor;
using java.util;

namespace com.lornetro.tracecli
{

/// <summary>
/// Associations d'objets CTraceBuffer recyclés dans un vector
/// </summary>

public class CTraceBuffers : Stack
{
    private const long serialVersionUID = 3257009851862561593L;
    /// <summary>
    /// Tracer associé
    /// </summary>
    private ITracer pTracer;

    /// <summary>
    /// Constructeur avec le tracer associé
    /// </summary>
    /// <param name="aTracer">Le tracer associé</param>
    public CTraceBuffers(ITracer aTracer)
    {
        // The tracer is only used to ask traceLevelFilter(ITracer.LEVEL_DEBUG) and to send the level-9
        // self-diagnostics below; it must be non-null because the constructor calls it at once.
        pTracer = aTracer;

        // Pré-alloue 4 buffers par 1024
        this.push(new CTraceBuffer(1024));
        this.push(new CTraceBuffer(1024));
        this.push(new CTraceBuffer(1024));
        this.push(new CTraceBuffer(1024));

        // The diagnostic is built only when level 9 passes, so an inactive tracer pays nothing
        // beyond the four pushes.
        if (pTracer.traceLevelFilter(ITracer.LEVEL_DEBUG))
        {
            CTraceBuffer wTraceBuffer;
            wTraceBuffer = new CTraceBuffer(128).appendMethodName("<init>");
            wTraceBuffer.appendDescrRightAligned("size ", size(), 5);
            pTracer.trace(this, ITracer.LEVEL_DEBUG, wTraceBuffer);
        }
    }

    /// <summary>
    /// Dépile l'objet CTraceBuffer ; le créé s'il n'y en a pas
    /// </summary>
    /// <returns>Le CTraceBuffer</returns>
    public virtual CTraceBuffer popTraceBuffer()
    {
        // An empty pool never fails: a fresh 1024-char buffer is returned instead, and it joins
        // the pool only when the caller pushes it back, so the pool can grow past four.
        if (size() == 0)
        {
            if (pTracer.traceLevelFilter(ITracer.LEVEL_DEBUG))
            {
                CTraceBuffer wTraceBuffer;
                wTraceBuffer = new CTraceBuffer(128).appendMethodName("popTraceBuffer");
                wTraceBuffer.appendDescrRightAligned("size before pop", size(), 5);
                wTraceBuffer.appendDescrRightAligned("instanciate a new buffer ! BufferLength", 1024, 5);
                pTracer.trace(this, ITracer.LEVEL_DEBUG, wTraceBuffer);
            }

            return new CTraceBuffer(1024);
        }

        if (pTracer.traceLevelFilter(ITracer.LEVEL_DEBUG))
        {
            CTraceBuffer wTraceBuffer;
            wTraceBuffer = new CTraceBuffer(128).appendMethodName("popTraceBuffer");
            wTraceBuffer.appendDescrRightAligned("size before pop", size(), 5);
            wTraceBuffer.append(" get an existing TraceBuffer");
            pTracer.trace(this, ITracer.LEVEL_DEBUG, wTraceBuffer);
        }

        // Buffers come back in last-in, first-out order; the caller owns the buffer until it hands
        // it to pushTraceBuffer.
        return (CTraceBuffer) this.pop();
    }

    /// <summary>
    /// Empile l'objet CTraceBuffer ; le referme
    /// </summary>
    /// <param name="aTraceBuffer">Le CTraceBuffer à refermer pour recyclage</param>
    public virtual void pushTraceBuffer(CTraceBuffer aTraceBuffer)
    {
        int wOldLength;
        wOldLength = aTraceBuffer.length();
        // Content is cleared before the push so the next pop starts empty; wOldLength keeps the
        // length for the diagnostic, e.g. 37 before and 0 after.
        aTraceBuffer.delete();
        this.push(aTraceBuffer);
        if (pTracer.traceLevelFilter(ITracer.LEVEL_DEBUG))
        {
            CTraceBuffer wTraceBuffer;
            wTraceBuffer = new CTraceBuffer(128).appendMethodName("pushTraceBuffer");
            wTraceBuffer.appendDescrRightAligned("wOldLength", wOldLength, 5);
            wTraceBuffer.appendDescrRightAligned("Length after delete", aTraceBuffer.length(), 5);
            wTraceBuffer.appendDescrRightAligned("size after push", size(), 5);
            pTracer.trace(this, ITracer.LEVEL_DEBUG, wTraceBuffer);
        }
    }
}
}
