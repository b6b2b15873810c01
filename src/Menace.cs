/*
 * Builds a Menace hero from its row of indexedCharBuilds and its per-player sprite sheet, with a
 * 120-frame cooldown. Its ability drops a banana peel trap on the ground in front of the hero.
 * UseAbility returns the new trap, or null when nothing is placed, and the caller keeps and
 * updates it.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using XNACS1Lib;

namespace CalreRel
{
    public class Menace : Hero
    {
        private static int charID = (int)WorldParams.CharacterID.Menace;

        public Menace(Vector2 center, WorldParams.PlayerID playerID) : 
            base(center, WorldParams.indexedCharBuilds[Menace.charID, 0],
            WorldParams.indexedCharBuilds[Menace.charID, 1], WorldParams.indexedCharBuilds[Menace.charID, 2],
            WorldParams.indexedCharBuilds[Menace.charID, 3], WorldParams.indexedCharBuilds[Menace.charID, 4],
            WorldParams.indexedCharBuilds[Menace.charID, 5], WorldParams.indexedCharBuilds[Menace.charID, 6],
            WorldParams.indexedCharBuilds[Menace.charID, 7], playerID, 
            WorldParams.indexedSpriteSheets[(int)playerID, Menace.charID], WorldParams.indexedSpriteTickRates[Menace.charID])
        {
            // Set cooldown into larger unit.
            this.cooldown = 120; // 2 sec.
            // The bar was created in the Hero constructor with the 40-frame default, so it is
            // given the new length here.
            cooldownBar.UpdateTimer(cooldown);
        }

        #region Override Properties
        public override WorldParams.CharacterID CharID
        {
            get { return WorldParams.CharacterID.Menace; }
        }
        #endregion
        #region Ability Activate
        public override Ability UseAbility(List<Wall> walls)
        {
            float w = BanannaPeel.TrapWidth, h = BanannaPeel.TrapHeight;
            // Room is checked on the facing side at the trap's width. Both this and offCooldown
            // must hold, otherwise nothing is placed and the cooldown is not started.
            bool roomFlag = AbilityHelper.EnoughRoomFront(walls, this, w);
            if (roomFlag && offCooldown)
            {
                BanannaPeel slick = null;
                Hero.HeroDirection dir = this.GetFacing;
                // Assign it to left or right position along the ground based on current direction.
                if (dir == HeroDirection.walkRight || dir == HeroDirection.idleRight)
                {
                    // Facing right places the trap past the hero's right edge. x = CenterX +
                    // Radius + w/2 + 1 leaves a one-unit gap, and y = CenterY - Radius + h puts
                    // the trap's center one trap-height above the hero's lowest point.
                    slick = new BanannaPeel(new Vector2(this.CenterX + (Radius + w / 2f + 1f), this.CenterY - Radius + h), this.player);
                    XNACS1Base.PlayACue("itemSpawn");
                    StartCooldown();
                    return slick;
                }
                else
                {
                    // Every left-facing direction mirrors the same offset to the left side.
                    slick = new BanannaPeel(new Vector2(this.CenterX - (Radius + w / 2f + 1f), this.CenterY - Radius + h), this.player);
                    XNACS1Base.PlayACue("itemSpawn");
                    StartCooldown();
                    return slick;
                }
            }
            return null;// Don't place if no room.
        }
        #endregion
    }
}
