/*
 * Defines the Zeus hero, a Hero built from the WorldParams row for its character ID, with a sprite
 * sheet chosen by both player and character. Its ability always yields null, so pressing it spawns
 * nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;


using XNACS1Lib;
using System.Collections.Generic;
using CalreRel;

namespace CalreRel
{
	class Zeus:Hero
	{
		/// <summary>
		/// Shared by every Zeus; the constructor reads eight build values from this row and uses it
		/// to pick the sprite sheet and tick rate.
		/// </summary>
		static private int charID = (int)WorldParams.CharacterID.Zeus;
		
        public Zeus(Vector2 center, WorldParams.PlayerID playerID):base( center,
		                                                WorldParams.indexedCharBuilds[charID,0], WorldParams.indexedCharBuilds[charID,1], 
		                                                WorldParams.indexedCharBuilds[charID,2], WorldParams.indexedCharBuilds[charID,3], 
		                                                WorldParams.indexedCharBuilds[charID,4], WorldParams.indexedCharBuilds[charID,5], 
		                                                WorldParams.indexedCharBuilds[charID,6], WorldParams.indexedCharBuilds[charID,7],
                                                        playerID, WorldParams.indexedSpriteSheets[(int)playerID, charID], WorldParams.indexedSpriteTickRates[charID] )
		{
            // Assigned first so that UpdateTimer passes 160 to the cooldown bar.
            cooldown = 160;
            cooldownBar.UpdateTimer(cooldown);
		}

        public override WorldParams.CharacterID CharID
        {
            get
            {
                return WorldParams.CharacterID.Zeus;
            }
        }

        /*******************************************************************
         * Use ability:
         * If the ability is used correctly, returns a refrence
         * to the new object spawned by the ability.
         ******************************************************************/
        override public Ability UseAbility(List<Wall> walls)
        {
            // Null is returned in every case, even with an empty list.
            return null;
        }
	}
}
