/*
 * Declares the managed entry points of the time server's native library and adds one helper,
 * ExpiredTimer, which compares a timer's elapsed seconds with a threshold. Inside this namespace,
 * constants.DLLFILE resolves to gb.cs.time.constants, so these imports load "gbtime" and not the
 * graphics library.
 */
using System.Runtime.InteropServices;

namespace gb.cs.time
{
	public enum Constants
	{
	    /// <summary>
	    /// Marks the absence of a timer handle.
	    /// </summary>
	    NULLTIMER  =  -1,
	}

	public class Server_cs
	{
		[DllImport(constants.DLLFILE)]
		public static extern int Initialize();
		
		[DllImport(constants.DLLFILE)]
		public static extern void Destroy    ();
		
		[DllImport(constants.DLLFILE)]
		unsafe public static extern int IsPaused();
		
		[DllImport(constants.DLLFILE)]
		unsafe public static extern void    Pause   ();
		
		[DllImport(constants.DLLFILE)]
		unsafe public static extern void    Unpause ();
		
		[DllImport(constants.DLLFILE)]
		unsafe public static extern void    Update  ();
		
		[DllImport(constants.DLLFILE)]
		unsafe public static extern float   Frequency();
		
		[DllImport(constants.DLLFILE)]
		unsafe public static extern float   Period();
		
		[DllImport(constants.DLLFILE)]
		unsafe public static extern int     NumTimers();
		
		[DllImport(constants.DLLFILE)]
		public static extern int     IsTimer    (int t);
		
		[DllImport(constants.DLLFILE)]
		unsafe public static extern int     StartTimer ();
		
		[DllImport(constants.DLLFILE)]
		public static extern void   StopTimer  (int t);
		
		[DllImport(constants.DLLFILE)]
		unsafe public static extern void    ResetTimer (int t);
		
		/// <summary>
		/// The native export is named SecondsSinceTimer; the managed name gives it an overload
		/// beside the parameterless SecondsSince below.
		/// </summary>
		[DllImport(constants.DLLFILE, EntryPoint = "SecondsSinceTimer")]
		public unsafe static extern float SecondsSince (int t);
        
		[DllImport(constants.DLLFILE)]
		unsafe public static extern float   SecondsSince ();
		
		/// <summary>
		/// Returns 1 once at least seconds have passed since timer t started, otherwise 0.
		/// </summary>
		public static int   ExpiredTimer  (int t, float seconds) {
			unsafe {
				// The test uses >=, so reaching the threshold counts: 2.0 seconds elapsed against
				// seconds = 2.0 returns 1.
				if (Server_cs.SecondsSince(t) >= seconds) { return 1; }
				return 0;
			}
		}
	}
}
