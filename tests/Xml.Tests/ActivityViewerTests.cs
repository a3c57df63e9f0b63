using com.lornetro.wsvc;
using Xunit;

namespace Program.Tests {
	/// <summary>
	/// The activity viewer (006 in Xml.Tests, 009 in Dom.Tests): steps indent their lines, long lines are cut.
	/// </summary>
	public class ActivityViewerTests {
		private class CLinesViewer : CActivityViewer {
			public readonly System.Collections.Generic.List<string> Lines = new System.Collections.Generic.List<string>();
			public override void writeLine(string aLine) { Lines.Add(aLine); }
			public override bool isTraceOn() { return true; }
		}

		[Fact]
		public void ActivityViewerIndentsStepsAndCutsLongLines() {
			CLinesViewer lViewer = new CLinesViewer();
			lViewer.setSizeLine(10);
			lViewer.traceBeginStep("a");
			lViewer.traceBeginStep();
			lViewer.traceWrite("123456789\nxy");
			lViewer.traceEndStep();
			lViewer.traceEndStep();
			lViewer.traceEndStep();
			Assert.Equal(new[] { "Begin a", "  Begin -", "    123456", "    789", "    xy", "  End -", "End a" }, lViewer.Lines);
			// a step's indent fills the width: one character a line
			lViewer.setSizeLine(1);
			lViewer.traceBeginStep("a");
			lViewer.Lines.Clear();
			lViewer.traceWrite("xy");
			Assert.Equal(new[] { "  x", "  y" }, lViewer.Lines);
		}
	}
}
