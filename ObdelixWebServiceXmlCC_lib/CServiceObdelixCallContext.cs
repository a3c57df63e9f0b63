using System;
using System.Text;
using com.lornetro.wsvc;

namespace com.lornetro.wsvc
{
	/// <summary>
	/// Données d'appel du web service avec gestion des traces
	/// </summary>
	public class CServiceObdelixCallContext : CObdelixCallContext
	{

		/// <summary>
		/// Simple assemblage de données associé à ses traces
		/// </summary>
		private CObdelixCallContext pObdelixCallContext;

		/// <summary>
		/// Buider avec trace 
		/// </summary>
		/// <param name="aActivityViewer">le traceur ...optionnel (null alors pas de trac)</param>
		/// <param name="aCodeLang">Code langue</param>
		/// <param name="aCodeUser">Code utilisateur</param>
		/// <param name="aPassword">Mot de passe</param>
		/// <param name="aPoolAlias">Alias de poool</param>
		/// <param name="aRequestConfig">URL de l'environnement</param>
		/// <returns>un context avec trace</returns>
		public static CServiceObdelixCallContext buildObdelixCallContext(CActivityViewer aActivityViewer, String aCodeLang, String aCodeUser, String aPassword, String aPoolAlias, String aRequestConfig)
		{
			// A null viewer or one with tracing off skips both the step and the dump, so passing
			// null is allowed.
			bool traceOn = ((aActivityViewer != null) && aActivityViewer.isTraceOn());
			if (traceOn)
				aActivityViewer.traceBeginStep("buildCallingContext");
			CObdelixCallContext vObdelixCallContext = new CObdelixCallContext();
			vObdelixCallContext.codeLang = aCodeLang;
			vObdelixCallContext.codeUser = aCodeUser;
			vObdelixCallContext.password = aPassword;
			vObdelixCallContext.poolAlias = aPoolAlias;
			vObdelixCallContext.requestConfig = aRequestConfig;
			// The plain context is wrapped so that getObdelixCallContext can later return the exact
			// object built here.
			CServiceObdelixCallContext ctx = new CServiceObdelixCallContext(vObdelixCallContext);
			if (traceOn)
			{
				// The dump is written inside the step, so its lines are indented one level under
				// buildCallingContext.
				aActivityViewer.traceWrite(ctx.dump());
				aActivityViewer.traceEndStep();
			}
			return ctx;
		}

		/// <summary>
		/// Ctor de paire trace données
		/// </summary>
		private CServiceObdelixCallContext(CObdelixCallContext aObdelixCallContext)
		{
			// The wrapped object is what gets sent; the copies below feed dump only, and later
			// changes to them are not sent.
			pObdelixCallContext = aObdelixCallContext;

			// affect aussi CObdelixCallContext
			this.codeLang = pObdelixCallContext.codeLang;
			this.codeUser = pObdelixCallContext.codeUser;
			this.password = pObdelixCallContext.password;
			this.poolAlias = pObdelixCallContext.poolAlias;
			this.requestConfig = pObdelixCallContext.requestConfig;
		}

		/// <summary>
		/// Visualisation caractère
		/// </summary>
		/// <returns>Données sous forme de chaine de caractère</returns>
		public string dump()
		{
			StringBuilder vSB = new StringBuilder();
			vSB.Append("codeLang=[").Append(this.codeLang).Append(']');
			vSB.Append('\n');
			vSB.Append("codeUser=[").Append(this.codeUser).Append(']');
			vSB.Append('\n');
			// The password is masked: an empty pair of brackets means null, and four stars mean it
			// is set, whatever its length.
			vSB.Append("password=[").Append(this.password == null ? "" : "****").Append(']');
			vSB.Append('\n');
			vSB.Append("poolAlias=[").Append(this.poolAlias).Append(']');
			vSB.Append('\n');
			vSB.Append("requestConfig=[").Append(this.requestConfig).Append(']');

			return vSB.ToString();
		}

		/// <summary>
		/// Retour les données
		/// </summary>
		/// <returns></returns>
		public CObdelixCallContext getObdelixCallContext()
		{
			return pObdelixCallContext;
		}

	}

}
