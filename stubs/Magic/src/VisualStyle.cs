// Stand-in for the Magic docking library: the look of the docking windows.

namespace Crownwood.Magic.Common {
	// Only the IDE look exists here.
	public enum VisualStyle {
		IDE
	}
}
