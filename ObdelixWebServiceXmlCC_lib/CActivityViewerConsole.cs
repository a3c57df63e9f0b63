using System;

namespace com.lornetro.wsvc
{

	/// <summary>
	/// Un visualisateur d'activité sur la console
	/// </summary>
	public class CActivityViewerConsole : CActivityViewer
	{


		/// <summary>
		/// Ecrire une ligne 
		/// </summary>
		/// <param name="aLine">La ligne a l'écran</param>
		public override void writeLine(String aLine)
		{
			// Every trace line goes straight to standard output.
			Console.WriteLine(aLine);
		}
		/// <returns>True si on peut utiliser la traces et il sera ensuite possible d'afficher</returns>
		public override bool isTraceOn()
		{
			// Always on, so any wrapper given this viewer traces all of its calls.
			return true;
		}

	}

}
