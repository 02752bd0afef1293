/*
 * Checks two behaviours. App.Run calls Initialize, then UpdateApp repeatedly, then Destroy,
 * whether the loop ends through IsDone or through closing the window. The View sets its projection
 * and viewport when it is resized. Parallel runs are turned off so the tests run one at a time on
 * the same UI thread and GL state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CsGL.OpenGL;
using gb.cs.app;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GBEditor.Tests
{
	public class AppTests
	{
		/// <summary>
		/// Logs each override in call order. Once the log has more than StopAfter entries,
		/// UpdateApp either closes the window or sets IsDone.
		/// </summary>
		class CountingApp : App
		{
			public List<string> Calls = new List<string>();
			public int StopAfter = 3;
			public bool CloseInstead;

			protected override void Initialize() { Calls.Add("Initialize"); }
			protected override void UpdateApp() {
				Calls.Add("UpdateApp");
				// Initialize makes the count 1, so with StopAfter 3 only the third UpdateApp
				// (count 4) ends the loop. That gives the five entries checked below.
				if (Calls.Count > StopAfter) {
					if (CloseInstead) Close();
					else IsDone = true;
				}
			}
			protected override void Destroy() { Calls.Add("Destroy"); }
		}

		[Fact]
		public void RunUpdatesUntilDoneThenDestroys()
		{
			CountingApp app = new CountingApp();
			app.Run();
			Assert.Equal(new[] { "Initialize", "UpdateApp", "UpdateApp", "UpdateApp", "Destroy" }, app.Calls);
			Assert.Equal("MainForm", app.Text);
		}

		[Fact]
		public void ClosingTheWindowEndsTheLoopAndDestroys()
		{
			CountingApp app = new CountingApp();
			app.CloseInstead = true;
			app.Run();
			// Closing disposes the form, and Destroy is still the last call.
			Assert.True(app.IsDisposed);
			Assert.Equal("Destroy", app.Calls[app.Calls.Count - 1]);
		}
	}

	public class ViewTests
	{
		[Fact]
		public void SizeChangeSetsPerspectiveFromAngleNearFarAndAspect()
		{
			// The view is sized before it has a parent or a shown form, so its GL context only
			// exists after Show. The resize after that is what sets the new viewport and
			// projection.
			using (Form form = new Form()) {
				gb.cs.app.View view = new gb.cs.app.View();
				view.NearZ = 2; view.FarZ = 500; view.ViewAngle = 60;
				view.Size = new System.Drawing.Size(100, 100);
				form.Controls.Add(view);
				form.Show();
				view.Size = new System.Drawing.Size(300, 150);
				// Lets queued window messages finish before GL state is read back.
				Application.DoEvents();

				double[] m = new double[16];
				// OpenGL returns the matrix column-major, so m[11] is the -1 that puts -z into w.
				OpenGL.glGetDoublev(OpenGL.GL_PROJECTION_MATRIX, m);
				int[] viewport = new int[4];
				OpenGL.glGetIntegerv(OpenGL.GL_VIEWPORT, viewport);

				// A 60-degree angle gives tan 30°, so f ≈ 1.732. The aspect is 300/150 = 2, so
				// m[0] ≈ 0.866.
				double f = 1 / Math.Tan(60 * Math.PI / 360);
				Assert.Equal(f / 2.0, m[0], 5);
				Assert.Equal(f, m[5], 5);
				// With near 2 and far 500, m[10] = 502/-498 ≈ -1.008 and m[14] = 2000/-498 ≈
				// -4.016.
				Assert.Equal((500.0 + 2) / (2 - 500.0), m[10], 5);
				Assert.Equal(2 * 500.0 * 2 / (2 - 500.0), m[14], 5);
				Assert.Equal(-1, m[11], 5);
				Assert.Equal(new[] { 0, 0, 300, 150 }, viewport);
			}
		}
	}
}
