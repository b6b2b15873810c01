/*
 * Runs a capture meter for one wall, using two bars inside a fixed background bar. Each Update
 * step, the owner bar grows or shrinks by one depending on which player called. When the
 * challenger bar passes the owner, their roles swap. Once the owner fills the background, the
 * controlled wall takes the owner's color. Hide and UnHide switch all three bars together, and
 * ChangeControl changes which wall gets recolored.
 */
using Microsoft.Xna.Framework;

namespace CalreRel
{
    public class ControlObjective
    {
        private Wall controlledWall;
        private Wall background;
        private Wall owner;
        private Wall challenger;
        /// <summary>
        /// Counts calls between meter steps: Update acts when burst reaches 40 and then resets it
        /// to 0, so one step happens every 41 calls.
        /// </summary>
        private float burst;
        private float distanceCheck;
        private Vector2 objCenter;

        public ControlObjective(Vector2 center, float width, float height, Wall cWall, float dCheck)
        {
            objCenter = center;
            controlledWall = cWall;
            background = new Wall(center, width, height);
            background.Color = WorldParams.indexedColors[5];
            // Owner and challenger start with zero height, and they grow toward the background's
            // height.
            owner = new Wall(center, width, 0);
            challenger = new Wall(center, width, 0);
            distanceCheck = dCheck;
        }

        public void ChangeControl(Wall newWall)
        {
            controlledWall = newWall;
        }

        public void Update(WorldParams.PlayerID player)
        {
            if (burst >= 40)
            {
                if (owner.playersAllowed == player)
                {
                    owner.Height += 1f;
                    if (challenger.Height > 0)
                    {
                        challenger.Height -= 1f;
                    }
                }
                else
                {
                    owner.Height -= 1f;
                    challenger.Height += 1f;
                    challenger.ChangeColor(player);
                }
                // Moves the challenger's height onto the owner bar, which takes the challenger's
                // color: owner 2 and challenger 4 become owner 4 and challenger 0.
                if (challenger.Height > owner.Height)
                {
                    owner.Height = challenger.Height;
                    challenger.Height = 0f;
                    owner.ChangeColor(challenger.playersAllowed);
                }
                if (owner.Height >= background.Height)
                {
                    owner.Height = background.Height;
                    controlledWall.ChangeColor(owner.playersAllowed);
                }
                burst = 0;
            }
            else
            {
                burst++;
            }
        }

        public Vector2 Center { get { return objCenter; } }
        public Wall Background { get { return background; } }
        public float DistanceCheck { get { return distanceCheck; } }
        public void UnHide()
        {
            background.Visible = true;
            owner.Visible = true;
            challenger.Visible = true;
        }
        public void Hide()
        {
            background.Visible = false;
            owner.Visible = false;
            challenger.Visible = false;
        }

    }
}
