/*
 * A 250x175 properties form with no minimize, maximize or taskbar button; it sets only window
 * attributes and adds no controls.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GBEditor {
	/// <summary>
	/// Summary description for BaseProperties.
	/// </summary>
	public class BaseProperties : System.Windows.Forms.Form {
		// Germane Components
		private System.ComponentModel.Container components = null;
		public BaseProperties() {
			InitializeComponent();
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// Owned components are released only when disposing is true, while the base cleanup
			// runs in both cases.
			if( disposing ) {
				if (components != null) 
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent() {
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(250, 175);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BaseProperties";
			this.ShowInTaskbar = false;
			this.Text = "Properties";
		}
	}
}
