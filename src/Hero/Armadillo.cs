using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;


using XNACS1Lib;
using System.Collections.Generic;

namespace CalreRel
{
	public class Armadillo : Hero
	{
		static private int charID = (int)WorldParams.CharacterID.Armadillo;

            public Armadillo(Vector2 center, WorldParams.PlayerID playerID):base( center,
                                                                     WorldParams.indexedCharBuilds[charID,0], WorldParams.indexedCharBuilds[charID,1], 
                                                                     WorldParams.indexedCharBuilds[charID,2], WorldParams.indexedCharBuilds[charID,3], 
                                                                     WorldParams.indexedCharBuilds[charID,4], WorldParams.indexedCharBuilds[charID,5], 
                                                                     WorldParams.indexedCharBuilds[charID,6], WorldParams.indexedCharBuilds[charID,7],
                                                                     playerID, WorldParams.indexedSpriteSheets[(int)playerID, charID], WorldParams.indexedSpriteTickRates[charID] ) {
                cooldown = 160;
                cooldownBar.UpdateTimer(cooldown);
            }
            public override WorldParams.CharacterID CharID {
                get {
                    return WorldParams.CharacterID.Armadillo;
                }
            }
			
			/*******************************************************************
	         * Use ability:
	         * If the ability is used correctly, returns a refrence
	         * to the new object spawned by the ability.
	         ******************************************************************/
			override public Ability UseAbility(List<Wall> walls)
			{
                float trapWidth = DilloBusiness.TrapWidth;
                float trapHeight = DilloBusiness.TrapHeight;
                //Check for 'enough space' by looping through our character's UL corner, midpoint, and LL corner 
                //(same strat as is used in move left/move right in hero.cs) and adding deltaX to them, then checking
                //for wall collisions between them and a vertical wall with height = 2.5f*MazeWallHeight and width = deltaX.
                //Width shouldn't actually matter, any ol wall will do for this check.
                bool enoughSpace = AbilityHelper.EnoughRoomBack(walls, this, trapWidth);
                if (enoughSpace && offCooldown)
                {
                    DilloBusiness DillBiz = null;

                    Hero.HeroDirection heroDirection = this.GetFacing;

                    if (heroDirection == Hero.HeroDirection.walkRight || heroDirection == Hero.HeroDirection.idleRight)
                    {
                        DillBiz = new DilloBusiness(new Vector2(CenterX - (Radius + trapWidth/2 + 1f), CenterY - (Radius * 1) + trapHeight), this.player);
                        XNACS1Base.PlayACue("itemSpawn");
                        StartCooldown();
                        return DillBiz;
                    }
                    else
                    {
                        DillBiz = new DilloBusiness(new Vector2(CenterX + (Radius + trapWidth / 2 + 1f), CenterY - (Radius * 1) + trapHeight), this.player);
                        XNACS1Base.PlayACue("itemSpawn");
                        StartCooldown();
                        return DillBiz;
                    }
                }

		        return null;
			}
	}
}
