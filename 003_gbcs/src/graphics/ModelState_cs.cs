using System;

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

		#region IDisposable Members
		public virtual void __dtor() {
			GC.SuppressFinalize(this);
		}
		#endregion
	}
}
