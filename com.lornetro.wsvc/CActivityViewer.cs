/*
 * Formats trace text into indented, width-limited lines and passes each one to the subclass's
 * writeLine. traceWrite splits its text on newlines and sends each piece to traceWriteLine, which
 * indents by two spaces per open step and cuts long text into chunks. traceBeginStep and
 * traceEndStep push and pop step labels on a per-instance stack, so begin and end calls must pair
 * up for the indentation to return to zero. A static slot can hold one viewer for any caller to
 * fetch.
 */
namespace com.lornetro.wsvc {
    using System.Collections;

    public abstract class CActivityViewer {
		private static int SIZEMAX_LINE = 100;
		
		private static CActivityViewer sPostActivityViewer = null;
		
		private int pSizeLine = SIZEMAX_LINE;
		
		public static void setPostFormActivityViewer(CActivityViewer aActivityViewer) {
			sPostActivityViewer = aActivityViewer;
		}
		
		public static CActivityViewer getPostFormActivityViewer() {
			return sPostActivityViewer;
		}
		
		/// <summary>
		/// The number of open step labels sets the indentation depth.
		/// </summary>
		private Stack pStackStepLine = new Stack();
		
		public CActivityViewer() {
		}
		
		public void setSizeLine(int aSizeLine) {
			this.pSizeLine = aSizeLine;
		}
		
		public void traceWriteDescr(string aId, string aValue, string aValueB) {
			traceWriteDescr(aId, aValue + " | " + aValueB);
		}
		
		public void traceWriteDescr(string aId, string aValue) {
			traceWrite(aId + "=[" + aValue + ']');
		}
		
		public void traceWrite(string aLine) {
			string[] tLines = aLine.Split('\n');
			int tLineCount = tLines.Length;
			for (int iLine = 0; iLine < tLineCount; iLine++) {
				this.traceWriteLine(tLines[iLine]);
			}
		}
		
		public void traceWriteLine(string aLine) {
			string tIdnt = new string(' ', this.pStackStepLine.Count * 2);
			// Width left after indentation, e.g. 100 - 3 open steps * 2 = 94 characters of text
			// per line, and never less than 1.
			int tSizeMaxLine = System.Math.Max(1, this.pSizeLine - tIdnt.Length);
			if (aLine.Length <= tSizeMaxLine) {
				this.writeLine(tIdnt + aLine);
			}
			else {
				int tLineLength = aLine.Length;
				int tIdxStart = 0;
				int tLength = 0;
				// Chunks of tSizeMaxLine characters.
				while (tIdxStart < tLineLength) {
					tLength = tLineLength - tIdxStart > tSizeMaxLine ? tSizeMaxLine : tLineLength - tIdxStart;
					this.writeLine(tIdnt + aLine.Substring(tIdxStart, tLength));
					// The last chunk holds what remains, e.g. 250 characters at width 94 print as
					// 94, 94 and 62.
					tIdxStart += tSizeMaxLine;
				}
			}
		}
		
		public void traceEndStep() {
			// An end call with no open step writes nothing.
			if (this.pStackStepLine.Count > 0) {
				string tStep = (string)this.pStackStepLine.Pop();
				this.traceWrite("End " + tStep);
			}
		}
		
		public void traceBeginStep() {
			this.traceBeginStep(null);
		}
		
		public void traceBeginStep(string aLine) {
			if (aLine == null) {
				aLine = "-";
			}
			this.traceWrite("Begin " + aLine);
			// The Begin line is written before the push and the label is popped before End is
			// written, so both appear at the outer indentation.
			this.pStackStepLine.Push(aLine);
		}
		
		public abstract void writeLine(string aLine);
		public abstract bool isTraceOn();
		
	} // class CActivityViewer
}
