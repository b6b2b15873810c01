using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;


namespace CalreRel
{
    public class CaveIn : Stun
    {
        /// <summary>
        /// Constructor for a caveIn ability
        /// </summary>
        /// <param name="center">Center of the cave in ability</param>
        /// <param name="player">Player that created the ability</param>
        public CaveIn(Vector2 center, WorldParams.PlayerID player)
        {
            this.Center = center;
            this.Texture = "MazeObjects\\CaveIn";
            this.Width = TrapWidth;
            this.Height = TrapHeight;
            this.Elasticity = 0;
            this.Friction = 1;
            this.Velocity = Vector2.Zero;
            this.RemoveFromAutoDrawSet();
            this.soundPath = "";
            this.soundThreshold = 30f;
            this.lifespan = 120;
            this.playersAllowed = player;
        }

        /// <summary>
        /// Getter for the width of the the cave in
        /// </summary>
        public static float TrapWidth
        {
            get { return Maze2.CellWidth * 0.55f; }
        }

        /// <summary>
        /// Getter for the height of the cave in
        /// </summary>
        public static float TrapHeight
        {
            get { return Maze2.CellHeight * 0.75f; }
        }
    }
}
