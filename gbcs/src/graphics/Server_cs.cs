/*
 * Declares the model, motion and option enums, the track-data builder and the static server facade
 * over the native library. The methods chain by ID and pointer: Load gives an ID, and GetModel and
 * GetModelState wrap the native objects for it. A model state's Update yields a mesh state, and
 * AttachMeshState queues that mesh for the server's Update. TrackData_cs fills a native track
 * record that ModelState_cs passes to its track functions.
 */
using System;
using System.Runtime.InteropServices;
using std;
using gb.cs;

namespace gb.cs.graphics
{
	
    public enum ModelEnum_cs
    {
        SKELETAL = 0,
			
        VERTEX  = 1,
    }
    
    public enum MotionEnum_cs {
		DEFAULT = 0,
		CYCLE   = 1,
		OVERLAY = 2,
    }

	public enum ServerOption {
		LIGHTING = 0,
		TEXTURING = 1,
		DEPTHWRITE = 2,
		CULLBACKFACE = 3,
		SmoothShading = 4
	}

	public class TrackData_cs
	{
		unsafe private gb.graphics.TrackData* tdata;

		unsafe public TrackData_cs() {
			// The native record is allocated once here and reused by every Set call.
			tdata = gb_newTrackData( );
		}
		
		unsafe public void Set(uint id, MotionEnum_cs motionType, float weightfactor, float timefactor, float attack, float decay, float delayStart, float decayStart, uint appendedID) {
            tdata->ID = (int)id;
            tdata->weightFactor = weightfactor;
            tdata->timeFactor = timefactor;
            tdata->attack = attack;
            tdata->decay = decay;
            tdata->delayStart = delayStart;
            // -1 marks no decay start and becomes MATH_INFINITY; for example, a decayStart of -1
            // stores infinity, while 2.5 is stored as given.
            tdata->decayStart = (decayStart == -1.0f) ? gb.constants.MATH_INFINITY : decayStart;
            tdata->appendedID = (int)appendedID;
            
            // The enum is stored as its int; a value outside the three named ones leaves the
            // previous motionType in place.
            if (motionType == MotionEnum_cs.DEFAULT) {
				tdata->motionType = (int)MotionEnum_cs.DEFAULT;
			}
			else if (motionType == MotionEnum_cs.CYCLE) {
				tdata->motionType = (int)MotionEnum_cs.CYCLE;
			}
			else if (motionType == MotionEnum_cs.OVERLAY) {
				tdata->motionType = (int)MotionEnum_cs.OVERLAY;
			}
		}
		
		public void Set(uint id, MotionEnum_cs motionType, uint appendedID) {
			// Defaults are weight and time factors of 1, no attack, decay or delay, and a decay
			// start of infinity.
			Set(id, motionType, 1.0f, 1.0f, 0.0f, 0.0f, 0.0f, gb.constants.MATH_INFINITY, appendedID);
		}
		
		public void Set(uint id, MotionEnum_cs motionType) {
			Set(id, motionType, 1.0f, 1.0f, 0.0f, 0.0f, 0.0f, gb.constants.MATH_INFINITY, 0);
		}

		unsafe public gb.graphics.TrackData* GetInner() {
			return tdata;
		}

		#region C imports
		    [DllImport(constants.DLLFILE)]
		    unsafe private static extern gb.graphics.TrackData* gb_newTrackData ();
		#endregion
		
	}

	public class Server_cs
	{
		[DllImport(constants.DLLFILE)]
		public static extern int	IsInitialized();
		[DllImport(constants.DLLFILE)]
		public static extern int	Initialize();
		[DllImport(constants.DLLFILE)]
		public static extern void	Destroy();
		[DllImport(constants.DLLFILE)]
		public static extern void	ClearData();
		[DllImport(constants.DLLFILE)]
		public static extern uint	Load(string file);
		[DllImport(constants.DLLFILE)]
		public static extern int	IsLoaded(string file);
		[DllImport(constants.DLLFILE)]
		public static extern void	Unload(uint ID);
		[DllImport(constants.DLLFILE, EntryPoint = "GetModel")]
		unsafe private static extern gb.graphics.Model*	gb_GetModel(uint ID);
		/// <summary>
		/// A new wrapper over the loaded model with that ID, or null for an unknown ID.
		/// </summary>
		unsafe public static Model_cs GetModel(uint ID) {
			gb.graphics.Model* p = gb_GetModel(ID);
			// Always wrapped as a vertex model, whatever the type of the native model.
			return p == null ? null : new VertexModel_cs((gb.graphics.VertexModel*)p);
		}
		[DllImport(constants.DLLFILE, EntryPoint = "GetModelState")]
		unsafe private static extern gb.graphics.ModelState*	gb_GetModelState(uint ID);
		unsafe public static ModelState_cs GetModelState(uint ID) {
			gb.graphics.ModelState* p = gb_GetModelState(ID);
			return p == null ? null : new VertexModelState_cs((gb.graphics.VertexModelState*)p);
		}
		[DllImport(constants.DLLFILE)]
		public static extern void	Update();
		[DllImport(constants.DLLFILE)]
		unsafe private static extern void	AttachMeshState(gb.graphics.MeshState* ms);
		/// <summary>
		/// Puts the mesh on the list that the next Update draws.
		/// </summary>
		unsafe public static void AttachMeshState(MeshState_cs ms) {
			// Unwraps to the native pointer and calls the extern overload of the same name.
			AttachMeshState(ms.GetInner());
		}
		[DllImport(constants.DLLFILE)]
		unsafe private static extern void	RemoveMeshState(gb.graphics.MeshState* ms);
		unsafe public static void RemoveMeshState(MeshState_cs ms) {
			RemoveMeshState(ms.GetInner());
		}
		[DllImport(constants.DLLFILE)]
		public static extern void	ClearMeshs();
		[DllImport(constants.DLLFILE)]
		public static extern void	ResetOptions();
		[DllImport(constants.DLLFILE)]
		public static extern void	SetOption(ServerOption option, int state);
		[DllImport(constants.DLLFILE)]
		public static extern int	IsOption(ServerOption option);
		
		#region PRIVATE
		/// <summary>
		/// Private so nothing outside can make an instance; the public API is static.
		/// </summary>
		private Server_cs() {}

		private void __dtor() {
			GC.SuppressFinalize(this);
		}
		#endregion
	}
}
