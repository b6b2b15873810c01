/*
 * Builds the Chariot hero from the WorldParams tables at its CharacterID row: stats, sprite sheet
 * and tick rate. Its ability drops a Net, tagged with its player, on the side it faces, gated by
 * room in front and a 240-frame cooldown.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using XNACS1Lib;

namespace CalreRel{
    public class Chariot:Hero{
        /// <summary>
        /// Computed once for the class and used as the row index into the WorldParams tables.
        /// </summary>
        static int charID = (int)WorldParams.CharacterID.Chariot;

        public Chariot(Vector2 center, WorldParams.PlayerID playerID):base (center,WorldParams.indexedCharBuilds[charID,0],WorldParams.indexedCharBuilds[charID,1],WorldParams.indexedCharBuilds[charID,2],
            WorldParams.indexedCharBuilds[charID,3],WorldParams.indexedCharBuilds[charID,4],WorldParams.indexedCharBuilds[charID,5],WorldParams.indexedCharBuilds[charID,6],WorldParams.indexedCharBuilds[charID,7],
            playerID,WorldParams.indexedSpriteSheets[(int)playerID,charID],WorldParams.indexedSpriteTickRates[charID])
        {
                // Sets the cooldown and gives it to the bar so its timer matches.
                cooldown = 240;
                cooldownBar.UpdateTimer(this.cooldown);
        }

        public override WorldParams.CharacterID CharID {
            get {
                return WorldParams.CharacterID.Chariot;
            }
        }

        public override Ability UseAbility(List<Wall> walls) {
            float itemW = Net.TrapWidth;
            float itemH = Net.TrapHeight;

            // Room is checked for a net of height itemH before anything is spawned.
            bool canAbility = AbilityHelper.EnoughRoomFront(walls, this, itemH);
            if (canAbility && offCooldown) {
                Net net = null;
                // Only walkRight and idleRight count as right; any other facing puts the net on
                // the left.
                if (GetFacing == HeroDirection.walkRight || GetFacing == HeroDirection.idleRight) {
                    // An x offset of Radius + itemW/2 + 1 leaves a one-unit gap: with Radius 4 and
                    // itemW 6 at CenterX 50, the net is centered at 58, or 42 on the left.
                    net = new Net(new Vector2((CenterX) + (this.Radius + (itemW) / 2 + 1), (CenterY - this.Radius + itemH)), this.player);
                    XNACS1Base.PlayACue("itemSpawn");
                    this.StartCooldown();
                    return net;
                } else {
                    net = new Net(new Vector2((CenterX) - (this.Radius + (itemW / 2 + 1)), (CenterY - this.Radius + itemH)), this.player);
                    XNACS1Base.PlayACue("itemSpawn");
                    this.StartCooldown();
                    return net;
                }
            } else {
                // Null means no net, from too little room or an active cooldown.
                return null;
            }
        }
    }
}
