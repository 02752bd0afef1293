/*
 * Declares an enum that tells header sections apart from graphics sections.
 */
using System.Windows.Forms;
using gb.cs.graphics;

namespace GBEditor
{
	public enum GBSectionType
	{
		Header, Graphics
	}
}
