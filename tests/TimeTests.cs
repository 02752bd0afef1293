/*
 * Checks the time server, aliased as Time, and one TrackData_cs conversion. Timers are integer
 * handles read against the clock of the last Update, so each timing test sleeps and calls Update
 * before it reads.
 */
using System.Threading;
using gb.cs.graphics;
using Xunit;
using Time = gb.cs.time.Server_cs;

namespace GBEditor.Tests
{
	public class TimeTests
	{
		[Fact]
		public void TimersMeasureAcrossUpdatesAndExpireAtTheirThreshold()
		{
			Assert.Equal(1, Time.Initialize());
			int t = Time.StartTimer();
			Thread.Sleep(100);
			Time.Update();
			float s = Time.SecondsSince(t);
			Assert.InRange(s, 0.09f, 2f);
			Assert.InRange(Time.SecondsSince(), 0.09f, 2f);
			// ExpiredTimer gives 1 once elapsed time reaches the threshold, exact equality
			// included.
			Assert.Equal(1, Time.ExpiredTimer(t, s));
			Assert.Equal(0, Time.ExpiredTimer(t, s + 0.001f));
			// A timer reads the clock of the last Update, not the clock now.
			Thread.Sleep(20);
			Assert.Equal(s, Time.SecondsSince(t));
			Time.ResetTimer(t);
			Assert.Equal(0, Time.SecondsSince(t));
			Time.Destroy();
		}

		[Fact]
		public void PauseFreezesTime()
		{
			Time.Initialize();
			int t = Time.StartTimer();
			Thread.Sleep(20);
			Time.Update();
			float before = Time.SecondsSince(t);
			Time.Pause();
			Assert.Equal(1, Time.IsPaused());
			Thread.Sleep(50);
			Time.Update();
			// While paused, Update adds no time, the no-argument SecondsSince reads 0 and
			// ResetTimer leaves the reading unchanged.
			Time.ResetTimer(t);
			Assert.Equal(0, Time.SecondsSince());
			Assert.Equal(before, Time.SecondsSince(t));
			Time.Unpause();
			Thread.Sleep(20);
			Time.Update();
			// Only the 20 ms after Unpause count; the 50 ms paused are excluded.
			Assert.InRange(Time.SecondsSince(t) - before, 0.015f, 0.045f);
			Time.Destroy();
		}

		[Fact]
		public void HandlesRunOutAtAHundredAndAStoppedOneIsFreeAgain()
		{
			Time.Initialize();
			for (int i = 0; i < 100; i++)
				Assert.Equal(i, Time.StartTimer());
			// The 101st start gets NULLTIMER instead of a handle.
			Assert.Equal((int)gb.cs.time.Constants.NULLTIMER, Time.StartTimer());
			Assert.Equal(100, Time.NumTimers());
			Time.StopTimer(42);
			Assert.Equal(0, Time.IsTimer(42));
			Assert.Equal(99, Time.NumTimers());
			Assert.Equal(42, Time.StartTimer());
			Assert.Equal(0, Time.IsTimer(-1));
			Assert.Equal(0, Time.IsTimer(100));
			Time.Destroy();
		}

		[Fact]
		public unsafe void TrackDecayStartOfMinusOneIsNever()
		{
			TrackData_cs track = new TrackData_cs();
			// The 2 becomes timeFactor and the 4 appendedID; a decay start of -1 is stored as
			// positive infinity, so decay never begins.
			track.Set(3, MotionEnum_cs.OVERLAY, 1, 2, 0, 0.5f, 0, -1, 4);
			Assert.Equal(float.PositiveInfinity, track.GetInner()->decayStart);
			Assert.Equal(2f, track.GetInner()->timeFactor);
			Assert.Equal(4, track.GetInner()->appendedID);
			Assert.Equal((int)MotionEnum_cs.OVERLAY, track.GetInner()->motionType);
		}
	}
}
