/*
 * Runs the "QLFWSSLP" subprogram through a subprogram service. sleep fills an XML parameter
 * template with a number of seconds and sends it, and getDescription asks for the subprogram's
 * description. Both calls return the XML result and are traced only if tracing was on at
 * construction.
 */
using com.lornetro.wsvc;

namespace ObdelixWebServices_header_tester
{
    public class CStubSpgmQlfWsSlp
    {
        private bool pActivityViewerOn = false;
        private CActivityViewer pActivityViewer = null;

        //Sélectionne un sous-programme nommé QLFWSSLP
        private CServiceObdelixSubProgram pServiceObdelixSubProgram = null;

        /// <summary>
        /// Template for the run parameters: {0} receives the NBSEC value, and the OK field is
        /// always sent as -1.
        /// </summary>
        private string QLFWSSLP_DATA_FORMAT = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" +
                            "<PARAM><FLD NAME=\"NBSEC\" >{0}</FLD><FLD NAME=\"OK\" >-1</FLD></PARAM>";

    
        public CStubSpgmQlfWsSlp(CActivityViewer aActivityViewer, string aUrl, CServiceObdelixCallContext aCtx)
        {
            pActivityViewerOn = aActivityViewer != null && aActivityViewer.isTraceOn();
            pActivityViewer = aActivityViewer;
            string wUrl = aUrl + CServiceObdelixSubProgram.URL_SUBPATH;
            pServiceObdelixSubProgram = new CServiceObdelixSubProgram(aActivityViewer, "QLFWSSLP", wUrl, aCtx);
            if (pActivityViewerOn) pActivityViewer.traceWrite("new CQlfWsSlpStub ok " + wUrl);
        }

        //*** sleep  (On parle d'une fonction que l'on veut appeler)

        
        public CObdelixResultXml sleep(int aNbSec)
        {
            if (pActivityViewerOn) pActivityViewer.traceBeginStep("sleep");
            // For aNbSec = 2, the NBSEC field holds 2 and OK stays -1 in the string that is sent.
            string wData = string.Format(QLFWSSLP_DATA_FORMAT, aNbSec.ToString());
            // The full parameter XML is traced before the run, so it appears even if execRun
            // throws.
            if (pActivityViewerOn) pActivityViewer.traceWrite(wData);
            CObdelixResultXml wRunResult = pServiceObdelixSubProgram.execRun(wData);
            if (pActivityViewerOn) pActivityViewer.traceEndStep();
            return wRunResult;
        }  

        //*** description

        public CObdelixResultXml getDescription()
        {
            if (pActivityViewerOn) pActivityViewer.traceBeginStep("getDescription");
            CObdelixResultXml wDesc = pServiceObdelixSubProgram.execGetDescription();
            if (pActivityViewerOn) pActivityViewer.traceEndStep();
            return wDesc;
        }

    }
}
