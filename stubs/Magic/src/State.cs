// Stand-in for the Magic docking library: where a content is docked.

namespace Crownwood.Magic.Docking {
	// Only docking at the left edge exists here.
	public enum State {
		DockLeft
	}
}
