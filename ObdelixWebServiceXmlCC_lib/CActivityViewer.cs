using System;

namespace com.lornetro.wsvc
{
	/// <summary>
	/// Classe abstraite dont le but est de pouvoir afficher 
	/// les actions déroulés durant l'exécution d'un programme
	/// Sous programme ou web service.
	/// Il faut absolument l'utilser en tant que singleton.
	/// </summary>
	public abstract class CActivityViewer
	{
		/// <summary>
		/// Default line width; a line longer than the width minus its indentation is cut into
		/// pieces.
		/// </summary>
		private static int SIZEMAX_LINE=100;
		/// <summary>
		/// The process-wide default viewer is kept in a static field, so setting it replaces it for
		/// every caller.
		/// </summary>
		private static CActivityViewer sPostActivityViewer=null;

		/// <returns>True si on peut utiliser la traces et il sera ensuite possible d'afficher</returns>
		public abstract bool isTraceOn();
		/// <summary>
		/// Le visualisateur par defaut est celui du PostForm
		/// </summary>
		public static void setPostFormActivityViewer(CActivityViewer aActivityViewer)
		{
			sPostActivityViewer = aActivityViewer;
		}
		/// <summary>
		/// lecture visualisateur par defaut
		/// </summary>
		public static CActivityViewer getPostFormActivityViewer()
		{
			return sPostActivityViewer;
		}

		/// <summary>
		/// Longueur d'une ligne
		/// </summary>
		private int pSizeLine=SIZEMAX_LINE;
		/// <summary>
		/// Pile pour reperer le nombre de pas avant afficher
		/// </summary>
		private System.Collections.Stack pStackStepLine=new System.Collections.Stack();

		/// <summary>
		/// Ecrire une ligne 
		/// </summary>
		/// <param name="aLine">La ligne a l'écran</param>
		public abstract void writeLine(String aLine);

		/// <summary> 
		/// Initialiser la longueur maximal des lignes a l'écran
		/// <code>this.setSizeLine( 60 )</code>
		/// </summary>
		public void setSizeLine(int aSizeLine)
		{
			pSizeLine=aSizeLine;
		}
		
		/// <summary>
		/// Visualiser 2 <code>String</code> sous la forme "aId=[aValue] | aValueB]"
		/// </summary>
		/// <param name="aId">Identifiant attachée à la valeur</param>
		/// <param name="aValue">valeur</param>
		/// <param name="aValueB">valeur complémentaire</param>
		public void traceWriteDescr(String aId, String aValue, String aValueB)
		{
			traceWriteDescr(aId, aValue + " | " + aValueB);
		}
		
		/// <summary>
		/// Visualiser un <code>String</code> sous la forme "aId=[aValue]"
		/// </summary>
		/// <param name="aId">Identifiant attachée à la valeur</param>
		/// <param name="aValue">valeur</param>
		public void traceWriteDescr(String aId, String aValue)
		{
			traceWrite(aId + "=[" + aValue + ']');
		}
	
		/// <summary>
		/// Ecrire une chaine. Le passage a la ligne se fait automatiquement
		/// </summary>
		/// <param name="aLine">Valeur affichée sur l'écran. La longueur maximal est fixée par la méthode  <see cref="setSizeLine(int)" /></param>
		public void traceWrite(String aLine)
		{
			// Each embedded newline starts a new line, so multi-line dumps keep the current
			// indentation.
			String[] vSplitLines=aLine.Split('\n');
			int vNbSplitLines=vSplitLines.Length;
			for(int ikSplitLines=0; ikSplitLines<vNbSplitLines; ikSplitLines++)
				traceWriteLine(vSplitLines[ikSplitLines]);
		}
		public void traceWriteLine(String aLine)
		{
			// Two spaces per open step; with 3 open steps the indent is 6 and a width of 100
			// leaves 94 characters, and never less than 1.
			String vStep = new String(' ', pStackStepLine.Count*2);
			int vSizeMaxLine = Math.Max(1, pSizeLine - vStep.Length);
			// 1 seule ligne
			if (aLine.Length <= vSizeMaxLine)
				writeLine(vStep+aLine);
			else
			{
				int vIdxEnd=aLine.Length;
				int vCurrIdx=0;
				int vLength=0;
				// Cuts into pieces of the remaining width; a 200-character line with 94 available
				// yields 94, 94 and 12 characters.
				for (; vCurrIdx<vIdxEnd; vCurrIdx+=vSizeMaxLine)
				{
					vLength=((vIdxEnd-vCurrIdx)>vSizeMaxLine)?vSizeMaxLine:(vIdxEnd-vCurrIdx);
					writeLine(vStep+aLine.Substring(vCurrIdx, vLength));
				}
			}
		}
	
		/// <summary>
		/// Afficher la désindentation
		/// </summary>
		public void traceEndStep()
		{
			// An unmatched end is ignored instead of throwing on an empty stack.
			if (pStackStepLine.Count > 0)
			{
				String vStepLine=(String)pStackStepLine.Pop();
				traceWrite("End "+vStepLine);
			}
		}
		
		/// <summary>
		/// Afficher l'indentation
		/// </summary>
		public void traceBeginStep()
		{
			traceBeginStep(null);
		}
		/// <summary>
		/// Afficher l'indentation
		/// </summary>
		public void traceBeginStep(String aLine)
		{
			// A null label is shown as "-" so the matching end line still has text.
			if (aLine==null)
				aLine="-";
			traceWrite("Begin "+ aLine);
			// The label is pushed after the begin line is written, so that line keeps the outer
			// indentation.
			pStackStepLine.Push(aLine);
		}
	}
}
