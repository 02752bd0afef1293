// The C# side of the native types that the wrappers and Module point at. Where C# reads a field,
// the native struct (stubs/gb/gb.h) holds it first, in the same order and type; the rest are only
// pointed at and stay empty here.

namespace gb.graphics
{
	public struct Model { public int ID; public std.d Name; }
	public struct VertexModel { }
	public struct ModelState { public int ID; }
	public unsafe struct VertexModelState { public ModelState Base; public float fps; public VertexModel* pModel; }
	public struct MeshState { public int ID; }
	public struct Motion {
		public gb.cs.graphics.MotionEnum_cs type;
		public float attackLength;
		public float decayLength;
		public float rampFactor;
		public std.d name;
		public int ID;
	}
	public struct VertexMotion { }
	public struct TrackData {
		public int ID;
		public float weightFactor;
		public float timeFactor;
		public float attack;
		public float decay;
		public float delayStart;
		public float decayStart;
		public int appendedID;
		public int motionType;
	}
}

namespace gb.math
{
	public struct V3 { public float x, y, z; }
	public struct V4 { }
	public struct Mat44 { }
}

namespace gb.md2
{
	public struct Md2 { }
	public struct Frame { }
	public struct GLCommand { }
	public struct TriVert { }
	public struct CommandVert { }
}

namespace gb.time
{
	public struct Server { }
	public struct Timer { }
}

namespace std
{
	/// <summary>
	/// A native string: its characters.
	/// </summary>
	public unsafe struct d { public sbyte* p; }
	public struct b { }
	public struct c { }
	public struct e { }
	public struct f { }
	public struct g { }
	public struct h { }
	public struct j { }
	public struct l { }
	public struct q { }
	public struct r { }
	public struct s { }
	public struct u { }
	public struct aa { }
	public struct ab { }
	public struct ac { }
	public struct ad { }
	public struct ae { }
	public struct af {
		public struct iterator { }
		public struct const_iterator { }
	}
	public struct ag {
		public struct _Node { }
	}
	public struct ai { }
	public struct aj { }
	public struct logic_error { }
	public struct runtime_error { }
	public struct _Nonscalar_ptr_iterator_tag { }
}

public struct exception { }
public struct _s__ThrowInfo { }
