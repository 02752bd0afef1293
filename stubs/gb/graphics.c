/*
 * Stand-in for the native gb engine and its renderer: a plain replacement that does the real work
 * the editor's jobs show and draws plainly. Here: the graphics server (models, model states and
 * their tracks, the mesh list, options, immediate-mode drawing) and the .gv1 files.
 *
 * .gv1 is this stand-in's own plain text format (ASCII, one record a line, floats as %.9g):
 *	gv1 1
 *	name <len>:<name bytes>
 *	counts <vertices> <triangles> <frames> <motions>
 *	t <v0> <v1> <v2> <s0> <t0> <s1> <t1> <s2> <t2>		one a triangle
 *	f <x> <y> <z> ...					one a frame, every vertex
 *	m <ID> <type> <attack> <decay> <ramp> <fps> <len>:<name> <n> <frame>*n	one a motion
 *	end
 */
#define _GNU_SOURCE
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <math.h>
#include <limits.h>
#include <locale.h>
#include "vertex.h"

/* The GL 1.1 entries used, from libGL.so.1 (no GL headers needed). */
void glEnable(unsigned cap);
void glDisable(unsigned cap);
void glDepthMask(unsigned char flag);
void glCullFace(unsigned mode);
void glShadeModel(unsigned mode);
void glLightModeli(unsigned pname, int param);
void glPushAttrib(unsigned mask);
void glPopAttrib(void);
void glBegin(unsigned mode);
void glEnd(void);
void glColor3f(float r, float g, float b);
void glNormal3f(float x, float y, float z);
void glTexCoord2f(float s, float t);
void glVertex3fv(const float *v);
void glGenTextures(int n, unsigned *tex);
void glDeleteTextures(int n, const unsigned *tex);
void glBindTexture(unsigned target, unsigned tex);
void glTexParameteri(unsigned target, unsigned pname, int param);
void glTexImage2D(unsigned target, int level, int ifmt, int w, int h, int border, unsigned fmt, unsigned type, const void *p);
#define GL_TRIANGLES		0x0004
#define GL_BACK			0x0405
#define GL_CULL_FACE		0x0B44
#define GL_LIGHTING		0x0B50
#define GL_LIGHT_MODEL_TWO_SIDE	0x0B52
#define GL_NORMALIZE		0x0BA1
#define GL_TEXTURE_2D		0x0DE1
#define GL_UNSIGNED_BYTE	0x1401
#define GL_RGBA			0x1908
#define GL_FLAT			0x1D00
#define GL_SMOOTH		0x1D01
#define GL_LINEAR		0x2601
#define GL_TEXTURE_MAG_FILTER	0x2800
#define GL_TEXTURE_MIN_FILTER	0x2801
#define GL_LIGHT0		0x4000
#define GL_CURRENT_BIT		0x00000001
#define GL_POLYGON_BIT		0x00000008
#define GL_LIGHTING_BIT		0x00000040
#define GL_DEPTH_BUFFER_BIT	0x00000100
#define GL_ENABLE_BIT		0x00002000
#define GL_TEXTURE_BIT		0x00040000

/* A playing motion. */
typedef struct Track {
	TrackData d;
	VertexMotion *m;	/* NULL: ended */
	int type;		/* MOTION_CYCLE or MOTION_OVERLAY */
	float t;		/* play time, once the delay has passed */
	float wait;		/* delay left */
	int decaying;
	float dt;		/* decay time so far */
	unsigned seq;		/* higher: started later */
} Track;

typedef struct VMState VMState;
typedef struct VMesh { MeshState base; VMState *st; float *xyz; } VMesh;
struct VMState {
	VertexModelState pub;	/* C# reads this */
	VMesh mesh;
	Track idle;
	int hasIdle, ntr, cap;
	Track *tr;
	unsigned seq;
};
typedef struct Entry { VertexModel *m; VMState *s; char *path; } Entry;

