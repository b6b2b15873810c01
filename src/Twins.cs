/*
 * Builds a Twins hero from its indexedCharBuilds row and per-player sprite sheet, with a 160-frame
 * cooldown. Its ability drops an oil slick behind the hero. UseAbility returns the slick for the
 * caller to track, or null when there is no room behind or the cooldown is still running.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using XNACS1Lib;

namespace CalreRel
{
    class Twins : Hero
    {
        private static int charID = (int)WorldParams.CharacterID.Twins;
        public Twins(Vector2 center, WorldParams.PlayerID playerID)
            : base(center, WorldParams.indexedCharBuilds[Twins.charID, 0],
            WorldParams.indexedCharBuilds[Twins.charID, 1], WorldParams.indexedCharBuilds[Twins.charID, 2],
            WorldParams.indexedCharBuilds[Twins.charID, 3], WorldParams.indexedCharBuilds[Twins.charID, 4],
            WorldParams.indexedCharBuilds[Twins.charID, 5], WorldParams.indexedCharBuilds[Twins.charID, 6],
            WorldParams.indexedCharBuilds[Twins.charID, 7], playerID, 
            WorldParams.indexedSpriteSheets[(int)playerID, Twins.charID], WorldParams.indexedSpriteTickRates[Twins.charID])
        {
            // Set cooldown into larger unit.
            this.cooldown = 160;
            // Hero created the bar with the 40-frame default, so the longer cooldown is passed on
            // here.
            cooldownBar.UpdateTimer(cooldown);
        }
        #region Override Properties
        public override WorldParams.CharacterID CharID
        {
            get { return WorldParams.CharacterID.Twins; }
        }
        #endregion
        #region Ability Activate
        public override Ability UseAbility(List<Wall> walls)
        {
            float w = OilSlick.TrapWidth, h = OilSlick.TrapHeight;
            // Room is tested behind the hero, on the side where the slick spawns.
            bool roomFlag = AbilityHelper.EnoughRoomBack(walls, this, w);
            if (roomFlag && offCooldown)
            {
                OilSlick slick = null;
                // Spawn Oil Slick
                Hero.HeroDirection dir = this.GetFacing;
                // Spawn it behind our hero
                if (dir == HeroDirection.walkRight || dir == HeroDirection.idleRight)
                {
                    // Facing right puts the slick on the left: x = CenterX - (Radius + w/2 + 1),
                    // so its near edge sits one unit from the hero, and y = CenterY - Radius + h.
                    slick = new OilSlick(new Vector2(this.CenterX - (Radius + w / 2f + 1f), this.CenterY - Radius + h), player);
                    XNACS1Base.PlayACue("itemSpawn");
                    StartCooldown();
                    return slick;
                }
                else
                {
                    // Left-facing and left-idle directions put the slick on the right with the
                    // mirrored offset.
                    slick = new OilSlick(new Vector2(this.CenterX + (Radius + w / 2f + 1f), this.CenterY - Radius + h), player);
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
