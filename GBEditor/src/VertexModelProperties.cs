/*
 * A BaseProperties panel with no controls of its own. Designer code only sets its size and title
 * and creates the component container that Dispose releases when disposing is true.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using CsGL.OpenGL;

using gb.cs.graphics ;

namespace GBEditor
{
	public class VertexModelProperties : BaseProperties
	{
		private System.ComponentModel.Container components = null;

		public VertexModelProperties()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			// 
			// VertexModelProperties
			// 
			this.Size = new System.Drawing.Size(300, 300);
			this.Text = "VertexModelProperties";
			this.SuspendLayout();
			this.ResumeLayout();
		}
		#endregion
	}
}