static int inited;
static Entry *ents;
static int nents, capents;
static MeshState **meshes;
static int nmeshes, capmeshes;
static VertexModel **orphans;
static int norphans, caporphans;
static unsigned nextID = 1;
static const int defopts[OPTION_COUNT] = { 1, 1, 1, 0, 1 };
static int opts[OPTION_COUNT] = { 1, 1, 1, 0, 1 };

/* Array a of *cap items of size sz, with room for item n; NULL when out of memory. */
static void *more(void *a, int *cap, int n, size_t sz)
{
	void *q;
	if (n < *cap) return a;
	if (!(q = realloc(a, (size_t)(*cap ? *cap * 2 : 8) * sz))) return NULL;
	*cap = *cap ? *cap * 2 : 8;
	return q;
}

char *gb_strdup(const char *s)
{
	size_t n = s ? strlen(s) : 0;
	char *p = malloc(n + 1);
	if (p) { if (n) memcpy(p, s, n); p[n] = 0; }
	return p;
}

VertexModel *vm_new(const char *name, int nverts, int ntris, int nframes, int nmotions)
{
	VertexModel *m = calloc(1, sizeof *m);
	if (!m) return NULL;
	m->base.type = MODEL_VERTEX;
	m->nverts = nverts; m->ntris = ntris; m->nframes = nframes; m->nmotions = nmotions;
	m->base.Name.p = gb_strdup(name);
	m->tris = calloc((size_t)ntris * 3 + 1, sizeof(int));
	m->st = calloc((size_t)ntris * 6 + 1, sizeof(float));
	m->xyz = calloc((size_t)nframes * nverts * 3 + 1, sizeof(float));
	m->motions = calloc((size_t)nmotions + 1, sizeof(VertexMotion));
	if (!m->base.Name.p || !m->tris || !m->st || !m->xyz || !m->motions) { vm_free(m); return NULL; }
	return m;
}

void vm_free(VertexModel *m)
{
	int i;
	if (!m) return;
	for (i = 0; m->motions && i < m->nmotions; i++) { free(m->motions[i].base.name.p); free(m->motions[i].frames); }
	free(m->motions); free(m->xyz); free(m->st); free(m->tris); free(m->base.Name.p); free(m);
}

void vm_orphan(VertexModel *m)
{
	VertexModel **q = m ? more(orphans, &caporphans, norphans, sizeof *orphans) : NULL;
	if (q) { orphans = q; orphans[norphans++] = m; }
}

/* ---- models and motions ---- */

static VertexModel *vmodel(Model *m) { return m && m->type == MODEL_VERTEX ? (VertexModel *)m : NULL; }

GB_API int gb_GetNumMotions(Model *m) { VertexModel *v = vmodel(m); return v ? v->nmotions : 0; }

/* The box around every frame's vertices. */
static void box(Model *m, float lo[3], float hi[3])
{
	VertexModel *v = vmodel(m);
	size_t i, n = v ? (size_t)v->nframes * v->nverts : 0;
	int c;
	for (c = 0; c < 3; c++) lo[c] = hi[c] = n ? v->xyz[c] : 0;
	for (i = 0; i < n; i++) for (c = 0; c < 3; c++) {
		float x = v->xyz[i * 3 + c];
		if (x < lo[c]) lo[c] = x;
		if (x > hi[c]) hi[c] = x;
	}
}

GB_API void gb_GetSize(Model *m, V3 *out)
{
	float lo[3], hi[3];
	if (!out) return;
	box(m, lo, hi);
	out->x = hi[0] - lo[0]; out->y = hi[1] - lo[1]; out->z = hi[2] - lo[2];
}

GB_API void gb_GetCenter(Model *m, V3 *out)
{
	float lo[3], hi[3];
	if (!out) return;
	box(m, lo, hi);
	out->x = (lo[0] + hi[0]) / 2; out->y = (lo[1] + hi[1]) / 2; out->z = (lo[2] + hi[2]) / 2;
}

GB_API void gb_DeleteTexture(VertexModel *m)
{
	if (m && m->tex) glDeleteTextures(1, &m->tex);
	if (m) m->tex = 0;
}

