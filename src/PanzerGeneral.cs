/*
 * A playable hero whose eight build values and sprite tick rate come from WorldParams tables
 * indexed by its character ID, with the sprite sheet also indexed by player. It starts with a
 * cooldown of 160 and has no ability: UseAbility returns null whenever it is called.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using XNACS1Lib;

namespace CalreRel {
    class PanzerGeneral : Hero {

        /// <summary>
        /// Static because it is read in the base-constructor arguments, where instance members
        /// cannot be used.
        /// </summary>
        private static int charID = (int)WorldParams.CharacterID.PanzerGeneral;
        public PanzerGeneral(Vector2 center, WorldParams.PlayerID playerID)
            : base(center,
            WorldParams.indexedCharBuilds[charID, 0],
            WorldParams.indexedCharBuilds[charID, 1],
            WorldParams.indexedCharBuilds[charID, 2],
            WorldParams.indexedCharBuilds[charID, 3],
            WorldParams.indexedCharBuilds[charID, 4],
            WorldParams.indexedCharBuilds[charID, 5],
            WorldParams.indexedCharBuilds[charID, 6],
            WorldParams.indexedCharBuilds[charID, 7],
            playerID, WorldParams.indexedSpriteSheets[(int)playerID, charID],
            WorldParams.indexedSpriteTickRates[charID]) {

            // Replaces the base cooldown, and passes the same value to the cooldown bar so the two
            // agree.
            cooldown = 160;
            cooldownBar.UpdateTimer(cooldown);
        }

        //  ACCESSORS
        public override WorldParams.CharacterID CharID {
            get { return WorldParams.CharacterID.PanzerGeneral; }
        }
        //PANZER General will have no ability
        public override Ability UseAbility(List<Wall> walls) {
            return null;
        }
    }
}
