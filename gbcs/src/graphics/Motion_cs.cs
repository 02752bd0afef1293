/*
 * Wraps a native motion and exposes its type, attack and decay lengths, ramp factor, name and ID.
 * The virtual getters and setters read and write the native struct directly.
 */
using System;
using std;

using gb.cs;
namespace gb.cs.graphics
{
	public abstract class Motion_cs
	{
		unsafe protected gb.graphics.Motion* mpMotion;
		
		unsafe public Motion_cs(gb.graphics.Motion* pMotion) {
			mpMotion = pMotion;
		}
		
		abstract public ModelEnum_cs GetModelType();
		
		unsafe public virtual MotionEnum_cs GetMotionType() {
			// Any stored type other than CYCLE, DEFAULT included, is reported as OVERLAY.
			if (mpMotion->type != MotionEnum_cs.CYCLE) {
			    return MotionEnum_cs.OVERLAY;
			}
			else {
			    return MotionEnum_cs.CYCLE;
			}
		}
		unsafe public virtual float GetAttackLength() { 
			return mpMotion->attackLength; 
		}
		unsafe public virtual float GetDecayLength() { 
			return mpMotion->decayLength; 
		}
		unsafe public virtual float GetRampFactor() { 
			return mpMotion->rampFactor; 
		}
		unsafe public virtual string GetName() { 
			// Copies the characters of the native name as ANSI text.
			return System.Runtime.InteropServices.Marshal.PtrToStringAnsi((IntPtr) std.basic_string.data(&mpMotion->name)); 
		}
		unsafe public virtual uint GetID() { 
			return (uint)mpMotion->ID;
		}
		unsafe public gb.graphics.Motion* GetInner() {
			return mpMotion;
		}
		unsafe public virtual void SetMotionType(MotionEnum_cs type) {
			// Writes only CYCLE or OVERLAY, so passing DEFAULT stores OVERLAY and the native type
			// is not DEFAULT after this call.
			if (type == MotionEnum_cs.CYCLE) {
			    mpMotion->type = MotionEnum_cs.CYCLE;
			}
			else {
			    mpMotion->type = MotionEnum_cs.OVERLAY;
			}
		}
		unsafe public virtual void SetAttackLength(float alen) { 
			mpMotion->attackLength = alen; 
		}
		unsafe public virtual void SetDecayLength(float dlen) { 
			mpMotion->decayLength = dlen; 
		}
		unsafe public virtual void SetRampFactor(float rf) { 
			mpMotion->rampFactor = rf; 
		}
	}
}
