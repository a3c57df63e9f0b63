using System;
using System.Text;
using System.Net;

namespace com.lornetro.wsvc
{
	/// <summary>
	/// Un Objet accessible via les web services
	/// </summary>
	public class CServiceObdelixObject : CObdelixWebServiceXmlCCService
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
		public CServiceObdelixObject(CActivityViewer aActivityViewer, String aObjId, String aUrl, CServiceObdelixCallContext aCtx)
		{
			// The base proxy posts to this address; it must already end with URL_SUBPATH.
			Url = aUrl;
			// Trace state is read once; later changes to the viewer's isTraceOn are ignored by
			// this instance.
			pActivityViewerOn = ((aActivityViewer != null) && aActivityViewer.isTraceOn());
			pActivityViewer = aActivityViewer;
			pObjId = aObjId;
			pServiceObdelixCallContext = aCtx;
			// The class name goes out as the HTTP User-Agent header.
			UserAgent = this.GetType().FullName;
			// UTF-8 request encoding keeps accented characters in object XML intact.
			RequestEncoding = Encoding.UTF8;
			if (pActivityViewerOn)
				pActivityViewer.traceWrite("new CServiceObdelixObject ok");
		}

		/// <summary>
		/// Retourne le context
		/// </summary>
		private CObdelixCallContext getObdelixCallContext()
		{
			// Fails with NullReferenceException when the constructor received a null context.
			return pServiceObdelixCallContext.getObdelixCallContext();
		}

		/// <summary>
		/// Exécution d'un action sur un objet
		/// </summary>
		/// <param name="actionCode">Code action</param>
		/// <param name="objectXml">L'objet</param>
		/// <exception cref="WebException">Erreur message d'erreur</exception>
		/// <returns>Information la requêtes</returns>		
		public CServiceObdelixResult execActionObject(string actionCode, string objectXml)
		{
			if (pActivityViewerOn)
				pActivityViewer.traceBeginStep("execActionObject");
			// This overload sends the object as XML; the overload below sends keys instead, and
			// both use the same trace step name.
			CObdelixResultXml vRes = actionObject(getObdelixCallContext(), pObjId, actionCode, objectXml);
			// An exception from the call skips this end step and leaves the viewer one level
			// indented.
			if (pActivityViewerOn)
				pActivityViewer.traceEndStep();
			return new CServiceObdelixResult(vRes);
		}
		/// <summary>
		/// Exécution d'un action sur un objet
		/// </summary>
		/// <param name="actionCode">Code action</param>
		/// <param name="aObjectKeys">Cle de l'objet</param>
		/// <exception cref="WebException">Erreur message d'erreur</exception>
		/// <returns>Information la requêtes</returns>		
		public CServiceObdelixResult execActionObject(string actionCode, CServiceObdelixKeys aObjectKeys)
		{
			if (pActivityViewerOn)
				pActivityViewer.traceBeginStep("execActionObject");
			// A null key registry throws here before any request is sent.
			CObdelixResultXml vRes = actionObject(getObdelixCallContext(), pObjId, actionCode, aObjectKeys.getObdelixParamsKeys());
			if (pActivityViewerOn)
				pActivityViewer.traceEndStep();
			return new CServiceObdelixResult(vRes);
		}


		/// <summary>
		/// Supprimer d'un objet
		/// </summary>
		/// <param name="aObjectKeys">Cle de l'objet</param>
		/// <exception cref="WebException">Erreur message d'erreur</exception>
		/// <returns>Information la requêtes</returns>		
		public CServiceObdelixResult execDelete(CServiceObdelixKeys aObjectKeys)
		{
			if (pActivityViewerOn)
				pActivityViewer.traceBeginStep("execDelete");
			// Keys are sent in their registry order; unset slots go out as null entries.
			CObdelixResultXml vRes = delete(getObdelixCallContext(), pObjId, aObjectKeys.getObdelixParamsKeys());
			if (pActivityViewerOn)
				pActivityViewer.traceEndStep();
			return new CServiceObdelixResult(vRes);
		}

		/// <summary>
		/// Description de l'objet
		/// </summary>
		/// <exception cref="WebException">Erreur message d'erreur</exception>
		/// <returns>Information la requêtes</returns>		
		public CServiceObdelixResult execGetDescription()
		{
			if (pActivityViewerOn)
				pActivityViewer.traceBeginStep("execGetDescription");
			// The trace label differs from the subprogram and list wrappers, which use
			// getDescription.
			CObdelixResultXml vRes = getDescription(getObdelixCallContext(), pObjId);
			if (pActivityViewerOn)
				pActivityViewer.traceEndStep();
			return new CServiceObdelixResult(vRes);
		}

