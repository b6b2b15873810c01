/*
 * Builds a stationary stun trap three quarters of a maze cell wide and high, with a lifespan of
 * 180. It stores the placing player in playersAllowed, and hero collision checks compare that
 * value against each hero's player.
 */
using XNACS1Lib;
using Microsoft.Xna.Framework;

namespace CalreRel
{
    public class ForceField : Stun
    {
        public static float TrapWidth
        { get { return Maze2.CellWidth * 0.75f; } }

        public static float TrapHeight
        { get { return Maze2.CellHeight * 0.75f; } }

        // non moving force field 
        public ForceField(Vector2 center, WorldParams.PlayerID player)
            : base()
        {
            this.Center = center;

            Width = TrapWidth;
            Height = TrapHeight;
            Friction = 1f;
            Elasticity = 0f;
            Texture = "MazeObjects\\forcefield";
            Velocity = Vector2.Zero;
            // It is taken out of automatic drawing, so it only appears when something draws it
            // explicitly.
            RemoveFromAutoDrawSet();

            soundPath = "";
            soundThreshold = 30;
            lifespan = 180;

            playersAllowed = player;
        }
    }
}
