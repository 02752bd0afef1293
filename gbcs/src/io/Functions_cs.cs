namespace gb.cs.io {
	/// <summary>
	/// Helpers for file names.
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
