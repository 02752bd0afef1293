using System.Runtime.InteropServices;

namespace gb.cs.graphics
{
	public partial class VertexModel_cs
	{
		unsafe public VertexModel_cs(gb.graphics.VertexModel* pVModel)
			: base((gb.graphics.Model*)pVModel) {
			mpVModel = pVModel;
		}

		public override ModelEnum_cs GetModelType() { return ModelEnum_cs.VERTEX; }

		/// <summary>
		/// Returns 1, and makes the texture when generateTexture is non-zero.
		/// </summary>
		unsafe public override int InitTexture(int generateTexture) {
			return gb_InitTexture(mpVModel, generateTexture);
		}
		unsafe public override void GenerateTexture() {
			gb_GenerateTexture(mpVModel);
		}
		unsafe public override void DeleteTexture() {
			gb_DeleteTexture(mpVModel);
		}

		/// <summary>
		/// The motion with that ID, or null.
		/// </summary>
		unsafe public override Motion_cs GetMotion(uint id) {
			gb.graphics.VertexMotion* p = gb_GetMotion(mpVModel, id);
			return p == null ? null : new VertexMotion_cs(p);
		}
		/// <summary>
		/// The motion at that index, or null.
		/// </summary>
		unsafe public override Motion_cs GetMotionAt(int index) {
			gb.graphics.VertexMotion* p = gb_GetMotionAt(mpVModel, index);
			return p == null ? null : new VertexMotion_cs(p);
		}

		/// <summary>
		/// Writes the model to a .gv1 file; 0 when it can't be written.
		/// </summary>
		unsafe public static int Save(string file, VertexModel_cs model) {
			return gb_SaveVertexModel(file, model.mpVModel);
		}

		#region C Imports
		    [DllImport(constants.DLLFILE)]
		    unsafe private static extern int gb_InitTexture (gb.graphics.VertexModel * pVModel, int generateTexture);
		    [DllImport(constants.DLLFILE)]
		    unsafe private static extern void gb_GenerateTexture (gb.graphics.VertexModel * pVModel);
		    [DllImport(constants.DLLFILE)]
		    unsafe private static extern void gb_DeleteTexture (gb.graphics.VertexModel * pVModel);
		    [DllImport(constants.DLLFILE)]
		    unsafe private static extern gb.graphics.VertexMotion * gb_GetMotion (gb.graphics.VertexModel * pVModel, uint id);
		    [DllImport(constants.DLLFILE)]
		    unsafe private static extern gb.graphics.VertexMotion * gb_GetMotionAt (gb.graphics.VertexModel * pVModel, int index);
		    [DllImport(constants.DLLFILE)]
		    unsafe private static extern int gb_SaveVertexModel (string file, gb.graphics.VertexModel * pVModel);
		#endregion
	}
}
