// Stand-in for CsGL: a WinForms control that draws with OpenGL through GLX on Debian's Mesa.
// Under Mono's X11 WinForms a control's Handle is its X window id, so GLX draws into it directly.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CsGL.OpenGL {
public class OpenGLControl : Control
{
	const string Lib = "libGL.so.1";
	const int GLX_RGBA = 4, GLX_DOUBLEBUFFER = 5, GLX_DEPTH_SIZE = 12;

	[DllImport (Lib)] static extern IntPtr glXChooseVisual (IntPtr dpy, int screen, int[] attribs);
	[DllImport (Lib)] static extern IntPtr glXCreateContext (IntPtr dpy, IntPtr vis, IntPtr share, bool direct);
	[DllImport (Lib)] static extern bool glXMakeCurrent (IntPtr dpy, IntPtr drawable, IntPtr ctx);
	[DllImport (Lib)] static extern void glXSwapBuffers (IntPtr dpy, IntPtr drawable);
	[DllImport (Lib)] static extern void glXDestroyContext (IntPtr dpy, IntPtr ctx);
	[DllImport ("libX11.so.6")] static extern int XDefaultScreen (IntPtr dpy);
	[DllImport ("libX11.so.6")] static extern int XFree (IntPtr data);

	private IntPtr display;
	private IntPtr context;

	public OpenGLControl ()
	{
		// GL paints every pixel, so WinForms must not paint a background over it.
		SetStyle (ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.Opaque, true);
	}

	//Overrideable:
	// Called once right after each context is made, with it current.
	protected virtual void InitGLContext ()
	{}

	public virtual void glDraw ()
	{
		OpenGL.glClear (OpenGL.GL_COLOR_BUFFER_BIT | OpenGL.GL_DEPTH_BUFFER_BIT);
	}

	// Makes this control's context current, making the handle (and so the context) first if needed.
	public void GrabContext ()
	{
		if (!IsHandleCreated)
			CreateHandle ();
		MakeCurrent ();
	}

	private bool MakeCurrent ()
	{
		if (context == IntPtr.Zero)
			return false;
		glXMakeCurrent (display, Handle, context);
		return true;
	}

	// Mono's X11 connection, which is not public.
	private static IntPtr MonoDisplay ()
	{
		Type x11 = typeof (Control).Assembly.GetType ("System.Windows.Forms.XplatUIX11");
		FieldInfo field = x11 == null ? null : x11.GetField ("DisplayHandle", BindingFlags.NonPublic | BindingFlags.Static);
		IntPtr dpy = field == null ? IntPtr.Zero : (IntPtr) field.GetValue (null);
		if (dpy == IntPtr.Zero)
			throw new PlatformNotSupportedException ("OpenGLControl needs Mono's X11 WinForms");
		return dpy;
	}

	protected override void OnHandleCreated (EventArgs e)
	{
		display = MonoDisplay ();
		int[] attribs = { GLX_RGBA, GLX_DOUBLEBUFFER, GLX_DEPTH_SIZE, 24, 0 };
		IntPtr visual = glXChooseVisual (display, XDefaultScreen (display), attribs);
		if (visual == IntPtr.Zero)
			throw new InvalidOperationException ("glXChooseVisual found no RGBA double-buffered visual with a 24-bit depth buffer");
		context = glXCreateContext (display, visual, IntPtr.Zero, true);
		XFree (visual);
		if (context == IntPtr.Zero)
			throw new InvalidOperationException ("glXCreateContext failed");

		MakeCurrent ();
		InitGLContext ();
		// Sizes set before the handle existed reached no context, so the viewport and
		// any projection a subclass sets in OnSizeChanged are set up now.
		OnSizeChanged (EventArgs.Empty);
		base.OnHandleCreated (e);
	}

	// Mono leaves a handle made before the control had a parent on its hidden foster window, so
	// the handle is made again inside the new parent, now or once the parent has its own.
	protected override void OnParentChanged (EventArgs e)
	{
		base.OnParentChanged (e);
		if (IsHandleCreated && Parent != null) {
			if (Parent.IsHandleCreated)
				RecreateHandle ();
			else
				DestroyHandle ();
		}
	}

	protected override void OnHandleDestroyed (EventArgs e)
	{
		if (context != IntPtr.Zero) {
			glXMakeCurrent (display, IntPtr.Zero, IntPtr.Zero);
			glXDestroyContext (display, context);
			context = IntPtr.Zero;
		}
		base.OnHandleDestroyed (e);
	}

	// View.Draw() passes null, so e is only handed on to Paint handlers when there is one.
	protected override void OnPaint (PaintEventArgs e)
	{
		if (!MakeCurrent ())
			return;
		glDraw ();
		glXSwapBuffers (display, Handle);
		if (e != null)
			base.OnPaint (e);
	}

	protected override void OnSizeChanged (EventArgs e)
	{
		base.OnSizeChanged (e);
		if (MakeCurrent ())
			OpenGL.glViewport (0, 0, ClientSize.Width, ClientSize.Height);
	}
}
}
