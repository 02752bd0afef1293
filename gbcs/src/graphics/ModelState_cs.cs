using System;
using System.Runtime.InteropServices;

namespace gb.cs.graphics
{
	/// <summary>
	/// Wraps a native model state pointer it does not free; __dtor only suppresses finalization.
	/// </summary>
	public abstract class ModelState_cs
	{
		unsafe protected gb.graphics.ModelState* mpMState;

		unsafe public ModelState_cs(gb.graphics.ModelState* pMS) {
			this.mpMState = pMS;
		}
		
		abstract public ModelEnum_cs GetModelType();
		unsafe public uint GetID() { return (uint)mpMState->ID; }
		
		/// <summary>
		/// Advances the state by dtime and returns the resulting mesh state.
		/// </summary>
		abstract public MeshState_cs Update(float dtime);
		abstract public Model_cs GetModel();
		
		unsafe public gb.graphics.ModelState* GetInner() {
			return mpMState;
		}

		/// <summary>
		/// The ID of the model's motion at that index.
		/// </summary>
		unsafe public uint GetMotionID(int index) { return gb_GetMotionID(mpMState, index); }
		/// <summary>
		/// The track that plays when no other does.
		/// </summary>
		unsafe public void SetIdleTrack(TrackData_cs track) { gb_SetIdleTrack(mpMState, track.GetInner()); }
		/// <summary>
		/// Starts a track for the motion the track data names.
		/// </summary>
		unsafe public void AddTrack(TrackData_cs track) { gb_AddTrack(mpMState, track.GetInner()); }
		/// <summary>
		/// Starts the decay of that motion's track now.
		/// </summary>
		unsafe public void DecayTrack(uint motionID) { gb_DecayTrack(mpMState, motionID); }

		#region IDisposable Members
		public virtual void __dtor() {
			GC.SuppressFinalize(this);
		}
		#endregion

		#region C Imports
		    [DllImport(constants.DLLFILE)]
		    unsafe private static extern uint gb_GetMotionID (gb.graphics.ModelState * pMState, int index);
		    [DllImport(constants.DLLFILE)]
		    unsafe private static extern void gb_SetIdleTrack (gb.graphics.ModelState * pMState, gb.graphics.TrackData * track);
		    [DllImport(constants.DLLFILE)]
		    unsafe private static extern void gb_AddTrack (gb.graphics.ModelState * pMState, gb.graphics.TrackData * track);
		    [DllImport(constants.DLLFILE)]
		    unsafe private static extern void gb_DecayTrack (gb.graphics.ModelState * pMState, uint motionID);
		#endregion
	}
}
