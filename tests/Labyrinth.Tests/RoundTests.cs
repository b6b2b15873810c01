/*
 * Builds rounds of the game and drives heroes, traps and walls by hand to check what a round and
 * its objects do. The first test builds the world many times to check where flags land, then runs
 * GameScreen.Update until the round ends and the scores are stored. The others create heroes from
 * a position and a player and call UseAbility, Update and CollisionHandler.Collide directly. Meet
 * is the shared step that applies a trap only when it touches the hero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using XNACS1Lib;
using Xunit;

namespace CalreRel.Tests
{
    public class RoundTests : GameTest
    {
        [Fact]
        public void ARoundScoresFlagsUntilItsTimerRunsOut()
        {
            SetNumPlayers(2);
            GameScreen game = new GameScreen(2, 3);
            WorldParams.CharacterID[] ids = { WorldParams.CharacterID.CoalMiner, WorldParams.CharacterID.Snowman };
            List<Hero> heroes = null;
            // BuildWorld runs 40 times, and after each build no flag may start touching a hero.
            for (int round = 0; round < 40; round++)
            {
                game.BuildWorld(ids, 6);
                heroes = Field<List<Hero>>(game, "heroSet");
                Assert.DoesNotContain(Field<List<Collectible>>(game, "flagSet"), flag => heroes.Any(hero => hero.Collided(flag)));
            }

            // With 6 passed to BuildWorld, the cell height is expected to be 66 / 6 = 11.
            Assert.Equal(66f / 6, Maze2.CellHeight);
            Assert.IsType<CoalMiner>(heroes[0]);
            Assert.IsType<Snowman>(heroes[1]);
            List<Collectible> flags = Field<List<Collectible>>(game, "flagSet");
            Assert.NotEmpty(flags);
            // Flags sit on distinct cells, none of which is listed in emptyCells.
            Assert.Equal(flags.Count, flags.Select(flag => flag.Cell).Distinct().Count());
            Assert.DoesNotContain(Field<List<Pair<int, int>>>(game, "emptyCells"), cell => flags.Any(flag => flag.Cell.Equals(cell)));

            List<MultiGamePad> pads = new List<MultiGamePad> { new MultiGamePad(0), new MultiGamePad(0), new MultiGamePad(0), new MultiGamePad(0) };
            int activePlayer = 0, roundsLeft = 3;
            int score = heroes[0].Score;
            // Moving a flag onto hero 0 makes the next Update score it.
            flags[0].Center = heroes[0].Center;
            Assert.Equal(MenuState.gotoNone, game.Update(pads, ref activePlayer, ref roundsLeft));
            Assert.True(heroes[0].Score > score);

            // frames starts at 1 for the Update above; the loop counts each later gotoNone frame
            // but not the one that ends the round, so frames + 1 = 2000 updates in all. The 5000
            // cap stops the loop if the round never ends.
            int frames = 1;
            while (game.Update(pads, ref activePlayer, ref roundsLeft) == MenuState.gotoNone && frames < 5000)
                frames++;
            Assert.Equal(40 * 50, frames + 1);
            // Ending the round takes one from roundsLeft and stores each hero's score as that
            // player's first entry in GetScores.
            Assert.Equal(2, roundsLeft);
            Assert.Equal(new[] { heroes[0].Score }, game.GetScores()[0]);
            Assert.Equal(new[] { heroes[1].Score }, game.GetScores()[1]);
        }

        /// <summary>
        /// A hero returns its own object type from UseAbility, or null for the three given none; a
        /// second use right away is null, and after 400 Update(0) calls the object can be dropped
        /// again.
        /// </summary>
        [Theory]
        [InlineData(typeof(Armadillo), typeof(DilloBusiness))]
        [InlineData(typeof(Menace), typeof(BanannaPeel))]
        [InlineData(typeof(Messenger), typeof(Box))]
        [InlineData(typeof(PsychPatient), typeof(ForceField))]
        [InlineData(typeof(Snowman), typeof(Icewall))]
        [InlineData(typeof(Seahorse), typeof(Seaweed))]
        [InlineData(typeof(Worm), typeof(Slime))]
        [InlineData(typeof(Chariot), typeof(Net))]
        [InlineData(typeof(CoalMiner), typeof(CaveIn))]
        [InlineData(typeof(Twins), typeof(OilSlick))]
        [InlineData(typeof(SteamRoller), typeof(TarTrap))]
        [InlineData(typeof(Bulldozer), typeof(DebrisPile))]
        [InlineData(typeof(Zeus), null)]
        [InlineData(typeof(PanzerGeneral), null)]
        [InlineData(typeof(Minotaur), null)]
        public void EachHeroDropsItsObjectOncePerCooldown(Type heroType, Type objectType)
        {
            // Every hero type here has a constructor taking a position and a PlayerID, which
            // Activator calls.
            Hero hero = (Hero)Activator.CreateInstance(heroType, new Vector2(40, 30), WorldParams.PlayerID.redPlayer);
            Ability ability = hero.UseAbility(new List<Wall>());
            if (objectType == null)
            {
                Assert.Null(ability);
                return;
            }
            Assert.IsType(objectType, ability);
            Assert.Null(hero.UseAbility(new List<Wall>()));
            for (int i = 0; i < 400; i++)
                hero.Update(0);
            Assert.IsType(objectType, hero.UseAbility(new List<Wall>()));
        }

        [Fact]
        public void NoObjectIsDroppedIntoAWall()
        {
            Hero hero = new Armadillo(new Vector2(40, 30), WorldParams.PlayerID.redPlayer);
            // A thin wall just touching the Armadillo's left edge blocks its drop.
            Wall behind = new Wall(new Vector2(hero.CenterX - hero.Radius - 0.1f, hero.CenterY), 4, 0.2f, 90);
            Assert.Null(hero.UseAbility(new List<Wall> { behind }));

            // A wall (as thick as the hero) whose face is a little nearer than the object is wide, on each side.
            Func<Hero, float, float, Ability> dropBeside = (dropper, side, gap) => dropper.UseAbility(new List<Wall> {
                new Wall(new Vector2(dropper.CenterX + side * (2 * dropper.Radius + gap), dropper.CenterY), 4, 2 * dropper.Radius, 90) });
            // facingLeft gives the hero a leftward velocity and one Update so it faces left before
            // dropping.
            Func<Hero, Hero> facingLeft = runner => { runner.Velocity = new Vector2(-5, 0); runner.Update(0); return runner; };
            Hero digger = new CoalMiner(new Vector2(40, 30), WorldParams.PlayerID.redPlayer);
            // Unturned, the Armadillo is blocked by a wall to its left and the CoalMiner by one to
            // its right; once turned left, the sides swap.
            Assert.Null(dropBeside(hero, -1, DilloBusiness.TrapWidth - hero.Radius));
            Assert.Null(dropBeside(digger, 1, CaveIn.TrapWidth - digger.Radius));
            Assert.Null(dropBeside(facingLeft(hero), 1, DilloBusiness.TrapWidth - hero.Radius));
            Assert.Null(dropBeside(facingLeft(digger), -1, CaveIn.TrapWidth - digger.Radius));
            // The digger is still turned left; a wall one unit beyond the object's width lets the
            // drop through, so its blocked drops above did not start its cooldown.
            Assert.NotNull(dropBeside(digger, -1, CaveIn.TrapWidth + 1));
        }

        /// <summary>
        /// Applies the trap only when it overlaps the hero and returns the hero's state afterward,
        /// so one call shows the effect.
        /// </summary>
        private static Hero.HeroState Meet(Hero hero, Ability trap)
        {
            if (trap.Collided(hero))
                CollisionHandler.Collide(hero, trap);
            return hero.State;
        }

        [Fact]
        public void TrapsSlowOilOrStunAnotherPlayersHeroButNeverTheirOwner()
        {
            // Each trap belongs to the red player and sits half a radius below the hero so it
            // overlaps; the green Menace is affected, but the red owner is not.
            Func<Hero> other = () => new Menace(new Vector2(60, 30), WorldParams.PlayerID.greenPlayer);
            Func<Hero, Vector2> under = hero => hero.Center - new Vector2(0, hero.Radius / 2);
            Hero owner = new Armadillo(new Vector2(40, 30), WorldParams.PlayerID.redPlayer);

            Hero slowed = other(), oiled = other(), netted = other(), buried = other();
            Assert.Equal(Hero.HeroState.slowed, Meet(slowed, new TarTrap(under(slowed), WorldParams.PlayerID.redPlayer)));
            Assert.Equal(Hero.HeroState.oiled, Meet(oiled, new OilSlick(under(oiled), WorldParams.PlayerID.redPlayer)));
            Assert.Equal(Hero.HeroState.stunned, Meet(netted, new Net(under(netted), WorldParams.PlayerID.redPlayer)));
            Assert.Equal(Hero.HeroState.stunned, Meet(buried, new CaveIn(under(buried), WorldParams.PlayerID.redPlayer)));

            // The same owner meets all four traps, and its state stays normal through each.
            Assert.Equal(Hero.HeroState.normal, Meet(owner, new TarTrap(under(owner), WorldParams.PlayerID.redPlayer)));
            Assert.Equal(Hero.HeroState.normal, Meet(owner, new OilSlick(under(owner), WorldParams.PlayerID.redPlayer)));
            Assert.Equal(Hero.HeroState.normal, Meet(owner, new CaveIn(under(owner), WorldParams.PlayerID.redPlayer)));
            Assert.Equal(Hero.HeroState.normal, Meet(owner, new Net(under(owner), WorldParams.PlayerID.redPlayer)));
        }

        [Fact]
        public void AMoveableWallBlocksAHeroAndIsPushed()
        {
            Hero hero = new Snowman(new Vector2(40, 30), WorldParams.PlayerID.redPlayer);
            // The Icewall overlaps the hero's right edge by 0.1 while the hero moves right at 1.
            Icewall pile = new Icewall(new Vector2(hero.CenterX + hero.Radius + Icewall.TrapWidth / 2 - 0.1f, hero.CenterY - 0.1f));
            hero.Velocity = new Vector2(1, 0);

            Assert.Equal(Hero.HeroState.normal, Meet(hero, pile));
            // The collision pushes the hero back to the wall's left face, within 0.001; the wall
            // gains rightward speed and the hero's drops below 1.
            Assert.True(hero.CenterX + hero.Radius <= pile.CenterX - pile.Width / 2 + 0.001f);
            Assert.True(pile.VelocityX > 0);
            Assert.True(hero.VelocityX < 1);
        }
    }
}
