/*
 * Defines the Worm hero, which takes its movement build, sprite sheet and tick rate from the Worm
 * entries in WorldParams. Its ability returns a Slime trap placed on the side opposite the way it
 * faces.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using XNACS1Lib;

namespace CalreRel
{
    public class Worm : Hero
    {
        /// <summary>
        /// This value is 6 and indexes the build, sprite-sheet and tick-rate tables. It is static
        /// because a base-constructor call can only reference static members.
        /// </summary>
        static int charID = (int)WorldParams.CharacterID.Worm;

        public Worm(Vector2 center, WorldParams.PlayerID playerID)
            : base(center, WorldParams.indexedCharBuilds[charID, 0], WorldParams.indexedCharBuilds[charID, 1],
            WorldParams.indexedCharBuilds[charID, 2], WorldParams.indexedCharBuilds[charID, 3],
            WorldParams.indexedCharBuilds[charID, 4], WorldParams.indexedCharBuilds[charID, 5],
            WorldParams.indexedCharBuilds[charID, 6], WorldParams.indexedCharBuilds[charID, 7],
            playerID, WorldParams.indexedSpriteSheets[(int)playerID, charID], WorldParams.indexedSpriteTickRates[charID])
        {
            // This is set before UpdateTimer so that the cooldown bar is sized to this value of
            // 160.
            cooldown = 160;
            cooldownBar.UpdateTimer(cooldown);
        }

        public override WorldParams.CharacterID CharID { get { return WorldParams.CharacterID.Worm; } }

        /// <summary>
        /// Returns null when there is no room behind the hero or the cooldown is still running.
        /// Otherwise it plays the spawn cue, starts the cooldown and returns the new Slime.
        /// </summary>
        public override Ability UseAbility(List<Wall> walls)
        {
            float trapWidth = Slime.TrapWidth;
            float trapHeight = Slime.TrapHeight;

            bool canUse = AbilityHelper.EnoughRoomBack(walls, this, trapHeight);
            if (canUse && offCooldown)
            {
                Slime toPlace = null;
                HeroDirection chariotFacing = this.GetFacing;
                // Facing right places the slime on the left, and facing left places it on the
                // right. The horizontal offset is the radius plus half the trap width plus 1: for
                // example, a radius of 0.46 and a width of 2 give 2.46.
                if (chariotFacing == HeroDirection.walkRight || chariotFacing == HeroDirection.idleRight)
                {
                    toPlace = new Slime(new Vector2(CenterX - (Radius + trapWidth / 2 + 1), CenterY - Radius + trapHeight), player);
                    XNACS1Base.PlayACue("itemSpawn");
                    StartCooldown();
                    return toPlace;
                }
                else
                {
                    toPlace = new Slime(new Vector2(CenterX + (Radius + trapWidth / 2 + 1), CenterY - Radius + trapHeight), player);
                    XNACS1Base.PlayACue("itemSpawn");
                    StartCooldown();
                    return toPlace;
                }
            }
            return null;
        }
    }
}
