using System;
using System.Runtime.InteropServices;

/// <summary>
/// The other part of Module: the shared time server and the helpers Module.cs calls, in the same
/// 32-bit layout.
/// </summary>
internal unsafe partial class Module
{
    /// <summary>
    /// The shared time server the global time functions (ja to jm) work on.
    /// </summary>
    public static gb.time.Server* eu;

    /// <summary>
    /// Copies the 16 floats of the second matrix into the first.
    /// </summary>
    public static gb.math.Mat44* fd(gb.math.Mat44* i, gb.math.Mat44* m)
    {
        for (int n = 0; n < 16; n++)
        {
            *((float*)(((byte*)i) + (n * 4))) = *((float*)(((byte*)m) + (n * 4)));
        }
        return i;
    }

    /// <summary>
    /// The vector length error: more elements were asked for than a vector can hold.
    /// </summary>
    public static void gn(std.h* i)
    {
        throw new OverflowException("vector<T> too long");
    }

    /// <summary>
    /// Copies the 4-byte elements from _First up to _Last into _Dest and returns the end of the copy.
    /// </summary>
    public static uint* he(std.e _First, std.e _Last, uint* _Dest, std.g* _Al, std._Nonscalar_ptr_iterator_tag unnamed4)
    {
        for (; hd(&_First, &_Last); hb(&_First))
        {
            gy(_Al, _Dest, ha(&_First));
            _Dest = _Dest + 1;
        }
        return _Dest;
    }

    /// <summary>
    /// Seconds from timer t's start to the shared server's current time at byte 16; a timer is
    /// 8 bytes of seconds.
    /// </summary>
    public static float jl(int t)
    {
        return jv(eu, t);
    }

    /// <summary>
    /// The same on a given server.
    /// </summary>
    public static float jv(gb.time.Server* i, int t)
    {
        double now = *((double*)(((byte*)i) + 16));
        double start = *((double*)((t * 8) + (((byte*)i) + 24)));
        return (float)(now - start);
    }

    /// <summary>
    /// Starts the first free timer slot of 0 through 99 from the server's current time and counts
    /// it; -1 when every slot runs.
    /// </summary>
    public static int js(gb.time.Server* i)
    {
        for (int t = 0; t <= 99; t++)
        {
            gb.time.Timer* slot = (gb.time.Timer*) ((t * 8) + (((byte*)i) + 24));
            if (!mh(slot))
            {
                mi(slot, (gb.time.Timer*) (((byte*)i) + 16));
                *((int*)(((byte*)i) + 832)) += 1;
                return t;
            }
        }
        return -1;
    }

    [DllImport(gb.cs.constants.DLLFILE)]
    private static extern void DestroyMd2(gb.md2.Md2* pMd);

    /// <summary>
    /// Frees what the MD2 holds; hv then frees the object itself when asked.
    /// </summary>
    public static void hw(gb.md2.Md2* i)
    {
        DestroyMd2(i);
    }
}
