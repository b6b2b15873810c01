/*
 * Builds a small banana-peel trap sized from the maze cell, with friction -5, no elasticity, the
 * "heroOil" sound, a lifespan of 360 and playersAllowed set to the placing player.
 */
using Microsoft.Xna.Framework;

namespace CalreRel
{
    class BanannaPeel : Slick
    {
        public static float TrapWidth
        {
            // Computed on each read, so a cell width of 100 gives a peel 25 wide.
            get { return (Maze2.CellWidth * 0.25f); }
        }

        public static float TrapHeight
        {
            get { return (Maze2.CellHeight * 0.2f); }
        }


        public BanannaPeel(Vector2 center, WorldParams.PlayerID player)
        {
            Center = center;
            Width = TrapWidth;
            Height = TrapHeight;
            Friction = -5f;
            Elasticity = 0.0f;
            Texture = "MazeObjects\\BanannaPeel";
            Velocity = Vector2.Zero;
            RemoveFromAutoDrawSet();
            this.soundPath = "heroOil";
            this.lifespan = 360;
            playersAllowed = player;
        }
    }
}
