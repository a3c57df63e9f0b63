/*
 * Concrete viewer that prints each formatted line to standard output and reports tracing as always
 * on.
 */
namespace com.lornetro.wsvc {

	public class CActivityViewerConsole : CActivityViewer {
		
		public CActivityViewerConsole() {
		}
		
		public override void writeLine(string aLine) {
			System.Console.WriteLine(aLine);
		}
		
		public override bool isTraceOn() {
			return true;
		}
    } // class CActivityViewerConsole
}
