using System;
using System.Runtime.InteropServices;

/// <summary>
/// The other part of Module: the shared time server and the helpers Module.cs calls, in the same
/// 32-bit layout.
/// </summary>
internal unsafe partial class Module
{
    /// <summary>
    /// The shared time server the global time functions work on.
    /// </summary>
    public static gb.time.Server* timeServer;

    /// <summary>
    /// Copies the 16 floats of the second matrix into the first.
    /// </summary>
    public static gb.math.Mat44* op_Assign(gb.math.Mat44* self, gb.math.Mat44* _Right)
    {
        for (int n = 0; n < 16; n++)
        {
            *((float*)(((byte*)self) + (n * 4))) = *((float*)(((byte*)_Right) + (n * 4)));
        }
        return self;
    }

    /// <summary>
    /// The vector length error: more elements were asked for than a vector can hold.
    /// </summary>
    public static void _Xlen(std.vector_uint* self)
    {
        throw new OverflowException("vector<T> too long");
    }

    /// <summary>
    /// Copies the 4-byte elements from _First up to _Last into _Dest and returns the end of the copy.
    /// </summary>
    public static uint* _Uninit_copy(std.vector_uint.iterator _First, std.vector_uint.iterator _Last, uint* _Dest, std.allocator_uint* _Al, std._Nonscalar_ptr_iterator_tag unnamed4)
    {
        for (; op_Inequality(&_First, &_Last); op_Increment(&_First))
        {
            construct(_Al, _Dest, op_PointerDereference(&_First));
            _Dest = _Dest + 1;
        }
        return _Dest;
    }

    /// <summary>
    /// Seconds from timer t's start to the shared server's current time at byte 16; a timer is
    /// 8 bytes of seconds.
    /// </summary>
    public static float SecondsSince(int t)
    {
        return SecondsSince(timeServer, t);
    }

    /// <summary>
    /// The same on a given server.
    /// </summary>
    public static float SecondsSince(gb.time.Server* self, int t)
    {
        double now = *((double*)(((byte*)self) + 16));
        double start = *((double*)((t * 8) + (((byte*)self) + 24)));
        return (float)(now - start);
    }

    /// <summary>
    /// Starts the first free timer slot of 0 through 99 from the server's current time and counts
    /// it; -1 when every slot runs.
    /// </summary>
    public static int StartTimer(gb.time.Server* self)
    {
        for (int t = 0; t <= 99; t++)
        {
            gb.time.Timer* slot = (gb.time.Timer*) ((t * 8) + (((byte*)self) + 24));
            if (!IsRunning(slot))
            {
                op_Assign(slot, (gb.time.Timer*) (((byte*)self) + 16));
                *((int*)(((byte*)self) + 832)) += 1;
                return t;
            }
        }
        return -1;
    }

    [DllImport(gb.cs.constants.DLLFILE)]
    private static extern void DestroyMd2(gb.md2.Md2* pMd);

    /// <summary>
    /// Frees what the MD2 holds; __delDtor then frees the object itself when asked.
    /// </summary>
    public static void dtor(gb.md2.Md2* self)
    {
        DestroyMd2(self);
    }
}
