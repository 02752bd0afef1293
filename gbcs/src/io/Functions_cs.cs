namespace gb.cs.io {
	/// <summary>
	/// Empty abstract base with no members; subclasses supply all behaviour.
	/// </summary>
	public abstract class Functions_cs {
		/// <summary>
		/// The file's extension without its dot.
		/// </summary>
		public static string Extension(string file) {
			return System.IO.Path.GetExtension(file).TrimStart('.');
		}
		
		public Functions_cs() {
		}
	}
}
