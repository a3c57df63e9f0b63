/*
 * Holds the tester's settings as public fields with defaults and overwrites them from command-line
 * pairs of the form -key value. The constructor fixes the trace flag before parsing so that the
 * parsing itself is traced, and then writes a summary of the result with the password masked.
 * Other classes read the fields directly after construction.
 */
using System;
using System.Text;
using com.lornetro.wsvc;

namespace ObdelixWebServices_header_tester
{
    //Reçoit la liste des paramètres qui servent à démarrer le sous programme
    //Host
    //Path

    public class CTesterArguments
    {
        //hôte du service lornetro
        public string pWsvcHost = "localhost";
        
        /// <summary>
        /// Path segment placed after the host to form the service root URL.
        /// </summary>
        public string pWsvcPath = "adxwsvc";
        public string pWsvcLang = "FRA";
        public string pWsvcUser = "ADMIN";
        /// <summary>
        /// Empty by default, and the argument value none also gives an empty password.
        /// </summary>
        public string pWsvcPass = "";
        public string pWsvcAlias = "X3";

        /// <summary>
        /// Passed unchanged as the configuration string of every call context.
        /// </summary>
        public string pWsvcConfig = "adxwss.trace.on=on&amp;adxwss.trace.size=16384&amp;lornetro.trace.on=on&amp;lornetro.trace.level=3&amp;lornetro.trace.size=8";

        /// <summary>
        /// When false, no request viewer is created, so the stubs run with a null viewer and trace
        /// nothing.
        /// </summary>
        public bool pViewActivityOn = true;

        //Utilisé par le driver, pour tracer les envois de messages du niveau bas.
        public bool pViewSoapOn = false;

        //Utilisé par le tester seulement, pour tracer les testers de haut niveau
        public bool pTraceOn = false;
        /// <summary>
        /// The trace server host, port and level are read only when pTraceOn is true.
        /// </summary>
        public string pTraceHost = "localhost";
        public int pTracePort = 1515;
        public int pTraceLevel = 9;

        private bool pActivityViewerOn = false;
        private CActivityViewer pActivityViewer = null;

        //Point d'entrée des arguments :)
        public CTesterArguments(CActivityViewer aActivityViewer, string[] aArguments)  
        {
            //tracer activityViewer dans quoi il va écrire
            pActivityViewer = aActivityViewer;

            //tracer ma trace
            pActivityViewerOn = pActivityViewer != null && pActivityViewer.isTraceOn();

            //Si un argument n'est pas renseigné, on garde la valeur par défaut
            initTesterArguments(aArguments);

            //tracer ma trace
            if (pActivityViewerOn) pActivityViewer.traceWrite("new CTesterArguments ok");
        }

        private void initTesterArguments(string[] aArguments)
        {
            if (pActivityViewerOn) pActivityViewer.traceBeginStep("initTesterArguments");
            string wActualKey = null;
            // Arguments are read from left to right: a token that starts with - becomes the
            // pending key, and the next token is its value, so -wsvchost srv1 -traceport 1600 sets
            // the host and the port. A value with no pending key, a key followed by another key, a
            // trailing key and any unknown key are all ignored. Matching is case-sensitive, and a
            // value that starts with - is taken as a key.
            foreach (string wArg in aArguments)
            {
                if (wArg.StartsWith("-"))
                {
                    wActualKey = wArg;
                }
                else
                {
                    if ("-wsvchost".Equals(wActualKey)) pWsvcHost = wArg;
                    else if ("-wsvcpath".Equals(wActualKey)) pWsvcPath = wArg;
                    else if ("-wsvclang".Equals(wActualKey)) pWsvcLang = wArg;
                    else if ("-wsvcuser".Equals(wActualKey)) pWsvcUser = wArg;
                    else if ("-wsvcpass".Equals(wActualKey))
                    {
                        string wPass = wArg;
                        // The literal none maps to an empty password.
                        if ("none".Equals(wPass)) wPass = "";
                        pWsvcPass = wPass;
                    }
                    else if ("-wsvcalias".Equals(wActualKey)) pWsvcAlias = wArg;
                    else if ("-wsvcconfig".Equals(wActualKey)) pWsvcConfig = wArg;
                    else if ("-viewactivityon".Equals(wActualKey)) pViewActivityOn = "on".Equals(wArg);
                    else if ("-viewsoapon".Equals(wActualKey)) pViewSoapOn = "on".Equals(wArg);
                    else if ("-traceon".Equals(wActualKey)) pTraceOn = "on".Equals(wArg);
                    else if ("-tracehost".Equals(wActualKey)) pTraceHost = wArg;
                    else if ("-traceport".Equals(wActualKey)) pTracePort = int.Parse(wArg);
                    else if ("-tracelevel".Equals(wActualKey)) pTraceLevel = int.Parse(wArg);
                    // Clearing the key makes each key take exactly one value, so a second bare
                    // value after it is ignored.
                    wActualKey = null; //flush actual key
                }
            }
            if (pActivityViewerOn)
            {
                pActivityViewer.traceWrite(toStringDescr());
                pActivityViewer.traceEndStep();
            }
        }

        public string toStringDescr()
        {
            StringBuilder wSbf = new StringBuilder();
            wSbf.Append("WsvcHost=[").Append(pWsvcHost).Append(']');
            wSbf.Append('\n');
            wSbf.Append("WsvcPath=[").Append(pWsvcPath).Append(']');
            wSbf.Append('\n');
            wSbf.Append("WsvcLang=[").Append(pWsvcLang).Append(']');
            wSbf.Append('\n');
            wSbf.Append("WsvcUser=[").Append(pWsvcUser).Append(']');
            wSbf.Append('\n');
            // Shows **** when a password is set and nothing when it is empty, so the summary never
            // prints the password itself.
            wSbf.Append("WsvcPass=[").Append(string.IsNullOrEmpty(pWsvcPass) ? "" : "****").Append(']');
            wSbf.Append('\n');
            wSbf.Append("WsvcAlias=[").Append(pWsvcAlias).Append(']');
            wSbf.Append('\n');
            wSbf.Append("WsvcConfig=[").Append(pWsvcConfig).Append(']');
            wSbf.Append('\n');
            wSbf.Append("TraceOn=[").Append(pTraceOn).Append(']');
            wSbf.Append('\n');
            wSbf.Append("TraceHost=[").Append(pTraceHost).Append(']');
            wSbf.Append('\n');
            wSbf.Append("TracePort=[").Append(pTracePort).Append(']');
            wSbf.Append('\n');
            wSbf.Append("TraceLevel=[").Append(pTraceLevel).Append(']');
            return wSbf.ToString();
        }
    }
}