/* A blank white placeholder: the skins are art the stand-in doesn't load. Needs a current context. */
GB_API void gb_GenerateTexture(VertexModel *m)
{
	static const unsigned char white[4] = { 255, 255, 255, 255 };
	if (!m) return;
	gb_DeleteTexture(m);
	glGenTextures(1, &m->tex);
	if (!m->tex) return;	/* no context */
	glPushAttrib(GL_TEXTURE_BIT);
	glBindTexture(GL_TEXTURE_2D, m->tex);
	glTexParameteri(GL_TEXTURE_2D, GL_TEXTURE_MIN_FILTER, GL_LINEAR);
	glTexParameteri(GL_TEXTURE_2D, GL_TEXTURE_MAG_FILTER, GL_LINEAR);
	glTexImage2D(GL_TEXTURE_2D, 0, GL_RGBA, 1, 1, 0, GL_RGBA, GL_UNSIGNED_BYTE, white);
	glPopAttrib();
}

GB_API int gb_InitTexture(VertexModel *m, int generate)
{
	if (generate) gb_GenerateTexture(m);
	return 1;
}

GB_API VertexMotion *gb_GetMotion(VertexModel *m, unsigned id)
{
	int i;
	for (i = 0; m && i < m->nmotions; i++) if ((unsigned)m->motions[i].base.ID == id) return &m->motions[i];
	return NULL;
}

GB_API VertexMotion *gb_GetMotionAt(VertexModel *m, int index)
{
	return m && index >= 0 && index < m->nmotions ? &m->motions[index] : NULL;
}

GB_API float gb_GetFpsVM(VertexMotion *vm) { return vm ? vm->fps : 0; }
GB_API void gb_SetFpsVM(VertexMotion *vm, float fps) { if (vm) vm->fps = fps; }
GB_API float gb_GetLengthVM(VertexMotion *vm) { return vm && vm->fps > 0 ? vm->nframes / vm->fps : 0; }

GB_API void gb_SetDefaultLengthsVM(VertexMotion *vm)
{
	if (vm) { vm->base.attackLength = VM_DEFAULT_ATTACK; vm->base.decayLength = VM_DEFAULT_DECAY; }
}

/* ---- .gv1 ---- */

static void putstr(FILE *f, const char *s) { fprintf(f, "%zu:", strlen(s ? s : "")); fputs(s ? s : "", f); }

GB_API int gb_SaveVertexModel(const char *path, VertexModel *m)
{
	FILE *f;
	int i, j, ok;
	locale_t c = newlocale(LC_ALL_MASK, "C", (locale_t)0), old = c ? uselocale(c) : (locale_t)0;
	if (!path || !m || !(f = fopen(path, "wb"))) { ok = 0; goto out; }
	fputs("gv1 1\nname ", f);
	putstr(f, m->base.Name.p);
	fprintf(f, "\ncounts %d %d %d %d\n", m->nverts, m->ntris, m->nframes, m->nmotions);
	for (i = 0; i < m->ntris; i++) {
		int *t = m->tris + i * 3;
		float *s = m->st + i * 6;
		fprintf(f, "t %d %d %d %.9g %.9g %.9g %.9g %.9g %.9g\n", t[0], t[1], t[2], s[0], s[1], s[2], s[3], s[4], s[5]);
	}
	for (i = 0; i < m->nframes; i++) {
		fputc('f', f);
		for (j = 0; j < m->nverts * 3; j++) fprintf(f, " %.9g", m->xyz[(size_t)i * m->nverts * 3 + j]);
		fputc('\n', f);
	}
	for (i = 0; i < m->nmotions; i++) {
		VertexMotion *v = &m->motions[i];
		fprintf(f, "m %d %d %.9g %.9g %.9g %.9g ", v->base.ID, v->base.type, v->base.attackLength,
			v->base.decayLength, v->base.rampFactor, v->fps);
		putstr(f, v->base.name.p);
		fprintf(f, " %d", v->nframes);
		for (j = 0; j < v->nframes; j++) fprintf(f, " %d", v->frames[j]);
		fputc('\n', f);
	}
	fputs("end\n", f);
	ok = !ferror(f);
	ok = (fclose(f) == 0) && ok;
out:
	if (c) { uselocale(old); freelocale(c); }
	return ok;
}

