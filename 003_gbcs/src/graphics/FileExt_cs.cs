namespace gb.cs.graphics
{
	/// <summary>
	/// Empty abstract base with no members; subclasses supply all behaviour.
	/// </summary>
	public abstract class FileExt_cs
	{
		public FileExt_cs ()
		{
		}
	}
}
