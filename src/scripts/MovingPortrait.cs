/*
 * Draws a rectangle that animates one row of a sprite sheet laid out as 5 columns by 2 rows with
 * no padding.
 */
using Microsoft.Xna.Framework;
using XNACS1Lib;

namespace CalreRel
{
    public class MovingPortrait : XNACS1Rectangle
    {
        private int tickRate = 8;

        private static int sheetRows = 2;
        private static int sheetCols = 5;
        private static int sheetPadding = 0;
        public MovingPortrait(Vector2 center, float width, float height)
            : base(center, width, height)
        { }

        public void UpdateAnimation(string spriteSheet, int spriteTickRate, int row)
        {
            // Replaces the default rate of 8 each time a new animation is set.
            tickRate = spriteTickRate;
            UseSpriteSheet = true;
            UseSpriteSheetAnimation = true;

            SetTextureSpriteSheet(spriteSheet, sheetCols, sheetRows, sheetPadding);
            // Runs forward across all five columns of the chosen row.
            SetTextureSpriteAnimationFrames(0, row, 4, row, tickRate, SpriteSheetAnimationMode.AnimateForward);
        }
    }
}
