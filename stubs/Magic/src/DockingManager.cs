// Stand-in for the Magic docking library: docks contents in zones at the edge of a form.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Crownwood.Magic.Common;

namespace Crownwood.Magic.Docking {
	public class DockingManager {
		public delegate void ContentHidingHandler(Content c, CancelEventArgs cea);
		// Raised when a window's close button is pressed; cancelling keeps the content shown.
		public event ContentHidingHandler ContentHiding;

		ContainerControl container;
		ContentCollection contents = new ContentCollection();

		// Only one look is drawn here, whatever the style.
		public DockingManager(ContainerControl container, VisualStyle vs) {
			this.container = container;
		}

		// Zones go outside the inner control and inside the outer one.
		public Control InnerControl { get; set; }
		public Control OuterControl { get; set; }
		// Stored only.
		public bool AutoResize { get; set; }
		public ContentCollection Contents { get { return contents; } }

		// A new zone at the left edge, holding one window that shows the content.
		public void AddContentWithState(Content c, State state) {
			Zone zone = new Zone();
			zone.Width = c.DisplaySize.Width;
			Control.ControlCollection cc = container.Controls;
			cc.Add(zone);
			// Later children dock first: just before the outer control puts the zone
			// inside it (and outside earlier zones), and after the inner control.
			if (OuterControl != null && cc.Contains(OuterControl))
				cc.SetChildIndex(zone, cc.GetChildIndex(OuterControl));
			else if (InnerControl != null && cc.Contains(InnerControl))
				cc.SetChildIndex(zone, cc.GetChildIndex(InnerControl) + 1);
			AddContentToZone(c, zone, 0);
		}

		// A new window showing the content, at that position in the zone.
		public void AddContentToZone(Content c, Zone zone, int index) {
			WindowContent w = new WindowContent(this);
			// Inserted first so the zone is never left empty by moving the content.
			zone.InsertWindow(w, index);
			Detach(c);
			w.AddContent(c);
		}

		// The content joins the window and is the one it shows.
		public void AddContentToWindowContent(Content c, WindowContent w) {
			if (c.ParentWindowContent == w) return;
			Detach(c);
			w.AddContent(c);
		}

		// The content is no longer shown; an empty window or zone goes.
		public void HideContent(Content c) {
			Detach(c);
		}

		internal void CloseContent(Content c) {
			CancelEventArgs e = new CancelEventArgs();
			if (ContentHiding != null)
				ContentHiding(c, e);
			if (!e.Cancel)
				HideContent(c);
		}

		void Detach(Content c) {
			WindowContent w = c.ParentWindowContent;
			if (w == null) return;
			// Remember the docked size for when it comes back.
			if (w.Height > 0 && w.ParentZone.Width > 0)
				c.DisplaySize = new Size(w.ParentZone.Width, w.Height);
			w.RemoveContent(c);
			if (w.Count > 0) return;
			Zone zone = w.ParentZone;
			zone.RemoveWindow(w);
			w.Dispose();
			if (zone.Count > 0) return;
			container.Controls.Remove(zone);
			zone.Dispose();
		}
	}
}
