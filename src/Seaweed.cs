/*
 * Configures a seaweed trap: a thin base strip sized from the maze cell, plus a taller overlay
 * picture. It slows any hero of another player for 120 Update calls.
 */
using Microsoft.Xna.Framework;
using XNACS1Lib;

namespace CalreRel
{
    class Seaweed : Sticky
    {
        #region Static properties
        public static float TrapWidth
        {
            get { return Maze2.CellWidth * 0.75f; }
        }
        public static float TrapHeight
        {
            get { return Maze2.CellHeight * 0.10f; }
        }
        #endregion
        #region Constructors
        public Seaweed(Vector2 center, WorldParams.PlayerID player)
        {
            this.Center = center;
            this.Width = TrapWidth;
            this.Height = TrapHeight;
            this.Friction = 0.8f; // sticky
            // The setter clamps to 0.05..0.95, so this 0 is stored as 0.05.
            this.Elasticity = 0f; // Will not bounce
            // Set image.
            this.Texture = "MazeObjects\\seaweedbase";
            this.Velocity = Vector2.Zero;
            this.RemoveFromAutoDrawSet();
            soundPath = "heroTar";
            soundThreshold = 30f;
            lifespan = 2 * 60; // 2 seconds, counted in 60's
            playersAllowed = player;
            // Height add 6 objects.
            XNACS1Rectangle rect = new XNACS1Rectangle(new Vector2(center.X, center.Y + (3.5f * TrapHeight)), TrapWidth, TrapHeight * 6, "MazeObjects\\seaweedoverlay");
            rect.RemoveFromAutoDrawSet();
            // The overlay is 6 trap-heights tall and centered 3.5 above the base. Its bottom edge,
            // at center.Y + 0.5h, therefore meets the base's top edge.
            childArt.Add(rect);
            // Matching oldCenter to center keeps the first Update from shifting the overlay.
            oldCenter = center;
        }
        #endregion
    }
}