static int word(FILE *f, const char *w) { char b[16]; return fscanf(f, "%15s", b) == 1 && !strcmp(b, w); }

/* Reads <len>:<bytes>; NULL on error. */
static char *getstr(FILE *f)
{
	int n;
	char colon, *s;
	if (fscanf(f, "%d%c", &n, &colon) != 2 || colon != ':' || n < 0 || n > 1 << 20 || !(s = malloc(n + 1))) return NULL;
	if (fread(s, 1, n, f) != (size_t)n) { free(s); return NULL; }
	s[n] = 0;
	return s;
}

static VertexModel *readgv1(FILE *f)
{
	VertexModel *m = NULL;
	char *name = NULL;
	int ver, nv, nt, nf, nm, i, j;
	if (!word(f, "gv1") || fscanf(f, "%d", &ver) != 1 || ver != 1 || !word(f, "name") || !(name = getstr(f))) goto bad;
	if (!word(f, "counts") || fscanf(f, "%d %d %d %d", &nv, &nt, &nf, &nm) != 4) goto bad;
	if (nv < 0 || nt < 0 || nf < 0 || nm < 0 || nt > 1 << 24 || nm > 1 << 20 || (double)nv * nf > (1 << 26)) goto bad;
	if (!(m = vm_new(name, nv, nt, nf, nm))) goto bad;
	for (i = 0; i < nt; i++) {
		int *t = m->tris + i * 3;
		float *s = m->st + i * 6;
		if (!word(f, "t") || fscanf(f, "%d %d %d %f %f %f %f %f %f", t, t + 1, t + 2, s, s + 1, s + 2, s + 3, s + 4, s + 5) != 9) goto bad;
		for (j = 0; j < 3; j++) if (t[j] < 0 || t[j] >= nv) goto bad;
	}
	for (i = 0; i < nf; i++) {
		if (!word(f, "f")) goto bad;
		for (j = 0; j < nv * 3; j++) if (fscanf(f, "%f", &m->xyz[(size_t)i * nv * 3 + j]) != 1) goto bad;
	}
	for (i = 0; i < nm; i++) {
		VertexMotion *v = &m->motions[i];
		if (!word(f, "m") || fscanf(f, "%d %d %f %f %f %f", &v->base.ID, &v->base.type, &v->base.attackLength,
			&v->base.decayLength, &v->base.rampFactor, &v->fps) != 6 || !(v->base.name.p = getstr(f))) goto bad;
		if (fscanf(f, "%d", &v->nframes) != 1 || v->nframes < 0 || v->nframes > 1 << 24) { v->nframes = 0; goto bad; }
		if (!(v->frames = calloc(v->nframes + 1, sizeof(int)))) { v->nframes = 0; goto bad; }
		for (j = 0; j < v->nframes; j++)
			if (fscanf(f, "%d", &v->frames[j]) != 1 || v->frames[j] < 0 || v->frames[j] >= nf) goto bad;
	}
	if (!word(f, "end")) goto bad;
	free(name);
	return m;
bad:
	free(name); vm_free(m);
	return NULL;
}

/* ---- model states and tracks ---- */

static VertexMotion *motion(VMState *s, unsigned id) { return gb_GetMotion(s->pub.pModel, id); }

static void trackinit(VMState *s, Track *k, const TrackData *d, VertexMotion *m)
{
	memset(k, 0, sizeof *k);
	k->d = *d; k->m = m; k->wait = d->delayStart; k->seq = ++s->seq;
	/* DEFAULT: the motion's own type */
	k->type = d->motionType == MOTION_CYCLE || d->motionType == MOTION_OVERLAY ? d->motionType
		: m->base.type == MOTION_OVERLAY ? MOTION_OVERLAY : MOTION_CYCLE;
}

