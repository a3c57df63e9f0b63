using System;

namespace com.lornetro.wsvc
{
	/// <summary>
	/// Résultat d'une requête rendu par les services : copie du CObdelixResultXml de l'appel
	/// (les tableaux sont partagés, pas clonés)
	/// </summary>
	public class CServiceObdelixResult : CObdelixResultXml
	{
		/// <summary>
		/// Ctor de copie
		/// </summary>
		/// <param name="aObdelixResultXml">Le résultat de l'appel</param>
		public CServiceObdelixResult(CObdelixResultXml aObdelixResultXml)
		{
			this.messages = aObdelixResultXml.messages;
			this.resultXml = aObdelixResultXml.resultXml;
			this.status = aObdelixResultXml.status;
			this.technicalInfos = aObdelixResultXml.technicalInfos;
		}
	}
}
