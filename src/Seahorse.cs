/*
 * A playable hero built from WorldParams tables like the others. Its ability drops a Seaweed trap
 * on the side opposite its facing, but only when AbilityHelper reports enough room behind it and
 * the cooldown is over; placing the trap plays a cue and starts the cooldown.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using XNACS1Lib;

namespace CalreRel {
    public class Seahorse: Hero {
        //  CONSTRUCTORS
        public Seahorse(Vector2 center, WorldParams.PlayerID playerID)
            : base(center,
            WorldParams.indexedCharBuilds[charID, 0],
            WorldParams.indexedCharBuilds[charID, 1],
            WorldParams.indexedCharBuilds[charID, 2],
            WorldParams.indexedCharBuilds[charID, 3],
            WorldParams.indexedCharBuilds[charID, 4],
            WorldParams.indexedCharBuilds[charID, 5],
            WorldParams.indexedCharBuilds[charID, 6],
            WorldParams.indexedCharBuilds[charID, 7],
            playerID, 
            WorldParams.indexedSpriteSheets[(int)playerID, charID],
            WorldParams.indexedSpriteTickRates[charID]) {

            cooldown = 160;
            cooldownBar.UpdateTimer(cooldown);
        }

        //  ACCESSORS

        public override WorldParams.CharacterID CharID {
            get { return WorldParams.CharacterID.Seahorse; }
        }

        
        public override Ability UseAbility(List<Wall> walls) {
            float trapWidth = Seaweed.TrapWidth;
            float trapLength = Seaweed.TrapHeight;
            // The room check uses the trap's height as the distance needed behind the hero.
            bool roomBack = AbilityHelper.EnoughRoomBack(walls, this, trapLength);
            if (roomBack && offCooldown) {
                Seaweed newSeaweed = null;
                Hero.HeroDirection dir = this.GetFacing;
                // Facing right, whether walking or idle, puts the trap to the left; every other
                // facing puts it to the right. The x offset is Radius + trapWidth / 2 + 1, leaving
                // a one-unit gap between hero and trap; with Radius 2 and trapWidth 4 the trap's
                // center sits 5 units away.
                if (dir == Hero.HeroDirection.walkRight || dir == HeroDirection.idleRight) {
                    newSeaweed = new Seaweed(
                        new Vector2(this.CenterX - (Radius + trapWidth / 2 + 1), this.CenterY - Radius + trapLength),
                        player);
                    XNACS1Base.PlayACue("itemSpawn");
                    this.StartCooldown();
                    return newSeaweed;
                }
                else {
                    newSeaweed = new Seaweed(
                        new Vector2(this.CenterX + (Radius + trapWidth / 2 + 1), this.CenterY - Radius + trapLength),
                        player);
                    XNACS1Base.PlayACue("itemSpawn");
                    this.StartCooldown();
                    return newSeaweed;
                }
            }
            // Blocked or still cooling down: no trap, no cue, and the cooldown is not restarted.
            return null;
        }


        /// <summary>
        /// Static so the base-constructor arguments can read it; being static, it is initialized
        /// before the first Seahorse is constructed even though it is declared last.
        /// </summary>
        private static int charID = (int)WorldParams.CharacterID.Seahorse;

    }
}
