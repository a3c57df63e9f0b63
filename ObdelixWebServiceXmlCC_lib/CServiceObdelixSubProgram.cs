using System;
using System.Text;
using com.lornetro.wsvc;
using System.Net;

namespace com.lornetro.wsvc
{
	/// <summary>
	/// Un sous programme accessible via les web services
	/// </summary>
	public class CServiceObdelixSubProgram : CObdelixWebServiceXmlCCService
	{
		/// <summary>
		/// Chemin indiquant la fin de l'URL pour atteindre les web services
		/// </summary>
		public static string URL_SUBPATH = "/services/CObdelixWebServiceXmlCC";

		/// <summary>
		/// Indique si on activit (si non null) s'il est actif
		/// </summary>
		private bool pActivityViewerOn;
		/// <summary>
		/// Visuatilateur d'activité
		/// </summary>
		private CActivityViewer pActivityViewer;
		/// <summary>
		/// Identifiant de l'objet
		/// </summary>
		private String pSpgmId;

		/// <summary>
		/// Le context est géré par cette classe
		/// </summary>
		public CServiceObdelixCallContext pServiceObdelixCallContext;

		/// <summary>
		/// Ctor
		/// </summary>
		/// <param name="aActivityViewer">Le visualisateur ....optionel (null pour ne pas utiliser)</param>
		/// <param name="aSpgmId">Identifiant du sous programme a utiliser</param>
		/// <param name="aUrl">L'url permettant d'acceder au web service</param>
		/// <param name="aCtx">Le context</param>
		public CServiceObdelixSubProgram(CActivityViewer aActivityViewer, String aSpgmId, String aUrl, CServiceObdelixCallContext aCtx)
		{
			// The base proxy sends every call to this URL, so it must be the full service address
			// including URL_SUBPATH.
			Url = aUrl;
			// Trace state is fixed once here; a viewer that turns tracing on or off later does not
			// change this instance.
			pActivityViewerOn = ((aActivityViewer != null) && aActivityViewer.isTraceOn());
			pActivityViewer = aActivityViewer;
			pSpgmId = aSpgmId;
			pServiceObdelixCallContext = aCtx;
			// The full class name is sent as the HTTP User-Agent, so each wrapper type shows up
			// separately in server logs.
			UserAgent = this.GetType().FullName;
			// Requests are UTF-8 encoded so that non-ASCII characters in the XML data survive the
			// call.
			RequestEncoding = Encoding.UTF8;
			if (pActivityViewerOn)
				pActivityViewer.traceWrite("new CObdelixSubProgram ok");
		}

		/// <summary>
		/// Retourne le context
		/// </summary>
		private CObdelixCallContext getObdelixCallContext()
		{
			// Throws NullReferenceException if the context given to the constructor was null;
			// every call relies on it.
			return pServiceObdelixCallContext.getObdelixCallContext();
		}

		/// <summary>
		/// Exécution du sous programme
		/// </summary>
		/// <param name="aDataXml">Les données en entr</param>
		/// <exception cref="WebException">Erreur message d'erreur</exception>
		/// <returns>Information la requêtes</returns>		
		public CServiceObdelixResult execRun(String aDataXml)
		{
			if (pActivityViewerOn)
				pActivityViewer.traceBeginStep("execSpgm");
			// If run throws, the end step is never written and the viewer's indentation stays one
			// level deeper.
			CObdelixResultXml vRes = run(getObdelixCallContext(), pSpgmId, aDataXml);
			if (pActivityViewerOn)
				pActivityViewer.traceEndStep();
			// The raw result is wrapped even when the server status reports an error; the caller
			// must check it.
			return new CServiceObdelixResult(vRes);
		}

		/// <summary>
		/// Description du sous programme
		/// </summary>
		/// <exception cref="WebException">Erreur message d'erreur</exception>
		/// <returns>Information la requêtes</returns>		
		public CServiceObdelixResult execGetDescription()
		{
			if (pActivityViewerOn)
				pActivityViewer.traceBeginStep("getDescription");
			// A description is requested with the same identifier as run, so one instance serves
			// both calls.
			CObdelixResultXml vRes = getDescription(getObdelixCallContext(), pSpgmId);
			if (pActivityViewerOn)
				pActivityViewer.traceEndStep();
			return new CServiceObdelixResult(vRes);
		}

		/// <summary> 
		/// Traduction en <code>String</code>
		/// </summary>
		/// <returns>un objet sérialisé</returns>
		public override String ToString()
		{
			StringBuilder res = new StringBuilder();
			res.Append("Spgm=[").Append(pSpgmId).Append(']');
			res.Append('\n');
			res.Append("url=[").Append(Url).Append(']');
			res.Append('\n');
			// Only the presence of the context is shown, which keeps the password out of this
			// text.
			res.Append("hasCtx=[").Append(pServiceObdelixCallContext != null).Append(']');
			return res.ToString();
		}

	}

}
