/*
 * A form runs its own polling loop for a frame-by-frame program, and an OpenGL control draws for
 * it. Subclasses override Initialize, UpdateApp and Destroy, which run at construction, once per
 * loop pass, and after the loop ends. View rebuilds its perspective projection from near, far and
 * angle values on each resize.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using CsGL.OpenGL;

namespace gb.cs.app {
public class App : System.Windows.Forms.Form
{
	private bool _isDone;

	protected bool IsDone {
		get {
   			return _isDone;
		}
		set {
			_isDone = value;
		}
	}

	//Overrideable:
	protected virtual void Initialize () 
	{}
	protected virtual void UpdateApp () 
	{}
	protected virtual void Destroy () 
	{}


	public App()
	{
		InitializeComponent ();
		_isDone = false;
		// This is a virtual call from the constructor, so an override runs before the derived
		// class's constructor body.
		Initialize ();
	}

	public virtual void Run()
	{
		this.Show ();
		// Closing a form shown with Show disposes it, which also ends this loop.
		while (!this.IsDone && !this.IsDisposed) {
			this.UpdateApp ();
			Application.DoEvents ();
		}
		// Cleanup runs also when the window was already disposed by closing.
		this.Destroy ();
		Application.Exit ();
	}


	#region Windows Form Designer generated code
	private void InitializeComponent()
	{
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.ClientSize = new System.Drawing.Size(292, 276);
		this.Name = "App";
		this.Text = "MainForm";
	}
	#endregion
}










public class View : OpenGLControl
{
	public View ()
	{
		_nearZ = 1.0f; _farZ = 1000.0f; viewAngle = 45.0f;
	}


	[System.Diagnostics.DebuggerStepThrough()]
	protected override void InitGLContext()
	{
		OpenGL.glShadeModel (OpenGL.GL_SMOOTH);
		OpenGL.glClearColor (0, 0, 0, 0.5f);
		OpenGL.glClearDepth (1.0);

		OpenGL.glEnable (OpenGL.GL_DEPTH_TEST);
		OpenGL.glDepthFunc (OpenGL.GL_LEQUAL);
		OpenGL.glHint (OpenGL.GL_PERSPECTIVE_CORRECTION_HINT, OpenGL.GL_NICEST);
	}

	[System.Diagnostics.DebuggerStepThrough()]
	protected override void OnSizeChanged(EventArgs e)
	{
		base.OnSizeChanged (e);

		Size size = Size;
		// A minimized view has no height; one pixel keeps the ratio finite.
		if (size.Height == 0) size.Height = 1;
		// An 800 by 600 view gives a ratio of about 1.33.
		double ratio = (double) size.Width / size.Height;

		OpenGL.glMatrixMode (OpenGL.GL_PROJECTION);
		OpenGL.glLoadIdentity ();
		// The projection is set only here, so new NearZ, FarZ or ViewAngle values apply at the
		// next resize.
		GLU.gluPerspective(viewAngle, ratio, NearZ, FarZ);

		OpenGL.glMatrixMode (OpenGL.GL_MODELVIEW);
		OpenGL.glLoadIdentity ();
	}

	//Members:
	private float _nearZ;
	public float NearZ {
		set {
			this._nearZ = value;
		}
		get {
   			return this._nearZ;
		}
	}
	private float _farZ;
	public float FarZ {
		set {
			this._farZ = value;
		}
		get {
   			return this._farZ;
		}
	}
	private float viewAngle;
	public float ViewAngle {
		set {
			this.viewAngle = value;
		}
		get {
   			return this.viewAngle;
		}
	}

	public void Draw ()
	{
		this.OnPaint (null);
	}

	public virtual void UpdateView()
	{
	}
}


}
