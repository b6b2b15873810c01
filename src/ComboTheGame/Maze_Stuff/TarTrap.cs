/*
 * Creates a tar patch: a Sticky object three quarters of a maze cell wide and a tenth of a cell
 * high, with friction 0.8, no bounce, a lifespan of 4 * 60, kept out of automatic drawing and tied
 * to the given player.
 */
using Microsoft.Xna.Framework;

namespace CalreRel
{
    class TarTrap : Sticky
    {
        public static float TrapWidth { get { return Maze2.CellWidth * 0.75f; } }
        public static float TrapHeight { get { return Maze2.CellHeight * 0.10f; } }

        public TarTrap(Vector2 center, WorldParams.PlayerID player)
        {
            Center = center;
            Width = TrapWidth;
            Height = TrapHeight;
            Friction = 0.8f;
            Elasticity = 0;
            Texture = "MazeObjects\\Tar";
            Velocity = Vector2.Zero;
            RemoveFromAutoDrawSet();
            soundPath = "heroTar";
            soundThreshold = 30f;
            lifespan = 4 * 60;
            playersAllowed = player;
        }
    }
}
