/*
 * Exposes read, save, modify, delete, action and description calls on the "OAUS" object service,
 * and builds that service once from the root URL plus its subpath. Calls that target one user
 * first put the id into a single-slot key set at index 0, named "1", and then delegate. Save and
 * one action variant send XML data instead of a key. Every call returns the service's XML result
 * unchanged, wrapped in trace steps when tracing was on at construction.
 */
using com.lornetro.wsvc;

namespace ObdelixWebServices_header_tester
{
    public class CStubObjectOaus
    {
        private bool pActivityViewerOn = false; //activité du viewer, true = actif
        private CActivityViewer pActivityViewer = null;

        //reçoit le url
        private CServiceObdelixObject pServiceObdelixObject = null;

        public CStubObjectOaus(CActivityViewer aActivityViewer, string aUrl, CServiceObdelixCallContext aCtx)
        {
            // A null viewer leaves tracing off, so the stub still works without one.
            pActivityViewerOn = aActivityViewer != null && aActivityViewer.isTraceOn();
            pActivityViewer = aActivityViewer; 

            //cest pactivityviewer qui sert à écrire
            string wUrl = aUrl + CServiceObdelixObject.URL_SUBPATH;

            pServiceObdelixObject = new CServiceObdelixObject(aActivityViewer, "OAUS", wUrl, aCtx);
            if (pActivityViewerOn) pActivityViewer.traceWrite("new CStubObjectOaus ok " + wUrl);
        }

        //*** delete

        public CObdelixResultXml deleteUser(string aUserId)
        {
            if (pActivityViewerOn) pActivityViewer.traceBeginStep("deleteUser");
            CServiceObdelixKeys wObdelixParamKeyValue = new CServiceObdelixKeys(1);
            wObdelixParamKeyValue.set(0, "1", aUserId);

            // traceEndStep runs only if the service call returns; an exception from execDelete
            // propagates and leaves the step open, and the same holds for every call here.
            CObdelixResultXml wDeleteResult = pServiceObdelixObject.execDelete(wObdelixParamKeyValue);
            if (pActivityViewerOn) pActivityViewer.traceEndStep();
            return wDeleteResult;
        }

        // *** action

        public CObdelixResultXml actionTestOnUserWithData(string aDataXml)
        {
            if (pActivityViewerOn) pActivityViewer.traceBeginStep("actionTestOnUserWithData");
            //Ici on envoi une action seulement
            CObdelixResultXml wActionResult = pServiceObdelixObject.execActionObject("£", aDataXml);
            if (pActivityViewerOn) pActivityViewer.traceEndStep();
            return wActionResult;
        }

        public CObdelixResultXml actionTestOnUser(string aUserId)
        {
            if (pActivityViewerOn) pActivityViewer.traceBeginStep("actionTestOnUser");
            CServiceObdelixKeys wObdelixParamKeyValue = new CServiceObdelixKeys(1);
            wObdelixParamKeyValue.set(0, "1", aUserId);

            CObdelixResultXml wActionResult = pServiceObdelixObject.execActionObject("£", wObdelixParamKeyValue);
            if (pActivityViewerOn) pActivityViewer.traceEndStep();
            return wActionResult;
        }

        //*** modify

        public CObdelixResultXml modifyUser(string aUserId, string aDataXml)
        {
            if (pActivityViewerOn) pActivityViewer.traceBeginStep("modifyUser");
            CServiceObdelixKeys wObdelixParamKeyValue = new CServiceObdelixKeys(1);
            wObdelixParamKeyValue.set(0, "1", aUserId);

            // Modify sends both the key that identifies the user and the XML data to apply.
            CObdelixResultXml wModifyResult = pServiceObdelixObject.execModify(wObdelixParamKeyValue, aDataXml);
            if (pActivityViewerOn) pActivityViewer.traceEndStep();
            return wModifyResult;
        }

        //*** read

        public CObdelixResultXml readUser(string aUserId)
        {
            if (pActivityViewerOn) pActivityViewer.traceBeginStep("readUser");
            CServiceObdelixKeys wObdelixParamKeyValue = new CServiceObdelixKeys(1);
            wObdelixParamKeyValue.set(0, "1", aUserId);

            // Read sends only the single user key and returns the service's result as it is.
            CObdelixResultXml wReadResult = pServiceObdelixObject.execRead(wObdelixParamKeyValue);
            if (pActivityViewerOn) pActivityViewer.traceEndStep();
            return wReadResult;
        }

        //*** save

        public CObdelixResultXml saveUser(string aDataXml)
        {
            if (pActivityViewerOn) pActivityViewer.traceBeginStep("saveUser");
            // Save passes no key set, and only the XML data goes to the service.
            CObdelixResultXml wSaveResult = pServiceObdelixObject.execSave(aDataXml);
            if (pActivityViewerOn) pActivityViewer.traceEndStep();
            return wSaveResult;
        }

        //*** description

        public CObdelixResultXml getDescription()
        {
            if (pActivityViewerOn) pActivityViewer.traceBeginStep("getDescription");
            CObdelixResultXml wDesc = pServiceObdelixObject.execGetDescription();
            if (pActivityViewerOn) pActivityViewer.traceEndStep();
            return wDesc;
        }


    }
}
