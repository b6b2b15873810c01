/*
 * Builds the Snowman hero, whose stats, sprite sheet and tick rate come from the WorldParams
 * tables at the Snowman row. Its ability places an Icewall just ahead of it when there is room and
 * the 160-frame cooldown has run out. Unlike the Chariot's net, the wall is created with no player
 * passed in.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using XNACS1Lib;

namespace CalreRel {
    public class Snowman : Hero {
        /// <summary>
        /// Computed once for the class and used as the row index into the WorldParams tables.
        /// </summary>
        static int charID = (int)WorldParams.CharacterID.Snowman;

        public Snowman(Vector2 center, WorldParams.PlayerID playerID) : base(center,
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
        WorldParams.indexedSpriteTickRates[charID])
        {


            // Sets the cooldown and gives it to the bar so its timer matches.
            cooldown = 160;
            cooldownBar.UpdateTimer(this.cooldown);
        }

        public override WorldParams.CharacterID CharID {
            get {
                return WorldParams.CharacterID.Snowman;
            }
        }

        public override Ability UseAbility(List<Wall> walls) {
            float itemW = Icewall.TrapWidth;
            float itemH = Icewall.TrapHeight;



            // The space in front must fit a wall of height itemH before one is created.
            bool canAbility = AbilityHelper.EnoughRoomFront(walls, this, itemH);
            if (canAbility && offCooldown) {
                Icewall icewall = null;
                // Only walkRight and idleRight count as right; any other facing puts the wall on
                // the left.
                if (GetFacing == HeroDirection.walkRight || GetFacing == HeroDirection.idleRight) {
                    // An x offset of Radius + itemW/2 + 1 leaves a one-unit gap: with Radius 4 and
                    // itemW 6 at CenterX 50, the wall is centered at 58, or 42 on the left.
                    icewall = new Icewall(new Vector2((CenterX) + (this.Radius + (itemW) / 2 + 1), (CenterY - this.Radius + itemH)));
                    XNACS1Base.PlayACue("itemSpawn");
                    this.StartCooldown();
                    return icewall;
                } else {
                    icewall = new Icewall(new Vector2((CenterX) - (this.Radius + (itemW / 2 + 1)), (CenterY - this.Radius + itemH)));
                    XNACS1Base.PlayACue("itemSpawn");
                    this.StartCooldown();
                    return icewall;
                }
            } else {
                // Null means no wall, from too little room or an active cooldown.
                return null;
            }
        }
    }

}