/* Starts d's motion, again if running; slot (or NULL) is the ended track to reuse or drop. */
static void start(VMState *s, const TrackData *d, Track *slot)
{
	VertexMotion *m = motion(s, d->ID);
	Track *k = NULL;
	int i;
	for (i = 0; m && i < s->ntr; i++) if (s->tr[i].m == m && &s->tr[i] != slot) k = &s->tr[i];
	if (slot && (!m || k)) slot->m = NULL;
	if (!m) return;
	if (!k) k = slot;
	if (!k) {
		Track *q = more(s->tr, &s->cap, s->ntr, sizeof *s->tr);
		if (!q) return;
		s->tr = q; k = &s->tr[s->ntr++];
	}
	trackinit(s, k, d, m);
}

/* Advances k by dtime; 0 when it has ended. The idle track never decays. */
static int advance(Track *k, float dtime, int idle)
{
	float sdt, from = k->d.decayStart, len;
	if (k->wait > 0) {
		if ((k->wait -= dtime) > 0) return 1;
		dtime = -k->wait; k->wait = 0;
	}
	sdt = dtime * k->d.timeFactor;
	k->t += sdt;
	if (idle) return 1;
	if (k->type == MOTION_OVERLAY && gb_GetLengthVM(k->m) < from) from = gb_GetLengthVM(k->m);
	if (k->decaying) k->dt += sdt;
	else if (k->t >= from) { k->decaying = 1; k->dt = k->t - from; }
	else return 1;
	len = k->d.decay > 0 ? k->d.decay : k->m->base.decayLength;
	return k->dt < len;
}

static void setframes(VMState *s, int f0, int f1, float a)
{
	VertexModel *m = s->pub.pModel;
	size_t i, n = (size_t)m->nverts * 3;
	const float *p = m->xyz + f0 * n, *q = m->xyz + f1 * n;
	for (i = 0; i < n; i++) s->mesh.xyz[i] = a == 0 ? p[i] : p[i] + (q[i] - p[i]) * a;
}

/* Puts k's current frame, interpolated, into the mesh. */
static void pose(VMState *s, Track *k)
{
	VertexMotion *v = k->m;
	int n = v->nframes, f0, f1;
	float p = v->fps > 0 ? k->t * v->fps : 0;
	if (!isfinite(p) || p < 0) p = 0;
	if (k->type == MOTION_CYCLE) {
		p = fmodf(p, (float)n);
		f0 = (int)p; if (f0 >= n) f0 = n - 1;
		f1 = (f0 + 1) % n;
	} else {
		if (p > n - 1) p = (float)(n - 1);
		f0 = (int)p; f1 = f0 + 1 < n ? f0 + 1 : f0;
	}
	setframes(s, v->frames[f0], v->frames[f1], p - f0);
}

static int shows(Track *k) { return k->m && k->wait <= 0 && k->m->nframes > 0; }

GB_API TrackData *gb_newTrackData(void) { return calloc(1, sizeof(TrackData)); }

GB_API unsigned gb_GetMotionID(ModelState *ms, int index)
{
	VertexMotion *v = ms ? gb_GetMotionAt(((VMState *)ms)->pub.pModel, index) : NULL;
	return v ? (unsigned)v->base.ID : 0;
}

GB_API void gb_SetIdleTrack(ModelState *ms, TrackData *td)
{
	VMState *s = (VMState *)ms;
	VertexMotion *m = NULL;
	if (!s) return;
	s->hasIdle = td && (m = motion(s, td->ID));
	if (s->hasIdle) trackinit(s, &s->idle, td, m);
}

GB_API void gb_AddTrack(ModelState *ms, TrackData *td) { if (ms && td) start((VMState *)ms, td, NULL); }

GB_API void gb_DecayTrack(ModelState *ms, unsigned motionID)
{
	VMState *s = (VMState *)ms;
	int i;
	for (i = 0; s && i < s->ntr; i++) {
		Track *k = &s->tr[i];
		if (k->m && (unsigned)k->m->base.ID == motionID && !k->decaying) { k->decaying = 1; k->dt = 0; }
	}
}

