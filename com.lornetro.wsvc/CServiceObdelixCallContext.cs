/*
 * Builds the call context that the service wrappers pass to their stub calls. The static factory
 * fills a stub CObdelixCallContext from its five arguments, wraps it, and writes the masked dump
 * to the trace when the viewer's trace is on. The wrapper inherits the same five properties and
 * copies them from the stub once, while getObdelixCallContext returns the stub object itself. The
 * constructor is private, so the factory is the only way to get an instance.
 */
namespace com.lornetro.wsvc 
{
	using System;
	using System.Xml.Serialization;
	using System.Text;
	using System.Web.Services;
	using System.Web;
	using System.Web.Services.Protocols;
	using com.lornetro.wsvc.ObdelixDomStubs;

	//// Calling Context 
	public class CServiceObdelixCallContext : CObdelixCallContext
	{		
		/// <summary>
		/// The stub object that getObdelixCallContext hands out; it is set once in the constructor
		/// and never reassigned.
		/// </summary>
		private CObdelixCallContext	pObdelixCallContext;

		// named constructor  
		public static CServiceObdelixCallContext buildObdelixCallContext(	CActivityViewer aActivityViewer,
																	string			aCodeLang,
																	string			aCodeUser,
																	string			aPassword,
																	string			aPoolAlias,
																	string			aRequestConfig)
		{
			CServiceObdelixCallContext			lCtx;
			CObdelixCallContext					lObdelixCallContext;
			bool							lActivityViewerOn;

			// Trace state is read once here; a null viewer means no tracing and no calls on it.
			lActivityViewerOn = (aActivityViewer != null) && aActivityViewer.isTraceOn();

			if ( lActivityViewerOn )	aActivityViewer.traceBeginStep("buildCallingContext");
			lObdelixCallContext					= new CObdelixCallContext();
			lObdelixCallContext.codeLang		= aCodeLang;
			lObdelixCallContext.codeUser		= aCodeUser;
			lObdelixCallContext.password		= aPassword;
			lObdelixCallContext.poolAlias		= aPoolAlias;
			lObdelixCallContext.requestConfig	= aRequestConfig;
			// The stub object is kept as is and returned by getObdelixCallContext, so later
			// changes to this wrapper's properties are not what the service calls send.
			lCtx							= new CServiceObdelixCallContext(lObdelixCallContext);
			if ( lActivityViewerOn )	
			{
				aActivityViewer.traceWrite(lCtx.dump());
				aActivityViewer.traceEndStep();
			}
			return lCtx;
		}

		private CServiceObdelixCallContext(CObdelixCallContext aObdelixCallContext)
		{
			pObdelixCallContext		= aObdelixCallContext;
			//// attributes
			codeLang			= pObdelixCallContext.codeLang;
			codeUser			= pObdelixCallContext.codeUser;
			password			= pObdelixCallContext.password;
			poolAlias			= pObdelixCallContext.poolAlias;
			requestConfig 		= pObdelixCallContext.requestConfig;
		}

		
		/// <summary>
		/// Gives five lines joined by '\n' with no trailing newline, read from this wrapper's
		/// copies. The password shows as **** when non-empty and as empty brackets when null or
		/// empty; for example, password "abc" gives password=[****].
		/// </summary>
		public string dump()
		{
			StringBuilder				lSB;

			lSB = new StringBuilder();
			lSB.Append("codeLang=[").Append(codeLang).Append(']');
			lSB.Append('\n');
			lSB.Append("codeUser=[").Append(codeUser).Append(']');
			lSB.Append('\n');
			lSB.Append("password=[").Append(String.IsNullOrEmpty(password) ? "" : "****").Append(']');
			lSB.Append('\n');
			lSB.Append("poolAlias=[").Append(poolAlias).Append(']');
			lSB.Append('\n');
			lSB.Append("requestConfig=[").Append(requestConfig).Append(']');
			return lSB.ToString();
		}

		public CObdelixCallContext getObdelixCallContext()
		{
			return pObdelixCallContext;
		}

	} //CServiceObdelixCallContext 
} //com.lornetro.wsvc
