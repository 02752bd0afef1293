using System.Runtime.InteropServices;
using std;

using gb.cs;
namespace gb.cs.graphics
{
	public partial class VertexMotion_cs : Motion_cs
	{
		unsafe private gb.graphics.VertexMotion* mpVMotion;
	    public unsafe gb.graphics.VertexMotion* GetInner() {
	       return mpVMotion; 
	    }
			
		/// <summary>
		/// Both accessors pass the native pointer straight through; it must be set before use.
		/// </summary>
		unsafe public virtual float GetFps() {
			return gb_GetFpsVM(mpVMotion);
		}

		unsafe public virtual void SetFps(float fps) {
			gb_SetFpsVM(mpVMotion, fps);
		}

		#region C Imports
		    [DllImport(constants.DLLFILE)]
		    unsafe private static extern void gb_SetFpsVM (gb.graphics.VertexMotion * mpVMotion, float fps);

		    [DllImport(constants.DLLFILE)]
		    unsafe private static extern float gb_GetFpsVM (gb.graphics.VertexMotion * mpVMotion);
		#endregion

	}
}
