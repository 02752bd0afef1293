// Stand-in for the Magic docking library: a docked strip of windows stacked top to bottom.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Crownwood.Magic.Docking {
	public class Zone : Panel {
		const int Gap = 2;
		List<WindowContent> windows = new List<WindowContent>();

		internal Zone() {
			Dock = DockStyle.Left;
		}

		internal int Count { get { return windows.Count; } }

		internal void InsertWindow(WindowContent w, int index) {
			if (index < 0) index = 0;
			if (index > windows.Count) index = windows.Count;
			windows.Insert(index, w);
			w.ParentZone = this;
			Controls.Add(w);
			PerformLayout();
		}

		internal void RemoveWindow(WindowContent w) {
			windows.Remove(w);
			Controls.Remove(w);
			w.ParentZone = null;
			PerformLayout();
		}

		// The windows share the zone's height, in order.
		protected override void OnLayout(LayoutEventArgs e) {
			base.OnLayout(e);
			int n = windows.Count;
			if (n == 0) return;
			// A small gap separates the zone from the inner control.
			int width = ClientSize.Width - Gap;
			int height = (ClientSize.Height - Gap * (n - 1)) / n;
			for (int i = 0; i < n; i++) {
				int top = i * (height + Gap);
				// The last window takes any rounding remainder.
				int h = i == n - 1 ? ClientSize.Height - top : height;
				windows[i].SetBounds(0, top, width, h);
			}
		}
	}
}
