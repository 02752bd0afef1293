using System;
using System.Windows.Forms;
using gb.cs.graphics;

namespace GBEditor
{
	/// <summary>
	/// Enum for the different types of game file nodes possible
	/// </summary>
	public enum GBNodeType
	{
		/// <summary>
		/// Node is the generic kind; the others name model content.
		/// </summary>
		Node, VertexModel, VertexMotion
	}
}
