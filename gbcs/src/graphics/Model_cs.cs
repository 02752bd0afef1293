/*
 * Wraps a native model pointer and reads its name, ID, motion count and bounds, while subclasses
 * add texture handling and motion lookup. Size and center are written by the native library into a
 * vector on the stack. They are then copied into a managed V3_cs, so the result does not point at
 * native memory.
 */
using System;
using System.Runtime.InteropServices;
using std;

using gb.cs;

namespace gb.cs.graphics
{
	public abstract class Model_cs
	{
		unsafe protected gb.graphics.Model* mpModel;

		unsafe public Model_cs(gb.graphics.Model* pModel) {
			this.mpModel = pModel;
		}
		unsafe public string GetName() { 
			// Reads the characters of the native string as ANSI text; the managed string is a
			// copy.
			return Marshal.PtrToStringAnsi((IntPtr) std.basic_string.data(&mpModel->Name));
		}
		unsafe public uint GetID() { return (uint)mpModel->ID; }

		abstract public ModelEnum_cs GetModelType();
		
		public virtual unsafe gb.graphics.Model* GetInner() {
			return mpModel;
		}
		
		#region IDisposable Members
		public virtual void __dtor() {
			GC.SuppressFinalize(this);
		}
		#endregion
		
		abstract public int InitTexture(int generateTexture);
		abstract public void GenerateTexture();
		abstract public void DeleteTexture();
		abstract public Motion_cs GetMotion(uint id);
		abstract public Motion_cs GetMotionAt(int index);

		unsafe public int GetNumMotions() { return gb_GetNumMotions(mpModel); }
		/// <summary>
		/// The extent of the box around every frame's vertices.
		/// </summary>
		unsafe public gb.cs.math.V3_cs GetSize() {
			// Lives on the stack only for this call; V3_cs copies its floats before the method
			// returns.
			gb.math.V3 v;
			gb_GetSize(mpModel, &v);
			return new gb.cs.math.V3_cs(&v);
		}
		/// <summary>
		/// The middle of the box around every frame's vertices.
		/// </summary>
		unsafe public gb.cs.math.V3_cs GetCenter() {
			gb.math.V3 v;
			gb_GetCenter(mpModel, &v);
			return new gb.cs.math.V3_cs(&v);
		}

		#region C Imports
		    [DllImport(constants.DLLFILE)]
		    unsafe private static extern int gb_GetNumMotions (gb.graphics.Model * pModel);
		    [DllImport(constants.DLLFILE)]
		    unsafe private static extern void gb_GetSize (gb.graphics.Model * pModel, gb.math.V3 * size);
		    [DllImport(constants.DLLFILE)]
		    unsafe private static extern void gb_GetCenter (gb.graphics.Model * pModel, gb.math.V3 * center);
		#endregion
	}

	public partial class VertexModel_cs:Model_cs {
		/// <summary>
		/// Typed view of the native model, kept by the vertex subclass alongside the base pointer.
		/// </summary>
		unsafe private gb.graphics.VertexModel* mpVModel;
	}
}
