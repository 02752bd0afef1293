// Stand-in for CsGL: only the OpenGL and GLU calls that gbapp.cs and ModelView.cs make,
// handed to Debian's Mesa (libGL.so.1, libGLU.so.1).
using System;
using System.Runtime.InteropServices;

namespace CsGL.OpenGL {
// gl* calls and constants; gbapp.cs reaches them as OpenGL.*.
public class OpenGL
{
	protected OpenGL ()
	{}

	const string Lib = "libGL.so.1";

	public const uint GL_DEPTH_BUFFER_BIT = 0x00000100;
	public const uint GL_COLOR_BUFFER_BIT = 0x00004000;
	public const uint GL_LEQUAL = 0x0203;
	public const uint GL_DEPTH_TEST = 0x0B71;
	public const uint GL_VIEWPORT = 0x0BA2;
	public const uint GL_MODELVIEW_MATRIX = 0x0BA6;
	public const uint GL_PROJECTION_MATRIX = 0x0BA7;
	public const uint GL_PERSPECTIVE_CORRECTION_HINT = 0x0C50;
	public const uint GL_NICEST = 0x1102;
	public const uint GL_MODELVIEW = 0x1700;
	public const uint GL_PROJECTION = 0x1701;
	public const uint GL_SMOOTH = 0x1D01;

	[DllImport (Lib)] public static extern void glShadeModel (uint mode);
	[DllImport (Lib)] public static extern void glClearColor (float red, float green, float blue, float alpha);
	[DllImport (Lib)] public static extern void glClearDepth (double depth);
	[DllImport (Lib)] public static extern void glEnable (uint cap);
	[DllImport (Lib)] public static extern void glDepthFunc (uint func);
	[DllImport (Lib)] public static extern void glHint (uint target, uint mode);
	[DllImport (Lib)] public static extern void glMatrixMode (uint mode);
	[DllImport (Lib)] public static extern void glLoadIdentity ();
	[DllImport (Lib)] public static extern void glClear (uint mask);
	[DllImport (Lib)] public static extern void glTranslatef (float x, float y, float z);
	[DllImport (Lib)] public static extern void glRotatef (float angle, float x, float y, float z);
	[DllImport (Lib)] public static extern void glGetDoublev (uint pname, [Out] double[] data);
	[DllImport (Lib)] public static extern void glGetIntegerv (uint pname, [Out] int[] data);
	// OpenGLControl sets the viewport; no caller outside it.
	[DllImport (Lib)] internal static extern void glViewport (int x, int y, int width, int height);
}

// ModelView.cs reaches the same calls as GL.*, plus gluProject.
public sealed class GL : OpenGL
{
	private GL ()
	{}

	// Returns GL_TRUE (1) on success; the window coordinates come back through the refs.
	[DllImport ("libGLU.so.1")]
	public static extern int gluProject (double objX, double objY, double objZ,
		double[] model, double[] proj, int[] view,
		ref double winX, ref double winY, ref double winZ);
}

// gbapp.cs calls gluPerspective through GLU.
public static class GLU
{
	[DllImport ("libGLU.so.1")]
	public static extern void gluPerspective (double fovy, double aspect, double zNear, double zFar);
}
}
