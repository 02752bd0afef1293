/*
 * Mesh state wrapper whose model type is always VERTEX.
 */
namespace gb.cs.graphics
{
	public class VertexMeshState_cs:MeshState_cs
	{
		public override ModelEnum_cs GetModelType() { return ModelEnum_cs.VERTEX; }
	}
}
