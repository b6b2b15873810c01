/*
 * Builds a playable hero whose stats, sprite sheet and animation rate come from the shared
 * WorldParams tables at this character's row, and whose ability drops a ForceField beside it.
 * UseAbility is called with the level's walls and returns the new field only when there is room on
 * the facing side and the cooldown has run out, otherwise null, so callers must handle a null
 * result.
 */
using System.Collections.Generic;
using XNACS1Lib;
using Microsoft.Xna.Framework;

namespace CalreRel
{
    public class PsychPatient : Hero
    {
        /// <summary>
        /// Row index into the WorldParams tables; it must be static because the base constructor
        /// arguments cannot read instance fields.
        /// </summary>
        private static int charID = (int)WorldParams.CharacterID.PsychPatient;

        public PsychPatient(Vector2 center, WorldParams.PlayerID playerID) : base(center, WorldParams.indexedCharBuilds[charID, 0], WorldParams.indexedCharBuilds[charID, 1], WorldParams.indexedCharBuilds[charID, 2],
            WorldParams.indexedCharBuilds[charID, 3], WorldParams.indexedCharBuilds[charID, 4], WorldParams.indexedCharBuilds[charID, 5], WorldParams.indexedCharBuilds[charID, 6], WorldParams.indexedCharBuilds[charID, 7],
            playerID, WorldParams.indexedSpriteSheets[(int)playerID, charID], WorldParams.indexedSpriteTickRates[charID]) //invoke base constructor
        {
            // The cooldown is set before the bar is synced, so the bar's timer shows this
            // character's length.
            cooldown = 360;
            cooldownBar.UpdateTimer(cooldown);
        }

        public override WorldParams.CharacterID CharID
        {
            get
            {
                return WorldParams.CharacterID.PsychPatient;
            }
        }
        public override Ability UseAbility(List<Wall> walls)
        {
            float itemWidth = ForceField.TrapWidth;
            float itemHeight = ForceField.TrapHeight;
            bool enoughSpace = AbilityHelper.EnoughRoomFront(walls, this, itemWidth);
            if (enoughSpace && offCooldown)
            {
                ForceField forceField = null;
                // Any facing other than the two right-facing states spawns on the left. The
                // field's X sits just past the hero's edge: with CenterX 50, Radius 3 and item
                // width 4, a right-facing spawn lands at 50 + 3 + 2 + 1 = 56, leaving a one-unit
                // gap.
                switch (GetFacing) {
                    case HeroDirection.walkRight:
                    case HeroDirection.idleRight:
                        forceField = new ForceField(new Vector2(CenterX + Radius + itemWidth / 2 + 1, CenterY - Radius + itemHeight), player);
                        XNACS1Base.PlayACue("itemSpawn");
                        StartCooldown();
                        return forceField;
                    default:
                        forceField = new ForceField(new Vector2(CenterX - Radius - itemWidth / 2 - 1, CenterY - Radius + itemHeight), player);
                        XNACS1Base.PlayACue("itemSpawn");
                        StartCooldown();
                        return forceField;
                }                
            }
            return null;
        }
    }
}
