// Stand-in for the Magic docking library: a pane with a title bar showing one content.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Crownwood.Magic.Docking {
	public class WindowContent : Panel {
		DockingManager manager;
		List<Content> contents = new List<Content>();
		Content current;
		Panel titleBar;
		Label titleLabel;
		Button closeButton;
		Panel body;

		internal WindowContent(DockingManager manager) {
			this.manager = manager;
			BorderStyle = BorderStyle.FixedSingle;

			// Title bar: the content's title and a close button.
			titleBar = new Panel();
			titleBar.Dock = DockStyle.Top;
			titleBar.Height = 22;
			titleBar.BackColor = SystemColors.ActiveCaption;
			titleLabel = new Label();
			titleLabel.Dock = DockStyle.Fill;
			titleLabel.TextAlign = ContentAlignment.MiddleLeft;
			titleLabel.ForeColor = SystemColors.ActiveCaptionText;
			closeButton = new Button();
			closeButton.Text = "X";
			closeButton.Dock = DockStyle.Right;
			closeButton.Width = 22;
			closeButton.FlatStyle = FlatStyle.Flat;
			closeButton.FlatAppearance.BorderSize = 0;
			closeButton.BackColor = SystemColors.Control;
			closeButton.TabStop = false;
			closeButton.Click += new EventHandler(HandleCloseClick);
			titleBar.Controls.Add(titleLabel);
			titleBar.Controls.Add(closeButton);

			// Body: holds the controls of the contents, only the current one visible.
			body = new Panel();
			body.Dock = DockStyle.Fill;
			Controls.Add(body);
			Controls.Add(titleBar);
		}

		// The zone holding this window.
		public Zone ParentZone { get; internal set; }
		// The title bar's close button; PerformClick (on a shown form) closes like a user's click.
		public Button CloseButton { get { return closeButton; } }

		internal Content CurrentContent { get { return current; } }
		internal int Count { get { return contents.Count; } }

		// The content joins this window and becomes the one shown.
		internal void AddContent(Content c) {
			contents.Add(c);
			c.ParentWindowContent = this;
			body.Controls.Add(c.Control);
			ShowContent(c);
		}

		// The content leaves; the last remaining one (if any) is shown.
		internal void RemoveContent(Content c) {
			contents.Remove(c);
			body.Controls.Remove(c.Control);
			c.ParentWindowContent = null;
			if (current == c)
				ShowContent(contents.Count > 0 ? contents[contents.Count - 1] : null);
		}

		void ShowContent(Content c) {
			current = c;
			foreach (Content other in contents)
				other.Control.Visible = other == c;
			titleLabel.Text = c != null ? c.Title : "";
		}

		void HandleCloseClick(object sender, EventArgs e) {
			if (current != null)
				manager.CloseContent(current);
		}
	}
}