GB_API void gb_setFpsVMS(VertexModelState *vms, float fps) { if (vms) vms->fps = fps; }

GB_API MeshState *gb_UpdateVMS(VertexModelState *vms, float dtime)
{
	VMState *s = (VMState *)vms;
	Track *best = NULL;
	int i, j;
	if (!s) return NULL;
	if (s->hasIdle) advance(&s->idle, dtime, 1);
	for (i = 0; i < s->ntr; i++) {
		Track *k = &s->tr[i];
		if (k->m && !advance(k, dtime, 0)) {
			TrackData d = { k->d.appendedID, 1, 1, 0, 0, 0, INFINITY, 0, MOTION_DEFAULT };
			if (d.ID) start(s, &d, k); else k->m = NULL;
		}
	}
	for (i = j = 0; i < s->ntr; i++) if (s->tr[i].m) s->tr[j++] = s->tr[i];
	s->ntr = j;
	for (i = 0; i < s->ntr; i++) if (shows(&s->tr[i]) && (!best || s->tr[i].seq > best->seq)) best = &s->tr[i];
	if (!best && s->hasIdle && shows(&s->idle)) best = &s->idle;
	if (best) pose(s, best);
	else if (s->pub.pModel->nframes) setframes(s, 0, 0, 0);
	return &s->mesh.base;
}

/* ---- server ---- */

GB_API int IsInitialized(void) { return inited; }
GB_API int Initialize(void) { inited = 1; return 1; }

static int findent(unsigned id)
{
	int i;
	for (i = 0; id && i < nents; i++) if ((unsigned)ents[i].m->base.ID == id) return i;
	return -1;
}

/* The path as stored and compared: canonical when it exists. */
static char *canon(const char *path)
{
	char *r = realpath(path, NULL);
	return r ? r : gb_strdup(path);
}

GB_API unsigned Load(const char *path)
{
	FILE *f;
	VertexModel *m;
	VMState *s;
	Entry *q;
	locale_t c;
	if (!path || !(f = fopen(path, "rb"))) return 0;
	if ((c = newlocale(LC_ALL_MASK, "C", (locale_t)0))) {
		locale_t old = uselocale(c);
		m = readgv1(f);
		uselocale(old); freelocale(c);
	} else m = readgv1(f);
	fclose(f);
	if (!m) return 0;
	s = calloc(1, sizeof *s);
	if (!s || !(s->mesh.xyz = calloc((size_t)m->nverts * 3 + 1, sizeof(float))) || !(q = more(ents, &capents, nents, sizeof *ents))) {
		if (s) free(s->mesh.xyz);
		free(s); vm_free(m);
		return 0;
	}
	ents = q;
	m->base.ID = s->pub.base.ID = s->mesh.base.ID = (int)nextID++;
	s->pub.fps = VM_DEFAULT_FPS; s->pub.pModel = m; s->mesh.st = s;
	if (m->nframes) setframes(s, 0, 0, 0);
	ents[nents].m = m; ents[nents].s = s; ents[nents++].path = canon(path);
	return (unsigned)m->base.ID;
}

GB_API int IsLoaded(const char *path)
{
	char *p;
	int i, r = 0;
	if (!path || !(p = canon(path))) return 0;
	for (i = 0; i < nents && !r; i++) r = ents[i].path && !strcmp(ents[i].path, p);
	free(p);
	return r;
}

GB_API Model *GetModel(unsigned id) { int i = findent(id); return i < 0 ? NULL : &ents[i].m->base; }
GB_API ModelState *GetModelState(unsigned id) { int i = findent(id); return i < 0 ? NULL : &ents[i].s->pub.base; }

GB_API void AttachMeshState(MeshState *ms)
{
	MeshState **q;
	int i;
	for (i = 0; i < nmeshes; i++) if (meshes[i] == ms) return;
	if (ms && (q = more(meshes, &capmeshes, nmeshes, sizeof *meshes))) { meshes = q; meshes[nmeshes++] = ms; }
}

