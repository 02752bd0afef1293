/*
 * Checks the graphics server end to end against a synthetic MD2 written by Md2File. The MD2 is
 * loaded, exported to a vertex model and saved as a .gv1, which Server_cs then loads so the tests
 * can check motions, bounds, saved motion edits, load and unload bookkeeping, model-state playback
 * and render options. xUnit builds a new instance for each test, so every test gets its own
 * temporary directory and a freshly initialized server, both torn down in Dispose.
 */
using System;
using System.IO;
using gb.cs.graphics;
using gb.cs.md2;
using Xunit;

namespace GBEditor.Tests
{
	public class GraphicsTests : IDisposable
	{
		string dir = Path.Combine(Path.GetTempPath(), "gbtests-" + Guid.NewGuid().ToString("N"));

		public GraphicsTests() {
			Directory.CreateDirectory(dir);
			Server_cs.Initialize();
		}

		public void Dispose() {
			Server_cs.Destroy();
			Directory.Delete(dir, true);
		}

		/// <summary>
		/// What File > Convert does: read, export, save.
		/// </summary>
		string Convert() {
			// Both files share the stem walker, which the first test expects as the model's name;
			// Save returns 1 on success.
			Md2_cs md2 = Md2_cs.Load(Md2File.Write(Path.Combine(dir, "walker.md2")));
			string gv1 = Path.Combine(dir, "walker.gv1");
			Assert.Equal(1, VertexModel_cs.Save(gv1, Export_cs.ToVertexModel(md2)));
			return gv1;
		}

		[Fact]
		public void ConvertedModelLoadsWithTheMd2sMotionsSizeAndCentre()
		{
			uint id = Server_cs.Load(Convert());
			Assert.True(id > 0);
			Model_cs model = Server_cs.GetModel(id);
			Assert.Equal("walker", model.GetName());
			Assert.Equal(ModelEnum_cs.VERTEX, model.GetModelType());
			Assert.Equal(2, model.GetNumMotions());
			VertexMotion_cs stand = (VertexMotion_cs)model.GetMotionAt(0);
			VertexMotion_cs run = (VertexMotion_cs)model.GetMotionAt(1);
			// The five frames stand01 to stand03 and run1 to run2 come back as two motions, in
			// file order.
			Assert.Equal(new[] { "stand", "run" }, new[] { stand.GetName(), run.GetName() });
			// Length is frame count over the default rate of 15 fps, so stand's three frames give
			// 0.2 s.
			Assert.Equal(3 / 15f, stand.GetLength(), 5);
			Assert.Equal(2 / 15f, run.GetLength(), 5);
			Assert.Equal(MotionEnum_cs.CYCLE, run.GetMotionType());
			Assert.Equal("run", model.GetMotion(run.GetID()).GetName());
			Assert.Null(model.GetMotion(99));
			// Bounds cover every frame, each vertex unpacked as packed*scale+translate: x runs
			// from 1 to 1+0.5*18=10, y from 2 to 22 and z from 3 to 3+9=12, giving size (9,20,9)
			// and centre (5.5,12,7.5).
			Assert.Equal(new[] { 9f, 20f, 9f }, new[] { model.GetSize().x, model.GetSize().y, model.GetSize().z });
			Assert.Equal(new[] { 5.5f, 12f, 7.5f }, new[] { model.GetCenter().x, model.GetCenter().y, model.GetCenter().z });
		}

