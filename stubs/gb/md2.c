/*
 * Stand-in for the native gb engine and its renderer: a plain replacement that does the real work
 * the editor's jobs show and draws plainly. Here: reading Quake II MD2 files (the public format,
 * little-endian) and exporting them as vertex models.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <ctype.h>
#include "vertex.h"

typedef struct Md2Frame {
	float scale[3], translate[3];
	char name[17];
	unsigned char *verts;	/* x, y, z packed, normal index: 4 bytes a vertex */
} Md2Frame;

struct Md2 {
	char *file;	/* the path it was loaded from */
	int skinw, skinh, nskins, nverts, nst, ntris, nframes, nglcmds;
	char (*skins)[64];
	short *st;	/* s, t a texture coordinate */
	short *tris;	/* 3 vertex then 3 st indices a triangle */
	Md2Frame *frames;
	int *glcmds;
};

static int i32(const unsigned char *p) { return (int)((unsigned)p[0] | (unsigned)p[1] << 8 | (unsigned)p[2] << 16 | (unsigned)p[3] << 24); }
static short i16(const unsigned char *p) { return (short)(p[0] | p[1] << 8); }
static float f32(const unsigned char *p) { unsigned u = (unsigned)i32(p); float f; memcpy(&f, &u, 4); return f; }

/* Whether count items of size sz at ofs lie inside a file of len bytes. */
static int inside(long ofs, long count, long sz, long len) { return ofs >= 0 && count >= 0 && ofs + count * sz <= len; }

GB_API void DestroyMd2(Md2 *d)
{
	int i;
	if (!d) return;
	for (i = 0; d->frames && i < d->nframes; i++) free(d->frames[i].verts);
	free(d->file); free(d->skins); free(d->st); free(d->tris); free(d->frames); free(d->glcmds);
	memset(d, 0, sizeof *d);
}

GB_API void gb_delete(Md2 *d) { free(d); }

GB_API Md2 *LoadMd2(const char *path)
{
	FILE *f;
	unsigned char *b = NULL;
	long len;
	int i, j, h[17], framesize;
	Md2 *d = NULL;
	if (!path || !(f = fopen(path, "rb"))) return NULL;
	if (fseek(f, 0, SEEK_END) || (len = ftell(f)) < 68 || len > 1L << 30 || fseek(f, 0, SEEK_SET)
		|| !(b = malloc(len)) || fread(b, 1, len, f) != (size_t)len) goto bad;
	for (i = 0; i < 17; i++) h[i] = i32(b + i * 4);
	if (memcmp(b, "IDP2", 4) || h[1] != 8 || !(d = calloc(1, sizeof *d))) goto bad;
	d->skinw = h[2]; d->skinh = h[3]; framesize = h[4];
	d->nskins = h[5]; d->nverts = h[6]; d->nst = h[7]; d->ntris = h[8]; d->nglcmds = h[9]; d->nframes = h[10];
	if (d->nverts < 0 || d->nverts > 1 << 20 || framesize < 40 + 4L * d->nverts
		|| !inside(h[11], d->nskins, 64, len) || !inside(h[12], d->nst, 4, len) || !inside(h[13], d->ntris, 12, len)
		|| !inside(h[14], d->nframes, framesize, len) || !inside(h[15], d->nglcmds, 4, len)) goto bad;
	d->skins = calloc(d->nskins + 1, 64);
	d->st = calloc(d->nst * 2 + 1, sizeof(short));
	d->tris = calloc(d->ntris * 6 + 1, sizeof(short));
	d->frames = calloc(d->nframes + 1, sizeof(Md2Frame));
	d->glcmds = calloc(d->nglcmds + 1, sizeof(int));
	d->file = malloc(strlen(path) + 1);
	if (!d->skins || !d->st || !d->tris || !d->frames || !d->glcmds || !d->file) goto bad;
	strcpy(d->file, path);
	for (i = 0; i < d->nskins; i++) { memcpy(d->skins[i], b + h[11] + i * 64, 64); d->skins[i][63] = 0; }
	for (i = 0; i < d->nst * 2; i++) d->st[i] = i16(b + h[12] + i * 2);
	for (i = 0; i < d->ntris * 6; i++) {
		d->tris[i] = i16(b + h[13] + i * 2);
		if (d->tris[i] < 0 || d->tris[i] >= (i % 6 < 3 ? d->nverts : d->nst)) goto bad;
	}
	for (i = 0; i < d->nframes; i++) {
		Md2Frame *fr = &d->frames[i];
		const unsigned char *p = b + h[14] + (long)i * framesize;
		for (j = 0; j < 3; j++) { fr->scale[j] = f32(p + j * 4); fr->translate[j] = f32(p + 12 + j * 4); }
		memcpy(fr->name, p + 24, 16);
		if (!(fr->verts = malloc(4L * d->nverts + 1))) goto bad;
		memcpy(fr->verts, p + 40, 4L * d->nverts);
	}
	for (i = 0; i < d->nglcmds; i++) d->glcmds[i] = i32(b + h[15] + i * 4);
	free(b); fclose(f);
	return d;
bad:
	free(b); fclose(f);
	if (d) { DestroyMd2(d); gb_delete(d); }
	return NULL;
}