		/// <summary>
		/// Modifier d'un objet
		/// </summary>
		/// <param name="aObjectKeys">Cle de l'objet</param>
		/// <param name="objectXml">Données de l'objet a modifier</param>
		/// <exception cref="WebException">Erreur message d'erreur</exception>
		/// <returns>Information la requêtes</returns>		
		public CServiceObdelixResult execModify(CServiceObdelixKeys aObjectKeys, string objectXml)
		{
			if (pActivityViewerOn)
				pActivityViewer.traceBeginStep("execModify");
			// Both the keys and the new XML are required; the keys select the object that the XML
			// changes.
			CObdelixResultXml vRes = modify(getObdelixCallContext(), pObjId, aObjectKeys.getObdelixParamsKeys(), objectXml);
			if (pActivityViewerOn)
				pActivityViewer.traceEndStep();
			return new CServiceObdelixResult(vRes);
		}
		/// <summary>
		/// Lire d'un objet
		/// </summary>
		/// <param name="aObjectKeys">Cle de l'objet</param>
		/// <exception cref="WebException">Erreur message d'erreur</exception>
		/// <returns>Information la requêtes</returns>		
		public CServiceObdelixResult execRead(CServiceObdelixKeys aObjectKeys)
		{
			if (pActivityViewerOn)
				pActivityViewer.traceBeginStep("execRead");
			CObdelixResultXml vRes = read(getObdelixCallContext(), pObjId, aObjectKeys.getObdelixParamsKeys());
			if (pActivityViewerOn)
				pActivityViewer.traceEndStep();
			return new CServiceObdelixResult(vRes);
		}
		/// <summary>
		/// Sauvegarder d'un objet
		/// </summary>
		/// <param name="objectXml">Données de l'objet a sauver</param>
		/// <exception cref="WebException">Erreur message d'erreur</exception>
		/// <returns>Information la requêtes</returns>		
		public CServiceObdelixResult execSave(string objectXml)
		{
			if (pActivityViewerOn)
				pActivityViewer.traceBeginStep("execSave");
			// Save takes no keys; the object is identified only by the content of the XML.
			CObdelixResultXml vRes = save(getObdelixCallContext(), pObjId, objectXml);
			if (pActivityViewerOn)
				pActivityViewer.traceEndStep();
			return new CServiceObdelixResult(vRes);
		}

		/// <summary>
		/// Supprimer des lignes de détail dans un objet
		/// </summary>
		/// <param name="aObjectKeys">Cle de l'objet</param>
		/// <param name="blocKey">Identifiant du bloc</param>
		/// <param name="lineKey">Clés des lignes à supprimer</param>
		/// <exception cref="WebException">Erreur message d'erreur</exception>
		/// <returns>Information la requêtes</returns>
		public CServiceObdelixResult execDeleteLines(CServiceObdelixKeys aObjectKeys, string blocKey, string[] lineKey)
		{
			if (pActivityViewerOn)
				pActivityViewer.traceBeginStep("execDeleteLines");
			// One block identifier applies to every line key in the array.
			CObdelixResultXml vRes = deleteLines(getObdelixCallContext(), pObjId, aObjectKeys.getObdelixParamsKeys(), blocKey, lineKey);
			if (pActivityViewerOn)
				pActivityViewer.traceEndStep();
			return new CServiceObdelixResult(vRes);
		}
		/// <summary>
		/// Ajouter des lignes de détails dans un objet
		/// </summary>
		/// <param name="aObjectKeys">Cle de l'objet</param>
		/// <param name="blocKey">Identifiant du bloc</param>
		/// <param name="lineKey">Clé de position</param>
		/// <param name="lineXml">Génération des lignes à insérer</param>
		/// <exception cref="WebException">Erreur message d'erreur</exception>
		/// <returns>Information la requêtes</returns>		
		public CServiceObdelixResult execInsertLines(CServiceObdelixKeys aObjectKeys, string blocKey, string lineKey, string lineXml)
		{
			if (pActivityViewerOn)
				pActivityViewer.traceBeginStep("execInsertLines");
			// A single position key says where all the lines from lineXml are inserted.
			CObdelixResultXml vRes = insertLines(getObdelixCallContext(), pObjId, aObjectKeys.getObdelixParamsKeys(), blocKey, lineKey, lineXml);
			if (pActivityViewerOn)
				pActivityViewer.traceEndStep();
			// Server-side errors come back in the result status and messages, not as exceptions.
			return new CServiceObdelixResult(vRes);
		}
	}

}
