/*
 * Stand-in for the native gb engine (the graphics server, its models, motions and tracks, and the
 * MD2 import). It is not the engine: it does the plain work the editor's jobs need and draws with
 * immediate-mode OpenGL. The gbcs wrappers load it through DllImport as "gb" (libgb.so).
 *
 * The C# side (gbcs, gb.graphics.* and gb.math.*) declares the same types: the fields it reads
 * come first here, in the same order and types, and nothing it reads may move.
 */
#ifndef GB_H
#define GB_H

/* std.basic_string: C# reads the characters through std.basic_string.data. */
typedef struct gb_string { char *p; } gb_string;

/* gb.math.V3 */
typedef struct V3 { float x, y, z; } V3;

enum { MODEL_SKELETAL = 0, MODEL_VERTEX = 1 };
enum { MOTION_DEFAULT = 0, MOTION_CYCLE = 1, MOTION_OVERLAY = 2 };
enum { OPTION_LIGHTING, OPTION_TEXTURING, OPTION_DEPTHWRITE, OPTION_CULLBACKFACE, OPTION_SMOOTHSHADING, OPTION_COUNT };

/* gb.graphics.Model: C# reads ID and Name. */
typedef struct Model {
	int ID;
	gb_string Name;
	int type;
} Model;

/* gb.graphics.Motion: C# reads and writes type, the lengths and the ramp, and reads name and ID. */
typedef struct Motion {
	int type;
	float attackLength;
	float decayLength;
	float rampFactor;
	gb_string name;
	int ID;
} Motion;

/* gb.graphics.TrackData: C# writes every field through TrackData_cs.Set. */
typedef struct TrackData {
	int ID;
	float weightFactor;
	float timeFactor;
	float attack;
	float decay;
	float delayStart;
	float decayStart;
	int appendedID;
	int motionType;
} TrackData;

/* gb.graphics.ModelState: C# reads ID. */
typedef struct ModelState { int ID; } ModelState;

/* gb.graphics.MeshState: C# reads ID. */
typedef struct MeshState { int ID; } MeshState;

typedef struct VertexModel VertexModel;

/* gb.graphics.VertexModelState: C# reads ID (through the ModelState at its start), fps and pModel. */
typedef struct VertexModelState {
	ModelState base;
	float fps;
	VertexModel *pModel;
} VertexModelState;

/* The rest of the types (VertexModel, VertexMotion, the MD2 types) are opaque to C#. */
typedef struct VertexMotion VertexMotion;
typedef struct Md2 Md2;

#ifdef __GNUC__
#define GB_API __attribute__((visibility("default")))
#else
#define GB_API
#endif

/* Server (graphics/Server_cs.cs) */
GB_API int IsInitialized(void);
GB_API int Initialize(void);
GB_API void Destroy(void);
GB_API void ClearData(void);
GB_API unsigned Load(const char *path);
GB_API int IsLoaded(const char *path);
GB_API void Unload(unsigned id);
GB_API Model *GetModel(unsigned id);
GB_API ModelState *GetModelState(unsigned id);
GB_API void Update(void);
GB_API void AttachMeshState(MeshState *ms);
GB_API void RemoveMeshState(MeshState *ms);
GB_API void ClearMeshs(void);
GB_API void ResetOptions(void);
GB_API void SetOption(int option, int state);
GB_API int IsOption(int option);

/* Models (graphics/Model_cs.cs, VertexModel_cs) */
GB_API int gb_GetNumMotions(Model *m);
GB_API void gb_GetSize(Model *m, V3 *out);
GB_API void gb_GetCenter(Model *m, V3 *out);
GB_API int gb_InitTexture(VertexModel *m, int generate);
GB_API void gb_GenerateTexture(VertexModel *m);
GB_API void gb_DeleteTexture(VertexModel *m);
GB_API VertexMotion *gb_GetMotion(VertexModel *m, unsigned id);
GB_API VertexMotion *gb_GetMotionAt(VertexModel *m, int index);
GB_API int gb_SaveVertexModel(const char *path, VertexModel *m);

/* Motions (graphics/VertexMotion_cs.cs) */
GB_API float gb_GetFpsVM(VertexMotion *vm);
GB_API void gb_SetFpsVM(VertexMotion *vm, float fps);
GB_API float gb_GetLengthVM(VertexMotion *vm);
GB_API void gb_SetDefaultLengthsVM(VertexMotion *vm);

/* Model states and tracks (graphics/ModelState_cs.cs, VertexModelState_cs.cs, TrackData_cs) */
GB_API TrackData *gb_newTrackData(void);
GB_API unsigned gb_GetMotionID(ModelState *ms, int index);
GB_API void gb_SetIdleTrack(ModelState *ms, TrackData *td);
GB_API void gb_AddTrack(ModelState *ms, TrackData *td);
GB_API void gb_DecayTrack(ModelState *ms, unsigned motionID);
GB_API void gb_setFpsVMS(VertexModelState *vms, float fps);
GB_API MeshState *gb_UpdateVMS(VertexModelState *vms, float dtime);

/* MD2 (md2/Md2_cs.cs) */
GB_API Md2 *LoadMd2(const char *path);
GB_API void DestroyMd2(Md2 *md2);
GB_API void gb_delete(Md2 *md2);
GB_API VertexModel *ExportModel(Md2 *md2);

#endif
