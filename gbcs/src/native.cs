// The C# side of the native types that the wrappers and Module point at. Where C# reads a field,
// the native struct (stubs/gb/gb.h) holds it first, in the same order and type; the rest are only
// pointed at and stay empty here.

namespace gb.graphics
{
	public struct Model { public int ID; public std.basic_string Name; }
	public struct VertexModel { }
	public struct ModelState { public int ID; }
	public unsafe struct VertexModelState { public ModelState Base; public float fps; public VertexModel* pModel; }
	public struct MeshState { public int ID; }
	public struct Motion {
		public gb.cs.graphics.MotionEnum_cs type;
		public float attackLength;
		public float decayLength;
		public float rampFactor;
		public std.basic_string name;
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
	public unsafe struct basic_string {
		public sbyte* p;
		public static sbyte* data(basic_string* s) { return s->p; }
	}
	public struct b { }
	public struct c { }
	public struct f { }
	public struct allocator_uint { }
	public struct vector_uint {
		public struct iterator { }
	}
	public struct vector_Motion {
		public struct iterator { }
	}
	public struct l { }
	public struct vector_Frame { }
	public struct vector_GLCommand { }
	public struct allocator_Frame { }
	public struct allocator_GLCommand { }
	public struct vector_TriVert { }
	public struct vector_CommandVert { }
	public struct allocator_TriVert { }
	public struct allocator_CommandVert { }
	public struct list_int {
		public struct iterator { }
		public struct const_iterator { }
	}
	public struct _List_nod_int {
		public struct _Node { }
	}
	public struct allocator_Node { }
	public struct aj { }
	public struct logic_error { }
	public struct runtime_error { }
	public struct _Nonscalar_ptr_iterator_tag { }
}

public struct exception { }
public struct _s__ThrowInfo { }
