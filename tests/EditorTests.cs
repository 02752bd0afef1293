/*
 * Drives the editor form through its menus, tree and handlers, reaching private fields and methods
 * by reflection. Each test makes an Editor, which shows a fresh Form1 and its own temp directory.
 * Convert writes an MD2 file there and turns it into a .gv1 vertex model. Open puts that model
 * into the Models tree the way File > Open does. Tests then check views, property panes, the
 * motion dialog, saving, closing and pane docking. Disposing the Editor runs the form's Destroy
 * before disposing it and then deletes the directory.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Crownwood.Magic.Docking;
using gb.cs.graphics;
using gb.cs.md2;
using Xunit;

namespace GBEditor.Tests
{
	/// <summary>
	/// Form1 as Main builds it, shown, with its handlers and fields reached as the menus and the tree
	/// reach them.
	/// </summary>
	class Editor : IDisposable
	{
		public Form1 Form = new Form1();
		/// <summary>
		/// A new GUID per Editor keeps each test's files apart.
		/// </summary>
		public string Dir = Path.Combine(Path.GetTempPath(), "gbeditor-" + Guid.NewGuid().ToString("N"));

		/// <summary>
		/// Showing the form and pumping messages creates the handles, the docked panes and the GL
		/// context before any test reads them.
		/// </summary>
		public Editor() {
			Directory.CreateDirectory(Dir);
			Form.Show();
			Application.DoEvents();
		}

		/// <summary>
		/// Walks from the runtime type up through its bases, because reflection does not return
		/// private members declared on a base type. At each level a field wins over a property.
		/// MissingMemberException is thrown when no level has the name.
		/// </summary>
		public static object Get(object o, string name) {
			for (Type t = o.GetType(); t != null; t = t.BaseType) {
				FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				if (f != null) return f.GetValue(o);
				PropertyInfo p = t.GetProperty(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				if (p != null) return p.GetValue(o, null);
			}
			throw new MissingMemberException(name);
		}
		/// <summary>
		/// DeclaredOnly makes each level be searched on its own, so the match nearest the runtime
		/// type wins. If a name is overloaded within one level, GetMethod throws
		/// AmbiguousMatchException.
		/// </summary>
		public static object Call(object o, string name, params object[] args) {
			for (Type t = o.GetType(); t != null; t = t.BaseType) {
				MethodInfo m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
				if (m != null) return m.Invoke(o, args);
			}
			throw new MissingMethodException(name);
		}
		public object this[string name] { get { return Get(Form, name); } }
		/// <summary>
		/// PerformClick runs the item's Click handlers as a user's click would.
		/// </summary>
		public void Click(string menu) { ((MenuItem)this[menu]).PerformClick(); }
		public GBTreeView Tree { get { return (GBTreeView)this["gbTreeView"]; } }
		public GBTreeNode Models { get { return (GBTreeNode)this["gbModelsNode"]; } }
		/// <summary>
		/// Pumps messages so the work triggered by the selection is done before the test asserts.
		/// </summary>
		public void Select(TreeNode node) { Tree.SelectedNode = node; Application.DoEvents(); }

		/// <summary>
		/// File > Convert after its two dialogs: read, export, save.
		/// </summary>
		public string Convert(string name, bool flat = false) {
			// Checks that the written file carries the MD2 extension. It then loads it, exports a
			// vertex model and saves it as .gv1, ignoring Save's result.
			string md2 = Md2File.Write(Path.Combine(Dir, name + ".md2"), flat);
			Assert.Equal(Md2_cs.GetFileExt(), gb.cs.io.Functions_cs.Extension(md2));
			string gv1 = Path.Combine(Dir, name + "." + FileExt_cs.VModel);
			VertexModel_cs.Save(gv1, Export_cs.ToVertexModel(Md2_cs.Load(md2)));
			return gv1;
		}

		/// <summary>
		/// File > Open after its dialog.
		/// </summary>
		public GBTreeNode Open(string gv1) {
			// A node is added only when the server has not loaded that file. A repeat open
			// therefore returns the last node under Models rather than a new one.
			if (gb.cs.graphics.Server_cs.IsLoaded(gv1) == 0)
				Tree.AddNode(Models, new GBTreeNode(GBSectionType.Graphics, GBNodeType.VertexModel, gv1));
			return (GBTreeNode)Models.Nodes[Models.Nodes.Count - 1];
		}

		/// <summary>
		/// Destroy runs while the form still exists. The directory is deleted recursively only
		/// after the form is disposed.
		/// </summary>
		public void Dispose() {
			Call(Form, "Destroy");
			Form.Dispose();
			Directory.Delete(Dir, true);
		}
	}

	public class EditorTests
	{
		[Fact]
		public void StartShowsMenusProjectAbovePropertiesAndAnEmptyView()
		{
			using (Editor ed = new Editor()) {
				Assert.Equal("GBEditor", ed.Form.Text);
				Assert.NotNull(ed.Form.Icon);
				Assert.Equal(new[] { "&File", "&View" }, new[] { ed.Form.Menu.MenuItems[0].Text, ed.Form.Menu.MenuItems[1].Text });
				Assert.Equal("Models", ed.Tree.Nodes[0].Text);
				Content tree = (Content)ed["treeContent"], props = (Content)ed["curPropContent"];
				Assert.True(tree.Visible && props.Visible);
				// The project tree and the properties pane are stacked in one zone, with the tree
				// on top.
				Assert.Same(tree.ParentWindowContent.ParentZone, props.ParentWindowContent.ParentZone);
				Assert.True(tree.ParentWindowContent.Top < props.ParentWindowContent.Top);
				Assert.Same(ed["emptyView"], ed["curView"]);
				// The empty view fills panel1's client area.
				Assert.Equal(((Control)ed["panel1"]).ClientSize, ((Control)ed["emptyView"]).Size);
				ed.Select(ed.Models);
				AssertModelsSelected(ed);
			}
		}

		[Fact]
		public void OpenAddsTheModelWithItsMotionsOnce()
		{
			using (Editor ed = new Editor()) {
				string gv1 = ed.Convert("walker");
				GBTreeNode node = ed.Open(gv1);
				Assert.Equal("walker.gv1", node.Text);
				Assert.True(node.ID > 0);
				Assert.Equal(new[] { "stand", "run" }, new[] { node.Nodes[0].Text, node.Nodes[1].Text });
				// Opening the same file again adds no second node.
				ed.Open(gv1);
				Assert.Single(ed.Models.Nodes);

				// A file that is not a model is refused with a message and leaves no node.
				string bad = Path.Combine(ed.Dir, "bad.gv1");
				File.WriteAllText(bad, "not a model");
				Assert.True(ShowsMessage(() => ed.Open(bad)));
				Assert.Single(ed.Models.Nodes);
			}
		}

		[Fact]
		public void SelectingAModelShowsItsViewAndTheMotionDialogItem()
		{
			using (Editor ed = new Editor()) {
				GBTreeNode node = ed.Open(ed.Convert("walker"));
				MenuItem view = (MenuItem)ed["menuView"], dialogItem = (MenuItem)ed["menuMotionDialog"];
				ed.Select(node);
				ModelView mv = (ModelView)ed["modelView"];
				Assert.Same(mv, ed["curView"]);
				Assert.True(mv.Visible);
				Assert.Same(node.Tag, mv.Data);
				Assert.Same(ed["vmodelPropContent"], ed["curPropContent"]);
				Assert.Equal("VertexModel Properties", ((Content)ed["curPropContent"]).Title);
				Assert.True(view.MenuItems.Contains(dialogItem));
				// Fitted: the near plane follows the larger of the model's height (20) and depth (9),
				// and the far one is 1000 times it.
				Assert.Equal(2f, mv.NearZ, 4);
				Assert.Equal(2000f, mv.FarZ, 2);
				// Three update ticks with the model view shown. Nothing is asserted; only an
				// exception raised inside the call would fail the test.
				for (int i = 0; i < 3; i++)
					Editor.Call(ed.Form, "UpdateApp");

				// A flat model gets the same planes from its height.
				ed.Select(ed.Open(ed.Convert("flat", true)));
				Assert.Equal(new[] { 2f, 2000f }, new[] { mv.NearZ, mv.FarZ });

				// Going back to Models brings back the base properties and removes the
				// motion-dialog item from the View menu.
				ed.Select(ed.Models);
				Assert.Same(ed["basePropContent"], ed["curPropContent"]);
				Assert.False(view.MenuItems.Contains(dialogItem));
			}
		}

		/// <summary>
		/// Both helpers read and write a TextBox field of the given form by its name.
		/// </summary>
		static void SetText(object form, string box, string text) { ((TextBox)Editor.Get(form, box)).Text = text; }
		static string Text(object form, string box) { return ((TextBox)Editor.Get(form, box)).Text; }
		/// <summary>
		/// Runs the action, closing the modal message box it shows; true if one was shown.
		/// </summary>
		static bool ShowsMessage(Action action) {
			// The action blocks inside the modal box's own message loop. The WinForms timer still
			// ticks on the UI thread there and closes every modal form, so the action can return.
			// If no modal form appears, shown stays false.
			bool shown = false;
			using (Timer timer = new Timer()) {
				timer.Interval = 50;
				timer.Tick += delegate {
					// The open modal forms are copied to a list first, since closing a form
					// changes Application.OpenForms during the loop.
					foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) {
						shown = true;
						f.Close();
					}
				};
				timer.Start();
				action();
			}
			return shown;
		}

		[Fact]
		public void MotionPropertiesApplyResetAndLoad()
		{
			using (Editor ed = new Editor()) {
				GBTreeNode model = ed.Open(ed.Convert("walker"));
				GBTreeNode run = (GBTreeNode)model.Nodes[1];
				ed.Select(run);
				VertexMotionProperties vmp = (VertexMotionProperties)((Content)ed["curPropContent"]).Control;
				Assert.Same(ed["vmotionPropContent"], ed["curPropContent"]);
				Assert.Equal(new[] { "run", run.ID.ToString(), "15" }, new[] { Text(vmp, "tbxName"), Text(vmp, "tbxID"), Text(vmp, "tbxFps") });
				// The length shows 2/15 at 15 fps. After fps becomes 10 it shows 0.2, which is 2
				// divided by the fps.
				Assert.Equal((2 / 15f).ToString(), Text(vmp, "tbxLength"));

				// Text that is not a number is refused with a message, and nothing changes.
				Motion_cs motion = Server_cs.GetModel(model.ID).GetMotion(run.ID);
				float attack = motion.GetAttackLength();
				SetText(vmp, "tbxAttackLen", "0.5");
				SetText(vmp, "tbxFps", "ten");
				// One bad field refuses the whole apply: the typed attack of 0.5 is not stored and
				// the node stays unmodified.
				Assert.True(ShowsMessage(() => vmp.HandleApplyClick(null, EventArgs.Empty)));
				Assert.Equal(attack, motion.GetAttackLength());
				Assert.False(run.IsModified);

				SetText(vmp, "tbxDecayLen", "1.25");
				SetText(vmp, "tbxFps", "10");
				((ComboBox)Editor.Get(vmp, "cbxMotionType")).SelectedIndex = 1;
				vmp.HandleApplyClick(null, EventArgs.Empty);
				Assert.Equal(new[] { 0.5f, 1.25f }, new[] { motion.GetAttackLength(), motion.GetDecayLength() });
				Assert.Equal(MotionEnum_cs.OVERLAY, motion.GetMotionType());
				Assert.Equal("0.2", Text(vmp, "tbxLength"));
				// Marking the motion modified also marks its model and the Models header.
				Assert.True(run.IsModified && model.IsModified && ed.Models.IsModified);

				SetText(vmp, "tbxFps", "99");
				// Load replaces the unapplied 99 with the fps the motion holds.
				vmp.HandleLoadClick(null, EventArgs.Empty);
				Assert.Equal("10", Text(vmp, "tbxFps"));

				// After Reset the fields show 15 fps and the attack and decay of the first motion,
				// and the run motion is a cycle again.
				vmp.HandleResetClick(null, EventArgs.Empty);
				Motion_cs stand = Server_cs.GetModel(model.ID).GetMotionAt(0);
				Assert.Equal(new[] { "15", stand.GetAttackLength().ToString(), stand.GetDecayLength().ToString() },
					new[] { Text(vmp, "tbxFps"), Text(vmp, "tbxAttackLen"), Text(vmp, "tbxDecayLen") });
				Assert.Equal(MotionEnum_cs.CYCLE, motion.GetMotionType());
			}
		}

		[Fact]
		public void MotionDialogSavesResetsAndClosesDroppingUnsavedKeys()
		{
			using (Editor ed = new Editor()) {
				GBTreeNode model = ed.Open(ed.Convert("walker"));
				ed.Select(model);
				ed.Click("menuMotionDialog");
				MotionDialog dlg = (MotionDialog)ed["motionDlg"];
				Assert.True(dlg.Visible);
				ListBox motions = (ListBox)Editor.Get(dlg, "lbxMotion");
				ComboBox keys = (ComboBox)Editor.Get(dlg, "cbxKeys");
				Assert.Equal(new object[] { "stand", "run" }, new object[] { motions.Items[0], motions.Items[1] });
				Assert.Equal("walker", Text(dlg, "tbxName"));

				motions.SelectedIndex = 1;
				// The key combo box holds key names as strings, so an item is found by its text.
				keys.SelectedIndex = keys.Items.IndexOf("R");
				Assert.Equal(Keys.None, dlg.Data.KeyBindings[1].Key);
				((Button)Editor.Get(dlg, "btnSave")).PerformClick();
				Assert.Equal(Keys.R, dlg.Data.KeyBindings[1].Key);

				((Button)Editor.Get(dlg, "btnReset")).PerformClick();
				Assert.Equal(Keys.None, dlg.Data.KeyBindings[1].Key);

				// A key chosen but not saved is dropped by Close.
				motions.SelectedIndex = 0;
				keys.SelectedIndex = keys.Items.IndexOf("A");
				((Button)Editor.Get(dlg, "btnCancel")).PerformClick();
				Assert.False(dlg.Visible);
				Assert.Equal(Keys.None, dlg.Data.KeyBindings[0].Key);

				// Opened again, the dialog shows the saved keys, and Save keeps them.
				ed.Click("menuMotionDialog");
				motions.SelectedIndex = 0;
				// Motion 0 was never saved with A, so reopening shows "None".
				Assert.Equal("None", keys.SelectedItem);
				((Button)Editor.Get(dlg, "btnSave")).PerformClick();
				Assert.Equal(Keys.None, dlg.Data.KeyBindings[0].Key);
			}
		}

		[Fact]
		public void ModelViewRotatesPansRollsAndPlaysBoundKeys()
		{
			using (Editor ed = new Editor()) {
				GBTreeNode model = ed.Open(ed.Convert("walker"));
				ed.Select(model);
				ModelView mv = (ModelView)ed["modelView"];
				gb.cs.math.V3_cs rotate = (gb.cs.math.V3_cs)Editor.Get(mv, "rotate"), trans = (gb.cs.math.V3_cs)Editor.Get(mv, "trans");
				Action<string, MouseButtons, int, int, int> mouse = (what, b, mx, my, delta) =>
					Editor.Call(mv, what, new MouseEventArgs(b, 1, mx, my, delta));

				mouse("OnMouseDown", MouseButtons.Left, 10, 10, 0);
				mouse("OnMouseMove", MouseButtons.Left, 30, 15, 0);
				mouse("OnMouseUp", MouseButtons.Left, 30, 15, 0);
				// A left drag of 20 across and 5 down gives rotate.x 5 and rotate.y 20.
				Assert.Equal(new[] { 5f, 20f }, new[] { rotate.x, rotate.y });

				mouse("OnMouseWheel", MouseButtons.None, 0, 0, 120);
				// A wheel delta of 120 gives rotate.z -6.
				Assert.Equal(-6f, rotate.z);

				float x = trans.x, z = trans.z;
				mouse("OnMouseDown", MouseButtons.Middle, 10, 10, 0);
				// The moves after a middle press pass no button, yet still pan.
				mouse("OnMouseMove", MouseButtons.None, 20, 10, 0);
				Assert.True(trans.x > x);
				mouse("OnMouseWheel", MouseButtons.None, 0, 0, 120);
				// While panning, the wheel moves trans.z by the full delta and leaves the roll
				// unchanged.
				Assert.Equal(z - 120, trans.z);
				Assert.Equal(-6f, rotate.z);
				mouse("OnMouseDown", MouseButtons.Middle, 10, 10, 0);
				mouse("OnMouseMove", MouseButtons.None, 40, 10, 0);
				Assert.True(trans.x - x < 1);

				// Binds R to the second motion as an overlay, then presses and releases it with an
				// update after each. This only checks that nothing throws.
				ModelNodeData data = (ModelNodeData)model.Tag;
				data.KeyBindings[1].Key = Keys.R;
				data.ModelState.GetModel().GetMotionAt(1).SetMotionType(MotionEnum_cs.OVERLAY);
				Editor.Call(mv, "OnKeyDown", new KeyEventArgs(Keys.R));
				Editor.Call(ed.Form, "UpdateApp");
				Editor.Call(mv, "OnKeyUp", new KeyEventArgs(Keys.R));
				Editor.Call(ed.Form, "UpdateApp");
			}
		}

		[Fact]
		public void SaveWritesTheModifiedModelAndLeavesAnUnmodifiedOneAlone()
		{
			using (Editor ed = new Editor()) {
				string gv1 = ed.Convert("walker");
				GBTreeNode model = ed.Open(gv1);
				// SaveNode returns false for a model that is not modified.
				Assert.False((bool)Editor.Call(ed.Form, "SaveNode", model));

				GBTreeNode run = (GBTreeNode)model.Nodes[1];
				VertexModelState_cs state = (VertexModelState_cs)((ModelNodeData)model.Tag).ModelState;
				state.GetModel().GetMotion(run.ID).SetDecayLength(2.5f);
				run.SetModified();
				// After the save dialog, as SaveVertexModel does.
				string saved = Path.Combine(ed.Dir, "saved.gv1");
				// Save returns 1 when the file is written and 0 when the directory is missing.
				Assert.Equal(1, VertexModel_cs.Save(saved, (VertexModel_cs)state.GetModel()));
				// Clearing the model clears its motion too.
				model.SetUnmodified();
				Assert.False(model.IsModified || run.IsModified);
				Assert.Equal(0, VertexModel_cs.Save(Path.Combine(ed.Dir, "no/such/dir.gv1"), (VertexModel_cs)state.GetModel()));

				GBTreeNode again = ed.Open(saved);
				// Reopening the saved file gives back the changed decay of the second motion.
				Assert.Equal(2.5f, Server_cs.GetModel(again.ID).GetMotionAt(1).GetDecayLength());
			}
		}

		[Fact]
		public void ConvertMakesAModelThatOpens()
		{
			using (Editor ed = new Editor()) {
				string gv1 = ed.Convert("walker");
				Assert.Equal(FileExt_cs.VModel, gb.cs.io.Functions_cs.Extension(gv1));
				uint id = Server_cs.Load(gv1);
				// The converted model loads with its two motions.
				Assert.Equal(2, Server_cs.GetModel(id).GetNumMotions());
			}
		}

		[Fact]
		public void CloseUnloadsTheSelectedModelAndShowsTheEmptyView()
		{
			using (Editor ed = new Editor()) {
				string walker = ed.Convert("walker"), other = ed.Convert("other");
				GBTreeNode first = ed.Open(walker), second = ed.Open(other);
				ed.Select(first);
				// One update runs with the first model shown, so the close follows a drawn frame.
				Editor.Call(ed.Form, "UpdateApp");
				ed.Click("menuClose");
				Assert.Equal(0, Server_cs.IsLoaded(walker));
				Assert.Equal(new[] { second }, new[] { ed.Models.Nodes[0] });
				Assert.Same(ed["emptyView"], ed["curView"]);
				AssertModelsSelected(ed);

				// The view shown again draws nothing of the closed model.
				ed.Select(second);
				Assert.Same(ed["modelView"], ed["curView"]);

				// Closing a motion closes its whole model.
				ed.Select(second.Nodes[0]);
				ed.Click("menuClose");
				Assert.Equal(0, Server_cs.IsLoaded(other));
				Assert.Empty(ed.Models.Nodes);
				AssertModelsSelected(ed);
			}
		}

		/// <summary>
		/// The state after Models is selected: base properties shown and no motion-dialog item in
		/// the View menu.
		/// </summary>
		static void AssertModelsSelected(Editor ed)
		{
			Assert.Same(ed.Models, ed.Tree.SelectedNode);
			Assert.Same(ed["basePropContent"], ed["curPropContent"]);
			Assert.DoesNotContain((MenuItem)ed["menuMotionDialog"], ((MenuItem)ed["menuView"]).MenuItems.Cast<MenuItem>());
		}

		[Fact]
		public void ExitAndClosingTheWindowEndTheLoopWhenNothingIsModified()
		{
			using (Editor ed = new Editor()) {
				ed.Open(ed.Convert("walker"));
				// Exit with nothing modified only sets IsDone.
				ed.Click("menuExit");
				Assert.True((bool)ed["IsDone"]);
			}
			using (Editor ed = new Editor()) {
				// Closing the window leaves the form undisposed and sets IsDone.
				ed.Form.Close();
				Assert.False(ed.Form.IsDisposed);
				Assert.True((bool)ed["IsDone"]);
			}
		}

		[Fact]
		public void ClosedPanesComeBackFromTheViewMenu()
		{
			using (Editor ed = new Editor()) {
				Content tree = (Content)ed["treeContent"], props = (Content)ed["curPropContent"];
				MenuItem project = (MenuItem)ed["menuProject"], properties = (MenuItem)ed["menuProperties"];
				// PerformClick raises ContentHiding, and both panes hide because nothing cancels
				// it. Their View menu items become enabled.
				tree.ParentWindowContent.CloseButton.PerformClick();
				props.ParentWindowContent.CloseButton.PerformClick();
				Assert.False(tree.Visible || props.Visible);
				Assert.True(project.Enabled && properties.Enabled);

				// The panes are reopened in reverse order, yet the tree still comes back above the
				// properties.
				ed.Click("menuProperties");
				ed.Click("menuProject");
				Assert.True(tree.Visible && props.Visible);
				Assert.False(project.Enabled || properties.Enabled);
				Assert.Same(tree.ParentWindowContent.ParentZone, props.ParentWindowContent.ParentZone);
				Assert.True(tree.ParentWindowContent.Top < props.ParentWindowContent.Top);
			}
		}
	}

	public class TreeNodeTests
	{
		[Fact]
		public void ModifiedClimbsToTheParentsAndUnmodifiedClearsTheSubtree()
		{
			GBTreeNode models = new GBTreeNode(GBSectionType.Header, GBNodeType.Node, "Models");
			GBTreeNode model = new GBTreeNode(GBSectionType.Graphics, GBNodeType.VertexModel, "m");
			GBTreeNode motion = new GBTreeNode(GBSectionType.Graphics, GBNodeType.VertexMotion, "run");
			models.Nodes.Add(model);
			model.Nodes.Add(motion);
			// Marking a motion modified marks every ancestor. Clearing the model clears it and its
			// subtree but leaves the header marked.
			motion.SetModified();
			Assert.True(models.IsModified && model.IsModified && motion.IsModified);
			model.SetUnmodified();
			Assert.False(model.IsModified || motion.IsModified);
			Assert.True(models.IsModified);
		}

		[Fact]
		public void UnknownSectionOrNodeTypeIsRefused()
		{
			// Assert.Throws matches the exact type, so a value of 7 outside either enum must raise
			// a plain Exception.
			Assert.Throws<Exception>(() => new GBTreeNode((GBSectionType)7, GBNodeType.Node, "x"));
			Assert.Throws<Exception>(() => new GBTreeNode(GBSectionType.Header, (GBNodeType)7, "x", null));
		}
	}
}