		[Fact]
		public void MotionEditsSurviveSaveUnloadAndLoad()
		{
			string gv1 = Convert();
			uint id = Server_cs.Load(gv1);
			VertexModel_cs model = (VertexModel_cs)Server_cs.GetModel(id);
			VertexMotion_cs run = (VertexMotion_cs)model.GetMotionAt(1);
			run.SetAttackLength(0.75f);
			run.SetDecayLength(1.5f);
			run.SetFps(30);
			run.SetMotionType(MotionEnum_cs.OVERLAY);
			uint runID = run.GetID();
			Assert.Equal(1, VertexModel_cs.Save(gv1, model));
			// Unloading first means the reload below reads the saved file.
			Server_cs.Unload(id);

			Model_cs again = Server_cs.GetModel(Server_cs.Load(gv1));
			VertexMotion_cs loaded = (VertexMotion_cs)again.GetMotionAt(1);
			Assert.Equal(new[] { 0.75f, 1.5f, 30f }, new[] { loaded.GetAttackLength(), loaded.GetDecayLength(), loaded.GetFps() });
			Assert.Equal(MotionEnum_cs.OVERLAY, loaded.GetMotionType());
			Assert.Equal(runID, loaded.GetID());
			// Length follows the saved rate: run's two frames at 30 fps give 2/30 s.
			Assert.Equal(2 / 30f, loaded.GetLength(), 5);
			// The untouched motion still has the lengths a new motion gets.
			Motion_cs stand = again.GetMotionAt(0);
			loaded.SetDefaultLengths();
			Assert.Equal(new[] { stand.GetAttackLength(), stand.GetDecayLength() }, new[] { loaded.GetAttackLength(), loaded.GetDecayLength() });
		}

		[Fact]
		public void LoadRefusesMissingAndForeignFiles()
		{
			string foreign = Path.Combine(dir, "notes.gv1");
			File.WriteAllText(foreign, "hello");
			// Load signals failure with id 0, both for a missing path and for contents that are
			// not a vertex model.
			Assert.Equal(0u, Server_cs.Load(Path.Combine(dir, "missing.gv1")));
			Assert.Equal(0u, Server_cs.Load(foreign));
			Assert.Null(Md2_cs.Load(foreign));
			Assert.Null(Md2_cs.Load(Path.Combine(dir, "missing.md2")));
			Assert.Null(Server_cs.GetModel(12345));
		}

		[Fact]
		public void IsLoadedFollowsLoadAndUnload()
		{
			string gv1 = Convert();
			// IsLoaded is keyed by path, and saving through Convert does not load the model.
			Assert.Equal(0, Server_cs.IsLoaded(gv1));
			uint id = Server_cs.Load(gv1);
			Assert.Equal(1, Server_cs.IsLoaded(gv1));
			Server_cs.Unload(id);
			Assert.Equal(0, Server_cs.IsLoaded(gv1));
			// Unloading also drops the model state for that id.
			Assert.Null(Server_cs.GetModelState(id));
		}

		[Fact]
		public void ModelStatePlaysTracksOfTheModelsMotions()
		{
			uint id = Server_cs.Load(Convert());
			VertexModelState_cs state = (VertexModelState_cs)Server_cs.GetModelState(id);
			Model_cs model = state.GetModel();
			// A motion's index gives the same ID on the state as on the model.
			Assert.Equal(model.GetMotionAt(1).GetID(), state.GetMotionID(1));
			TrackData_cs idle = new TrackData_cs();
			idle.Set(state.GetMotionID(0), MotionEnum_cs.CYCLE);
			state.SetIdleTrack(idle);
			TrackData_cs run = new TrackData_cs();
			run.Set(state.GetMotionID(1), MotionEnum_cs.OVERLAY);
			state.AddTrack(run);
			state.DecayTrack(state.GetMotionID(1));
			MeshState_cs mesh = state.Update(0.1f);
			Assert.Equal(id, mesh.GetID());
			// Update returns the same MeshState object on every call, and it carries the model's
			// id.
			Assert.Same(mesh, state.Update(0.1f));
			state.SetFps(30);
			Assert.Equal(30f, state.GetFps());
		}

		[Fact]
		public void OptionsResetToTheirDefaultsAndReadBack()
		{
			Server_cs.ResetOptions();
			// After a reset, lighting, texturing and depth writes are on, back-face culling is off
			// and smooth shading is on.
			Assert.Equal(new[] { 1, 1, 1, 0, 1 }, new[] { Server_cs.IsOption(ServerOption.LIGHTING), Server_cs.IsOption(ServerOption.TEXTURING),
				Server_cs.IsOption(ServerOption.DEPTHWRITE), Server_cs.IsOption(ServerOption.CULLBACKFACE), Server_cs.IsOption(ServerOption.SmoothShading) });
			Server_cs.SetOption(ServerOption.SmoothShading, 0);
			Assert.Equal(0, Server_cs.IsOption(ServerOption.SmoothShading));
		}
	}
}
