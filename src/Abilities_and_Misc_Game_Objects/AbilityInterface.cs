/*
 * Lists four ability kinds and the ability contract: update, collision checks against heroes,
 * walls and other abilities, drawing, type and art center.
 */
using System;
using Microsoft.Xna.Framework;

namespace CalreRel {
    public enum AbilityTypes { moveable, sticky, slick, stun }
    public interface Ability {
        bool Update();
        bool Collided(Hero other);
        bool Collided(Wall other);
        bool Collided(Ability other);
        void AbDraw();
        AbilityTypes Type {
            get;
        }
        Vector2 ArtCenter {
            get;
        }
    }
}
