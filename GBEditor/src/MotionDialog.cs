/*
 * A dialog that edits which keyboard key starts each motion of a model. Setting Data fills the
 * motion list and builds a working copy of the bindings. Picking a motion shows its key in the
 * combo box, and picking a key writes it into that working copy. Save copies the keys back into
 * the data, Close puts the working copy back to the stored keys and hides the dialog, and Reset
 * clears both. MotionKey holds one binding, and indexToKey turns a combo position into a key.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using gb.cs.graphics ;

namespace GBEditor
{
	/// <summary>
	/// A key assigned to one motion. An index of -1 and Keys.None mean it is unset.
	/// </summary>
	public class MotionKey
	{
		private int motionIndex ;
		private string motionName ;
		private uint motionID ;
		private Keys key ;

		public MotionKey()
		{
			motionIndex = -1 ;
			key = Keys.None ;
		}

		public uint MotionID
		{
			get{ return motionID ; }
			set{ motionID = value ; }
		}

		public int MotionIndex
		{
			get{ return motionIndex ; }
			set{ motionIndex = value ; }
		}

		public string MotionName
		{
			get{ return motionName ; }
			set{ motionName = value ; }
		}

		public Keys Key
		{
			get{ return key ; }
			set{ key = value ; }
		}
	}

	public class MotionDialog : System.Windows.Forms.Form
	{
		private ModelNodeData data = null ;
		/// <summary>
		/// The working copy of data.KeyBindings. Entry i is the binding for item i of lbxMotion and
		/// for entry i of data.KeyBindings, so all three must keep the same order.
		/// </summary>
		private MotionKey[] localBindings = null ;
		/// <summary>
		/// The array positions must line up with the cbxKeys item order, so that a combo index maps
		/// straight to a key.
		/// </summary>
		private Keys[] indexToKey ;

		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox tbxName;
		private System.Windows.Forms.Label lblMotion;
		private System.Windows.Forms.Label lblKey;
		private System.Windows.Forms.ComboBox cbxKeys;
		private System.Windows.Forms.Button btnReset;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.ListBox lbxMotion;
		private System.ComponentModel.Container components = null;

		public MotionDialog()
		{
			InitializeComponent();
			indexToKey = new Keys[ 31 ] ;
			for( int i = 0 ; i < 31 ; i++ )
				indexToKey[ i ] = 0 ;

			// c counts up from 0, so entry i is the key for combo item i: index 0 is None, 1 to 4
			// are the arrows and 5 is A. The 31 entries match the 31 combo items.
			int c = 0 ;
			indexToKey[ c++ ] = Keys.None ;
			indexToKey[ c++ ] = Keys.Left ;
			indexToKey[ c++ ] = Keys.Right ;
			indexToKey[ c++ ] = Keys.Up ;
			indexToKey[ c++ ] = Keys.Down ;
			indexToKey[ c++ ] = Keys.A ;
			indexToKey[ c++ ] = Keys.B ;
			indexToKey[ c++ ] = Keys.C ;
			indexToKey[ c++ ] = Keys.D ;
			indexToKey[ c++ ] = Keys.E ;
			indexToKey[ c++ ] = Keys.F ;
			indexToKey[ c++ ] = Keys.G ;
			indexToKey[ c++ ] = Keys.H ;
			indexToKey[ c++ ] = Keys.I ;
			indexToKey[ c++ ] = Keys.J ;
			indexToKey[ c++ ] = Keys.K ;
			indexToKey[ c++ ] = Keys.L ;
			indexToKey[ c++ ] = Keys.M ;
			indexToKey[ c++ ] = Keys.N ;
			indexToKey[ c++ ] = Keys.O ;
			indexToKey[ c++ ] = Keys.P ;
			indexToKey[ c++ ] = Keys.Q ;
			indexToKey[ c++ ] = Keys.R ;
			indexToKey[ c++ ] = Keys.S ;
			indexToKey[ c++ ] = Keys.T ;
			indexToKey[ c++ ] = Keys.U ;
			indexToKey[ c++ ] = Keys.V ;
			indexToKey[ c++ ] = Keys.W ;
			indexToKey[ c++ ] = Keys.X ;
			indexToKey[ c++ ] = Keys.Y ;
			indexToKey[ c++ ] = Keys.Z ;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblName = new System.Windows.Forms.Label();
			this.tbxName = new System.Windows.Forms.TextBox();
			this.lblMotion = new System.Windows.Forms.Label();
			this.lblKey = new System.Windows.Forms.Label();
			this.cbxKeys = new System.Windows.Forms.ComboBox();
			this.btnReset = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.lbxMotion = new System.Windows.Forms.ListBox();
			this.SuspendLayout();
			// 
			// lblName
			// 
			this.lblName.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.lblName.Location = new System.Drawing.Point(8, 16);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(48, 16);
			this.lblName.TabIndex = 0;
			this.lblName.Text = "Model";
			this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbxName
			// 
			this.tbxName.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.tbxName.Location = new System.Drawing.Point(72, 16);
			this.tbxName.Name = "tbxName";
			this.tbxName.ReadOnly = true;
			this.tbxName.Size = new System.Drawing.Size(96, 20);
			this.tbxName.TabIndex = 1;
			this.tbxName.Text = "";
			// 
			// lblMotion
			// 
			this.lblMotion.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.lblMotion.Location = new System.Drawing.Point(8, 80);
			this.lblMotion.Name = "lblMotion";
			this.lblMotion.Size = new System.Drawing.Size(48, 16);
			this.lblMotion.TabIndex = 4;
			this.lblMotion.Text = "Motion";
			this.lblMotion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblKey
			// 
			this.lblKey.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.lblKey.Location = new System.Drawing.Point(8, 48);
			this.lblKey.Name = "lblKey";
			this.lblKey.Size = new System.Drawing.Size(48, 16);
			this.lblKey.TabIndex = 2;
			this.lblKey.Text = "Key";
			this.lblKey.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbxKeys
			// 
			this.cbxKeys.Items.AddRange(new object[] {
														 "None",
														 "Left",
														 "Right",
														 "Up",
														 "Down",
														 "A",
														 "B",
														 "C",
														 "D",
														 "E",
														 "F",
														 "G",
														 "H",
														 "I",
														 "J",
														 "K",
														 "L",
														 "M",
														 "N",
														 "O",
														 "P",
														 "Q",
														 "R",
														 "S",
														 "T",
														 "U",
														 "V",
														 "W",
														 "X",
														 "Y",
														 "Z"});
			this.cbxKeys.Location = new System.Drawing.Point(72, 48);
			this.cbxKeys.Name = "cbxKeys";
			this.cbxKeys.Size = new System.Drawing.Size(96, 21);
			this.cbxKeys.TabIndex = 3;
			this.cbxKeys.Text = "None";
			this.cbxKeys.SelectedIndexChanged += new System.EventHandler(this.cbxKeys_SelectedIndexChanged);
			// 
			// btnReset
			// 
			this.btnReset.Location = new System.Drawing.Point(8, 112);
			this.btnReset.Name = "btnReset";
			this.btnReset.Size = new System.Drawing.Size(48, 23);
			this.btnReset.TabIndex = 6;
			this.btnReset.Text = "Reset";
			this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(8, 144);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(48, 23);
			this.btnSave.TabIndex = 7;
			this.btnSave.Text = "Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(8, 176);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(48, 23);
			this.btnCancel.TabIndex = 8;
			this.btnCancel.Text = "Close";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// lbxMotion
			// 
			this.lbxMotion.Location = new System.Drawing.Point(72, 80);
			this.lbxMotion.Name = "lbxMotion";
			this.lbxMotion.Size = new System.Drawing.Size(96, 147);
			this.lbxMotion.TabIndex = 9;
			this.lbxMotion.SelectedIndexChanged += new System.EventHandler(this.lbxMotion_SelectedIndexChanged);
			// 
			// MotionDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(176, 240);
			this.ControlBox = false;
			this.Controls.Add(this.lbxMotion);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnReset);
			this.Controls.Add(this.cbxKeys);
			this.Controls.Add(this.lblKey);
			this.Controls.Add(this.lblMotion);
			this.Controls.Add(this.tbxName);
			this.Controls.Add(this.lblName);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MotionDialog";
			this.ShowInTaskbar = false;
			this.Text = "Motion Dialog";
			this.ResumeLayout(false);

		}
		#endregion

		//Button handling code

		private void btnCancel_Click( object sender, System.EventArgs e ) 
		{
			// Close drops the unsaved keys here, because opening the dialog again for the same
			// model keeps the working copy.
			for( int i = 0 ; i < localBindings.Length ; i++ )
				localBindings[ i ].Key = data.KeyBindings[ i ].Key ;
			// The motion selection is cleared before the combo is set to None, so the combo's
			// change handler returns early and no binding is overwritten with None.
			lbxMotion.SelectedIndex = -1 ;
			cbxKeys.SelectedIndex = 0 ;
			Hide() ;
		}

		private void btnSave_Click( object sender, System.EventArgs e ) 
		{
			// This copies the keys only, so the bindings are matched by position and both arrays
			// must have the same order and length.
			for( int i = 0 ; i < localBindings.Length ; i++ )
				data.KeyBindings[ i ].Key = localBindings[ i ].Key ;
		}

		private void btnReset_Click( object sender, System.EventArgs e ) 
		{
			for( int i = 0 ; i < localBindings.Length ; i++ )
			{
				localBindings[ i ].Key = Keys.None ;
				// Reset clears the stored bindings at once, without waiting for Save.
				data.KeyBindings[ i ].Key = Keys.None ;
				// Setting the combo may fire its change handler while a motion is still selected,
				// but that only writes None, which is the value just stored.
				cbxKeys.SelectedIndex = 0 ;
				lbxMotion.SelectedIndex = -1 ;
			}
		}

		private int KeyToIndex( Keys key )
		{
			// This is a linear search that returns the first match.
			for( int i = 0 ; i < indexToKey.Length ; i++ )
				if( indexToKey[ i ] == key )
					return i ;
			// A key that is not in the table shows as None.
			return 0 ;
		}

		private void cbxKeys_SelectedIndexChanged( object sender, System.EventArgs e )
		{
			// With no motion selected, a key choice is ignored.
			int index = lbxMotion.SelectedIndex ;
			if( index == -1 )
				return ;
			// Choosing a key changes only the local copy, and it is lost unless Save is pressed.
			localBindings[ index ].Key = indexToKey[ cbxKeys.SelectedIndex ] ;
		}

		private void lbxMotion_SelectedIndexChanged( object sender, System.EventArgs e )
		{
			int index = lbxMotion.SelectedIndex ;
			if( index == -1 )
				return ;
			// This fires cbxKeys_SelectedIndexChanged, which writes the shown key back into
			// localBindings[index]. A key in the table is stored unchanged, and a key outside it
			// is stored back as None.
			cbxKeys.SelectedIndex = KeyToIndex( localBindings[ index ].Key ) ;
		}

		public ModelNodeData Data 
		{
			get{ return data ; }
			set
			{
				// The same data is ignored, so an open working copy and its selection are kept.
				if( value == data )
					return ;
				data = value ;

				// The working copy lets edits be dropped with Close. MotionID is not copied into
				// it.
				localBindings = new MotionKey[ data.KeyBindings.Length ] ;

				tbxName.Text = data.ModelState.GetModel().GetName() ;

				lbxMotion.Items.Clear() ;
				int i = 0 ;
				// Each binding gets a list entry and a new MotionKey at the same position i.
				foreach( MotionKey k in data.KeyBindings )
				{
					lbxMotion.Items.Add( k.MotionName ) ;

					localBindings[ i ] = new MotionKey() ;
					localBindings[ i ].MotionIndex = k.MotionIndex ;
					localBindings[ i ].MotionName = k.MotionName ;
					localBindings[ i ].Key = k.Key ;
					i++ ;
				}
				// The combo is reset to None so that the key box starts blank until a motion is
				// picked.
				cbxKeys.SelectedIndex = 0 ;
				lbxMotion.SelectedIndex = -1 ;
			}
		}
	}
}
