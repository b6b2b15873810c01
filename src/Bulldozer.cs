/*
 * A playable hero whose ability drops a debris pile beside it. The constructor passes eight build
 * values, a sprite sheet for this player and a tick rate to Hero, all read from WorldParams tables
 * at this character's ID. It then sets a cooldown of 160. UseAbility returns the new pile to the
 * caller, or null when there is no room or the cooldown has not finished.
 */
using XNACS1Lib;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace CalreRel
{
    class Bulldozer : Hero
    {
        // init the charcater ID
        static int charID = (int)WorldParams.CharacterID.Bulldozer;

        public Bulldozer(Vector2 center, WorldParams.PlayerID playerID)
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
            WorldParams.indexedSpriteTickRates[charID])
        {
            this.cooldown = 160;
            // The cooldown is set after the base constructor runs, so the bar is updated to show
            // the new value.
            this.cooldownBar.UpdateTimer(this.cooldown);
        }

        public override WorldParams.CharacterID CharID
        { get { return WorldParams.CharacterID.Bulldozer; } }

        public override Ability UseAbility(List<Wall> walls)
        {
            // breakable debris
            float width = DebrisPile.TrapWidth;
            float height = DebrisPile.TrapHeight;

            // see if enough room to place the block
            bool roomToPlace = AbilityHelper.EnoughRoomFront(walls, this, width);

            // if enough room and off cooldown, use ability: debris pile
            if (roomToPlace && offCooldown)
            {
                DebrisPile ability = null;

                Hero.HeroDirection directionFacing = GetFacing;
                if (directionFacing == Hero.HeroDirection.walkRight ||
                    directionFacing == Hero.HeroDirection.idleRight)
                {
                    // The pile centre sits one unit past the hero's right edge plus half the pile
                    // width. For example, with Radius 2 and width 4 the offset from CenterX is 2 +
                    // 2 + 1 = 5.
                    ability = new DebrisPile(new Vector2(CenterX + (Radius + width/2) +1,
                       CenterY - Radius + height));
                    XNACS1Base.PlayACue("itemSpawn");
                    StartCooldown();
                    return ability;
                }
                else
                {
                    // Any facing other than walkRight or idleRight is handled here, with the
                    // offset mirrored to the left.
                    ability = new DebrisPile(new Vector2(CenterX - (Radius + width/2) - 1,
                       CenterY - Radius + height));
                    XNACS1Base.PlayACue("itemSpawn");
                    StartCooldown();
                    return ability;
                }
            }

            // Null means nothing was placed and no cooldown was started.
            return null;
        }
    }
}