GB_API void RemoveMeshState(MeshState *ms)
{
	int i, j;
	for (i = j = 0; i < nmeshes; i++) if (meshes[i] != ms) meshes[j++] = meshes[i];
	nmeshes = j;
}

GB_API void ClearMeshs(void) { nmeshes = 0; }

GB_API void Unload(unsigned id)
{
	int i = findent(id);
	Entry e;
	if (i < 0) return;
	e = ents[i];
	memmove(ents + i, ents + i + 1, (nents - i - 1) * sizeof *ents);
	nents--;
	RemoveMeshState(&e.s->mesh.base);
	gb_DeleteTexture(e.m);
	free(e.s->tr); free(e.s->mesh.xyz); free(e.s); vm_free(e.m); free(e.path);
}

GB_API void ClearData(void) { while (nents) Unload((unsigned)ents[nents - 1].m->base.ID); }

GB_API void Destroy(void)
{
	ClearData();
	while (norphans) { gb_DeleteTexture(orphans[--norphans]); vm_free(orphans[norphans]); }
	free(ents); free(meshes); free(orphans);
	ents = NULL; meshes = NULL; orphans = NULL;
	capents = capmeshes = caporphans = nmeshes = 0;
	inited = 0;
}

GB_API void ResetOptions(void) { memcpy(opts, defopts, sizeof opts); }
GB_API void SetOption(int option, int state) { if (option >= 0 && option < OPTION_COUNT) opts[option] = state; }
GB_API int IsOption(int option) { return option >= 0 && option < OPTION_COUNT ? opts[option] : 0; }

/* Draws every listed mesh with the current context, then puts the GL state back. */
GB_API void Update(void)
{
	int i, j, c;
	if (!nmeshes) return;
	glPushAttrib(GL_CURRENT_BIT | GL_ENABLE_BIT | GL_LIGHTING_BIT | GL_DEPTH_BUFFER_BIT | GL_POLYGON_BIT | GL_TEXTURE_BIT);
	/* Both sides are lit, so a model wound either way shows its faces. */
	if (opts[OPTION_LIGHTING]) { glEnable(GL_LIGHTING); glEnable(GL_LIGHT0); glEnable(GL_NORMALIZE); glLightModeli(GL_LIGHT_MODEL_TWO_SIDE, 1); }
	else glDisable(GL_LIGHTING);
	glDepthMask(opts[OPTION_DEPTHWRITE] ? 1 : 0);
	if (opts[OPTION_CULLBACKFACE]) { glEnable(GL_CULL_FACE); glCullFace(GL_BACK); }
	else glDisable(GL_CULL_FACE);
	glShadeModel(opts[OPTION_SMOOTHSHADING] ? GL_SMOOTH : GL_FLAT);
	glColor3f(1, 1, 1);
	for (i = 0; i < nmeshes; i++) {
		VMesh *ms = (VMesh *)meshes[i];
		VertexModel *m = ms->st->pub.pModel;
		if (opts[OPTION_TEXTURING] && m->tex) { glEnable(GL_TEXTURE_2D); glBindTexture(GL_TEXTURE_2D, m->tex); }
		else glDisable(GL_TEXTURE_2D);
		glBegin(GL_TRIANGLES);
		for (j = 0; j < m->ntris; j++) {
			const float *v[3], *st = m->st + j * 6;
			float a[3], b[3];
			for (c = 0; c < 3; c++) v[c] = ms->xyz + m->tris[j * 3 + c] * 3;
			for (c = 0; c < 3; c++) { a[c] = v[1][c] - v[0][c]; b[c] = v[2][c] - v[0][c]; }
			glNormal3f(a[1] * b[2] - a[2] * b[1], a[2] * b[0] - a[0] * b[2], a[0] * b[1] - a[1] * b[0]);
			for (c = 0; c < 3; c++) { glTexCoord2f(st[c * 2], st[c * 2 + 1]); glVertex3fv(v[c]); }
		}
		glEnd();
	}
	glPopAttrib();
}
