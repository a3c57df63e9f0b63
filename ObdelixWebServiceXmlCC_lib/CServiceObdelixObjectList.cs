using System;
using System.Text;
using System.Net;

namespace com.lornetro.wsvc
{
	/// <summary>
	/// Une liste d'Objets accessible via les web services
	/// </summary>
	public class CServiceObdelixObjectList : CObdelixWebServiceXmlCCService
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
		private String pObjId;

		/// <summary>
		/// Le context est géré par cette classe
		/// </summary>
		public CServiceObdelixCallContext pServiceObdelixCallContext;

		/// <summary>
		/// Ctor
		/// </summary>
		/// <param name="aActivityViewer">Le visualisateur ....optionel (null pour ne pas utilise</param>
		/// <param name="aObjId">Identifiant du lief de service a utiliser</param>
		/// <param name="aUrl">L'url permettant d'acceder au web service</param>
		/// <param name="aCtx">Le context</param>
		public CServiceObdelixObjectList(CActivityViewer aActivityViewer, String aObjId, String aUrl, CServiceObdelixCallContext aCtx)
		{
			// The base proxy posts to this URL, so it must include URL_SUBPATH.
			Url = aUrl;
			// Trace state is sampled once at construction time.
			pActivityViewerOn = ((aActivityViewer != null) && aActivityViewer.isTraceOn());
			pActivityViewer = aActivityViewer;
			pObjId = aObjId;
			pServiceObdelixCallContext = aCtx;
			// Sent as the HTTP User-Agent, so list requests can be told apart from object
			// requests.
			UserAgent = this.GetType().FullName;
			RequestEncoding = Encoding.UTF8;
			if (pActivityViewerOn)
				pActivityViewer.traceWrite("new CObdelixObjectList ok");
		}

		/// <summary>
		/// Retourne le context
		/// </summary>
		private CObdelixCallContext getObdelixCallContext()
		{
			// Needs a non-null context from the constructor.
			return pServiceObdelixCallContext.getObdelixCallContext();
		}

		/// <summary>
		/// Exécution d'une requête sur une liste d'objets objet
		/// </summary>
		/// <param name="aListKeys">Zones de sélection</param>
		/// <param name="aListSize">Taille de la liste</param>
		/// <exception cref="WebException">Erreur message d'erreur</exception>
		/// <returns>Information la requêtes</returns>		
		public CServiceObdelixResult execQuery(CServiceObdelixKeys aListKeys, int aListSize)
		{
			if (pActivityViewerOn)
				pActivityViewer.traceBeginStep("execQuery");
			// aListSize is passed through unchanged; the selection keys must be non-null or a
			// NullReferenceException is thrown before the request.
			CObdelixResultXml vRes = query(getObdelixCallContext(), pObjId, aListKeys.getObdelixParamsKeys(), aListSize);
			// An exception from query skips this and leaves the viewer indentation open.
			if (pActivityViewerOn)
				pActivityViewer.traceEndStep();
			return new CServiceObdelixResult(vRes);
		}


		/// <summary>
		/// Description de la liste d'objets
		/// </summary>
		/// <exception cref="WebException">Erreur message d'erreur</exception>
		/// <returns>Information la requêtes</returns>		
		public CServiceObdelixResult execGetDescription()
		{
			if (pActivityViewerOn)
				pActivityViewer.traceBeginStep("getDescription");
			// Uses the same identifier as query.
			CObdelixResultXml vRes = getDescription(getObdelixCallContext(), pObjId);
			if (pActivityViewerOn)
				pActivityViewer.traceEndStep();
			return new CServiceObdelixResult(vRes);
		}

	}

}
