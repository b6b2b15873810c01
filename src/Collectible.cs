/*
 * Draws a flag pickup whose radius pulses in a 120-frame cycle and records its maze cell. It
 * leaves the auto-draw set, so the owner must draw it.
 */
using System;
using Microsoft.Xna.Framework;
using XNACS1Lib;

namespace CalreRel
{
    class Collectible : XNACS1Circle
    {
        #region Private
        private int sinCounter;
        private float normRadius;
        private Pair<int, int> assignedCell;
        #endregion
        #region Constructor
        public Collectible(Vector2 center, float radius) :
            base(center, radius, @"MazeObjects\NewFlag")
        {
            normRadius = radius;
            this.RemoveFromAutoDrawSet();
            sinCounter = 0;
        }
        #endregion
        #region Properties
        public Pair<int, int> Cell
        {
            get { return assignedCell; }
            set { assignedCell = value; }
        }
        #endregion
        #region Method
        public void Update()
        {
            // The angle runs from 30 to 149 degrees. Counter 0 gives sin 30 = 0.5, so half of
            // normRadius; counter 60 gives full size, and the flag then shrinks back.
            this.Radius = (float)Math.Sin(MathHelper.ToRadians(sinCounter + 30)) * normRadius;
            sinCounter = (sinCounter + 1) % 120;
        }
        #endregion
    }
}
