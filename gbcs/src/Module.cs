using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal unsafe partial class Module
{
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SpecialName, SuppressUnmanagedCodeSecurity]
    public static extern std.d* kx(std.d* p0, std.d* p1);
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SpecialName, SuppressUnmanagedCodeSecurity]
    public static extern exception* ky(exception* p0);
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void kz(exception* p0);
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void la(std.d* p0);
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern sbyte* lb(std.d* p0);
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void delete(void* p0);
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void lc(void* p0);
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SpecialName, SuppressUnmanagedCodeSecurity]
    public static extern exception* ky(exception* p0, exception* p1);
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern gb.math.V3* ld(gb.graphics.Model* p0, gb.math.V3* p1);
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern gb.math.V3* le(gb.graphics.Model* p0, gb.math.V3* p1);
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void _CxxThrowException(void* p0, _s__ThrowInfo* p1);
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SpecialName, SuppressUnmanagedCodeSecurity]
    public static extern std.d* kx(std.d* p0, sbyte* p1);
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void* @new(uint p0);
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void __CxxUnregisterExceptionObject(void* p0, int p1);
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int __CxxRegisterExceptionObject(void* p0, void* p1);
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int __CxxQueryExceptionSize();
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int __CxxDetectRethrow(void* p0);
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int lf();
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int lg();
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void lh();
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void li();
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern uint lj(std.d* p0);
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void lk(uint p0);
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int ll(std.d* p0);
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern gb.graphics.Model* lm(uint p0);
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern gb.graphics.ModelState* ln(uint p0);
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void lo();
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void lp(gb.graphics.MeshState* p0);
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void lq(gb.graphics.MeshState* p0);
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void lr();
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void ls();
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void lt(uint p0, int p1);
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int lu(uint p0);
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern gb.graphics.TrackData* lv(gb.graphics.TrackData* p0, uint p1, int p2, float p3, float p4, float p5, float p6, float p7, float p8, uint p9);
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern gb.graphics.VertexModel* lw(std.d* p0, int p1);
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int lx(std.d* p0, gb.graphics.VertexModel* p1);
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void ly(gb.graphics.VertexModelState* p0, float p1);
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern float lz(gb.graphics.VertexMotion* p0);
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void ma(gb.graphics.VertexMotion* p0, float p1);
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern gb.graphics.VertexModel* mb(gb.md2.Md2* p0);
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern gb.md2.Md2* mc(std.d* p0);
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern std.d* md(std.d* p0, std.d* p1);
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void me(gb.time.Server* p0);
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void mf(gb.time.Server* p0);
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void mg(gb.time.Server* p0);
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    [return: MarshalAs (UnmanagedType.U1)]
    public static extern bool mh(gb.time.Timer* p0);
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern gb.time.Timer* mi(gb.time.Timer* p0, gb.time.Timer* p1);
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern gb.time.Timer* mj(gb.time.Timer* p0, gb.time.Timer* p1, gb.time.Timer* p2);
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern float mk(gb.time.Timer* p0, float p1);
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int ml();
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void mm();
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void mn(gb.time.Timer* p0);
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int mo(void* p0, uint p1, void* p2);
    
    /// <summary>
    /// A V3 is three floats at offsets 0, 4 and 8. Every function here relies on that layout and
    /// returns its target pointer so calls can be chained.
    /// </summary>
    [SpecialName]
    public static gb.math.V3* ew(gb.math.V3* i, float x, float y, float z)
    {
        float* xField = ((float*)(((byte*)i)));
        *xField = x;
        
        float* yField = ((float*)(((byte*)i) + 4));
        *yField = y;
        
        float* zField = ((float*)(((byte*)i) + 8));
        *zField = z;
        return i;
    }
    
    [SpecialName]
    public static gb.math.V3* ew(gb.math.V3* i, gb.math.V3* v)
    {
        float* xField = ((float*)(((byte*)i)));
        *xField = *((float*)(((byte*)v)));
        
        float* yField = ((float*)(((byte*)i) + 4));
        *yField = *((float*)(((byte*)v) + 4));
        
        float* zField = ((float*)(((byte*)i) + 8));
        *zField = *((float*)(((byte*)v) + 8));
        return i;
    }
    
    public static void ex(gb.math.V3* i)
    {
        float* xField = ((float*)(((byte*)i)));
        *xField = 0f;
        
        float* yField = ((float*)(((byte*)i) + 4));
        *yField = 0f;
        
        float* zField = ((float*)(((byte*)i) + 8));
        *zField = 0f;
    }
    
    [SpecialName]
    public static gb.math.V4* fa(gb.math.V4* i, float x, float y, float z, float w)
    {
        float* xField = ((float*)(((byte*)i)));
        *xField = x;
        
        float* yField = ((float*)(((byte*)i) + 4));
        *yField = y;
        
        float* zField = ((float*)(((byte*)i) + 8));
        *zField = z;
        
        float* wField = ((float*)(((byte*)i) + 12));
        *wField = w;
        return i;
    }
    
    [SpecialName]
    public static gb.math.V4* fa(gb.math.V4* i, gb.math.V4* v)
    {
        float* xField = ((float*)(((byte*)i)));
        *xField = *((float*)(((byte*)v)));
        
        float* yField = ((float*)(((byte*)i) + 4));
        *yField = *((float*)(((byte*)v) + 4));
        
        float* zField = ((float*)(((byte*)i) + 8));
        *zField = *((float*)(((byte*)v) + 8));
        
        float* wField = ((float*)(((byte*)i) + 12));
        *wField = *((float*)(((byte*)v) + 12));
        return i;
    }
    
    /// <summary>
    /// Copies x, y and z from a V3 and takes w from the separate argument.
    /// </summary>
    [SpecialName]
    public static gb.math.V4* fa(gb.math.V4* i, gb.math.V3* v, float w)
    {
        float* xField = ((float*)(((byte*)i)));
        *xField = *((float*)(((byte*)v)));
        
        float* yField = ((float*)(((byte*)i) + 4));
        *yField = *((float*)(((byte*)v) + 4));
        
        float* zField = ((float*)(((byte*)i) + 8));
        *zField = *((float*)(((byte*)v) + 8));
        
        float* wField = ((float*)(((byte*)i) + 12));
        *wField = w;
        return i;
    }
    
    /// <summary>
    /// Unlike ex, this sets w to 1 rather than 0, so the result is (0, 0, 0, 1).
    /// </summary>
    public static void fb(gb.math.V4* i)
    {
        float* xField = ((float*)(((byte*)i)));
        *xField = 0f;
        
        float* yField = ((float*)(((byte*)i) + 4));
        *yField = 0f;
        
        float* zField = ((float*)(((byte*)i) + 8));
        *zField = 0f;
        
        float* wField = ((float*)(((byte*)i) + 12));
        *wField = 1f;
    }
    
    [SpecialName]
    public static gb.math.Mat44* fc(gb.math.Mat44* i, gb.math.Mat44* unnamed0)
    {
        // row starts 8 bytes into the matrix, so the writes at -8, -4, 0 and +4 cover the x, y, z
        // and w floats of each 16-byte row.
        gb.math.Mat44* row = (gb.math.Mat44*) (((byte*)i) + 8);
        {
            // Four passes, one per row. Each row is set to (0, 0, 0, 1) before fd runs on the
            // matrix and the second argument.
            uint remaining = 4U;
            do
            {
                float* xField = ((float*)(((byte*)row) - 8));
                *xField = 0f;
                
                float* yField = ((float*)(((byte*)row) - 4));
                *yField = 0f;
                
                float* zField = ((float*)(((byte*)row)));
                *zField = 0f;
                
                float* wField = ((float*)(((byte*)row) + 4));
                *wField = 1f;
                
                row = (gb.math.Mat44*) (((byte*)row) + 16);
                remaining = (remaining - 1);
            }
            while (remaining > 0);
        }
        fd(i, unnamed0);
        return i;
    }
    
    public static gb.math.V3* fe(gb.math.Mat44* m, gb.math.V3* t, int i)
    {
        // Rows are 16 bytes, so row i starts at i*16; i = 2 gives byte 32. i is not checked, so it
        // must be 0 through 3.
        gb.math.Mat44* row = (gb.math.Mat44*) ((byte*)m + (i * 16));
        float y;
        // Only x, y and z of the row go into t; the w float at +12 is never read.
        float z = *((float*)(((byte*)row) + 8));
        {
            y = *((float*)(((byte*)row) + 4));
        }
        *((float*)t) = *((float*)row);
        
        float* yField = ((float*)(((byte*)t) + 4));
        *yField = y;
        
        float* zField = ((float*)(((byte*)t) + 8));
        *zField = z;
        return t;
    }
    
    /// <summary>
    /// Placement form: returns the given address unchanged and allocates nothing.
    /// </summary>
    public static void* @new(uint unnamed0, void* _Where)
    {
        return _Where;
    }
    
    /// <summary>
    /// The message text lives in the object starting at byte 12, and lb reads the characters from
    /// there.
    /// </summary>
    public static sbyte* fi(std.logic_error* i)
    {
        return lb((std.d*)(((byte*)i) + 12));
    }
    
    public static sbyte* fq(std.runtime_error* i)
    {
        return lb((std.d*)(((byte*)i) + 12));
    }
    
    [SpecialName]
    public static std.b* fy(std.b* i, std.b* unnamed0)
    {
        return i;
    }
    
    [SpecialName]
    public static std.c* fz(std.c* i, std.c* unnamed0)
    {
        return i;
    }
    
    public static std.e* ga(std.h* i, std.e* m)
    {
        int* slot = ((int*)m);
        *slot = *((int*)(((byte*)i) + 4));
        return m;
    }
    
    public static uint gc(std.h* i)
    {
        // Element count is (last - first) / 4; first = 1000 and last = 1012 give 3. A null first
        // pointer means the count is 0.
        uint first = (uint)*((int*)(((byte*)i) + 4));
        int count;
        if (first == 0U)
        {
            count = 0;
        }
        else
        {
            count = (*((int*)(((byte*)i) + 8)) - (int)first) >> 2;
        }
        return (uint)count;
    }
    
    public static uint gd(std.h* i)
    {
        // Largest element count for 4-byte elements, about 2^32 / 4, so count * 4 cannot overflow
        // a 32-bit size.
        return 1073741823U;
    }
    
    public static uint ge(std.j* i)
    {
        // Same count rule as gc: a null first pointer gives 0, otherwise the byte distance from
        // first to last divided by 4.
        uint first = (uint)*((int*)(((byte*)i) + 4));
        int count;
        if (first == 0U)
        {
            count = 0;
        }
        else
        {
            count = (*((int*)(((byte*)i) + 8)) - (int)first) >> 2;
        }
        return (uint)count;
    }
    
    [SpecialName]
    public static std.g* gf(std.g* i, std.g* unnamed0)
    {
        return i;
    }
    
    public static uint* gg(std.g* i, uint _Count, void* unnamed1)
    {
        // Shifting left by 2 gives the size in bytes for 4-byte elements. The count is not
        // checked, so a count above 1073741823 would wrap.
        return (uint*)@new(_Count << 2);
    }
    
    public static void gh(std.g* i, uint* _Ptr, uint unnamed1)
    {
        delete((void*)_Ptr);
    }
    
    public static uint gi(std.g* i)
    {
        return 1073741823U;
    }
    
    /// <summary>
    /// Sets up a buffer of 4-byte slots. The first, last and end pointers live at offsets 4, 8 and
    /// 12, and all three are zeroed first so the object is valid on every return path.
    /// </summary>
    [return: MarshalAs (UnmanagedType.U1)]
    public static bool gk(std.h* i, uint _Capacity)
    {
        int* firstSlot = ((int*)(((byte*)i) + 4));
        *firstSlot = 0;
        
        int* lastSlot = ((int*)(((byte*)i) + 8));
        *lastSlot = 0;
        
        int* endSlot = ((int*)(((byte*)i) + 12));
        *endSlot = 0;
        // A capacity of 0 returns false and leaves the buffer empty with all pointers zero.
        if (_Capacity == 0U)
        {
            return false;
        }
        else
        {
            // 1073741823 is the largest count of 4-byte elements gd reports. Above it, gn is
            // called instead of allocating, and the function still returns true.
            if (1073741823U < _Capacity)
            {
                gn(i);
            }
            else
            {
                int buffer;
                {
                    // The byte size is capacity * 4; for example a capacity of 10 asks for 40
                    // bytes, and end is set to buffer + 40.
                    uint size = (_Capacity * 4);
                    // Addresses are held as 32-bit ints here, so this layout assumes a 32-bit
                    // process.
                    buffer = (int)@new(size);
                }
                int* newFirst = ((int*)(((byte*)i) + 4));
                *newFirst = buffer;
                
                int* newLast = ((int*)(((byte*)i) + 8));
                *newLast = buffer;
                
                int* newEnd = ((int*)(((byte*)i) + 12));
                *newEnd = (int)((_Capacity * 4) + buffer);
            }
            return true;
        }
    }
    
    public static void gl(std.h* i, uint* _First, uint* _Last)
    {
    }
    
    public static void gm(std.h* i)
    {
        // The buffer is freed only when first is non-null. The three pointers are zeroed
        // afterwards either way, so a second call does nothing.
        uint first = (uint)*((int*)(((byte*)i) + 4));
        {
            if (first != 0U)
            {
                delete((void*)first);
            }
        }
        int* firstSlot = ((int*)(((byte*)i) + 4));
        *firstSlot = 0;
        
        int* lastSlot = ((int*)(((byte*)i) + 8));
        *lastSlot = 0;
        
        int* endSlot = ((int*)(((byte*)i) + 12));
        *endSlot = 0;
    }
    
    [SpecialName]
    public static std.l* go(std.l* i, std.g* _Al)
    {
        return i;
    }
    
    [SpecialName]
    public static std.f* gp(std.f* i, std.f* _Iter)
    {
        int* slot = ((int*)i);
        *slot = *((int*)_Iter);
        return i;
    }
    
    public static uint* gq(std.f* i)
    {
        return (uint*)*((int*)i);
    }
    
    [SpecialName]
    public static std.e* gr(std.e* i, uint* _Ptr)
    {
        int* slot = ((int*)i);
        *slot = (int)_Ptr;
        return i;
    }
    
    public static std.e* gs(std.h* i, std.e* m)
    {
        int* slot = ((int*)m);
        *slot = *((int*)(((byte*)i) + 8));
        return m;
    }
    
    public static uint* gt(uint _Count, uint* unnamed1)
    {
        return (uint*)@new(_Count << 2);
    }
    
    public static uint* gu(std.h* i, std.e _First, std.e _Last, uint* _Ptr)
    {
        return gw(_First, _Last, _Ptr, (std.g*) i);
    }
    
    public static void gv(uint* _First, uint* _Last, std.g* _Al)
    {
    }
    
    public static uint* gw(std.e _First, std.e _Last, uint* _Dest, std.g* _Al)
    {
        std._Nonscalar_ptr_iterator_tag tag, tagCopy = tag;
        return he(_First, _Last, _Dest, _Al, tagCopy);
    }
    
    public static std._Nonscalar_ptr_iterator_tag gx(std.e* unnamed0, uint** unnamed1)
    {
        std._Nonscalar_ptr_iterator_tag tag;
        return tag;
    }
    
    public static std._Nonscalar_ptr_iterator_tag gx(uint** unnamed0, uint** unnamed1)
    {
        std._Nonscalar_ptr_iterator_tag tag;
        return tag;
    }
    
    public static void gv(uint* _First, uint* _Last, std.g* _Al, std._Nonscalar_ptr_iterator_tag unnamed3)
    {
    }
    
    /// <summary>
    /// A null target skips the copy, so a failed allocation does not lead to a write.
    /// </summary>
    public static void gy(std.g* i, uint* _Ptr, uint* _Val)
    {
        if (_Ptr != null)
        {
            int* slot = ((int*)_Ptr);
            *slot = *((int*)_Val);
        }
    }
    
    public static void gz(std.g* i, uint* _Ptr)
    {
    }
    
    [SpecialName]
    public static uint* ha(std.e* i)
    {
        return (uint*)*((int*)i);
    }
    
    public static std.e* hb(std.e* i)
    {
        int* slot = ((int*)i);
        *slot = *((int*)i) + 4;
        return i;
    }
    
    [return: MarshalAs (UnmanagedType.U1)]
    public static bool hc(std.e* i, std.e* _Right)
    {
        return *((int*)i) == *((int*)_Right);
    }
    
    [return: MarshalAs (UnmanagedType.U1)]
    public static bool hd(std.e* i, std.e* _Right)
    {
        int result;
        if (*((int*)i) == *((int*)_Right))
        {
            result = 0;
        }
        else
        {
            result = 1;
        }
        return result != 0;
    }
    
    public static void hf(uint* _Ptr, uint* _Val)
    {
        if (_Ptr != null)
        {
            int* slot = ((int*)_Ptr);
            *slot = *((int*)_Val);
        }
    }
    
    public static void hg(uint* _Ptr)
    {
    }
    
    public static gb.graphics.Motion** hm(std.j* i, uint _Off)
    {
        // Element address is first + off*4; off = 5 gives first + 20. No bounds check is done.
        return (gb.graphics.Motion**) ((int)(_Off * 4) + *((int*)(((byte*)i) + 4)));
    }
    
    public static std.q* hn(std.j* i, std.q* m)
    {
        int* slot = ((int*)m);
        *slot = *((int*)(((byte*)i) + 4));
        return m;
    }
    
    [SpecialName]
    public static gb.graphics.Motion** ho(std.q* i)
    {
        return (gb.graphics.Motion**)*((int*)i);
    }
    
    /// <summary>
    /// Moves the iterator by whole 4-byte elements, so off = -1 steps back one element.
    /// </summary>
    public static std.q* hp(std.q* i, std.q* m, int _Off)
    {
        int* slot = ((int*)m);
        *slot = (_Off * 4) + *((int*)i);
        return m;
    }
    
    [SpecialName]
    public static std.q* hq(std.q* i, gb.graphics.Motion** _Ptr)
    {
        int* slot = ((int*)i);
        *slot = (int)_Ptr;
        return i;
    }
    
    public static float hs(gb.graphics.VertexModelState* i)
    {
        // Reads the float stored at byte 104 of the model state.
        return *((float*)(((byte*)i) + 104));
    }
    
    /// <summary>
    /// Low bit 1 of the flag means the object's own memory is freed after cleanup, and is not freed
    /// without it. The returned pointer must not be used once that memory has been freed.
    /// </summary>
    public static void* hv(gb.md2.Md2* i, uint unnamed0)
    {
        hw(i);
        {
            if ((unnamed0 & 1U) != 0)
            {
                delete((void*)i);
            }
        }
        return (void*)i;
    }
    
    /// <summary>
    /// The frames are destroyed one by one, each freeing its own vertex buffer, before the array
    /// itself is freed. The pointers are then zeroed so a repeat call does not free twice.
    /// </summary>
    public static void hx(std.r* i)
    {
        uint first = (uint)*((int*)(((byte*)i) + 4));
        {
            if (first != 0U)
            {
                std._Nonscalar_ptr_iterator_tag tag, tagCopy = tag;
                gv((gb.md2.Frame*)first, (gb.md2.Frame*)*((int*)(((byte*)i) + 8)), (std.u*) i, tagCopy);
                delete((void*)*((int*)(((byte*)i) + 4)));
            }
        }
        int* firstSlot = ((int*)(((byte*)i) + 4));
        *firstSlot = 0;
        
        int* lastSlot = ((int*)(((byte*)i) + 8));
        *lastSlot = 0;
        
        int* endSlot = ((int*)(((byte*)i) + 12));
        *endSlot = 0;
    }
    
    /// <summary>
    /// Same order as for frames: each 20-byte command releases its vertex buffer first, then the
    /// array is freed and the pointers are cleared.
    /// </summary>
    public static void hy(std.s* i)
    {
        uint first = (uint)*((int*)(((byte*)i) + 4));
        {
            if (first != 0U)
            {
                std._Nonscalar_ptr_iterator_tag tag, tagCopy = tag;
                gv((gb.md2.GLCommand*)first, (gb.md2.GLCommand*)*((int*)(((byte*)i) + 8)), (std.aa*) i, tagCopy);
                delete((void*)*((int*)(((byte*)i) + 4)));
            }
        }
        int* firstSlot = ((int*)(((byte*)i) + 4));
        *firstSlot = 0;
        
        int* lastSlot = ((int*)(((byte*)i) + 8));
        *lastSlot = 0;
        
        int* endSlot = ((int*)(((byte*)i) + 12));
        *endSlot = 0;
    }
    
    public static void hz(std.r* i)
    {
        uint first = (uint)*((int*)(((byte*)i) + 4));
        {
            if (first != 0U)
            {
                std._Nonscalar_ptr_iterator_tag tag, tagCopy = tag;
                gv((gb.md2.Frame*)first, (gb.md2.Frame*)*((int*)(((byte*)i) + 8)), (std.u*) i, tagCopy);
                delete((void*)*((int*)(((byte*)i) + 4)));
            }
        }
        int* firstSlot = ((int*)(((byte*)i) + 4));
        *firstSlot = 0;
        
        int* lastSlot = ((int*)(((byte*)i) + 8));
        *lastSlot = 0;
        
        int* endSlot = ((int*)(((byte*)i) + 12));
        *endSlot = 0;
    }
    
    public static void ia(std.s* i)
    {
        uint first = (uint)*((int*)(((byte*)i) + 4));
        {
            if (first != 0U)
            {
                std._Nonscalar_ptr_iterator_tag tag, tagCopy = tag;
                gv((gb.md2.GLCommand*)first, (gb.md2.GLCommand*)*((int*)(((byte*)i) + 8)), (std.aa*) i, tagCopy);
                delete((void*)*((int*)(((byte*)i) + 4)));
            }
        }
        int* firstSlot = ((int*)(((byte*)i) + 4));
        *firstSlot = 0;
        
        int* lastSlot = ((int*)(((byte*)i) + 8));
        *lastSlot = 0;
        
        int* endSlot = ((int*)(((byte*)i) + 12));
        *endSlot = 0;
    }
    
    public static void ib(std.r* i, gb.md2.Frame* _First, gb.md2.Frame* _Last)
    {
        std._Nonscalar_ptr_iterator_tag tag, tagCopy = tag;
        gv(_First, _Last, (std.u*) i, tagCopy);
    }
    
    public static void ic(std.u* i, gb.md2.Frame* _Ptr, uint unnamed1)
    {
        delete((void*)_Ptr);
    }
    
    public static void ie(std.s* i, gb.md2.GLCommand* _First, gb.md2.GLCommand* _Last)
    {
        std._Nonscalar_ptr_iterator_tag tag, tagCopy = tag;
        gv(_First, _Last, (std.aa*) i, tagCopy);
    }
    
    public static void ig(std.aa* i, gb.md2.GLCommand* _Ptr, uint unnamed1)
    {
        delete((void*)_Ptr);
    }
    
    public static void gv(gb.md2.Frame* _First, gb.md2.Frame* _Last, std.u* _Al)
    {
        std._Nonscalar_ptr_iterator_tag tag, tagCopy = tag;
        gv(_First, _Last, _Al, tagCopy);
    }
    
    public static void gv(gb.md2.GLCommand* _First, gb.md2.GLCommand* _Last, std.aa* _Al)
    {
        std._Nonscalar_ptr_iterator_tag tag, tagCopy = tag;
        gv(_First, _Last, _Al, tagCopy);
    }
    
    public static std._Nonscalar_ptr_iterator_tag gx(gb.md2.Frame** unnamed0, gb.md2.Frame** unnamed1)
    {
        std._Nonscalar_ptr_iterator_tag tag;
        return tag;
    }
    
    /// <summary>
    /// Frames are 32 bytes apart. The loop runs only while first differs from last, so an empty
    /// range does nothing; last must be reachable from first in 32-byte steps.
    /// </summary>
    public static void gv(gb.md2.Frame* _First, gb.md2.Frame* _Last, std.u* _Al, std._Nonscalar_ptr_iterator_tag unnamed3)
    {
        if ((IntPtr)_First != (IntPtr)_Last)
        {
            do
            {
                {
                    il(_First);
                    _First = (gb.md2.Frame*) (((byte*)_First) + 32);
                }
            }
            while ((IntPtr)_First != (IntPtr)_Last);
        }
    }
    
    public static std._Nonscalar_ptr_iterator_tag gx(gb.md2.GLCommand** unnamed0, gb.md2.GLCommand** unnamed1)
    {
        std._Nonscalar_ptr_iterator_tag tag;
        return tag;
    }
    
    /// <summary>
    /// Commands are 20 bytes apart; the same empty-range rule and step alignment apply as for
    /// frames.
    /// </summary>
    public static void gv(gb.md2.GLCommand* _First, gb.md2.GLCommand* _Last, std.aa* _Al, std._Nonscalar_ptr_iterator_tag unnamed3)
    {
        if ((IntPtr)_First != (IntPtr)_Last)
        {
            do
            {
                {
                    im(_First);
                    _First = (gb.md2.GLCommand*) (((byte*)_First) + 20);
                }
            }
            while ((IntPtr)_First != (IntPtr)_Last);
        }
    }
    
    public static void ih(std.u* i, gb.md2.Frame* _Ptr)
    {
        il(_Ptr);
    }
    
    public static void ii(std.aa* i, gb.md2.GLCommand* _Ptr)
    {
        im(_Ptr);
    }
    
    public static void hg(gb.md2.Frame* _Ptr)
    {
        il(_Ptr);
    }
    
    public static void hg(gb.md2.GLCommand* _Ptr)
    {
        im(_Ptr);
    }
    
    /// <summary>
    /// Frees the frame's vertices; the frame memory itself is freed only when bit 1 of the flag is
    /// set.
    /// </summary>
    public static void* ij(gb.md2.Frame* i, uint unnamed0)
    {
        il(i);
        {
            if ((unnamed0 & 1U) != 0)
            {
                delete((void*)i);
            }
        }
        return (void*)i;
    }
    
    public static void* ik(gb.md2.GLCommand* i, uint unnamed0)
    {
        im(i);
        {
            if ((unnamed0 & 1U) != 0)
            {
                delete((void*)i);
            }
        }
        return (void*)i;
    }
    
    /// <summary>
    /// A frame holds its vertex buffer at byte 16, and that buffer has its first, last and end
    /// pointers at +4, +8 and +12 like the other buffers here.
    /// </summary>
    public static void il(gb.md2.Frame* i)
    {
        gb.md2.Frame* vertices = (gb.md2.Frame*) (((byte*)i) + 16);
        {
            uint first = (uint)*((int*)(((byte*)vertices) + 4));
            {
                if (first != 0U)
                {
                    delete((void*)first);
                }
            }
        }
        int* firstSlot = ((int*)(((byte*)vertices) + 4));
        *firstSlot = 0;
        
        int* lastSlot = ((int*)(((byte*)vertices) + 8));
        *lastSlot = 0;
        
        int* endSlot = ((int*)(((byte*)vertices) + 12));
        *endSlot = 0;
    }
    
    /// <summary>
    /// A command holds its vertex buffer at byte 4; releasing it follows the same free-then-zero
    /// order.
    /// </summary>
    public static void im(gb.md2.GLCommand* i)
    {
        gb.md2.GLCommand* vertices = (gb.md2.GLCommand*) (((byte*)i) + 4);
        {
            uint first = (uint)*((int*)(((byte*)vertices) + 4));
            {
                if (first != 0U)
                {
                    delete((void*)first);
                }
            }
        }
        int* firstSlot = ((int*)(((byte*)vertices) + 4));
        *firstSlot = 0;
        
        int* lastSlot = ((int*)(((byte*)vertices) + 8));
        *lastSlot = 0;
        
        int* endSlot = ((int*)(((byte*)vertices) + 12));
        *endSlot = 0;
    }
    
    public static void ip(std.ab* i)
    {
        uint first = (uint)*((int*)(((byte*)i) + 4));
        {
            if (first != 0U)
            {
                delete((void*)first);
            }
        }
        int* firstSlot = ((int*)(((byte*)i) + 4));
        *firstSlot = 0;
        
        int* lastSlot = ((int*)(((byte*)i) + 8));
        *lastSlot = 0;
        
        int* endSlot = ((int*)(((byte*)i) + 12));
        *endSlot = 0;
    }
    
    public static void iq(std.ac* i)
    {
        uint first = (uint)*((int*)(((byte*)i) + 4));
        {
            if (first != 0U)
            {
                delete((void*)first);
            }
        }
        int* firstSlot = ((int*)(((byte*)i) + 4));
        *firstSlot = 0;
        
        int* lastSlot = ((int*)(((byte*)i) + 8));
        *lastSlot = 0;
        
        int* endSlot = ((int*)(((byte*)i) + 12));
        *endSlot = 0;
    }
    
    public static void ir(std.ab* i)
    {
        uint first = (uint)*((int*)(((byte*)i) + 4));
        {
            if (first != 0U)
            {
                delete((void*)first);
            }
        }
        int* firstSlot = ((int*)(((byte*)i) + 4));
        *firstSlot = 0;
        
        int* lastSlot = ((int*)(((byte*)i) + 8));
        *lastSlot = 0;
        
        int* endSlot = ((int*)(((byte*)i) + 12));
        *endSlot = 0;
    }
    
    public static void it(std.ac* i)
    {
        uint first = (uint)*((int*)(((byte*)i) + 4));
        {
            if (first != 0U)
            {
                delete((void*)first);
            }
        }
        int* firstSlot = ((int*)(((byte*)i) + 4));
        *firstSlot = 0;
        
        int* lastSlot = ((int*)(((byte*)i) + 8));
        *lastSlot = 0;
        
        int* endSlot = ((int*)(((byte*)i) + 12));
        *endSlot = 0;
    }
    
    public static void iu(std.ab* i, gb.md2.TriVert* _First, gb.md2.TriVert* _Last)
    {
    }
    
    public static void iv(std.ad* i, gb.md2.TriVert* _Ptr, uint unnamed1)
    {
        delete((void*)_Ptr);
    }
    
    public static void iw(std.ac* i, gb.md2.CommandVert* _First, gb.md2.CommandVert* _Last)
    {
    }
    
    public static void ix(std.ae* i, gb.md2.CommandVert* _Ptr, uint unnamed1)
    {
        delete((void*)_Ptr);
    }
    
    public static void gv(gb.md2.TriVert* _First, gb.md2.TriVert* _Last, std.ad* _Al)
    {
    }
    
    public static void gv(gb.md2.CommandVert* _First, gb.md2.CommandVert* _Last, std.ae* _Al)
    {
    }
    
    public static std._Nonscalar_ptr_iterator_tag gx(gb.md2.TriVert** unnamed0, gb.md2.TriVert** unnamed1)
    {
        std._Nonscalar_ptr_iterator_tag tag;
        return tag;
    }
    
    public static void gv(gb.md2.TriVert* _First, gb.md2.TriVert* _Last, std.ad* _Al, std._Nonscalar_ptr_iterator_tag unnamed3)
    {
    }
    
    public static std._Nonscalar_ptr_iterator_tag gx(gb.md2.CommandVert** unnamed0, gb.md2.CommandVert** unnamed1)
    {
        std._Nonscalar_ptr_iterator_tag tag;
        return tag;
    }
    
    public static void gv(gb.md2.CommandVert* _First, gb.md2.CommandVert* _Last, std.ae* _Al, std._Nonscalar_ptr_iterator_tag unnamed3)
    {
    }
    
    public static void iy(std.ad* i, gb.md2.TriVert* _Ptr)
    {
    }
    
    public static void iz(std.ae* i, gb.md2.CommandVert* _Ptr)
    {
    }
    
    public static void hg(gb.md2.TriVert* _Ptr)
    {
    }
    
    public static void hg(gb.md2.CommandVert* _Ptr)
    {
    }
    
    public static void delete(void* unnamed0, void* unnamed1)
    {
    }
    
    public static void ja()
    {
        me(eu);
    }
    
    public static int jb()
    {
        // Reads the same int at byte 840 that decides whether jk and ju may reset timers.
        return *((int*)(((byte*)eu) + 840));
    }
    
    public static void jc()
    {
        mf(eu);
    }
    
    public static void jd()
    {
        mg(eu);
    }
    
    public static float je()
    {
        // The server keeps a float at byte 0 and another at byte 4; je and jf return them.
        return *((float*)eu);
    }
    
    public static float jf()
    {
        return *((float*)(((byte*)eu) + 4));
    }
    
    public static int jg()
    {
        // Returns the int stored at byte 832 of the shared server.
        return *((int*)(((byte*)eu) + 832));
    }
    
    /// <summary>
    /// Returns 1 or 0 as an int, not a bool, so the result can cross the native boundary as a plain
    /// integer.
    /// </summary>
    public static int jh(int t)
    {
        int result;
        if (t >= 0)
        {
            if (t <= 99)
            {
                // Timer slots start at byte 24 of the server and are 8 bytes each, so slot t is at
                // 24 + t*8; for example t = 3 lands at byte 48. Only indices 0 through 99 are
                // read, and any other value reports 0 rather than touching memory.
                if (mh((gb.time.Timer*) ((t * 8) + (((byte*)eu) + 24))))
                {
                    result = 1;
                }
                else
                {
                    result = 0;
                }
            }
            else
            {
                result = 0;
            }
        }
        else
        {
            result = 0;
        }
        return result;
    }
    
    public static int ji()
    {
        return js(eu);
    }
    
    public static void jk(int t)
    {
        // An index of -1 is skipped without any change. Other indices are not range-checked here,
        // so the caller must pass 0 through 99.
        if (t != -1)
        {
            // The timer is only reset while the int at byte 840 is zero; when that flag is set,
            // the call does nothing.
            if (*((int*)(((byte*)eu) + 840)) == 0)
            {
                // Copies the timer at byte 16 of the server into slot t, which restarts that slot
                // from the server's current timer.
                mi((gb.time.Timer*) ((t * 8) + (((byte*)eu) + 24)), (gb.time.Timer*) (((byte*)eu) + 16));
            }
        }
    }
    
    public static int jm(int t, float seconds)
    {
        int result;
        // Returns 1 once the value from jl for this timer has reached the given seconds. Equality
        // counts as reached, so a threshold of 0 is met at once.
        if (jl(t) >= seconds)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result;
    }
    
    /// <summary>
    /// Same read as jb, but on a given server rather than the shared one.
    /// </summary>
    public static int jn(gb.time.Server* i)
    {
        return *((int*)(((byte*)i) + 840));
    }
    
    public static float jo(gb.time.Server* i)
    {
        return *((float*)i);
    }
    
    public static float jp(gb.time.Server* i)
    {
        return *((float*)(((byte*)i) + 4));
    }
    
    public static int jq(gb.time.Server* i)
    {
        return *((int*)(((byte*)i) + 832));
    }
    
    public static int jr(gb.time.Server* i, int t)
    {
        if (t >= 0)
        {
            if (t <= 99)
            {
                // Same slot layout as the global form: byte 24 plus 8 bytes per index, limited to
                // 0 through 99; out-of-range indices fall through to 0.
                if (mh((gb.time.Timer*) ((t * 8) + (((byte*)i) + 24))))
                {
                    return 1;
                }
            }
        }
        return 0;
    }
    
    public static void ju(gb.time.Server* i, int t)
    {
        if (t != -1)
        {
            // Same rule as the global form: -1 is ignored, and the reset happens only while the
            // int at byte 840 is zero.
            if (*((int*)(((byte*)i) + 840)) == 0)
            {
                mi((gb.time.Timer*) ((t * 8) + (((byte*)i) + 24)), (gb.time.Timer*) (((byte*)i) + 16));
            }
        }
    }
    
    public static int jw(gb.time.Server* i, int t, float seconds)
    {
        int result;
        // Same test as the global form, on timer t of the given server.
        if (jv(i, t) >= seconds)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result;
    }
    
    public static uint jx(std.af* i)
    {
        return (uint)*((int*)(((byte*)i) + 8));
    }
    
    [return: MarshalAs (UnmanagedType.U1)]
    public static bool jy(std.af* i)
    {
        // The list is empty when the size at byte 8 is zero.
        return *((int*)(((byte*)i) + 8)) == 0;
    }
    
    public static std.af.iterator* kc(std.af* i, std.af.iterator* m)
    {
        int* slot = ((int*)m);
        *slot = *((int*)(((byte*)i) + 4));
        return m;
    }
    
    public static int* kf(std.af.iterator* i)
    {
        // The list node's value sits at byte 8, after the next and prev links at 0 and 4.
        return (int*) (*((int*)i) + 8);
    }
    
    public static std.ag._Node** kh(std.ag._Node* _Pnode)
    {
        return (std.ag._Node**)_Pnode;
    }
    
    public static std.ag._Node** ki(std.ag._Node* _Pnode)
    {
        return (std.ag._Node**) (((byte*)_Pnode) + 4);
    }
    
    public static int* kj(std.ag._Node* _Pnode)
    {
        return (int*) (((byte*)_Pnode) + 8);
    }
    
    public static void km(std.ai* i, std.ag._Node* _Ptr, uint unnamed1)
    {
        delete((void*)_Ptr);
    }
    
    public static void kn(std.ai* i, std.ag._Node* _Ptr)
    {
    }
    
    public static std.ag._Node* ko(std.af.const_iterator* i)
    {
        return (std.ag._Node*)*((int*)i);
    }
    
    [SpecialName]
    public static std.af.iterator* kp(std.af.iterator* i, std.ag._Node* _Pnode)
    {
        int* slot = ((int*)i);
        *slot = (int)_Pnode;
        return i;
    }
    
    public static uint kr(std.af* i)
    {
        return 1073741823U;
    }
    
    /// <summary>
    /// Each list node takes 12 bytes: next, prev and a 4-byte value; a count of 3 asks for 36
    /// bytes.
    /// </summary>
    public static std.ag._Node* ks(std.ai* i, uint _Count, void* unnamed1)
    {
        return (std.ag._Node*)@new(_Count * 12);
    }
    
    [SpecialName]
    public static std.ag._Node* kt(std.ag._Node* i, std.ag._Node* _Nextarg, std.ag._Node* _Prevarg, int* _Myvalarg)
    {
        // Fills next, prev and the copied value in node order. The target memory is written
        // without being cleared first.
        std.ag._Node** nextSlot = (std.ag._Node**)(int) i;
        *nextSlot = _Nextarg;
        
        std.ag._Node** prevSlot = (std.ag._Node**) (((byte*)i) + 4);
        *prevSlot = _Prevarg;
        
        int* valueSlot = ((int*) (((byte*)i) + 8));
        *valueSlot = *((int*)_Myvalarg);
        return i;
    }
    
    [SpecialName]
    public static std.af.const_iterator* ku(std.af.const_iterator* i, std.ag._Node* _Pnode)
    {
        int* slot = ((int*)i);
        *slot = (int)_Pnode;
        return i;
    }
    
    public static uint kv(std.aj* i)
    {
        return 1073741823U;
    }
    
    public static void hg(std.ag._Node* _Ptr)
    {
    }
    
    public static std.ag._Node* gt(uint _Count, std.ag._Node* unnamed1)
    {
        return (std.ag._Node*)@new(_Count * 12);
    }
}
