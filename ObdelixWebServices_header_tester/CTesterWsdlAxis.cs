/*
 * Console entry point that runs a fixed sequence of web-service test calls against one server.
 * Main builds the tester, which parses the arguments and, if asked, opens a trace channel. It then
 * runs the subprogram, list and object test cases in that order and finally destroys the trace
 * channels. Each test case builds a fresh call context, root URL and stub, calls the stub and
 * dumps each XML result. The console viewer traces the tester's own steps, while a request viewer
 * chosen from the arguments traces the stubs.
 */
using System;
using System.Text;

using com.lornetro.wsvc;
using com.lornetro.tracecli;

namespace ObdelixWebServices_header_tester
{
    //Tester utilisé pour des sous programme complets

    class CTesterWsdlAxis
    {
        private bool pActivityViewerOn = false;
        private CActivityViewer pActivityViewer = null;
        private CTesterArguments pTesterArguments = null; //Arguments lus sur la ligne de commande

        //on execute une ligne qui contient prog.exe -arguments toutes les choses
        //Premier programme c'est le main
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                // run catches the exceptions of its test cases itself, so this catch mostly sees
                // failures in argument parsing or in setting up the trace channel, such as a bad
                // -traceport.
                CTesterWsdlAxis wTester = new CTesterWsdlAxis(args);
                wTester.run();
                wTester.destroy();
            }
            catch(Exception e)
            {
                Console.WriteLine(e);
            }
            // The pause keeps the console open after both success and failure.
            Console.WriteLine("Enter to continue...");
            Console.ReadLine();
        }

        // === TraceCli ===

        private CTraceCli pTraceCli = null;
        private CTraceCliChanel pTraceCliChanel = null;
        /// <summary>
        /// Starts as the shared null tracer and is replaced by the channel only when tracing to a
        /// server is on.
        /// </summary>
        private ITracer pTracer = CTracerNull.getInstance();

        // === constructor ===

        //Point d'entrée pour les arguments
        private CTesterWsdlAxis(String[] aArguments)
        {
            //J'affiche l'activity viewer dans la console
            pActivityViewer = new CActivityViewerConsole(); 
            // The console viewer's own trace state decides whether the tester traces its steps;
            // -viewactivityon does not affect it.
            pActivityViewerOn = pActivityViewer != null && pActivityViewer.isTraceOn();

            //Va chercher la liste d'infos d'en arguments !
            pTesterArguments = new CTesterArguments(pActivityViewer, aArguments); 
            // initTraceCli has to run after the arguments are parsed, because it reads pTraceOn
            // and the trace host, port and level.
            initTraceCli();
            if (pActivityViewerOn) pActivityViewer.traceWrite("new TesterWsdlAxis ok");
        }

        //*** trace cli

        private void initTraceCli()
        {
            if (pActivityViewerOn) pActivityViewer.traceBeginStep("initTraceCli");
            // Without -traceon, the null tracer stays in place.
            if (pTesterArguments.pTraceOn)
            {
                //On bâtit un canal de trace sur le serveur de trace. 
                pTraceCli = new CTraceCli("AXISCLI", true, pTesterArguments.pTraceHost, pTesterArguments.pTracePort, pTesterArguments.pTraceLevel);
                // One channel is opened on the client, and it becomes the tracer that
                // CActivityViewerTraceCli writes to.
                pTraceCliChanel = pTraceCli.newChanel(true, "AXISCLI", pTesterArguments.pTraceLevel);
                pTracer = pTraceCliChanel;
                if (pActivityViewerOn) pActivityViewer.traceWriteDescr("TraceCli", pTraceCli.toStringDescrFull());
            }
            if (pActivityViewerOn) pActivityViewer.traceEndStep();
        }

        // === local methods ===
        private ITracer getTracer()
        {
            return pTracer;
        }

        private void destroy()
        {
            if (pTraceCli != null)
            {
                // Closing the channels and resetting the fields returns the tester to the null
                // tracer; when tracing to a server is off there is nothing to close.
                pTraceCli.destroyAllChanels();
                pTraceCli = null;
                pTraceCliChanel = null;
                pTracer = CTracerNull.getInstance();
            }
        }

        private CServiceObdelixCallContext createCallingContext(CActivityViewer aAViewerInTrace)
        {
            string wWsvcLang = pTesterArguments.pWsvcLang;
            string wWsvcUser = pTesterArguments.pWsvcUser;
            string wWsvcPass = pTesterArguments.pWsvcPass;
            string wWsvcAlias = pTesterArguments.pWsvcAlias;
            string wWsvcConfig = pTesterArguments.pWsvcConfig;
            // Each test case builds its own context from the language, user, password, alias and
            // config arguments, and passes the request viewer along for tracing.
            return CServiceObdelixCallContext.buildObdelixCallContext(aAViewerInTrace, wWsvcLang, wWsvcUser, wWsvcPass, wWsvcAlias, wWsvcConfig);
        }

        private CActivityViewer createRequestActivityViewer()
        {
            CActivityViewer wAViewer = null;
            // Returns null when -viewactivityon is off, and every stub and test case then skips
            // tracing. With -traceon the viewer writes to the trace channel; otherwise it writes
            // to the console.
            if (pTesterArguments.pViewActivityOn)
            {
                if (pTesterArguments.pTraceOn) wAViewer = new CActivityViewerTraceCli(getTracer());
                else wAViewer = new CActivityViewerConsole();

                //To Trace Driver
                if (pTesterArguments.pViewSoapOn)
                    CActivityViewer.setPostFormActivityViewer(wAViewer);
            }
            return wAViewer;
        }

        private string createUrlRoot()
        {
            StringBuilder wSbf = new StringBuilder();
            // With the defaults, host localhost and path adxwsvc are joined by a slash after the
            // http scheme, and the stubs append their own service subpath.
            wSbf.Append("http://");
            wSbf.Append(pTesterArguments.pWsvcHost);
            wSbf.Append('/');
            wSbf.Append(pTesterArguments.pWsvcPath);
            return wSbf.ToString();
        }

        // === test cases callXXX =====================
        private void callQlfWsSlp(CActivityViewer aAViewerInTrace)
        {
            bool wAViewerOn = aAViewerInTrace != null && aAViewerInTrace.isTraceOn();
            //Décodage d'ACtivity viewer


            if (wAViewerOn) aAViewerInTrace.traceBeginStep("callQlfWsSlp");
            CServiceObdelixCallContext wCtx = createCallingContext(aAViewerInTrace); //Contexte d'appelle
            string wUrlRoot = createUrlRoot(); //Racine de l'url c'est le path, /adxwsvc, truc pour n'importe quel serveur

            CStubSpgmQlfWsSlp wStubSpgm = new CStubSpgmQlfWsSlp(aAViewerInTrace, wUrlRoot, wCtx);
            // CStubSpgmQlfWsSlp does not override ToString, so this traces the type name; the same
            // is true of the other two stubs.
            if (wAViewerOn) aAViewerInTrace.traceWriteDescr("=== StubSpgmQlfWsSlp", wStubSpgm.ToString());
            if (wAViewerOn) aAViewerInTrace.traceWrite("==== StubSpgmQlfWsSlp sleep()");
            // Runs the subprogram with NBSEC set to 2.
            CObdelixResultXml wResSleep = wStubSpgm.sleep(2); //résultat de sleep, le stub permet de relier au driver
            dumpResult(aAViewerInTrace, wResSleep);
            if (wAViewerOn) aAViewerInTrace.traceWrite("==== StubSpgmQlfWsSlp getDescription()");
            wResSleep = wStubSpgm.getDescription();
            dumpResult(aAViewerInTrace, wResSleep);
            if (wAViewerOn) aAViewerInTrace.traceEndStep();
        }

        private void callListOaus(CActivityViewer aAViewerInTrace)
        {
            bool wAViewerOn = aAViewerInTrace != null && aAViewerInTrace.isTraceOn();
            if (wAViewerOn) aAViewerInTrace.traceBeginStep("callListOaus");
            CServiceObdelixCallContext wCtx = createCallingContext(aAViewerInTrace); //Contexte d'appelle
            string wUrlRoot = createUrlRoot(); //Racine de l'url

            CStubListOaus wStubList = new CStubListOaus(aAViewerInTrace, wUrlRoot, wCtx);
            if (wAViewerOn) aAViewerInTrace.traceWriteDescr("=== StubListOaus", wStubList.ToString());
            CObdelixResultXml wResQuery = null;
            if (wAViewerOn) aAViewerInTrace.traceWrite("=== StubListOaus getUsers()");
            // Queries with the key pattern A* and a list size of 10.
            wResQuery = wStubList.getUsers("A*", 10);
            dumpResult(aAViewerInTrace, wResQuery);
            if (wAViewerOn) aAViewerInTrace.traceWrite("=== StubListOaus getDescription()");
            wResQuery = wStubList.getDescription();
            dumpResult(aAViewerInTrace, wResQuery);
            if (wAViewerOn) aAViewerInTrace.traceEndStep();
        }

        private void callObjectOaus(CActivityViewer aAViewerInTrace)
        {
            bool wAViewerOn = aAViewerInTrace != null && aAViewerInTrace.isTraceOn();
            if (wAViewerOn) aAViewerInTrace.traceBeginStep("callObjOaus");
            CServiceObdelixCallContext wCtx = createCallingContext(aAViewerInTrace); //Contexte d'appelle
            string wUrlRoot = createUrlRoot(); //Racine de l'url

            CStubObjectOaus wStubObj = new CStubObjectOaus(aAViewerInTrace, wUrlRoot, wCtx);
            if (wAViewerOn) aAViewerInTrace.traceWriteDescr("=== StubObjectOaus", wStubObj.ToString());
            CObdelixResultXml wResRead = null;
            // Calls every stub operation in turn with fixed ids and empty XML data, and dumps each
            // result whatever its content.
            if (wAViewerOn) aAViewerInTrace.traceWrite("=== StubObjectOaus readUser()");
            wResRead = wStubObj.readUser("qsdfqsdfqsdf");
            dumpResult(aAViewerInTrace, wResRead);
            if (wAViewerOn) aAViewerInTrace.traceWrite("=== StubObjectOaus saveUser()");
            wResRead = wStubObj.saveUser("");
            dumpResult(aAViewerInTrace, wResRead);
            if (wAViewerOn) aAViewerInTrace.traceWrite("=== StubObjectOaus modifyUser()");
            wResRead = wStubObj.modifyUser("sdfgsdfgsdfgsdfg", "");
            dumpResult(aAViewerInTrace, wResRead);
            if (wAViewerOn) aAViewerInTrace.traceWrite("=== StubObjectOaus deleteUser()");
            wResRead = wStubObj.deleteUser("sdfgsdfgsdfgsdfg");
            dumpResult(aAViewerInTrace, wResRead);
            if (wAViewerOn) aAViewerInTrace.traceWrite("=== StubObjectOaus actionTestOnUser()");
            wResRead = wStubObj.actionTestOnUser("wxcwcwxcwxcwxcwxc");
            dumpResult(aAViewerInTrace, wResRead);
            if (wAViewerOn) aAViewerInTrace.traceWrite("=== StubObjectOaus actionTestOnUserWithData()");
            wResRead = wStubObj.actionTestOnUserWithData("");
            dumpResult(aAViewerInTrace, wResRead);
            if (wAViewerOn) aAViewerInTrace.traceWrite("=== StubObjectOaus getDescription()");
            wResRead = wStubObj.getDescription();
            dumpResult(aAViewerInTrace, wResRead);
            if (wAViewerOn) aAViewerInTrace.traceEndStep();
        }

        private void dumpResult(CActivityViewer aAViewerInTrace, CObdelixResultXml aObdelixResultXml)
        {
            // Dumps only when the given viewer exists and has tracing on.
            if (aAViewerInTrace != null && aAViewerInTrace.isTraceOn())
            {
                aAViewerInTrace.traceBeginStep("dumpResult");
                aAViewerInTrace.traceWrite(CObdelixResultXml.dumpInString(aObdelixResultXml));
                aAViewerInTrace.traceEndStep();
            }
        }
        
        // === run ===
        private void run()
        {
            //Est qu'il faut tracer?
            if (pActivityViewerOn) pActivityViewer.traceBeginStep("run");
            // A failure in one test case ends the run at that point: the later cases are skipped,
            // and the exception is traced to the console viewer or dropped if its tracing is off.
            try
            {
                //Crée le viewer des requêtes
                CActivityViewer wAViewer = createRequestActivityViewer();

                if (pActivityViewerOn) pActivityViewer.traceWrite("++++ callQlfWsSlp");
                callQlfWsSlp(wAViewer);

                if (pActivityViewerOn) pActivityViewer.traceWrite("++++ callOausList");
                callListOaus(wAViewer);

                if (pActivityViewerOn) pActivityViewer.traceWrite("++++ callOausObj");
                callObjectOaus(wAViewer);

            }
            catch (Exception e)
            {
                if (pActivityViewerOn) pActivityViewer.traceWrite(e.ToString());
            }
            if (pActivityViewerOn) pActivityViewer.traceEndStep();
        }

    }
}
