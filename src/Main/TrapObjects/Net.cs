using Microsoft.Xna.Framework;

namespace CalreRel
{
    public class Net : Stun
    {
        /// <summary>
        /// Constructor for a net thrown by a player
        /// </summary>
        /// <param name="center">Center of the net</param>
        /// <param name="player">Player that threw the net</param>
        public Net(Vector2 center, WorldParams.PlayerID player)
        {
            this.Center = center;
            this.Texture = "MazeObjects\\Net";
            this.Width = TrapWidth;
            this.Height = TrapHeight;
            this.Elasticity = 0;
            this.Friction = 1;
            this.Velocity = Vector2.Zero;
            this.RemoveFromAutoDrawSet();
            this.soundPath = "";
            this.soundThreshold = 30f;
            this.lifespan = 160;
            this.playersAllowed = player;
        }

        /// <summary>
        /// Getter for the width of the net
        /// </summary>
        public static float TrapWidth
        {
            get { return Maze2.CellWidth * 0.5f; }
        }

        /// <summary>
        /// Getter for the height of the net
        /// </summary>
        public static float TrapHeight
        {
            get { return Maze2.CellHeight * 0.5f; }
        }
    }
}
