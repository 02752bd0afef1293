// Stand-in for the Magic docking library: a control shown in a docked pane.
using System.Drawing;
using System.Windows.Forms;

namespace Crownwood.Magic.Docking {
	public class Content {
		Control control;
		string title;

		internal Content(Control control, string title) {
			this.control = control;
			this.title = title;
			DisplaySize = control.Size;
			HideButton = true;
			// A form is shown as a child pane without its own frame.
			Form form = control as Form;
			if (form != null) {
				form.TopLevel = false;
				form.FormBorderStyle = FormBorderStyle.None;
			}
			control.Dock = DockStyle.Fill;
		}

		public Control Control { get { return control; } }
		public string Title { get { return title; } }
		// Size of the pane when docked; its width is the width of the dock.
		public Size DisplaySize { get; set; }
		// Stored only.
		public bool HideButton { get; set; }
		// The window showing this content, or null when hidden.
		public WindowContent ParentWindowContent { get; internal set; }

		// True while a window shows this content.
		public bool Visible {
			get { return ParentWindowContent != null && ParentWindowContent.CurrentContent == this; }
		}
	}

	// Makes the contents of a DockingManager.
	public class ContentCollection {
		internal ContentCollection() {
		}

		// Wraps a control in a Content; it is not shown until added to a zone or window.
		public Content Add(Control control, string title) {
			return new Content(control, title);
		}
	}
}