/* The frame name without its trailing digits. */
static int stem(const char *name) { int n = (int)strlen(name); while (n && isdigit((unsigned char)name[n - 1])) n--; return n; }
static int samerun(const char *a, const char *b) { int n = stem(a); return n == stem(b) && !memcmp(a, b, n); }

GB_API VertexModel *ExportModel(Md2 *d)
{
	VertexModel *m;
	const char *base, *p;
	char *name;
	int i, j, c, k, nm = 0;
	float sw, sh;
	if (!d || !d->file) return NULL;
	for (i = 0; i < d->nframes; i++) if (!i || !samerun(d->frames[i - 1].name, d->frames[i].name)) nm++;
	/* the file's name, without directory and extension */
	for (base = p = d->file; *p; p++) if (*p == '/' || *p == '\\') base = p + 1;
	if (!(name = malloc(strlen(base) + 1))) return NULL;
	strcpy(name, base);
	if ((p = strrchr(name, '.')) && p != name) name[p - name] = 0;
	m = vm_new(name, d->nverts, d->ntris, d->nframes, nm);
	free(name);
	if (!m) return NULL;
	sw = d->skinw > 0 ? (float)d->skinw : 1; sh = d->skinh > 0 ? (float)d->skinh : 1;
	for (i = 0; i < d->ntris; i++) for (j = 0; j < 3; j++) {
		const short *t = d->tris + i * 6;
		m->tris[i * 3 + j] = t[j];
		m->st[i * 6 + j * 2] = d->st[t[3 + j] * 2] / sw;
		m->st[i * 6 + j * 2 + 1] = d->st[t[3 + j] * 2 + 1] / sh;
	}
	for (i = 0; i < d->nframes; i++) for (j = 0; j < d->nverts; j++) for (c = 0; c < 3; c++) {
		const Md2Frame *fr = &d->frames[i];
		m->xyz[((size_t)i * d->nverts + j) * 3 + c] = fr->verts[j * 4 + c] * fr->scale[c] + fr->translate[c];
	}
	/* one CYCLE motion for each run of frames sharing a name but for trailing digits */
	for (i = k = 0; i < d->nframes; i = j, k++) {
		VertexMotion *v = &m->motions[k];
		for (j = i + 1; j < d->nframes && samerun(d->frames[i].name, d->frames[j].name); j++)
			;
		v->base.ID = k + 1; v->base.type = MOTION_CYCLE; v->base.rampFactor = VM_DEFAULT_RAMP;
		v->fps = VM_DEFAULT_FPS;
		gb_SetDefaultLengthsVM(v);
		if (!(v->base.name.p = malloc(stem(d->frames[i].name) + 1)) || !(v->frames = malloc((j - i) * sizeof(int)))) { vm_free(m); return NULL; }
		memcpy(v->base.name.p, d->frames[i].name, stem(d->frames[i].name));
		v->base.name.p[stem(d->frames[i].name)] = 0;
		v->nframes = j - i;
		for (c = 0; c < j - i; c++) v->frames[c] = i + c;
	}
	vm_orphan(m);
	return m;
}
