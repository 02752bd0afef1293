/*
 * A form for viewing and editing one vertex model motion. Assigning Node looks the motion up in
 * the parent node's model by this node's ID and fills the controls at once. Load copies the motion
 * into the fields, Apply writes the edited attack, decay, frame speed and type back, and Reset
 * restores default values. Apply and Reset both mark the node modified and reload the fields
 * afterwards.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using gb.cs.graphics;


namespace GBEditor
{
	/// <summary>
	/// Property form for a vertex model motion.
	/// </summary>
	public class VertexMotionProperties : System.Windows.Forms.Form
	{
		/// <summary>
		/// Tree node for the motion; Apply and Reset call SetModified on it.
		/// </summary>
		GBTreeNode node;
		/// <summary>
		/// Motion being edited; while it is null, all three handlers return without doing anything.
		/// </summary>
		VertexMotion_cs vm_cs;

		private System.Windows.Forms.Button btnLoad;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnReset;

		private System.Windows.Forms.Label lblName, lblID, lblAttackLen, lblDecayLen, lblMotionType, lblFps, lblLength;
		private System.Windows.Forms.TextBox tbxName, tbxID, tbxAttackLen, tbxDecayLen, tbxFps, tbxLength;
		private System.Windows.Forms.ComboBox cbxMotionType;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public VertexMotionProperties() {
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Rows sit at Y = 16 * lblHeight, with lblHeight rising by 2 per row: the buttons sit at Y
		/// 12, Name at 48 (lblHeight 3), ID at 80, and so on. The text boxes restart lblHeight at 3
		/// so each one lines up with its label at X 116. Name, ID and Length are read-only.
		/// </summary>
		private void InitializeComponent()
        {
            this.btnLoad = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.lblName = new System.Windows.Forms.Label();
            this.lblID = new System.Windows.Forms.Label();
            this.lblAttackLen = new System.Windows.Forms.Label();
            this.lblDecayLen = new System.Windows.Forms.Label();
            this.lblMotionType = new System.Windows.Forms.Label();
            this.lblFps = new System.Windows.Forms.Label();
            this.lblLength = new System.Windows.Forms.Label();
            this.tbxName = new System.Windows.Forms.TextBox();
            this.tbxID = new System.Windows.Forms.TextBox();
            this.tbxAttackLen = new System.Windows.Forms.TextBox();
            this.tbxDecayLen = new System.Windows.Forms.TextBox();
            this.cbxMotionType = new System.Windows.Forms.ComboBox();
            this.tbxFps = new System.Windows.Forms.TextBox();
            this.tbxLength = new System.Windows.Forms.TextBox();
            System.Drawing.Point lblStart = new Point(16, 16);
            System.Drawing.Size lblWidthHeight = new Size(100, 16);
            System.Drawing.Size tbxWidth = new Size(100, 16);
            System.Drawing.Size btnWidthHeight = new Size(56, 22);
            int lblHeight = 1;

            //
            // GUI POSITIONING
            //
            // btnLoad
            this.btnLoad.Text = "Load";
            this.btnLoad.Location = new Point(lblStart.X, lblStart.Y-4);
            this.btnLoad.Size = btnWidthHeight;
            this.btnLoad.TabIndex = 0;
            this.btnLoad.Click += new EventHandler(HandleLoadClick);
            // btnApply
            this.btnApply.Text = "Apply";
            this.btnApply.Location = new Point(lblStart.X*2+btnWidthHeight.Width, lblStart.Y-4);
            this.btnApply.Size = btnWidthHeight;
            this.btnApply.TabIndex = 1;
            this.btnApply.Click += new EventHandler(HandleApplyClick);
            lblHeight += 2;
            // btnReset
            this.btnReset.Text = "Reset";
            this.btnReset.Location = new Point(lblStart.X*3+btnWidthHeight.Width*2, lblStart.Y-4);
            this.btnReset.Size = btnWidthHeight;
            this.btnReset.TabIndex = 2;
            this.btnReset.Click += new EventHandler(HandleResetClick);
            // lblName
            this.lblName.Text = "Name";
            this.lblName.Location = new Point(lblStart.X, lblStart.Y*lblHeight);
            this.lblName.Size = lblWidthHeight;
            this.lblName.TabIndex = 3;
            lblHeight += 2;
            // lblID
            this.lblID.Text = "ID";
            this.lblID.Location = new Point(lblStart.X, lblStart.Y*lblHeight);
            this.lblID.Size = lblWidthHeight;
            this.lblID.TabIndex = 5;
            lblHeight += 2;
            // lblAttackLen
            this.lblAttackLen.Text = "Attack Length";
            this.lblAttackLen.Location = new Point(lblStart.X, lblStart.Y*lblHeight);
            this.lblAttackLen.Size = lblWidthHeight;
            this.lblAttackLen.TabIndex = 7;
            lblHeight+=2;
            // lblDecayLen
            this.lblDecayLen.Text = "Decay Length";
            this.lblDecayLen.Location = new Point(lblStart.X, lblStart.Y*lblHeight);
            this.lblDecayLen.Size = lblWidthHeight;
            this.lblDecayLen.TabIndex = 9;
            lblHeight+=2;
            // lblMotionType
            this.lblMotionType.Text = "Motion Type";
            this.lblMotionType.Location = new Point(lblStart.X, lblStart.Y*lblHeight);
            this.lblMotionType.Size = lblWidthHeight;
            this.lblMotionType.TabIndex = 11;
            lblHeight+=2;
            // lblFps
            this.lblFps.Text = "Frame Speed";
            this.lblFps.Location = new Point(lblStart.X, lblStart.Y*lblHeight);
            this.lblFps.Size = lblWidthHeight;
            this.lblFps.TabIndex = 13;
            lblHeight+=2;
            // lblLength
            this.lblLength.Text = "Length";
            this.lblLength.Location = new Point(lblStart.X, lblStart.Y*lblHeight);
            this.lblLength.Size = lblWidthHeight;
            this.lblLength.TabIndex = 15;
            lblHeight+=2;
            lblHeight = 3;

            // textboxes
            // tbxName
            this.tbxName.Text = "";
            this.tbxName.Location = new Point(lblWidthHeight.Width+lblStart.X, lblStart.Y*lblHeight);
            this.tbxName.Size = tbxWidth;
            this.tbxName.TabIndex = 4;
            this.tbxName.ReadOnly = true;
            lblHeight+=2;
            // tbxID
            this.tbxID.Text = "";
            this.tbxID.Location = new Point(lblWidthHeight.Width+lblStart.X, lblStart.Y*lblHeight);
            this.tbxID.Size = tbxWidth;
            this.tbxID.TabIndex = 6;
            this.tbxID.ReadOnly = true;
            lblHeight+=2;
            // tbxAttackLen
            this.tbxAttackLen.Text = "";
            this.tbxAttackLen.Location = new Point(lblWidthHeight.Width+lblStart.X, lblStart.Y*lblHeight);
            this.tbxAttackLen.Size = tbxWidth;
            this.tbxAttackLen.TabIndex = 8;
            lblHeight+=2;
            // tbxDecayLen
            this.tbxDecayLen.Text = "";
            this.tbxDecayLen.Location = new Point(lblWidthHeight.Width+lblStart.X, lblStart.Y*lblHeight);
            this.tbxDecayLen.Size = tbxWidth;
            this.tbxDecayLen.TabIndex = 10;
            lblHeight+=2;
            // cbxMotionType
            this.cbxMotionType.Items.AddRange(new object[] { "CYCLE", "OVERLAY" });
            this.cbxMotionType.Location = new Point(lblWidthHeight.Width+lblStart.X, lblStart.Y*lblHeight);
            this.cbxMotionType.Size = tbxWidth;
            this.cbxMotionType.SelectedIndex = 0;
            this.cbxMotionType.TabIndex = 12;
            lblHeight+=2;
            // tbxFps
            this.tbxFps.Text = "";
            this.tbxFps.Location = new Point(lblWidthHeight.Width+lblStart.X, lblStart.Y*lblHeight);
            this.tbxFps.Size = tbxWidth;
            this.tbxFps.TabIndex = 14;
            lblHeight+=2;
            // tbxLength
            this.tbxLength.Text = "";
            this.tbxLength.Location = new Point(lblWidthHeight.Width+lblStart.X, lblStart.Y*lblHeight);
            this.tbxLength.Size = tbxWidth;
            this.tbxLength.TabIndex = 16;
            this.tbxLength.ReadOnly = true;
            lblHeight+=2;

            this.components = new System.ComponentModel.Container();
            this.Size = new System.Drawing.Size(300, 300);
            this.Text = "VertexMotionProperties";
            this.SuspendLayout();

            // add the stuff
            this.AutoScroll = true;
            this.Controls.AddRange(new System.Windows.Forms.Control[]
			{
				this.btnLoad, this.btnApply, this.btnReset,
				this.lblName, this.lblID, this.lblAttackLen, this.lblDecayLen, this.lblMotionType, this.lblFps, this.lblLength,
				this.tbxName, this.tbxID, this.tbxAttackLen, this.tbxDecayLen,  
				this.cbxMotionType, this.tbxFps, this.tbxLength  
			});
			this.ResumeLayout();
		}

		/// <summary>
		/// Setting this alone does not refresh the controls; call HandleLoadClick afterwards.
		/// </summary>
		public VertexMotion_cs Motion { set { vm_cs = value; } }

		public GBTreeNode Node {
			set {
				node = value;

				// The parent node's Tag must hold VertexModelNodeData whose model state is a
				// VertexModelState_cs; otherwise the casts throw.
				VertexModelNodeData d = (VertexModelNodeData)node.GBParent.Tag;
				VertexModelState_cs v = (VertexModelState_cs)d.ModelState;
				// The motion is looked up by this node's ID in the parent's model.
				Motion = (VertexMotion_cs)v.GetModel().GetMotion(node.ID);

				// Filling the fields at once means the form shows the motion as soon as the node
				// is assigned.
				HandleLoadClick(null, new EventArgs());
			}
		}

		public void HandleLoadClick(object sender, EventArgs e) {
			if(this.vm_cs == null) return;

			tbxName.Text = vm_cs.GetName();
			tbxID.Text = vm_cs.GetID().ToString();
			tbxAttackLen.Text = vm_cs.GetAttackLength().ToString();
			tbxDecayLen.Text = vm_cs.GetDecayLength().ToString();
			tbxFps.Text = vm_cs.GetFps().ToString();
			tbxLength.Text = vm_cs.GetLength().ToString();

			// Any motion type other than CYCLE shows as index 1, OVERLAY.
			if(MotionEnum_cs.CYCLE == vm_cs.GetMotionType()) cbxMotionType.SelectedIndex = 0;
			else cbxMotionType.SelectedIndex = 1;
		}

		public void HandleApplyClick(object sender, EventArgs e) {
			if(vm_cs == null) return;

			// Every field is parsed, in the current culture, before anything changes, so text that
			// is not a number changes nothing and leaves the node unmodified.
			float attack, decay, fps;
			if(!float.TryParse(tbxAttackLen.Text, out attack) || !float.TryParse(tbxDecayLen.Text, out decay) || !float.TryParse(tbxFps.Text, out fps)) {
				MessageBox.Show(this, "Attack Length, Decay Length and Frame Speed must be numbers.");
				return;
			}
			// This is reached only when all three fields parsed, so a failed Apply never marks the
			// node modified.
			node.SetModified();
			vm_cs.SetAttackLength(attack);
			vm_cs.SetDecayLength(decay);
			vm_cs.SetFps(fps);

			// Index 0 is CYCLE and 1 is OVERLAY, matching the combo box item order.
			if(this.cbxMotionType.SelectedIndex == 0) vm_cs.SetMotionType(MotionEnum_cs.CYCLE);
			else vm_cs.SetMotionType(MotionEnum_cs.OVERLAY);

			// Reloading shows the values as the motion stored them.
			HandleLoadClick(sender, e);
		}

		public void HandleResetClick(object sender, EventArgs e) {
			if(vm_cs == null) return;

			node.SetModified();
			// Reset restores 15 frames per second and cycle type.
			vm_cs.SetFps(15.0f);
			vm_cs.SetDefaultLengths();
			vm_cs.SetMotionType(MotionEnum_cs.CYCLE);
			this.HandleLoadClick(sender, e);
		}
	}
}
