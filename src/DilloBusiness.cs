using XNACS1Lib;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using CalreRel;

namespace CalreRel
{
	class DilloBusiness: Sticky
	{
        //These are both know at compile time, but decided not to just plug in the numbers
        //because it will be easier/more robust if, in the future, someone changes the
        //size of the sprite dropped by an ability. This could easily be refactored into constructor params.
        static public float TrapWidth
        {
            get
            {
                return Maze2.CellWidth * (1f / 4);
            }
        }
        static public float TrapHeight
        {
            get
            {
                return Maze2.CellHeight * 0.35f;
            }
        }

        public DilloBusiness(Vector2 center, WorldParams.PlayerID player)  
		{
            this.Center = center;
            this.Width = TrapWidth;
            this.Height = TrapHeight;
            Friction = 0.8f;
            Elasticity = 0f;
			this.Texture = "MazeObjects\\DilloBusiness";
            this.Velocity = Vector2.Zero;
			this.RemoveFromAutoDrawSet();
            this.soundPath = "heroTar";
            this.soundThreshold = 30;
            this.lifespan = 120;
            this.playersAllowed = player;
        }
	}	
}
