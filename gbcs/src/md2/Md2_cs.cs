/*
 * Owns a native MD2 model loaded from file and frees it on Dispose; Export_cs converts that loaded
 * data into a native vertex model wrapped for the graphics classes.
 */
using System;
using System.Runtime.InteropServices;
using std;

using gb.cs;

namespace gb.cs.md2
{
	public class Md2_cs:IDisposable
	{
		unsafe private gb.md2.Md2 *mpMd2;
		private bool isDisposed;
		
		public unsafe Md2_cs(gb.md2.Md2* pMd2)
		{
			mpMd2 = pMd2;
			isDisposed = false;
		}
		
		unsafe public virtual void Dispose()
		{
			// The flag makes a second Dispose do nothing, so the native object is freed at most
			// once.
			if (isDisposed == false)
			{
				unsafe {
					if(mpMd2!=null)
					{
						// DestroyMd2 runs before gb_delete, while the pointer is still valid.
						DestroyMd2(mpMd2);
						gb_delete(mpMd2);
					}
					mpMd2 = null;
				}
				
				isDisposed = true;
				
				GC.SuppressFinalize(this);
			}
		}
		
		unsafe public gb.md2.Md2* GetInner() { return mpMd2; }

		/// <summary>
		/// Reads an MD2 file; null when it is missing or not an MD2.
		/// </summary>
		unsafe public static Md2_cs Load(string file) {
			gb.md2.Md2* p = LoadMd2(file);
			return p == null ? null : new Md2_cs(p);
		}

		public static string GetFileExt() { return "md2"; }
		
	
		#region C Imports
		    [DllImport(constants.DLLFILE)]
		    unsafe private static extern gb.md2.Md2 * LoadMd2 (string file);
		    [DllImport(constants.DLLFILE)]
		    unsafe private static extern void DestroyMd2 (gb.md2.Md2 * pMd);
		    [DllImport(constants.DLLFILE)]
		    unsafe private static extern void gb_delete (gb.md2.Md2 * ptr);
		#endregion
	}

	public class Export_cs
	{
		[DllImport(constants.DLLFILE)]
		unsafe private static extern gb.graphics.VertexModel* ExportModel (gb.md2.Md2* pMd2);
		unsafe public static gb.cs.graphics.VertexModel_cs ToVertexModel(Md2_cs m){
			unsafe {
				// Hands the wrapped MD2 pointer to ExportModel and wraps whatever model it
				// returns; the Md2_cs is not disposed here.
				return new gb.cs.graphics.VertexModel_cs(ExportModel(m.GetInner()));
			}
		}
	}
}
