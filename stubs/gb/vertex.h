/*
 * Stand-in for the native gb engine and its renderer: a plain replacement that does the real work
 * the editor's jobs show and draws plainly. This private header holds the vertex model and motion
 * that graphics.c and md2.c share; C# sees only the Model and Motion at their start.
 */
#ifndef GB_VERTEX_H
#define GB_VERTEX_H
#include "gb.h"

/* What ExportModel gives a new motion, and what SetDefaultLengths restores. */
#define VM_DEFAULT_FPS		15.0f
#define VM_DEFAULT_ATTACK	0.2f	/* seconds */
#define VM_DEFAULT_DECAY	0.2f	/* seconds */
#define VM_DEFAULT_RAMP		1.0f

struct VertexMotion {
	Motion base;
	float fps;
	int nframes;
	int *frames;	/* indices into the model's frames, in play order */
};

struct VertexModel {
	Model base;
	int nverts, ntris, nframes, nmotions;
	int *tris;	/* 3 vertex indices a triangle */
	float *st;	/* 3 (s,t) pairs a triangle */
	float *xyz;	/* nframes * nverts * 3 */
	VertexMotion *motions;
	unsigned tex;	/* GL texture name, 0: none */
};

char *gb_strdup(const char *s);
/* A zeroed model with its arrays allocated (motions' names and frames are the caller's); NULL when out of memory. */
VertexModel *vm_new(const char *name, int nverts, int ntris, int nframes, int nmotions);
void vm_free(VertexModel *m);
/* Keeps a model not registered with the server, to free it at Destroy. */
void vm_orphan(VertexModel *m);

#endif
