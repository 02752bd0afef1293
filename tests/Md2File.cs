using System.IO;
using System.Text;

namespace GBEditor.Tests
{
	/// <summary>
	/// Writes a small Quake II MD2: one triangle, a 64x32 skin, one frame per name. In frame f the
	/// packed vertices are (0,0,0), (10+2f,0,0) and (0,20,5+f), or (0,20,0) for a flat model, unpacked
	/// with scale (0.5,1,1) and translate (1,2,3).
	/// </summary>
	static class Md2File
	{
		public static readonly string[] Frames = { "stand01", "stand02", "stand03", "run1", "run2" };

		public static string Write(string path, bool flat = false)
		{
			int nverts = 3, frameSize = 40 + 4 * nverts, ofsSt = 68, ofsTris = ofsSt + 3 * 4;
			int ofsFrames = ofsTris + 12, ofsEnd = ofsFrames + Frames.Length * frameSize;
			using (BinaryWriter w = new BinaryWriter(File.Create(path))) {
				w.Write(Encoding.ASCII.GetBytes("IDP2"));
				foreach (int v in new[] { 8, 64, 32, frameSize, 0, nverts, 3, 1, 0, Frames.Length,
					ofsSt, ofsSt, ofsTris, ofsFrames, ofsEnd, ofsEnd })
					w.Write(v);
				foreach (short v in new short[] { 0, 0, 64, 0, 0, 32 })
					w.Write(v);
				foreach (short v in new short[] { 0, 1, 2, 0, 1, 2 })
					w.Write(v);
				for (int f = 0; f < Frames.Length; f++) {
					foreach (float v in new[] { 0.5f, 1, 1, 1, 2, 3 })
						w.Write(v);
					byte[] name = new byte[16];
					Encoding.ASCII.GetBytes(Frames[f]).CopyTo(name, 0);
					w.Write(name);
					w.Write(new byte[] { 0, 0, 0, 0, (byte)(10 + 2 * f), 0, 0, 0, 0, 20, (byte)(flat ? 0 : 5 + f), 0 });
				}
			}
			return path;
		}
	}
}
