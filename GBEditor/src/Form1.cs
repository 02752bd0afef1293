using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
// Magic Library
using Crownwood.Magic.Docking;
using Crownwood.Magic.Common;
// GB
using gb.cs.app;
using gb.cs.time;
using gb.cs.graphics;
using gb.cs.io;
using gb.cs.md2;
// Std
using System.Text;

namespace GBEditor {
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public class Form1 : gb.cs.app.App {
		// Dockers
		DockingManager dManager;
		
		// Tree node view
		GBTreeView gbTreeView;
		Content treeContent;

		// Models node
		GBTreeNode gbModelsNode;

		// Props
		Content curPropContent;
		Content basePropContent;
		Content vmodelPropContent;
		Content vmotionPropContent;
		
		// View
		gb.cs.app.View curView;
		EmptyView emptyView;
		ModelView modelView;

		MenuItem menuMotionDialog;
		MotionDialog motionDlg;

		// Main Entry
		[STAThread]
		static void Main() {
			Form1 form = new Form1();
			form.Run();
		}

		// Constructor
		public Form1() {
			InitializeComponent();
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			
			InitializeMenu();
			InitializeDockingWindows();
			InitializeViews();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.MenuItem menuFile;
		private System.Windows.Forms.MenuItem menuOpen;
		private System.Windows.Forms.MenuItem menuClose;
		private System.Windows.Forms.MenuItem menuConvert;
		private System.Windows.Forms.MenuItem menuExit;
		private System.Windows.Forms.StatusBar statusBar1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.MenuItem menuView;
		private System.Windows.Forms.MenuItem menuProject;
		private System.Windows.Forms.MenuItem menuProperties;
		private System.Windows.Forms.StatusBarPanel FPS;
		private System.Windows.Forms.MenuItem menuSave;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Form1));
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuFile = new System.Windows.Forms.MenuItem();
			this.menuOpen = new System.Windows.Forms.MenuItem();
			this.menuSave = new System.Windows.Forms.MenuItem();
			this.menuClose = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.menuConvert = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.menuExit = new System.Windows.Forms.MenuItem();
			this.menuView = new System.Windows.Forms.MenuItem();
			this.menuProject = new System.Windows.Forms.MenuItem();
			this.menuProperties = new System.Windows.Forms.MenuItem();
			this.statusBar1 = new System.Windows.Forms.StatusBar();
			this.FPS = new System.Windows.Forms.StatusBarPanel();
			this.panel1 = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.FPS)).BeginInit();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuFile,
																					  this.menuView});
			// 
			// menuFile
			// 
			this.menuFile.Index = 0;
			this.menuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.menuOpen,
																					 this.menuSave,
																					 this.menuClose,
																					 this.menuItem4,
																					 this.menuConvert,
																					 this.menuItem6,
																					 this.menuExit});
			this.menuFile.Text = "&File";
			// 
			// menuOpen
			// 
			this.menuOpen.Index = 0;
			this.menuOpen.Text = "&Open...";
			this.menuOpen.Click += new System.EventHandler(this.menuOpen_Click);
			// 
			// menuSave
			// 
			this.menuSave.Index = 1;
			this.menuSave.Text = "Save...";
			this.menuSave.Click += new System.EventHandler(this.menuSave_Click);
			// 
			// menuClose
			// 
			this.menuClose.Index = 2;
			this.menuClose.Text = "&Close";
			this.menuClose.Click += new System.EventHandler(this.menuClose_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 3;
			this.menuItem4.Text = "-";
			// 
			// menuConvert
			// 
			this.menuConvert.Index = 4;
			this.menuConvert.Text = "Con&vert...";
			this.menuConvert.Click += new System.EventHandler(this.menuConvert_Click);
			// 
			// menuItem6
			// 
			this.menuItem6.Index = 5;
			this.menuItem6.Text = "-";
			// 
			// menuExit
			// 
			this.menuExit.Index = 6;
			this.menuExit.Text = "E&xit";
			this.menuExit.Click += new System.EventHandler(this.menuExit_Click);
			// 
			// menuView
			// 
			this.menuView.Index = 1;
			this.menuView.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.menuProject,
																					 this.menuProperties});
			this.menuView.Text = "&View";
			// 
			// menuProject
			// 
			this.menuProject.Enabled = false;
			this.menuProject.Index = 0;
			this.menuProject.Text = "&Project";
			this.menuProject.Click += new System.EventHandler(this.menuProject_Click);
			// 
			// menuProperties
			// 
			this.menuProperties.Enabled = false;
			this.menuProperties.Index = 1;
			this.menuProperties.Text = "P&roperties";
			this.menuProperties.Click += new System.EventHandler(this.menuProperties_Click);
			// 
			// statusBar1
			// 
			this.statusBar1.Location = new System.Drawing.Point(0, 578);
			this.statusBar1.Name = "statusBar1";
			this.statusBar1.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																						  this.FPS});
			this.statusBar1.ShowPanels = true;
			this.statusBar1.Size = new System.Drawing.Size(800, 22);
			this.statusBar1.TabIndex = 0;
			// 
			// FPS
			// 
			this.FPS.Text = "FPS";
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(800, 578);
			this.panel1.TabIndex = 1;
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(800, 600);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.panel1,
																		  this.statusBar1});
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Menu = this.mainMenu1;
			this.Name = "Form1";
			this.Text = "GBEditor";
			((System.ComponentModel.ISupportInitialize)(this.FPS)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// App implementation
		/// </summary>
		protected override void Initialize() {
			// The time server is initialised before graphics and destroyed after it, so graphics
			// never runs without time services.
			gb.cs.time.Server_cs.Initialize();
			gb.cs.graphics.Server_cs.Initialize();
		}
		protected override void UpdateApp() {
			// Time is updated before the view so each frame draws with the current time step.
			gb.cs.time.Server_cs.Update();
			if (curView != null) curView.UpdateView();
		}
		protected override void Destroy() {
			gb.cs.graphics.Server_cs.Destroy();
			gb.cs.time.Server_cs.Destroy();
		}

		/// <summary>
		/// Init the main menu
		/// </summary>
		private void InitializeMenu() {
			menuMotionDialog = new MenuItem();
			menuMotionDialog.Text = "Motion Dialog...";
			menuMotionDialog.Click +=new EventHandler(menuMotionDialog_Click);
			// Motion Dialog Form
			motionDlg = new MotionDialog();
			motionDlg.Owner = this;
		}
		/// <summary>
		/// Init the docking framework
		/// </summary>
		private void InitializeDockingWindows() {
            gbTreeView = new GBTreeView();
			gbTreeView.NodeAdded += new NodeAddedEventHandler(this.HandleNodeAdded);
			gbTreeView.AfterSelect += new TreeViewEventHandler(this.HandleNodeAfterSelect);
            
			gbModelsNode = new GBTreeNode(GBSectionType.Header, GBNodeType.Node, "Models");
			gbTreeView.AddNode(null, gbModelsNode);

            // Docking
            dManager = new DockingManager(this, VisualStyle.IDE);
            dManager.InnerControl = panel1;
            dManager.OuterControl = statusBar1;
			dManager.ContentHiding += new DockingManager.ContentHidingHandler(HandleContentHiding);
			dManager.AutoResize = false;
            
			// Properties
			curPropContent = basePropContent = dManager.Contents.Add(new BaseProperties(), "Properties");
			vmodelPropContent = dManager.Contents.Add(new VertexModelProperties(), "VertexModel Properties");
			vmotionPropContent = dManager.Contents.Add(new VertexMotionProperties(), "VertexMotion Properties");
			basePropContent.HideButton = vmodelPropContent.HideButton = vmotionPropContent.HideButton = false; 
			// Tree Node View
            treeContent = dManager.Contents.Add(gbTreeView, "Project");
			// The tree pane is given the same size as the properties form so both panes share one
			// width in the left dock.
			treeContent.DisplaySize = basePropContent.Control.Size;
			treeContent.HideButton = false;
			// Join properties window with window that has gbtreeview
			dManager.AddContentWithState(treeContent, State.DockLeft);
			// The properties pane is docked into the same zone as the tree at index 1, so it
			// appears below the project tree; the tree must be added first for its ParentZone to
			// exist.
			dManager.AddContentToZone(curPropContent, treeContent.ParentWindowContent.ParentZone, 1);
		}

		private void InitializeViews() {
			// Create the list of available views
			curView = emptyView = new EmptyView();
			emptyView.Dock = DockStyle.Fill;
			modelView = new ModelView();
			modelView.Dock = DockStyle.Fill;
			modelView.Hide();
			// Add them to Panel
			panel1.Controls.AddRange(new Control[] {modelView, emptyView});
		}

		private void SwitchView(gb.cs.app.View newView) {
			// Hide current, index: top, set newview, visible
			if (curView != newView) {
				// Bringing the new view to child index 0 puts it on top of the other
				// docked-to-fill view.
				curView.Hide();
				panel1.Controls.SetChildIndex(newView, 0);
				newView.Show();
				curView = newView;
			}
		}

		/// <summary>
		/// Tree Node Events
		/// </summary>
		/// <param name="sender"></param>
		private void HandleNodeAdded(object sender, NodeAddedEventArgs e) {

			switch(e.Node.NodeType) {
				#region VertexModel Node
			case GBNodeType.VertexModel: 
				{
					string filename = e.Node.Text;
					uint modelID = gb.cs.graphics.Server_cs.Load(filename);
					// A file that is not a model loads as ID 0; its node leaves the tree again.
					if (modelID == 0) {
						e.Node.Remove();
						MessageBox.Show(this, "Error while loading " + filename);
						break;
					}
					// The graphics server ID is stored on the node so Close can later Unload the
					// same model.
					e.Node.ID = modelID;

					VertexModel_cs vmodel = (VertexModel_cs)gb.cs.graphics.Server_cs.GetModel(modelID);
					VertexModelState_cs vmodelState = (VertexModelState_cs)gb.cs.graphics.Server_cs.GetModelState(modelID);

					// Initialize the Tag of this node with NodeData
					e.Node.Tag = new VertexModelNodeData(vmodelState);

					// The full path was needed for Load above; after this line the node shows only
					// the file name, and Save offers that name as its default.
					e.Node.Text = System.IO.Path.GetFileName(e.Node.Text);
					int numMotions = vmodel.GetNumMotions();
					for(int i=0; i < numMotions; ++i) {
						// Each motion node keeps the model state as its Tag and its motion ID, so
						// selecting a motion can reach the parent model's data.
						GBTreeNode motionNode = new GBTreeNode(GBSectionType.Graphics, GBNodeType.VertexMotion, vmodel.GetMotionAt(i).GetName(), vmodelState);
						motionNode.ID = vmodel.GetMotionAt(i).GetID();
						gbTreeView.AddNode(e.Node, motionNode);
					}

					gbModelsNode.Expand();
				}
				break;
				#endregion
			}
		}

		/// <summary>
		/// Happens when a user select different node
		/// </summary>
		/// <param name="sender"></param>
		private void HandleNodeAfterSelect(object sender, TreeViewEventArgs e) {

			GBTreeNode gbNode = e.Node as GBTreeNode;
			Content tmpContent = null;
			switch(gbNode.NodeType) {
				#region Node
				case GBNodeType.Node:	
					tmpContent = basePropContent;
					// The Motion Dialog menu entry is only offered while a model or motion node is
					// selected. Mono's Remove throws for an item the menu doesn't hold.
					if (menuView.MenuItems.Contains(menuMotionDialog))
						menuView.MenuItems.Remove(menuMotionDialog);
					break;
				#endregion
				#region VertexModel
				case GBNodeType.VertexModel:	
					tmpContent = vmodelPropContent;
					SwitchView(modelView);
					modelView.Data = (VertexModelNodeData)gbNode.Tag;
					
					// Add motion dialog button
					if (!menuView.MenuItems.Contains(menuMotionDialog))
						menuView.MenuItems.Add(menuMotionDialog);

					// Update anim names of already opened motion editor
					if (motionDlg.Visible) 
						menuMotionDialog_Click(null, EventArgs.Empty);
					break;
				#endregion
				#region VertexMotion
				case GBNodeType.VertexMotion:	
					VertexMotionProperties vmp = vmotionPropContent.Control as VertexMotionProperties;
					vmp.Node = gbNode;
					tmpContent = vmotionPropContent;
					SwitchView(modelView);
					// A motion node has no view data of its own; the view uses the data of the
					// parent model node.
					modelView.Data = (VertexModelNodeData)gbNode.GBParent.Tag;
					
					// Add motion dialog button
					if (!menuView.MenuItems.Contains(menuMotionDialog))
						menuView.MenuItems.Add(menuMotionDialog);

					// Update anim names of already opened motion editor
					if (motionDlg.Visible) 
						menuMotionDialog_Click(null, EventArgs.Empty);
					break;
				#endregion
			}
			if (tmpContent != curPropContent) {
				// The new pane is moved into the current pane's window before the old one is
				// hidden, so the properties window keeps its place and size instead of closing and
				// redocking.
				dManager.AddContentToWindowContent(tmpContent, curPropContent.ParentWindowContent);
				dManager.HideContent(curPropContent);
				curPropContent = tmpContent;
			}
		}

		/// <summary>
		/// Determine what to do when components in the Docker have their 'x' button pressed
		/// </summary>
		private void HandleContentHiding(Content hider, CancelEventArgs e) {
			// Handle Tree Node View
			if (hider == treeContent)
				menuProject.Enabled = true;
			else if (hider == curPropContent)
				menuProperties.Enabled = true;
		}
	
		/// <summary>
		/// Main Menu Events
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void menuOpen_Click(object sender, System.EventArgs e) {
			using(OpenFileDialog openFile = new OpenFileDialog()) {
				openFile.Filter = "Model files (*.gv1)|*.gv1;";
				if (openFile.ShowDialog() == DialogResult.OK) {
					string ext = System.IO.Path.GetExtension(openFile.FileName);
					// Set cursor is wait state
					this.Cursor = Cursors.WaitCursor;
					switch(ext) {
						// Load a vertex model
						case ".gv1":
							{
								// Load is skipped when the server reports the file as already
								// loaded, so the same model is never added to the tree twice.
								if (gb.cs.graphics.Server_cs.IsLoaded(openFile.FileName) == 0)
									gbTreeView.AddNode(gbModelsNode, new GBTreeNode(GBSectionType.Graphics, GBNodeType.VertexModel, openFile.FileName));
							}
							break;
					}
					// Set cursor back to default
					this.Cursor = Cursors.Default;
				}
			}
		}
		private void menuProject_Click(object sender, System.EventArgs e) {
			if (!treeContent.Visible) {
				if (curPropContent.Visible)
					dManager.AddContentToZone(treeContent, curPropContent.ParentWindowContent.ParentZone, 0);
				else
					dManager.AddContentWithState(treeContent, State.DockLeft);
				menuProject.Enabled = false;
			}
		}
		private void menuProperties_Click(object sender, System.EventArgs e) {
			if (!curPropContent.Visible) {
				if (treeContent.Visible) 
					dManager.AddContentToZone(curPropContent, treeContent.ParentWindowContent.ParentZone, 1);
				else
					dManager.AddContentWithState(curPropContent, State.DockLeft);
				menuProperties.Enabled = false;
			}
		}

		/// <summary>
		/// Save a single node
		/// </summary>
		/// <returns>True if node was saved</returns>
		private bool SaveVertexModel(GBTreeNode node) {
			bool retVal = false;
			// If it is modified, save it
			if (node.IsModified) {
				using(SaveFileDialog sDlg = new SaveFileDialog()) {
					sDlg.FileName = node.Text;
					sDlg.Filter = "Models (*.gv1)|*.gv1";
					if (sDlg.ShowDialog() == DialogResult.OK) {
						VertexModelState_cs vmstate = ((ModelNodeData)node.Tag).ModelState as VertexModelState_cs;
						if (VertexModel_cs.Save(sDlg.FileName, (VertexModel_cs)vmstate.GetModel()) == 0)
							MessageBox.Show(this, "Error while saving " + sDlg.FileName);
						else {
							node.SetUnmodified();
							retVal = true;
						}
					}
				}
			}
			return retVal;
		}
		
		/// <summary>
		/// Save a single VertexMotion node
		/// </summary>
		/// <returns>True if node was saved</returns>
		private bool SaveVertexMotion(GBTreeNode motionNode) {
			// Motions are stored inside their model file, so saving a motion saves the whole
			// parent model.
			return SaveVertexModel(motionNode.GBParent);
		}
		/// <summary>
		/// Save a list of nodes
		/// </summary>
		/// <returns>True if nodes was saved</returns>
		private bool SaveChildNodes(GBTreeNode parent) {
			bool retVal = true;
			foreach(GBTreeNode node in parent.Nodes) {
				if (node.IsModified)
					retVal &= SaveNode(node);
			}
			if (retVal)
				parent.IsModified = false;
			return retVal;
		}
		/// <summary>
		/// Save a node
		/// </summary>
		/// <returns>True if nodes was saved</returns>
		private bool SaveNode(GBTreeNode node) {
			if (node == null)
				return false;
			bool retVal;
			switch(node.NodeType) {
				case GBNodeType.VertexModel:
					retVal = SaveVertexModel(node);
					break;
				case GBNodeType.VertexMotion:
					retVal = SaveVertexMotion(node);
					break;
				case GBNodeType.Node:
					retVal = SaveChildNodes(node);
					break;
				default:
					retVal = false;
					break;
			}
			return retVal;
		}

		/// <summary>
		/// Save a gbnode section with save dialog
		/// </summary>
		private void menuSave_Click(object sender, System.EventArgs e) {
			SaveNode(gbTreeView.GBSelectedNode);
		}

		private void menuConvert_Click(object sender, System.EventArgs e) {
			using(OpenFileDialog opDlg = new OpenFileDialog()) {
				opDlg.Filter = "Source files (*.md2;*.ply;*.kfm)|*.md2;*.ply;*.kfm";
				if (opDlg.ShowDialog() == DialogResult.OK) {
					// Extract extension and set up save dialog
					string ext = gb.cs.io.Functions_cs.Extension(opDlg.FileName);
					string baseName = System.IO.Path.GetFileNameWithoutExtension(opDlg.FileName);
					StringBuilder saveName = new StringBuilder();
					StringBuilder savFilter = new StringBuilder();
					// Get gb ext for save dialog
					if (ext == Md2_cs.GetFileExt()) {
						saveName.Append(baseName + "." + FileExt_cs.VModel);
						savFilter.Append("VertexModel file (*.gv1)|*.gv1;");
					}
					else if (ext == "ply") {
						saveName.Append(baseName + "." + FileExt_cs.SMesh);
						savFilter.Append("SkeletalMesh file (*.gm1)|*.gm1");
					}
					else if (ext == "kfm") {
						saveName.Append(baseName + "." + FileExt_cs.SMotion);
						savFilter.Append("SkeletalMotion file (*.gm2)|*.gm2");
					}
					else
						return;
					// Open a save dialog	
					using(SaveFileDialog svDlg = new SaveFileDialog()) {
						svDlg.FileName = saveName.ToString();
						svDlg.Filter = savFilter.ToString();
						if (svDlg.ShowDialog() == DialogResult.OK) {
							ext = gb.cs.io.Functions_cs.Extension(svDlg.FileName);
							// Set cursor is wait state
							this.Cursor = Cursors.WaitCursor;
							if (ext == FileExt_cs.VModel) {
								// Read, convert, save
								Md2_cs model = Md2_cs.Load(opDlg.FileName);
								// A file that is not an MD2 reads as null.
								if (model == null)
									MessageBox.Show(this, "Error while reading " + opDlg.FileName);
								else {
									VertexModel_cs vmodel = Export_cs.ToVertexModel(model);
									if (VertexModel_cs.Save(svDlg.FileName, vmodel) == 0)
										MessageBox.Show(this, "Error while saving " + svDlg.FileName);
								}
							}
							else if (ext == FileExt_cs.SMesh) {
							}
							else if (ext == FileExt_cs.SMotion) {
							}
							else 
								throw new Exception("Saving to unknown file type.");

							// Reset cursor
							this.Cursor = Cursors.Default;
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Close a gbnode
		/// </summary>
		private void menuClose_Click(object sender, System.EventArgs e) {
			
			GBTreeNode node = gbTreeView.GBSelectedNode;
			if (node == null)
				return;
			// Save the node if it was modified
			if (node.IsModified) {
				switch(MessageBox.Show("Node has been modified.  Would you like to save?", "Save Node", MessageBoxButtons.YesNoCancel)) {
					case DialogResult.Yes:
						// If the save fails or its dialog is cancelled, the node is not removed.
						if (!SaveNode(node)) return;
						break;
					case DialogResult.No:
						break;
					case DialogResult.Cancel:
						return;
				}
			}
			// Remove node
			switch(node.NodeType) {
				case GBNodeType.Node:
					// Unload all the models
					if (node.Text == "Models") {
						// The child nodes are copied to an array first because Remove changes
						// node.Nodes while it is being walked.
						GBTreeNode[] modelNodes = new GBTreeNode[node.Nodes.Count];
						node.Nodes.CopyTo(modelNodes, 0);
						foreach(GBTreeNode model_node in modelNodes) {
							gb.cs.graphics.Server_cs.Unload(model_node.ID);
							model_node.Remove();
						}
					}
					break;
				case GBNodeType.VertexModel:
					gb.cs.graphics.Server_cs.Unload(node.ID);
					node.Remove();
					break;
				case GBNodeType.VertexMotion:
					// Closing a motion unloads and removes its whole parent model.
					gb.cs.graphics.Server_cs.Unload(node.GBParent.ID);
					node.Parent.Remove();
					break;
			}
			// Reset modified flags
			foreach(GBTreeNode models in gbTreeView.Nodes) {
				// If there a now obsolete models they are already gone
				// so reset those flags too
				if (models.Nodes.Count == 0)
					models.IsModified = false;
			}
			// Select "Models" so the properties and View menu leave the removed node
			gbTreeView.SelectedNode = gbModelsNode;
			// Switch to empity view
			SwitchView(emptyView);
		}
		
		/// <summary>
		/// Exit the application by closing the message loop
		/// </summary>
		private void menuExit_Click(object sender, System.EventArgs e) {
			// Can the files be closed?
			bool exit = true;
			foreach(GBTreeNode node in gbTreeView.Nodes) {
				// If it is modified, save it
				if (node.IsModified && node.Nodes.Count > 0) {
					switch(MessageBox.Show("Node has been modified.  Would you like to save?", "Closing Node", MessageBoxButtons.YesNoCancel)) {
						case DialogResult.Yes:
							exit &= SaveNode(node);
							break;
						case DialogResult.No:
							break;
						case DialogResult.Cancel:
							exit = false;
							break;
					}
				}
			}
			// Quit if all nodes were taken care of
			if (exit)	IsDone = true;
		}

		/// <summary>
		/// Prevent close from doing anything
		/// </summary>
		protected override void OnClosing(CancelEventArgs e) {
			// Closing the window is always cancelled; the app only ends when menuExit_Click sets
			// IsDone, so unsaved models get the same Yes/No/Cancel prompt as File > Exit. Once the
			// loop has ended, the servers are gone and Application.Exit closes without asking again.
			if (!IsDone) menuExit_Click(null, EventArgs.Empty);
			e.Cancel = true;
		}

		private void menuMotionDialog_Click(object sender, System.EventArgs e) {

			GBTreeNode gbNode = gbTreeView.GBSelectedNode;

			// Relies on a model or motion node being selected; the menu entry is only added for
			// those node types.
			switch(gbNode.NodeType) {
				case GBNodeType.VertexModel:
					motionDlg.Data = (ModelNodeData)gbNode.Tag;
					break;
				case GBNodeType.VertexMotion:
					motionDlg.Data = (ModelNodeData)gbNode.GBParent.Tag;
					break;
			}
			motionDlg.Show();
		}
	}
}
