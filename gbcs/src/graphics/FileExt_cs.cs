namespace gb.cs.graphics
{
	/// <summary>
	/// The extensions of the gb file formats, without their dots.
	/// </summary>
	public abstract class FileExt_cs
	{
		public const string VModel = "gv1";
		public const string SMesh = "gm1";
		public const string SMotion = "gm2";

		public FileExt_cs ()
		{
		}
	}
}
