namespace gb.cs
{
	/// <summary>
	/// The native library that the graphics and MD2 wrappers import (libgb.so).
	/// </summary>
	public class constants
	{
		public const string DLLFILE = "gb";
	}
}

namespace gb.cs.time
{
	/// <summary>
	/// The time server has its own library: its Initialize, Destroy and Update share their names
	/// with the graphics server's.
	/// </summary>
	public class constants
	{
		public const string DLLFILE = "gbtime";
	}
}

namespace gb
{
	public class constants
	{
		public const float MATH_INFINITY = float.PositiveInfinity;
	}
}
