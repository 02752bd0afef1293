/*
 * Renders one animated model in an OpenGL control and lets the user orbit, pan and roll it with
 * the mouse, and start or decay motions with bound keys. Setting Data swaps in the node's model
 * state, refits the camera, generates the model's texture and starts motion 0 as a cycling idle
 * track. UpdateView advances the state by the time server's elapsed seconds, keeps the returned
 * mesh and redraws. The trans and rotate fields are shared by glDraw, CalcPixelToUnit and the
 * input handlers.
 */
using System ;
using System.Drawing ;
using System.Windows.Forms ;
using CsGL.OpenGL ;

using gb.cs.graphics ;
using gb.cs.math ;
using gb.cs.app ;

namespace GBEditor
{
	//ModelView
	public class ModelView
		: gb.cs.app.View
	{
		private ModelNodeData nData = null ;
		private ModelState_cs model = null ;
		private MeshState_cs mesh = null ;

		private V3_cs trans = new V3_cs() ;
		/// <summary>
		/// World units per screen pixel, so a pan moves the model along with the cursor.
		/// </summary>
		private float pixelToUnit ;
		private V3_cs rotate = new V3_cs() ;
		private V3_cs modelSize ;
		private V3_cs modelCenter ;

		private int mode = 0 ;
		
		private int mouseX, mouseY, mouseZ ;
		private bool rotating = false, rolling = false, translating = false ;
				
		public ModelView() 
		{
			SetStyle( ControlStyles.Selectable, true ) ;
			GrabContext();

			Server_cs.ResetOptions() ;
			Server_cs.SetOption( ServerOption.SmoothShading, 0 ) ;
		}

		public override void glDraw()
		{
			GL.glClear( GL.GL_DEPTH_BUFFER_BIT | GL.GL_COLOR_BUFFER_BIT ) ;

			GL.glLoadIdentity() ;
			GL.glTranslatef( trans.x, trans.y, trans.z ) ;
			// CalcPixelToUnit must apply this same translate-then-rotate order, or its pixel scale
			// will not match the drawn view.
			GL.glRotatef( rotate.z, 0, 0, 1 ) ;
			GL.glRotatef( rotate.x, 1, 0, 0 ) ;
			GL.glRotatef( rotate.y, 0, 1, 0 ) ;

			if( mesh != null )
				Server_cs.AttachMeshState( mesh ) ;
			Server_cs.Update() ;
			// The mesh is attached for this frame only and is attached again on the next draw.
			Server_cs.ClearMeshs() ;
		}

		public ModelNodeData Data
		{
			get{ return nData ; }
			set
			{
				// The value must not be null, because its ModelState is read next.
				if( nData == value )
					return ;
				nData = value ;
				ModelState = nData.ModelState ;
			}
		}

		private ModelState_cs ModelState
		{
			get{ return model ; }
			set
			{
				if( model != value )
				{
					model = value ;
					// Clearing the mesh means the old model is not drawn before the next
					// UpdateView.
					mesh = null ;

					modelSize = model.GetModel().GetSize() ;
					modelCenter = model.GetModel().GetCenter() ;

					// ZoomFit reads GL matrices and texture generation runs after it, so the
					// context is taken first.
					GrabContext() ;
					ZoomFit() ;
					Server_cs.GetModel( model.GetModel().GetID() ).GenerateTexture() ;
                
					TrackData_cs idle = new TrackData_cs() ;
					// Motion 0 becomes the idle loop, so the model needs at least one motion.
					idle.Set( model.GetMotionID( 0 ), MotionEnum_cs.CYCLE ) ;
					model.SetIdleTrack( idle ) ;
				}
			}
		}

		public override void UpdateView()
		{
			mesh = model.Update( gb.cs.time.Server_cs.SecondsSince() ) ;
			Draw() ;
		}

		public void ZoomFit()
		{
			// When the model is relatively wider than the control, the fitted height is raised so
			// the width fits. For a 4x1 model in a 200x100 view, 4*100 > 200*1, so y becomes
			// 100/200*4 = 2. This overwrites modelSize.y.
			if( modelSize.x * this.Size.Height > this.Size.Width * modelSize.y )
				modelSize.y = (float)this.Size.Height / this.Size.Width * modelSize.x ;

			trans.x = trans.y = trans.z = 0 ;
			// Distance = height / (2·tan(half view angle)), then pulled back by the depth.
			trans.z = -modelSize.y / ( 2.0f * (float)System.Math.Tan( ViewAngle * (float)System.Math.PI / 180 / 2 ) ) - modelSize.z ;

			trans.x -= modelCenter.x ;
			trans.y -= modelCenter.y ;
			trans.z -= modelCenter.z ;

			// The far plane is always 1000 times the near plane. The near plane comes from the
			// larger of the height and the depth, so a flat model still gets one in front of it.
			NearZ = System.Math.Max( modelSize.y, modelSize.z ) / 10.0f ;
			FarZ = NearZ * 1000 ;

			// The size change comes before CalcPixelToUnit, which reads the projection matrix back
			// from GL.
			this.OnSizeChanged( EventArgs.Empty ) ;
			CalcPixelToUnit() ;
		}

		private void CalcPixelToUnit()
		{
			GL.glLoadIdentity() ;
			GL.glTranslatef( trans.x, trans.y, trans.z ) ;
			GL.glRotatef( rotate.z, 0, 0, 1 ) ;
			GL.glRotatef( rotate.x, 1, 0, 0 ) ;
			GL.glRotatef( rotate.y, 0, 1, 0 ) ;

			double[] ModelView = new double[16];
			GL.glGetDoublev( GL.GL_MODELVIEW_MATRIX, ModelView );
        
			double[] Projection = new double[16];
			GL.glGetDoublev( GL.GL_PROJECTION_MATRIX, Projection );
        
			int[] Viewport = new int[4];
			GL.glGetIntegerv( GL.GL_VIEWPORT, Viewport );
        
			double winx1 = 0, winy1 = 0, winz1 = 0 ;
			// Two points 2 units apart in x are projected, and 2 is divided by their pixel spread.
			// A 50-pixel spread gives 0.04 units per pixel.
			GL.gluProject( 1.0, 1.0, 1.0, ModelView, Projection, Viewport, ref winx1, ref winy1, ref winz1 );
			double winx2 = 0, winy2 = 0, winz2 = 0 ;
			GL.gluProject( -1.0, -1.0, -1.0, ModelView, Projection, Viewport, ref winx2, ref winy2, ref winz2 );
        
			pixelToUnit = (float)( 2.0 / ( winx1 - winx2 ) ) ;
		}

		//mouse handling code
		protected override void OnClick( EventArgs e )
		{
			base.OnClick( e ) ;
			// Focus is needed for key events to reach this control.
			Focus() ;
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			Cursor = Cursors.Cross ;
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			Cursor = Cursors.Default ;
		}

		protected override void OnMouseDown( MouseEventArgs e ) 
		{
			mouseX = e.X ;
			mouseY = e.Y ;

			if( e.Button == MouseButtons.Left )
			{
				rotating = true ;
				translating = false ;
			}
		
			if( e.Button == MouseButtons.Middle )
			{
				// The middle button toggles pan mode, and a left press cancels it.
				translating = !translating ;
				if( translating == false )
					mouseX = mouseY = mouseZ = 0 ;
			}
		}

		protected override void OnMouseUp( MouseEventArgs e ) 
		{
			if( e.Button == MouseButtons.Left )
			{
				rotating = false ;
				mouseX = mouseY = mouseZ = 0 ;
			}
		}

		protected override void OnMouseMove( MouseEventArgs e )
		{
			base.OnMouseMove( e ) ;
			if( rotating == true )
			{
				// One degree per pixel: vertical drag pitches about x, horizontal drag yaws about
				// y.
				rotate.x += e.Y - mouseY ;
				rotate.y += e.X - mouseX ;
			}

			if( translating == true )
			{
				trans.x += ( e.X - mouseX ) * pixelToUnit ;
				// Subtracted because screen y grows downward and GL y grows upward.
				trans.y -= ( e.Y - mouseY ) * pixelToUnit ;
			}

			mouseX = e.X ;
			mouseY = e.Y ;
		}

		protected override void OnMouseWheel( MouseEventArgs e )
		{
			if( translating == true )
				trans.z -= e.Delta ;
			else
				rotate.z -= e.Delta / 20 ;
		}

		protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
		{
			base.OnKeyDown( e ) ;
			// nData must be set. The first binding whose key equals the full KeyData, modifiers
			// included, starts a cycling track.
			for( int i = 0 ; i < nData.KeyBindings.Length ; i++ )
				if( e.KeyData == nData.KeyBindings[ i ].Key )
				{
					TrackData_cs trackData = new TrackData_cs() ;
					trackData.Set( nData.KeyBindings[ i ].MotionID, MotionEnum_cs.CYCLE ) ;
					model.AddTrack( trackData ) ;
					break ;
				}
		}

		protected override void OnKeyUp(System.Windows.Forms.KeyEventArgs e)
		{
			base.OnKeyUp( e ) ;
			for( int i = 0 ; i < nData.KeyBindings.Length ; i++ )
				if( e.KeyData == nData.KeyBindings[ i ].Key )
				{
					// On release only overlay motions decay, and all others keep playing.
					MotionEnum_cs motion = model.GetModel().GetMotion( nData.KeyBindings[ i ].MotionID ).GetMotionType() ;
					if( motion == MotionEnum_cs.OVERLAY )
						model.DecayTrack( nData.KeyBindings[ i ].MotionID ) ;
					break ;
				}
		}

		protected override void OnKeyPress(System.Windows.Forms.KeyPressEventArgs e)
		{
			base.OnKeyPress( e );
		}
	}
}
