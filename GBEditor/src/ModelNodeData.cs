/*
 * Pairs a model state with one key binding per motion of its model, for a view that maps pressed
 * keys to motions. The vertex subclass builds each binding from a vertex model state and leaves
 * every key as Keys.None until one is assigned.
 */
using gb.cs.app ;
using gb.cs.graphics ;

namespace GBEditor
{
	abstract public class ModelNodeData
	{
		protected ModelState_cs model = null ;
		protected MotionKey[] keybindings = null ;

		public MotionKey[] KeyBindings
		{
			get{ return keybindings; }
		}

		public ModelState_cs ModelState
		{
			get{ return model ; }
		}

		protected ModelNodeData() 
		{
		}
	}

	//VertexModelNodeData
	public class VertexModelNodeData
		: ModelNodeData
	{
		public VertexModelNodeData( VertexModelState_cs vms )
			: base()
		{
			model = vms ;

			// The array length is the model's motion count, and slot i always holds motion i.
			keybindings = new MotionKey[ model.GetModel().GetNumMotions() ] ;
			for( int i = 0 ; i < keybindings.Length ; i++ )
			{
				keybindings[ i ] = new MotionKey() ;
				keybindings[ i ].MotionName = model.GetModel().GetMotionAt( i ).GetName() ;
				keybindings[ i ].MotionID = model.GetModel().GetMotionAt( i ).GetID() ;
				keybindings[ i ].MotionIndex = i ;
				keybindings[ i ].Key = System.Windows.Forms.Keys.None ;
			}
		}
	}
}
