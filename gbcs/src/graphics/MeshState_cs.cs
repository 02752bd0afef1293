/*
 * Holds a pointer to a native mesh state that subclasses tag with a model type; SetInner repoints
 * and returns the same wrapper, so one object can serve many states.
 */
using System;

namespace gb.cs.graphics
{
	public abstract class MeshState_cs
	{
		unsafe protected gb.graphics.MeshState* mpMState;

		abstract public ModelEnum_cs GetModelType();

		public MeshState_cs()
		{
		}

		unsafe public uint GetID() { return (uint)mpMState->ID; }

		public virtual unsafe gb.graphics.MeshState* GetInner() {
			return mpMState;
		}
		public virtual unsafe MeshState_cs SetInner(gb.graphics.MeshState* pMS) {
			mpMState = pMS; return this;
		}

		public virtual void __dtor() {
			GC.SuppressFinalize(this);
		}
		
	}
}
