using System.Windows.Forms;
// GB
using gb.cs.app;
using gb.cs.time;
using gb.cs.graphics;

namespace GBEditor {
	/// <summary>
	/// Summary description for EmptyView.
	/// </summary>
	public class EmptyView : gb.cs.app.View {
		/// <summary>
		/// Shown when nothing is open, so the panel is never left without a view.
		/// </summary>
		public EmptyView() {
		}
	}
}
