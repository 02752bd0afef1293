namespace gb.cs.io {
	/// <summary>
	/// Empty abstract base with no members; subclasses supply all behaviour.
	/// </summary>
	public abstract class Functions_cs {
		
		public Functions_cs() {
		}
	}
}
