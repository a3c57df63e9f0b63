/*
 * Wraps a list service for the "OAUS" object behind two calls, a keyed query and a description
 * request, and each returns the service's XML result. The trace flag is fixed at construction, so
 * every call brackets its work in a begin/end trace step only if tracing was on at that time.
 */
using com.lornetro.wsvc;

namespace ObdelixWebServices_header_tester
{
    //Stub = bouchon  SSi un Stub existe, c'est pour faire des tests.

    public class CStubListOaus
    {
        private bool pActivityViewerOn = false;
        private CActivityViewer pActivityViewer = null;

        private CServiceObdelixObjectList pServiceObdelixObjectList = null;

        public CStubListOaus(CActivityViewer aActivityViewer, string aUrl, CServiceObdelixCallContext aCtx)
        {
            // isTraceOn is read only once, so later changes to the viewer's trace state are not
            // seen by this stub, and a null viewer turns off all tracing here.
            pActivityViewerOn = aActivityViewer != null && aActivityViewer.isTraceOn();
            pActivityViewer = aActivityViewer;
            string wUrl = aUrl + CServiceObdelixObjectList.URL_SUBPATH;
            pServiceObdelixObjectList = new CServiceObdelixObjectList(aActivityViewer, "OAUS", wUrl, aCtx);
            if (pActivityViewerOn) pActivityViewer.traceWrite("new COausListStub ok " + wUrl);
        }

        //*** query    
        public CObdelixResultXml getUsers(string aObjectKeys, int aListSize)
        {
            if (pActivityViewerOn) pActivityViewer.traceBeginStep("getUsers");
            //Objectkeys = c'est le paramètre
            CServiceObdelixKeys wObdelixParamKeyValue = new CServiceObdelixKeys(1);
            // The query takes one key slot at index 0, named "1", which holds the caller's key
            // pattern, for example "A*" from the tester.
            wObdelixParamKeyValue.set(0, "1", aObjectKeys);

            CObdelixResultXml wQueryResult = pServiceObdelixObjectList.execQuery(wObdelixParamKeyValue, aListSize);
            if (pActivityViewerOn) pActivityViewer.traceEndStep();
            return wQueryResult;
        }

        //*** description

        public CObdelixResultXml getDescription()
        {
            if (pActivityViewerOn) pActivityViewer.traceBeginStep("getDescription");
            CObdelixResultXml wDesc = pServiceObdelixObjectList.execGetDescription();
            if (pActivityViewerOn) pActivityViewer.traceEndStep();
            return wDesc;
        }


    }
}
