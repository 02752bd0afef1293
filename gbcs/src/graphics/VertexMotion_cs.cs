/*
 * Wraps a native vertex motion and adds fps and length calls to the base motion accessors. The
 * pointer is kept twice: the base holds it as a Motion pointer for the shared fields, and the
 * typed copy is what each native call here receives.
 */
using System.Runtime.InteropServices;
using std;

using gb.cs;
namespace gb.cs.graphics
{
	public partial class VertexMotion_cs : Motion_cs
	{
		unsafe private gb.graphics.VertexMotion* mpVMotion;

		/// <summary>
		/// Both fields hold the same address, so base getters and setters act on the same native
		/// object as these calls.
		/// </summary>
		unsafe public VertexMotion_cs(gb.graphics.VertexMotion* pVMotion)
			: base((gb.graphics.Motion*)pVMotion) {
			mpVMotion = pVMotion;
		}

		public override ModelEnum_cs GetModelType() { return ModelEnum_cs.VERTEX; }
	    /// <summary>
	    /// Hides rather than overrides the base GetInner, so a reference typed as Motion_cs gets
	    /// the untyped Motion pointer instead.
	    /// </summary>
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

		/// <summary>
		/// Seconds: the motion's frames divided by its fps.
		/// </summary>
		unsafe public virtual float GetLength() {
			return gb_GetLengthVM(mpVMotion);
		}

		unsafe public virtual void SetDefaultLengths() {
			gb_SetDefaultLengthsVM(mpVMotion);
		}

		#region C Imports
		    [DllImport(constants.DLLFILE)]
		    unsafe private static extern void gb_SetFpsVM (gb.graphics.VertexMotion * mpVMotion, float fps);

		    [DllImport(constants.DLLFILE)]
		    unsafe private static extern float gb_GetFpsVM (gb.graphics.VertexMotion * mpVMotion);

		    [DllImport(constants.DLLFILE)]
		    unsafe private static extern float gb_GetLengthVM (gb.graphics.VertexMotion * mpVMotion);

		    [DllImport(constants.DLLFILE)]
		    unsafe private static extern void gb_SetDefaultLengthsVM (gb.graphics.VertexMotion * mpVMotion);
		#endregion

	}
}
