/*
 * Managed three-float vector. The pointer constructor copies three consecutive floats, so later
 * changes to the native vector or to this object don't affect the other.
 */
namespace gb.cs.math
{
	public class V3_cs
	{
		private float mX;
		private float mY;
		private float mZ;
		
		unsafe public V3_cs(gb.math.V3* v) { 
			mX = *((float*)v + 0); 
			mY = *((float*)v + 1); 
			mZ = *((float*)v + 2);
		}
		
		public V3_cs(float x, float y, float z) { mX = x; mY = y; mZ = z; }
		public V3_cs() { mX = 0; mY = 0; mZ = 0;  }
		
	    public float x { 
	        get { return mX; }
	        set { mX = value; }
	    }

	    public float y { 
	        get { return mY; }
	        set { mY = value; }
	    }

	    public float z { 
	        get { return mZ; }
	        set { mZ = value; }
    	}
    }
}
