/*
 * Module holds two kinds of members: entry points into native code, and managed helpers that read
 * and write native objects by byte offset. The helpers cover several layouts: V3 and V4 values
 * with floats every 4 bytes, a Mat44 of four 16-byte rows, vectors keeping first, last and end
 * pointers at bytes 4, 8 and 12, list nodes of 12 bytes, and a time server whose timers sit in
 * 8-byte slots from byte 24. Pointers are stored and compared as 32-bit ints, so every offset here
 * assumes 4-byte addresses. _Buy fills a vector's slots from @new, and _Tidy or dtor hand the
 * buffer back to delete and zero the slots. The timer helpers without a server argument all act on
 * the shared timeServer; each has a twin that takes the server explicitly.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal unsafe partial class Module
{
    /// <summary>
    /// Each extern here is declared with MethodImplOptions.Unmanaged, so a call goes straight into
    /// native code with raw pointers and integers. PreserveSig passes the native return value back
    /// unchanged, and SuppressUnmanagedCodeSecurity skips the runtime's security stack walk on
    /// every call.
    /// </summary>
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SpecialName, SuppressUnmanagedCodeSecurity]
    public static extern std.basic_string* ctor(std.basic_string* p0, std.basic_string* p1);
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SpecialName, SuppressUnmanagedCodeSecurity]
    public static extern exception* ctor(exception* p0);
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void kz(exception* p0);
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void la(std.basic_string* p0);
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern sbyte* c_str(std.basic_string* p0);
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void delete(void* p0);
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void lc(void* p0);
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SpecialName, SuppressUnmanagedCodeSecurity]
    public static extern exception* ctor(exception* p0, exception* p1);
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern gb.math.V3* ld(gb.graphics.Model* p0, gb.math.V3* p1);
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern gb.math.V3* le(gb.graphics.Model* p0, gb.math.V3* p1);
    
    /// <summary>
    /// The C++ runtime's throw routine. It takes the exception object and its throw information,
    /// and it does not return normally.
    /// </summary>
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void _CxxThrowException(void* p0, _s__ThrowInfo* p1);
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SpecialName, SuppressUnmanagedCodeSecurity]
    public static extern std.basic_string* ctor(std.basic_string* p0, sbyte* p1);
    
    /// <summary>
    /// Takes a size in bytes. allocate and _Allocate pass _Count &lt;&lt; 2 for uint buffers and
    /// _Count * 12 for list nodes.
    /// </summary>
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void* @new(uint p0);
    
    /// <summary>
    /// These __Cxx entries are the C++ runtime's hooks for registering, sizing, detecting rethrows
    /// of, and filtering C++ exception objects.
    /// </summary>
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
    public static extern uint lj(std.basic_string* p0);
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void lk(uint p0);
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int ll(std.basic_string* p0);
    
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
    public static extern gb.graphics.VertexModel* lw(std.basic_string* p0, int p1);
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int lx(std.basic_string* p0, gb.graphics.VertexModel* p1);
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void ly(gb.graphics.VertexModelState* p0, float p1);
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern float lz(gb.graphics.VertexMotion* p0);
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void ma(gb.graphics.VertexMotion* p0, float p1);
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern gb.graphics.VertexModel* mb(gb.md2.Md2* p0);
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern gb.md2.Md2* mc(std.basic_string* p0);
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern std.basic_string* md(std.basic_string* p0, std.basic_string* p1);
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void me(gb.time.Server* p0);
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void mf(gb.time.Server* p0);
    
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void mg(gb.time.Server* p0);
    
    /// <summary>
    /// The result is marshalled as a single byte. IsTimer turns it into 1 or 0.
    /// </summary>
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    [return: MarshalAs (UnmanagedType.U1)]
    public static extern bool IsRunning(gb.time.Timer* p0);
    
    /// <summary>
    /// ResetTimer uses this overload to copy one Timer over another: the source is the timer at
    /// byte 16 of the server, and the target is one of the numbered slots.
    /// </summary>
    [MethodImpl (MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern gb.time.Timer* op_Assign(gb.time.Timer* p0, gb.time.Timer* p1);
    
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
    /// x, y and z are written at bytes 0, 4 and 8. Returning self lets the call be used inline, for
    /// example as an argument to another helper.
    /// </summary>
    [SpecialName]
    public static gb.math.V3* ctor(gb.math.V3* self, float x, float y, float z)
    {
        float* xField = ((float*)self);
        *xField = x;
        
        float* yField = ((float*)(((byte*)self) + 4));
        *yField = y;
        
        float* zField = ((float*)(((byte*)self) + 8));
        *zField = z;
        return self;
    }
    
    /// <summary>
    /// Copies the three floats one by one from v into self. If v and self are the same address, the
    /// result is unchanged.
    /// </summary>
    [SpecialName]
    public static gb.math.V3* ctor(gb.math.V3* self, gb.math.V3* v)
    {
        float* xField = ((float*)self);
        *xField = *((float*)v);
        
        float* yField = ((float*)(((byte*)self) + 4));
        *yField = *((float*)(((byte*)v) + 4));
        
        float* zField = ((float*)(((byte*)self) + 8));
        *zField = *((float*)(((byte*)v) + 8));
        return self;
    }
    
    /// <summary>
    /// All three components become 0f, unlike the V4 Clear below.
    /// </summary>
    public static void Clear(gb.math.V3* self)
    {
        float* xField = ((float*)self);
        *xField = 0f;
        
        float* yField = ((float*)(((byte*)self) + 4));
        *yField = 0f;
        
        float* zField = ((float*)(((byte*)self) + 8));
        *zField = 0f;
    }
    
    /// <summary>
    /// The same layout as V3 with a fourth float, w, at byte 12, making 16 bytes in all.
    /// </summary>
    [SpecialName]
    public static gb.math.V4* ctor(gb.math.V4* self, float x, float y, float z, float w)
    {
        float* xField = ((float*)self);
        *xField = x;
        
        float* yField = ((float*)(((byte*)self) + 4));
        *yField = y;
        
        float* zField = ((float*)(((byte*)self) + 8));
        *zField = z;
        
        float* wField = ((float*)(((byte*)self) + 12));
        *wField = w;
        return self;
    }
    
    [SpecialName]
    public static gb.math.V4* ctor(gb.math.V4* self, gb.math.V4* v)
    {
        float* xField = ((float*)self);
        *xField = *((float*)v);
        
        float* yField = ((float*)(((byte*)self) + 4));
        *yField = *((float*)(((byte*)v) + 4));
        
        float* zField = ((float*)(((byte*)self) + 8));
        *zField = *((float*)(((byte*)v) + 8));
        
        float* wField = ((float*)(((byte*)self) + 12));
        *wField = *((float*)(((byte*)v) + 12));
        return self;
    }
    
    /// <summary>
    /// Widens a V3 into a V4. For example, v = (1, 2, 3) with w = 1 gives (1, 2, 3, 1), and w = 0
    /// gives (1, 2, 3, 0).
    /// </summary>
    [SpecialName]
    public static gb.math.V4* ctor(gb.math.V4* self, gb.math.V3* v, float w)
    {
        float* xField = ((float*)self);
        *xField = *((float*)v);
        
        float* yField = ((float*)(((byte*)self) + 4));
        *yField = *((float*)(((byte*)v) + 4));
        
        float* zField = ((float*)(((byte*)self) + 8));
        *zField = *((float*)(((byte*)v) + 8));
        
        float* wField = ((float*)(((byte*)self) + 12));
        *wField = w;
        return self;
    }
    
    /// <summary>
    /// Unlike the V3 Clear, this sets w to 1 rather than 0, so the result is (0, 0, 0, 1).
    /// </summary>
    public static void Clear(gb.math.V4* self)
    {
        float* xField = ((float*)self);
        *xField = 0f;
        
        float* yField = ((float*)(((byte*)self) + 4));
        *yField = 0f;
        
        float* zField = ((float*)(((byte*)self) + 8));
        *zField = 0f;
        
        float* wField = ((float*)(((byte*)self) + 12));
        *wField = 1f;
    }
    
    [SpecialName]
    public static gb.math.Mat44* ctor(gb.math.Mat44* self, gb.math.Mat44* _Right)
    {
        // The cursor starts 8 bytes into the matrix, so the offsets -8, -4, 0 and +4 reach the
        // four floats of the current row.
        gb.math.Mat44* row = (gb.math.Mat44*) (((byte*)self) + 8);
        {
            // Four passes, one per row. Each row is set to (0, 0, 0, 1) before op_Assign runs on the
            // matrix and the second argument.
            uint remaining = 4U;
            do
            {
                float* xField = ((float*)(((byte*)row) - 8));
                *xField = 0f;
                
                float* yField = ((float*)(((byte*)row) - 4));
                *yField = 0f;
                
                float* zField = ((float*)row);
                *zField = 0f;
                
                float* wField = ((float*)(((byte*)row) + 4));
                *wField = 1f;
                
                // Steps by 16 bytes, one row of four floats. After four passes all 64 bytes of the
                // matrix have been written.
                row = (gb.math.Mat44*) (((byte*)row) + 16);
                remaining = (remaining - 1);
            }
            while (remaining > 0);
        }
        // op_Assign runs only after the fill loop. Whatever it leaves in self is the constructed
        // value.
        op_Assign(self, _Right);
        return self;
    }
    
    /// <summary>
    /// Row i starts at byte i * 16. Its first three floats are copied into t, and the fourth float
    /// of the row is not read. For example, i = 2 reads bytes 32, 36 and 40. Nothing checks i, so
    /// the caller must keep it between 0 and 3.
    /// </summary>
    public static gb.math.V3* GetRow(gb.math.Mat44* m, gb.math.V3* t, int i)
    {
        gb.math.Mat44* row = (gb.math.Mat44*) ((byte*)m + (i * 16));
        float y;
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
    /// Placement form: it allocates nothing and ignores the size, so construction happens in the
    /// memory the caller passes as _Where. The matching delete near the end of the class likewise
    /// does nothing.
    /// </summary>
    public static void* @new(uint unnamed0, void* _Where)
    {
        return _Where;
    }
    
    /// <summary>
    /// The message text lives in the object starting at byte 12, and c_str reads the characters from
    /// there.
    /// </summary>
    public static sbyte* what(std.logic_error* self)
    {
        return c_str((std.basic_string*)(((byte*)self) + 12));
    }
    
    /// <summary>
    /// Reads the message the same way as the logic_error form, from the string at byte 12.
    /// </summary>
    public static sbyte* what(std.runtime_error* self)
    {
        return c_str((std.basic_string*)(((byte*)self) + 12));
    }
    
    /// <summary>
    /// Copying this type moves no data; the pointer is returned as it is. The std.c copy below
    /// behaves the same way.
    /// </summary>
    [SpecialName]
    public static std.b* ctor(std.b* self, std.b* unnamed0)
    {
        return self;
    }
    
    [SpecialName]
    public static std.c* ctor(std.c* self, std.c* unnamed0)
    {
        return self;
    }
    
    /// <summary>
    /// The iterator is a single int. begin copies the first pointer from byte 4 of the vector into
    /// it.
    /// </summary>
    public static std.vector_uint.iterator* begin(std.vector_uint* self, std.vector_uint.iterator* result)
    {
        int* slot = ((int*)result);
        *slot = *((int*)(((byte*)self) + 4));
        return result;
    }
    
    /// <summary>
    /// The count is the byte distance from first (byte 4) to last (byte 8), divided by 4 through
    /// the shift by 2. For example, first = 1000 and last = 1012 give 12 &gt;&gt; 2 = 3 elements. A
    /// vector whose first pointer is 0 reports 0 without reading last.
    /// </summary>
    public static uint size(std.vector_uint* self)
    {
        uint first = (uint)*((int*)(((byte*)self) + 4));
        int count;
        if (first == 0U)
        {
            count = 0;
        }
        else
        {
            count = (*((int*)(((byte*)self) + 8)) - (int)first) >> 2;
        }
        return (uint)count;
    }
    
    /// <summary>
    /// 1073741823 elements times 4 bytes is 4294967292, the largest multiple of 4 that fits in 32
    /// bits. The same limit appears in the allocator, list and aj forms.
    /// </summary>
    public static uint max_size(std.vector_uint* self)
    {
        return 1073741823U;
    }
    
    public static uint size(std.vector_Motion* self)
    {
        // As in the other size, a null first pointer gives 0, otherwise the byte distance from
        // first to last divided by 4.
        uint first = (uint)*((int*)(((byte*)self) + 4));
        int count;
        if (first == 0U)
        {
            count = 0;
        }
        else
        {
            count = (*((int*)(((byte*)self) + 8)) - (int)first) >> 2;
        }
        return (uint)count;
    }
    
    [SpecialName]
    public static std.allocator_uint* ctor(std.allocator_uint* self, std.allocator_uint* unnamed0)
    {
        return self;
    }
    
    /// <summary>
    /// _Count &lt;&lt; 2 converts an element count into bytes, so 10 elements request 40 bytes. The
    /// count should stay within max_size, since a larger one wraps on the shift.
    /// </summary>
    public static uint* allocate(std.allocator_uint* self, uint _Count, void* unnamed1)
    {
        return (uint*)@new(_Count << 2);
    }
    
    /// <summary>
    /// The count is ignored; delete releases the whole block.
    /// </summary>
    public static void deallocate(std.allocator_uint* self, uint* _Ptr, uint unnamed1)
    {
        delete(_Ptr);
    }
    
    public static uint max_size(std.allocator_uint* self)
    {
        return 1073741823U;
    }
    
    [return: MarshalAs (UnmanagedType.U1)]
    public static bool _Buy(std.vector_uint* self, uint _Capacity)
    {
        // All three slots are zeroed before the capacity test. A zero capacity therefore returns
        // false and leaves an empty vector, and so does any later path that does not store a
        // buffer.
        int* firstSlot = ((int*)(((byte*)self) + 4));
        *firstSlot = 0;
        
        int* lastSlot = ((int*)(((byte*)self) + 8));
        *lastSlot = 0;
        
        int* endSlot = ((int*)(((byte*)self) + 12));
        *endSlot = 0;
        if (_Capacity == 0U)
        {
            return false;
        }
        else
        {
            // 1073741823 is the largest count of 4-byte elements max_size reports. Above it, _Xlen is
            // called instead of allocating, and the function still returns true.
            if (1073741823U < _Capacity)
            {
                _Xlen(self);
            }
            else
            {
                int buffer;
                {
                    // The capacity times 4 gives the buffer size. For example, a capacity of 5
                    // requests 20 bytes.
                    uint size = (_Capacity * 4);
                    buffer = (int)@new(size);
                }
                // first and last both start at the new buffer, so size reports 0. end is buffer
                // plus the byte size; with a capacity of 5 at buffer 3000, end is 3020.
                int* newFirst = ((int*)(((byte*)self) + 4));
                *newFirst = buffer;
                
                int* newLast = ((int*)(((byte*)self) + 8));
                *newLast = buffer;
                
                int* newEnd = ((int*)(((byte*)self) + 12));
                *newEnd = (int)((_Capacity * 4) + buffer);
            }
            return true;
        }
    }
    
    /// <summary>
    /// uint elements need no per-element cleanup, so destroying a range of them does nothing.
    /// </summary>
    public static void _Destroy(std.vector_uint* self, uint* _First, uint* _Last)
    {
    }
    
    /// <summary>
    /// The buffer is freed only if one exists, and then all three slots are cleared. After that the
    /// vector reads as empty, and a second call only zeros the slots again.
    /// </summary>
    public static void _Tidy(std.vector_uint* self)
    {
        uint first = (uint)*((int*)(((byte*)self) + 4));
        {
            if (first != 0U)
            {
                delete((void*)first);
            }
        }
        int* firstSlot = ((int*)(((byte*)self) + 4));
        *firstSlot = 0;
        
        int* lastSlot = ((int*)(((byte*)self) + 8));
        *lastSlot = 0;
        
        int* endSlot = ((int*)(((byte*)self) + 12));
        *endSlot = 0;
    }
    
    [SpecialName]
    public static std.l* ctor(std.l* self, std.allocator_uint* _Al)
    {
        return self;
    }
    
    /// <summary>
    /// Copies the single pointer slot from _Iter. gq below returns that pointer as a uint*.
    /// </summary>
    [SpecialName]
    public static std.f* ctor(std.f* self, std.f* _Iter)
    {
        int* slot = ((int*)self);
        *slot = *((int*)_Iter);
        return self;
    }
    
    public static uint* gq(std.f* self)
    {
        return (uint*)*((int*)self);
    }
    
    /// <summary>
    /// Wraps a raw element pointer in an iterator by storing its address as the iterator's only
    /// int.
    /// </summary>
    [SpecialName]
    public static std.vector_uint.iterator* ctor(std.vector_uint.iterator* self, uint* _Ptr)
    {
        int* slot = ((int*)self);
        *slot = (int)_Ptr;
        return self;
    }
    
    /// <summary>
    /// end uses last at byte 8, not the capacity end at byte 12, so a walk from begin to end visits
    /// only the stored elements.
    /// </summary>
    public static std.vector_uint.iterator* end(std.vector_uint* self, std.vector_uint.iterator* result)
    {
        int* slot = ((int*)result);
        *slot = *((int*)(((byte*)self) + 8));
        return result;
    }
    
    /// <summary>
    /// The same byte arithmetic as allocate: the count is shifted left by 2. The second argument
    /// only picks the overload.
    /// </summary>
    public static uint* _Allocate(uint _Count, uint* unnamed1)
    {
        return (uint*)@new(_Count << 2);
    }
    
    /// <summary>
    /// The vector's own address is passed as its allocator. The Frame and GLCommand destroy paths
    /// make the same cast.
    /// </summary>
    public static uint* _Ucopy(std.vector_uint* self, std.vector_uint.iterator _First, std.vector_uint.iterator _Last, uint* _Ptr)
    {
        return _Uninitialized_copy(_First, _Last, _Ptr, (std.allocator_uint*) self);
    }
    
    public static void _Destroy_range(uint* _First, uint* _Last, std.allocator_uint* _Al)
    {
    }
    
    /// <summary>
    /// The tag holds no data. It only selects which _Uninit_copy overload runs.
    /// </summary>
    public static uint* _Uninitialized_copy(std.vector_uint.iterator _First, std.vector_uint.iterator _Last, uint* _Dest, std.allocator_uint* _Al)
    {
        std._Nonscalar_ptr_iterator_tag tag;
        return _Uninit_copy(_First, _Last, _Dest, _Al, tag);
    }
    
    /// <summary>
    /// Every _Ptr_cat overload here returns the same empty tag type, so the destroy and copy
    /// helpers always take their non-scalar overloads.
    /// </summary>
    public static std._Nonscalar_ptr_iterator_tag _Ptr_cat(std.vector_uint.iterator* unnamed0, uint** unnamed1)
    {
        std._Nonscalar_ptr_iterator_tag tag;
        return tag;
    }
    
    public static std._Nonscalar_ptr_iterator_tag _Ptr_cat(uint** unnamed0, uint** unnamed1)
    {
        std._Nonscalar_ptr_iterator_tag tag;
        return tag;
    }
    
    public static void _Destroy_range(uint* _First, uint* _Last, std.allocator_uint* _Al, std._Nonscalar_ptr_iterator_tag unnamed3)
    {
    }
    
    /// <summary>
    /// Copies the value into the slot only when the slot pointer is non-null. A null _Ptr is
    /// skipped without an error.
    /// </summary>
    public static void construct(std.allocator_uint* self, uint* _Ptr, uint* _Val)
    {
        if (_Ptr != null)
        {
            int* slot = ((int*)_Ptr);
            *slot = *((int*)_Val);
        }
    }
    
    public static void destroy(std.allocator_uint* self, uint* _Ptr)
    {
    }
    
    [SpecialName]
    public static uint* op_PointerDereference(std.vector_uint.iterator* self)
    {
        return (uint*)*((int*)self);
    }
    
    /// <summary>
    /// Moves the iterator forward 4 bytes, one uint element, and returns it so calls can be
    /// chained.
    /// </summary>
    public static std.vector_uint.iterator* op_Increment(std.vector_uint.iterator* self)
    {
        int* slot = ((int*)self);
        *slot = *((int*)self) + 4;
        return self;
    }
    
    [return: MarshalAs (UnmanagedType.U1)]
    public static bool op_Equality(std.vector_uint.iterator* self, std.vector_uint.iterator* _Right)
    {
        return *((int*)self) == *((int*)_Right);
    }
    
    /// <summary>
    /// Compares the stored addresses, then turns the 0 or 1 into a bool. Two iterators differ
    /// exactly when they point at different elements.
    /// </summary>
    [return: MarshalAs (UnmanagedType.U1)]
    public static bool op_Inequality(std.vector_uint.iterator* self, std.vector_uint.iterator* _Right)
    {
        int result;
        if (*((int*)self) == *((int*)_Right))
        {
            result = 0;
        }
        else
        {
            result = 1;
        }
        return result != 0;
    }
    
    /// <summary>
    /// Has the same null check as construct but takes no allocator.
    /// </summary>
    public static void _Construct(uint* _Ptr, uint* _Val)
    {
        if (_Ptr != null)
        {
            int* slot = ((int*)_Ptr);
            *slot = *((int*)_Val);
        }
    }
    
    public static void _Destroy(uint* _Ptr)
    {
    }
    
    /// <summary>
    /// The element address is first plus _Off * 4. For example, first = 2000 with _Off = 3 gives
    /// 2012. The index is not checked against size, so it must be below size.
    /// </summary>
    public static gb.graphics.Motion** op_Subscript(std.vector_Motion* self, uint _Off)
    {
        return (gb.graphics.Motion**) ((int)(_Off * 4) + *((int*)(((byte*)self) + 4)));
    }
    
    public static std.vector_Motion.iterator* begin(std.vector_Motion* self, std.vector_Motion.iterator* result)
    {
        int* slot = ((int*)result);
        *slot = *((int*)(((byte*)self) + 4));
        return result;
    }
    
    [SpecialName]
    public static gb.graphics.Motion** op_PointerDereference(std.vector_Motion.iterator* self)
    {
        return (gb.graphics.Motion**)*((int*)self);
    }
    
    /// <summary>
    /// The new position is written into result and self is left as it was. A negative _Off moves
    /// backwards, 4 bytes per step.
    /// </summary>
    public static std.vector_Motion.iterator* op_Addition(std.vector_Motion.iterator* self, std.vector_Motion.iterator* result, int _Off)
    {
        int* slot = ((int*)result);
        *slot = (_Off * 4) + *((int*)self);
        return result;
    }
    
    [SpecialName]
    public static std.vector_Motion.iterator* ctor(std.vector_Motion.iterator* self, gb.graphics.Motion** _Ptr)
    {
        int* slot = ((int*)self);
        *slot = (int)_Ptr;
        return self;
    }
    
    /// <summary>
    /// Returns the float stored at byte 104 of the state object.
    /// </summary>
    public static float hs(gb.graphics.VertexModelState* self)
    {
        return *((float*)(((byte*)self) + 104));
    }
    
    /// <summary>
    /// dtor always runs. Bit 0 of flags decides whether the memory is also freed: flags = 1
    /// destroys and frees, flags = 0 only destroys. The returned pointer is self either way, and
    /// after a free it must not be used.
    /// </summary>
    public static void* __delDtor(gb.md2.Md2* self, uint flags)
    {
        dtor(self);
        {
            if ((flags & 1U) != 0)
            {
                delete(self);
            }
        }
        return self;
    }
    
    /// <summary>
    /// Each Frame in the buffer is destroyed first, because every Frame owns its own inner buffer.
    /// Only then is the outer block freed and the slots zeroed. An empty vector skips straight to
    /// the zeroing.
    /// </summary>
    public static void dtor(std.vector_Frame* self)
    {
        uint first = (uint)*((int*)(((byte*)self) + 4));
        {
            if (first != 0U)
            {
                std._Nonscalar_ptr_iterator_tag tag;
                _Destroy_range((gb.md2.Frame*)first, (gb.md2.Frame*)*((int*)(((byte*)self) + 8)), (std.allocator_Frame*) self, tag);
                // Reads first again from byte 4. It still holds the same buffer address checked
                // above.
                delete((void*)*((int*)(((byte*)self) + 4)));
            }
        }
        int* firstSlot = ((int*)(((byte*)self) + 4));
        *firstSlot = 0;
        
        int* lastSlot = ((int*)(((byte*)self) + 8));
        *lastSlot = 0;
        
        int* endSlot = ((int*)(((byte*)self) + 12));
        *endSlot = 0;
    }
    
    /// <summary>
    /// Follows the same order as the Frame vector, but for GLCommand elements, which are 20 bytes
    /// apart.
    /// </summary>
    public static void dtor(std.vector_GLCommand* self)
    {
        uint first = (uint)*((int*)(((byte*)self) + 4));
        {
            if (first != 0U)
            {
                std._Nonscalar_ptr_iterator_tag tag;
                _Destroy_range((gb.md2.GLCommand*)first, (gb.md2.GLCommand*)*((int*)(((byte*)self) + 8)), (std.allocator_GLCommand*) self, tag);
                delete((void*)*((int*)(((byte*)self) + 4)));
            }
        }
        int* firstSlot = ((int*)(((byte*)self) + 4));
        *firstSlot = 0;
        
        int* lastSlot = ((int*)(((byte*)self) + 8));
        *lastSlot = 0;
        
        int* endSlot = ((int*)(((byte*)self) + 12));
        *endSlot = 0;
    }
    
    /// <summary>
    /// Does exactly what dtor does for this vector type.
    /// </summary>
    public static void _Tidy(std.vector_Frame* self)
    {
        uint first = (uint)*((int*)(((byte*)self) + 4));
        {
            if (first != 0U)
            {
                std._Nonscalar_ptr_iterator_tag tag;
                _Destroy_range((gb.md2.Frame*)first, (gb.md2.Frame*)*((int*)(((byte*)self) + 8)), (std.allocator_Frame*) self, tag);
                delete((void*)*((int*)(((byte*)self) + 4)));
            }
        }
        int* firstSlot = ((int*)(((byte*)self) + 4));
        *firstSlot = 0;
        
        int* lastSlot = ((int*)(((byte*)self) + 8));
        *lastSlot = 0;
        
        int* endSlot = ((int*)(((byte*)self) + 12));
        *endSlot = 0;
    }
    
    /// <summary>
    /// Does exactly what the GLCommand vector dtor does.
    /// </summary>
    public static void _Tidy(std.vector_GLCommand* self)
    {
        uint first = (uint)*((int*)(((byte*)self) + 4));
        {
            if (first != 0U)
            {
                std._Nonscalar_ptr_iterator_tag tag;
                _Destroy_range((gb.md2.GLCommand*)first, (gb.md2.GLCommand*)*((int*)(((byte*)self) + 8)), (std.allocator_GLCommand*) self, tag);
                delete((void*)*((int*)(((byte*)self) + 4)));
            }
        }
        int* firstSlot = ((int*)(((byte*)self) + 4));
        *firstSlot = 0;
        
        int* lastSlot = ((int*)(((byte*)self) + 8));
        *lastSlot = 0;
        
        int* endSlot = ((int*)(((byte*)self) + 12));
        *endSlot = 0;
    }
    
    /// <summary>
    /// Destroys each Frame between the two pointers. No memory is freed here; deallocate does that
    /// separately.
    /// </summary>
    public static void _Destroy(std.vector_Frame* self, gb.md2.Frame* _First, gb.md2.Frame* _Last)
    {
        std._Nonscalar_ptr_iterator_tag tag;
        _Destroy_range(_First, _Last, (std.allocator_Frame*) self, tag);
    }
    
    /// <summary>
    /// The element count is ignored, and the whole block goes back to delete.
    /// </summary>
    public static void deallocate(std.allocator_Frame* self, gb.md2.Frame* _Ptr, uint unnamed1)
    {
        delete(_Ptr);
    }
    
    public static void _Destroy(std.vector_GLCommand* self, gb.md2.GLCommand* _First, gb.md2.GLCommand* _Last)
    {
        std._Nonscalar_ptr_iterator_tag tag;
        _Destroy_range(_First, _Last, (std.allocator_GLCommand*) self, tag);
    }
    
    public static void deallocate(std.allocator_GLCommand* self, gb.md2.GLCommand* _Ptr, uint unnamed1)
    {
        delete(_Ptr);
    }
    
    public static void _Destroy_range(gb.md2.Frame* _First, gb.md2.Frame* _Last, std.allocator_Frame* _Al)
    {
        std._Nonscalar_ptr_iterator_tag tag;
        _Destroy_range(_First, _Last, _Al, tag);
    }
    
    public static void _Destroy_range(gb.md2.GLCommand* _First, gb.md2.GLCommand* _Last, std.allocator_GLCommand* _Al)
    {
        std._Nonscalar_ptr_iterator_tag tag;
        _Destroy_range(_First, _Last, _Al, tag);
    }
    
    public static std._Nonscalar_ptr_iterator_tag _Ptr_cat(gb.md2.Frame** unnamed0, gb.md2.Frame** unnamed1)
    {
        std._Nonscalar_ptr_iterator_tag tag;
        return tag;
    }
    
    /// <summary>
    /// Walks the range in 32-byte steps, calling dtor on each Frame. For example, first = 5000 and
    /// last = 5096 destroy the frames at 5000, 5032 and 5064. _Last must be a whole number of
    /// 32-byte steps from _First, or the loop never meets it.
    /// </summary>
    public static void _Destroy_range(gb.md2.Frame* _First, gb.md2.Frame* _Last, std.allocator_Frame* _Al, std._Nonscalar_ptr_iterator_tag unnamed3)
    {
        if (_First != _Last)
        {
            do
            {
                {
                    dtor(_First);
                    _First = (gb.md2.Frame*) (((byte*)_First) + 32);
                }
            }
            while (_First != _Last);
        }
    }
    
    public static std._Nonscalar_ptr_iterator_tag _Ptr_cat(gb.md2.GLCommand** unnamed0, gb.md2.GLCommand** unnamed1)
    {
        std._Nonscalar_ptr_iterator_tag tag;
        return tag;
    }
    
    /// <summary>
    /// The same walk as for Frame, in 20-byte steps. For example, two commands from 6000 end at
    /// 6040.
    /// </summary>
    public static void _Destroy_range(gb.md2.GLCommand* _First, gb.md2.GLCommand* _Last, std.allocator_GLCommand* _Al, std._Nonscalar_ptr_iterator_tag unnamed3)
    {
        if (_First != _Last)
        {
            do
            {
                {
                    dtor(_First);
                    _First = (gb.md2.GLCommand*) (((byte*)_First) + 20);
                }
            }
            while (_First != _Last);
        }
    }
    
    /// <summary>
    /// Each of these single-element forms runs the element's dtor and frees nothing.
    /// </summary>
    public static void destroy(std.allocator_Frame* self, gb.md2.Frame* _Ptr)
    {
        dtor(_Ptr);
    }
    
    public static void destroy(std.allocator_GLCommand* self, gb.md2.GLCommand* _Ptr)
    {
        dtor(_Ptr);
    }
    
    public static void _Destroy(gb.md2.Frame* _Ptr)
    {
        dtor(_Ptr);
    }
    
    public static void _Destroy(gb.md2.GLCommand* _Ptr)
    {
        dtor(_Ptr);
    }
    
    /// <summary>
    /// The same flag rule as the Md2 form: bit 0 set means the Frame's memory is freed after its
    /// dtor runs.
    /// </summary>
    public static void* __delDtor(gb.md2.Frame* self, uint flags)
    {
        dtor(self);
        {
            if ((flags & 1U) != 0)
            {
                delete(self);
            }
        }
        return self;
    }
    
    public static void* __delDtor(gb.md2.GLCommand* self, uint flags)
    {
        dtor(self);
        {
            if ((flags & 1U) != 0)
            {
                delete(self);
            }
        }
        return self;
    }
    
    /// <summary>
    /// A Frame holds an inner vector at byte 16, whose first, last and end slots sit at bytes 20,
    /// 24 and 28 of the Frame, inside its 32-byte stride. Only that inner buffer is freed. Its
    /// elements get no per-element cleanup.
    /// </summary>
    public static void dtor(gb.md2.Frame* self)
    {
        gb.md2.Frame* vertices = (gb.md2.Frame*) (((byte*)self) + 16);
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
    /// A GLCommand holds its inner vector at byte 4, with slots at bytes 8, 12 and 16, inside its
    /// 20-byte stride. As with Frame, only the inner buffer is freed.
    /// </summary>
    public static void dtor(gb.md2.GLCommand* self)
    {
        gb.md2.GLCommand* vertices = (gb.md2.GLCommand*) (((byte*)self) + 4);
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
    /// TriVert elements need no cleanup, so the buffer is freed directly and the slots are then
    /// zeroed. The CommandVert vector and both _Tidy forms below follow the same steps.
    /// </summary>
    public static void dtor(std.vector_TriVert* self)
    {
        uint first = (uint)*((int*)(((byte*)self) + 4));
        {
            if (first != 0U)
            {
                delete((void*)first);
            }
        }
        int* firstSlot = ((int*)(((byte*)self) + 4));
        *firstSlot = 0;
        
        int* lastSlot = ((int*)(((byte*)self) + 8));
        *lastSlot = 0;
        
        int* endSlot = ((int*)(((byte*)self) + 12));
        *endSlot = 0;
    }
    
    public static void dtor(std.vector_CommandVert* self)
    {
        uint first = (uint)*((int*)(((byte*)self) + 4));
        {
            if (first != 0U)
            {
                delete((void*)first);
            }
        }
        int* firstSlot = ((int*)(((byte*)self) + 4));
        *firstSlot = 0;
        
        int* lastSlot = ((int*)(((byte*)self) + 8));
        *lastSlot = 0;
        
        int* endSlot = ((int*)(((byte*)self) + 12));
        *endSlot = 0;
    }
    
    public static void _Tidy(std.vector_TriVert* self)
    {
        uint first = (uint)*((int*)(((byte*)self) + 4));
        {
            if (first != 0U)
            {
                delete((void*)first);
            }
        }
        int* firstSlot = ((int*)(((byte*)self) + 4));
        *firstSlot = 0;
        
        int* lastSlot = ((int*)(((byte*)self) + 8));
        *lastSlot = 0;
        
        int* endSlot = ((int*)(((byte*)self) + 12));
        *endSlot = 0;
    }
    
    public static void _Tidy(std.vector_CommandVert* self)
    {
        uint first = (uint)*((int*)(((byte*)self) + 4));
        {
            if (first != 0U)
            {
                delete((void*)first);
            }
        }
        int* firstSlot = ((int*)(((byte*)self) + 4));
        *firstSlot = 0;
        
        int* lastSlot = ((int*)(((byte*)self) + 8));
        *lastSlot = 0;
        
        int* endSlot = ((int*)(((byte*)self) + 12));
        *endSlot = 0;
    }
    
    /// <summary>
    /// These TriVert and CommandVert destroy helpers do nothing, since their elements need no
    /// cleanup. The memory is released by deallocate or by the vector's dtor.
    /// </summary>
    public static void _Destroy(std.vector_TriVert* self, gb.md2.TriVert* _First, gb.md2.TriVert* _Last)
    {
    }
    
    public static void deallocate(std.allocator_TriVert* self, gb.md2.TriVert* _Ptr, uint unnamed1)
    {
        delete(_Ptr);
    }
    
    public static void _Destroy(std.vector_CommandVert* self, gb.md2.CommandVert* _First, gb.md2.CommandVert* _Last)
    {
    }
    
    public static void deallocate(std.allocator_CommandVert* self, gb.md2.CommandVert* _Ptr, uint unnamed1)
    {
        delete(_Ptr);
    }
    
    public static void _Destroy_range(gb.md2.TriVert* _First, gb.md2.TriVert* _Last, std.allocator_TriVert* _Al)
    {
    }
    
    public static void _Destroy_range(gb.md2.CommandVert* _First, gb.md2.CommandVert* _Last, std.allocator_CommandVert* _Al)
    {
    }
    
    public static std._Nonscalar_ptr_iterator_tag _Ptr_cat(gb.md2.TriVert** unnamed0, gb.md2.TriVert** unnamed1)
    {
        std._Nonscalar_ptr_iterator_tag tag;
        return tag;
    }
    
    public static void _Destroy_range(gb.md2.TriVert* _First, gb.md2.TriVert* _Last, std.allocator_TriVert* _Al, std._Nonscalar_ptr_iterator_tag unnamed3)
    {
    }
    
    public static std._Nonscalar_ptr_iterator_tag _Ptr_cat(gb.md2.CommandVert** unnamed0, gb.md2.CommandVert** unnamed1)
    {
        std._Nonscalar_ptr_iterator_tag tag;
        return tag;
    }
    
    public static void _Destroy_range(gb.md2.CommandVert* _First, gb.md2.CommandVert* _Last, std.allocator_CommandVert* _Al, std._Nonscalar_ptr_iterator_tag unnamed3)
    {
    }
    
    public static void destroy(std.allocator_TriVert* self, gb.md2.TriVert* _Ptr)
    {
    }
    
    public static void destroy(std.allocator_CommandVert* self, gb.md2.CommandVert* _Ptr)
    {
    }
    
    public static void _Destroy(gb.md2.TriVert* _Ptr)
    {
    }
    
    public static void _Destroy(gb.md2.CommandVert* _Ptr)
    {
    }
    
    /// <summary>
    /// Matches the placement new above. Nothing was allocated there, so nothing is freed here.
    /// </summary>
    public static void delete(void* unnamed0, void* unnamed1)
    {
    }
    
    /// <summary>
    /// Forwards to me with the shared timeServer. jc and jd below do the same with mf and mg.
    /// </summary>
    public static void ja()
    {
        me(timeServer);
    }
    
    public static int IsPaused()
    {
        // Reads the same int at byte 840 that decides whether ResetTimer may reset timers.
        return *((int*)(((byte*)timeServer) + 840));
    }
    
    public static void jc()
    {
        mf(timeServer);
    }
    
    public static void jd()
    {
        mg(timeServer);
    }
    
    /// <summary>
    /// Returns the float at byte 0 of the shared server. jf returns the float at byte 4.
    /// </summary>
    public static float je()
    {
        return *((float*)timeServer);
    }
    
    public static float jf()
    {
        return *((float*)(((byte*)timeServer) + 4));
    }
    
    /// <summary>
    /// The count is read as stored at byte 832; no timers are walked to find it.
    /// </summary>
    public static int NumTimers()
    {
        return *((int*)(((byte*)timeServer) + 832));
    }
    
    /// <summary>
    /// Valid timer ids run from 0 to 99, and timer t lives at byte 24 + t * 8. For example, t = 3
    /// is at byte 48, and the 100 slots end at byte 823, before the count at 832. An id outside the
    /// range gives 0 without any memory being read.
    /// </summary>
    public static int IsTimer(int t)
    {
        int result;
        if (t >= 0)
        {
            if (t <= 99)
            {
                if (IsRunning((gb.time.Timer*) ((t * 8) + (((byte*)timeServer) + 24))))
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
    
    /// <summary>
    /// Forwards to the overload that takes the server, passing the shared timeServer.
    /// </summary>
    public static int StartTimer()
    {
        return StartTimer(timeServer);
    }
    
    /// <summary>
    /// An id of -1 is ignored. Otherwise the timer at byte 16 is copied into slot t, but only while
    /// the int at byte 840 is 0. For example, t = 5 overwrites the timer at byte 64. Ids other than
    /// -1 are not range-checked, so callers must keep them between 0 and 99.
    /// </summary>
    public static void ResetTimer(int t)
    {
        if (t != -1)
        {
            if (*((int*)(((byte*)timeServer) + 840)) == 0)
            {
                op_Assign((gb.time.Timer*) ((t * 8) + (((byte*)timeServer) + 24)), (gb.time.Timer*) (((byte*)timeServer) + 16));
            }
        }
    }
    
    public static int ExpiredTimer(int t, float seconds)
    {
        int result;
        // Returns 1 once SecondsSince for this timer has reached the given seconds. Equality
        // counts as reached, so a threshold of 0 is met at once.
        if (SecondsSince(t) >= seconds)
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
    /// Same read as IsPaused(), but on a given server rather than the shared one.
    /// </summary>
    public static int IsPaused(gb.time.Server* self)
    {
        return *((int*)(((byte*)self) + 840));
    }
    
    /// <summary>
    /// jo and jp read the floats at bytes 0 and 4 of the given server, as je and jf do for the
    /// shared one.
    /// </summary>
    public static float jo(gb.time.Server* self)
    {
        return *((float*)self);
    }
    
    public static float jp(gb.time.Server* self)
    {
        return *((float*)(((byte*)self) + 4));
    }
    
    public static int NumTimers(gb.time.Server* self)
    {
        return *((int*)(((byte*)self) + 832));
    }
    
    /// <summary>
    /// Applies the same 0 to 99 range test and slot address as the global IsTimer, using early
    /// returns.
    /// </summary>
    public static int IsTimer(gb.time.Server* self, int t)
    {
        if (t >= 0)
        {
            if (t <= 99)
            {
                if (IsRunning((gb.time.Timer*) ((t * 8) + (((byte*)self) + 24))))
                {
                    return 1;
                }
            }
        }
        return 0;
    }
    
    /// <summary>
    /// Follows the same rule as the global ResetTimer: -1 is ignored, and nothing is copied while
    /// byte 840 is non-zero.
    /// </summary>
    public static void ResetTimer(gb.time.Server* self, int t)
    {
        if (t != -1)
        {
            if (*((int*)(((byte*)self) + 840)) == 0)
            {
                op_Assign((gb.time.Timer*) ((t * 8) + (((byte*)self) + 24)), (gb.time.Timer*) (((byte*)self) + 16));
            }
        }
    }
    
    public static int ExpiredTimer(gb.time.Server* self, int t, float seconds)
    {
        int result;
        // Same test as the global form, on timer t of the given server.
        if (SecondsSince(self, t) >= seconds)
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
    /// The list keeps its element count at byte 8, so size reads it directly and empty compares it
    /// with 0.
    /// </summary>
    public static uint size(std.list_int* self)
    {
        return (uint)*((int*)(((byte*)self) + 8));
    }
    
    [return: MarshalAs (UnmanagedType.U1)]
    public static bool empty(std.list_int* self)
    {
        return *((int*)(((byte*)self) + 8)) == 0;
    }
    
    /// <summary>
    /// Copies the node pointer stored at byte 4 of the list into the iterator's only slot.
    /// </summary>
    public static std.list_int.iterator* begin(std.list_int* self, std.list_int.iterator* result)
    {
        int* slot = ((int*)result);
        *slot = *((int*)(((byte*)self) + 4));
        return result;
    }
    
    /// <summary>
    /// The iterator holds a node address. Its value is 8 bytes into the node, past the next and
    /// prev links.
    /// </summary>
    public static int* op_PointerDereference(std.list_int.iterator* self)
    {
        return (int*) (*((int*)self) + 8);
    }
    
    /// <summary>
    /// Node layout: next at byte 0, prev at byte 4, value at byte 8, 12 bytes in all. _Prevnode and
    /// _Myval below use the same offsets.
    /// </summary>
    public static std._List_nod_int._Node** _Nextnode(std._List_nod_int._Node* _Pnode)
    {
        return (std._List_nod_int._Node**)_Pnode;
    }
    
    public static std._List_nod_int._Node** _Prevnode(std._List_nod_int._Node* _Pnode)
    {
        return (std._List_nod_int._Node**) (((byte*)_Pnode) + 4);
    }
    
    public static int* _Myval(std._List_nod_int._Node* _Pnode)
    {
        return (int*) (((byte*)_Pnode) + 8);
    }
    
    public static void deallocate(std.allocator_Node* self, std._List_nod_int._Node* _Ptr, uint unnamed1)
    {
        delete(_Ptr);
    }
    
    public static void destroy(std.allocator_Node* self, std._List_nod_int._Node* _Ptr)
    {
    }
    
    public static std._List_nod_int._Node* _Mynode(std.list_int.const_iterator* self)
    {
        return (std._List_nod_int._Node*)*((int*)self);
    }
    
    [SpecialName]
    public static std.list_int.iterator* ctor(std.list_int.iterator* self, std._List_nod_int._Node* _Pnode)
    {
        int* slot = ((int*)self);
        *slot = (int)_Pnode;
        return self;
    }
    
    public static uint max_size(std.list_int* self)
    {
        return 1073741823U;
    }
    
    /// <summary>
    /// Each node takes 12 bytes, so 2 nodes request 24.
    /// </summary>
    public static std._List_nod_int._Node* allocate(std.allocator_Node* self, uint _Count, void* unnamed1)
    {
        return (std._List_nod_int._Node*)@new(_Count * 12);
    }
    
    /// <summary>
    /// Sets both links and copies the int value into byte 8. The new node is not linked in from the
    /// other side here; only its own fields are written.
    /// </summary>
    [SpecialName]
    public static std._List_nod_int._Node* ctor(std._List_nod_int._Node* self, std._List_nod_int._Node* _Nextarg, std._List_nod_int._Node* _Prevarg, int* _Myvalarg)
    {
        std._List_nod_int._Node** nextSlot = (std._List_nod_int._Node**) self;
        *nextSlot = _Nextarg;
        
        std._List_nod_int._Node** prevSlot = (std._List_nod_int._Node**) (((byte*)self) + 4);
        *prevSlot = _Prevarg;
        
        int* valueSlot = ((int*) (((byte*)self) + 8));
        *valueSlot = *((int*)_Myvalarg);
        return self;
    }
    
    [SpecialName]
    public static std.list_int.const_iterator* ctor(std.list_int.const_iterator* self, std._List_nod_int._Node* _Pnode)
    {
        int* slot = ((int*)self);
        *slot = (int)_Pnode;
        return self;
    }
    
    public static uint max_size(std.aj* self)
    {
        return 1073741823U;
    }
    
    public static void _Destroy(std._List_nod_int._Node* _Ptr)
    {
    }
    
    /// <summary>
    /// The same 12-byte-per-node sizing as allocate above.
    /// </summary>
    public static std._List_nod_int._Node* _Allocate(uint _Count, std._List_nod_int._Node* unnamed1)
    {
        return (std._List_nod_int._Node*)@new(_Count * 12);
    }
}
