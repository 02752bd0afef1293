/*
 * Vertex-model state that keeps the base pointer, the typed native pointer and one reusable
 * mesh-state wrapper. Each Update advances the native state by dtime and repoints that wrapper at
 * the mesh state it returns.
 */
using System.Runtime.InteropServices;

namespace gb.cs.graphics
{
	public partial class VertexModelState_cs:ModelState_cs
	{
		unsafe private gb.graphics.VertexModelState* mpVModelState;
		
		/// <summary>
		/// Made with the state; Update points it at the native mesh state of that update.
		/// </summary>
		private VertexMeshState_cs vmeshstate_cs;

		unsafe public VertexModelState_cs(gb.graphics.VertexModelState* pVMS)
			: base((gb.graphics.ModelState*)pVMS) {
			mpVModelState = pVMS;
			vmeshstate_cs = new VertexMeshState_cs();
		}

		unsafe public override MeshState_cs Update(float dtime) {
			// Returns the same wrapper each time, so a reference kept from an earlier Update now
			// points at the newest mesh state.
			return vmeshstate_cs.SetInner(gb_UpdateVMS(mpVModelState, dtime));
		}

		unsafe public gb.graphics.VertexModelState* GetInner() {
			return mpVModelState;
		}
		
		public override ModelEnum_cs GetModelType() { return ModelEnum_cs.VERTEX; }


		unsafe public float GetFps() {
			return mpVModelState->fps; 
		}

		unsafe public override Model_cs GetModel() {
			unsafe {
				// A new wrapper on every call, over the native state's model pointer.
				return new VertexModel_cs(mpVModelState->pModel);
			}
		}
		unsafe public void SetFps(float fps) {
			gb_setFpsVMS(mpVModelState, fps);
		}

		#region C Imports
		    [DllImport(constants.DLLFILE)]
		    unsafe private static extern void gb_setFpsVMS (gb.graphics.VertexModelState * mpVModelState, float fps);
		    [DllImport(constants.DLLFILE)]
		    unsafe private static extern gb.graphics.MeshState * gb_UpdateVMS (gb.graphics.VertexModelState * mpVModelState, float dtime);
		#endregion
	}
}
