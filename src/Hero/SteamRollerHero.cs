using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;


using XNACS1Lib;
using System.Collections.Generic;
using CalreRel;

namespace CalreRel
{
	class SteamRoller : Hero
	{
		/// <summary>
		/// Static because it is read in the base-constructor arguments, where instance members are
		/// not yet usable. Its integer value indexes the build, sprite-sheet and tick-rate tables.
		/// </summary>
		static private int charID = (int)WorldParams.CharacterID.SteamRoller;
		
		public SteamRoller(Vector2 center, WorldParams.PlayerID playerID):base( center,
		                                                                     WorldParams.indexedCharBuilds[charID,0], WorldParams.indexedCharBuilds[charID,1], 
		                                                                     WorldParams.indexedCharBuilds[charID,2], WorldParams.indexedCharBuilds[charID,3], 
		                                                                     WorldParams.indexedCharBuilds[charID,4], WorldParams.indexedCharBuilds[charID,5], 
		                                                                     WorldParams.indexedCharBuilds[charID,6], WorldParams.indexedCharBuilds[charID,7],
		                                                                     playerID, WorldParams.indexedSpriteSheets[(int)playerID, charID], WorldParams.indexedSpriteTickRates[charID] ) {
            cooldown = 160;
            // The bar is synced after the cooldown is set, so it shows 160 from the start.
            cooldownBar.UpdateTimer(cooldown);
		}
        public override WorldParams.CharacterID CharID {
            get {
                return WorldParams.CharacterID.SteamRoller;
            }
        }

		/*******************************************************************
         * Use ability:
         * If the ability is used correctly, returns a refrence
         * to the new object spawned by the ability.
         ******************************************************************/
		override public Ability UseAbility(List<Wall> walls)
		{
			float trapWidth = TarTrap.TrapWidth;
			float trapHeight = TarTrap.TrapHeight;

            //Check for 'enough space' by looping through our character's UL corner, midpoint, and LL corner 
            //(same strat as is used in move left/move right in hero.cs) and adding deltaX to them, then checking
            //for wall collisions between them and a vertical wall with height = 2.5f*MazeWallHeight and width = deltaX.
            //Width shouldn't actually matter, any ol wall will do for this check.
            bool enoughSpace = AbilityHelper.EnoughRoomBack(walls, this, trapWidth);
            // If there is no room or the hero is still on cooldown, nothing is spawned, no sound
            // plays, the cooldown stays as it is, and null is returned.
            if (enoughSpace && offCooldown)
            {
                TarTrap tarTrap = null;

                Hero.HeroDirection heroDirection = this.GetFacing;

                // Only the two right-facing states count as right. Any other facing drops the trap
                // to the right.
                if (heroDirection == Hero.HeroDirection.walkRight || heroDirection == Hero.HeroDirection.idleRight)
                {
                    // The trap goes behind the hero. With Radius 2 and trapWidth 4, x is 2 + 2 + 1
                    // = 5 left of center. Unlike Box, the trap is also given this.player.
                    tarTrap = new TarTrap(new Vector2((CenterX - (Radius + trapWidth/2 + 1f)), CenterY - (Radius) + trapHeight), this.player);
                    XNACS1Base.PlayACue("itemSpawn");
                    // The cooldown starts only once a trap has actually been created.
                    StartCooldown();
                    return tarTrap;
                }
                else
                {
                    tarTrap = new TarTrap(new Vector2((CenterX + (Radius + trapWidth / 2 + 1f)), CenterY - (Radius) + trapHeight), this.player);
                    XNACS1Base.PlayACue("itemSpawn");
                    StartCooldown();
                    return tarTrap;
                }
            }
            return null;

		}
	}
}
