/*
 * Stand-in for the native gb engine's time server: the clock and timers that gb.cs.time.Server_cs
 * imports through DllImport as "gbtime" (libgbtime.so). It keeps its own clock on the system's
 * monotonic clock; a paused server stops that clock.
 */
#include <time.h>

#define EXPORT __attribute__((visibility("default")))
#define MAXTIMERS 100

static double lastReal;		/* monotonic seconds at the last Update */
static double now;			/* the server's clock: real time less the time spent paused */
static float since, period, frequency;
static int paused;
static double start[MAXTIMERS];
static int running[MAXTIMERS];

static double Monotonic(void)
{
	struct timespec ts;
	clock_gettime(CLOCK_MONOTONIC, &ts);
	return ts.tv_sec + ts.tv_nsec / 1e9;
}

EXPORT int Initialize(void)
{
	int t;
	for (t = 0; t < MAXTIMERS; t++)
		running[t] = 0;
	lastReal = Monotonic();
	now = 0;
	since = period = frequency = 0;
	paused = 0;
	return 1;
}

EXPORT void Destroy(void)
{
	Initialize();
}

EXPORT int IsPaused(void) { return paused; }
EXPORT void Pause(void) { paused = 1; }
EXPORT void Unpause(void) { paused = 0; }

/* Takes the frame's time. While paused the clock stays where it was. */
EXPORT void Update(void)
{
	double real = Monotonic(), dt = real - lastReal;
	lastReal = real;
	period = (float)dt;
	frequency = dt > 0 ? (float)(1 / dt) : 0;
	since = paused ? 0 : period;
	if (!paused)
		now += dt;
}

EXPORT float Frequency(void) { return frequency; }
EXPORT float Period(void) { return period; }
EXPORT float SecondsSince(void) { return since; }

EXPORT int NumTimers(void)
{
	int t, n = 0;
	for (t = 0; t < MAXTIMERS; t++)
		n += running[t];
	return n;
}

EXPORT int IsTimer(int t)
{
	return t >= 0 && t < MAXTIMERS && running[t];
}

/* A free handle started at the current frame time, or -1 (NULLTIMER) when none is free. */
EXPORT int StartTimer(void)
{
	int t;
	for (t = 0; t < MAXTIMERS; t++)
		if (!running[t]) {
			running[t] = 1;
			start[t] = now;
			return t;
		}
	return -1;
}

EXPORT void StopTimer(int t)
{
	if (IsTimer(t))
		running[t] = 0;
}

EXPORT void ResetTimer(int t)
{
	if (IsTimer(t) && !paused)
		start[t] = now;
}

/* Seconds from timer t's start to the last Update. */
EXPORT float SecondsSinceTimer(int t)
{
	return IsTimer(t) ? (float)(now - start[t]) : 0;
}
