namespace gb.cs.graphics
{
	/// <summary>
	/// Empty abstract base with no members; subclasses supply all behaviour.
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
