/*
 * Builds the coal miner hero from its row of character stats and gives it an ability that places a
 * cave-in trap just in front of it. UseAbility places the trap only when AbilityHelper reports
 * room ahead and the cooldown has run out. When it does, it plays the spawn cue, restarts the
 * cooldown and returns the trap; otherwise it returns null.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using XNACS1Lib;

namespace CalreRel
{
    public class CoalMiner : Hero
    {
        /// <summary>
        /// Row of WorldParams.indexedCharBuilds and column of the sprite-sheet and tick-rate tables
        /// that this hero reads; it is static so the base-constructor call can use it.
        /// </summary>
        private static int charID = (int)WorldParams.CharacterID.CoalMiner;

        public CoalMiner(Vector2 center, WorldParams.PlayerID playerID) : base(center, WorldParams.indexedCharBuilds[charID, 0], WorldParams.indexedCharBuilds[charID, 1], WorldParams.indexedCharBuilds[charID, 2],
            WorldParams.indexedCharBuilds[charID, 3], WorldParams.indexedCharBuilds[charID, 4], WorldParams.indexedCharBuilds[charID, 5], WorldParams.indexedCharBuilds[charID, 6], WorldParams.indexedCharBuilds[charID, 7],
            playerID, WorldParams.indexedSpriteSheets[(int)playerID, charID], WorldParams.indexedSpriteTickRates[charID])
        {
            // The bar is reset after the cooldown is set, so it counts down the same 160 ticks.
            cooldown = 160;
            cooldownBar.UpdateTimer(cooldown);
        }

        public override WorldParams.CharacterID CharID
        {
            get
            {
                return WorldParams.CharacterID.CoalMiner;
            }
        }

        public override Ability UseAbility(List<Wall> walls)
        {
            float itemWidth = CaveIn.TrapWidth;
            float itemHeight = CaveIn.TrapHeight;
            if (AbilityHelper.EnoughRoomFront(walls, this, itemWidth) && offCooldown)
            {
                CaveIn caveIn;
                switch (GetFacing)
                {
                    case HeroDirection.walkRight:
                    case HeroDirection.idleRight:
                        // The trap's centre sits half its width plus one unit past the hero's
                        // edge, which leaves a one-unit gap. With CenterX 10, Radius 1 and a trap
                        // width of 2, that is 10 + 1 + 1 + 1 = 13, so the trap spans 12 to 14. Its
                        // centre is one trap height above the hero's bottom.
                        caveIn = new CaveIn(new Vector2(CenterX + Radius + itemWidth / 2 + 1, CenterY - Radius + itemHeight), player);
                        break;
                    // Any facing other than the two right-hand ones places the trap on the left,
                    // mirrored.
                    default:
                        caveIn = new CaveIn(new Vector2(CenterX - Radius - itemWidth / 2 - 1, CenterY - Radius + itemHeight), player);
                        break;
                }
                XNACS1Base.PlayACue("itemSpawn");
                StartCooldown();
                return caveIn;
            }
            return null;
        }
    }
}
