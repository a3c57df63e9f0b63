/*
 * Sends activity-viewer output to a tracecli tracer. Each line goes out with this viewer as its
 * source, and tracing counts as on whenever the tracer's filter accepts level 1.
 */
using com.lornetro.wsvc;

namespace ObdelixWebServices_header_tester
{
    // === CLASS ===============================================================
    // class CActivityViewerTraceCli

    public class CActivityViewerTraceCli : CActivityViewer
    {
        private com.lornetro.tracecli.ITracer pTracer = null;

        public CActivityViewerTraceCli(com.lornetro.tracecli.ITracer aTracer)
        {
            pTracer = aTracer;
        }

        public override void writeLine(string aLine)
        {
            pTracer.trace(this, aLine);
        }

        public override bool isTraceOn()
        {
            return pTracer.traceLevelFilter(1);
        }
    }
}
