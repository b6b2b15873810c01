/*
 * Checks how CollisionHandler.Collide and CircleWithMass.Update resolve contacts: two circles, a
 * circle on a floor, a circle against an upright wall, a circle leaving the world, a circle on
 * sticky or slick traps, and an ability landing on a floor. Each case sets positions and speeds by
 * hand, makes one call and then checks the moved centre and the new velocity. The worked numbers
 * come from the wall and circle sizes given in each test.
 */
using Microsoft.Xna.Framework;
using XNACS1Lib;
using Xunit;

namespace CalreRel.Tests
{
    public class CollisionTests : GameTest
    {
        [Fact]
        public void MeetingCirclesAreSeparatedAndTradeTheirSpeeds()
        {
            // The centres start 1.5 apart; the expected results put them 2 apart, each moved back
            // 0.25, with their speeds swapped.
            CircleWithMass left = new CircleWithMass(new Vector2(10, 10), 1, 0, 1, 1);
            CircleWithMass right = new CircleWithMass(new Vector2(11.5f, 10), 1, 0, 1, 1);
            left.Velocity = new Vector2(1, 0);
            right.Velocity = new Vector2(-1, 0);

            Assert.True(CollisionHandler.Collide(left, right));
            Assert.Equal(9.75f, left.CenterX, 3);
            Assert.Equal(11.75f, right.CenterX, 3);
            Assert.Equal(-1, left.VelocityX, 3);
            Assert.Equal(1, right.VelocityX, 3);
        }

        [Fact]
        public void AFloorHoldsAHeroUpAndLetsARestingOneJump()
        {
            // The floor's top is at 10 + 0.25 = 10.25, so the falling circle should end at 11.25,
            // one unit above it, moving up.
            Wall floor = new Wall(new Vector2(20, 10), 8, 0.5f);
            CircleWithMass falling = new CircleWithMass(new Vector2(20, 10.9f), 1, 0, 1, 1);
            falling.Velocity = new Vector2(0.2f, -0.5f);
            Assert.True(CollisionHandler.Collide(falling, floor));
            Assert.Equal(11.25f, falling.CenterY, 3);
            Assert.True(falling.VelocityY > 0);

            // This circle overlaps the floor by 0.05 and presses down with only one tick of
            // gravity, and Collide must report false for it.
            CircleWithMass resting = new CircleWithMass(new Vector2(20, 11.2f), 1, 0, 1, 1);
            resting.Velocity = new Vector2(0.2f, -WorldParams.Gravity * Maze2.CellHeight);
            Assert.False(CollisionHandler.Collide(resting, floor));
        }

        [Fact]
        public void APedestalTurnsBackAHeroRunningIntoIt()
        {
            // Turned 90 degrees, this wall stands upright with its left face at 20 - 0.25 = 19.75.
            // The runner should end at 18.7, with its edge at 19.7, and be moving left.
            Wall pedestal = new Wall(new Vector2(20, 10), 6, 0.5f, 90);
            CircleWithMass runner = new CircleWithMass(new Vector2(18.9f, 10), 1, 0, 1, 1);
            runner.Velocity = new Vector2(0.5f, 0);
            CollisionHandler.Collide(runner, pedestal);
            Assert.Equal(18.7f, runner.CenterX, 3);
            Assert.True(runner.VelocityX < 0);
        }

        [Fact]
        public void AHeroLeavingTheWorldIsHeldAtTheEdgeItCrossed()
        {
            // Each circle starts 3 units beyond the world's top or bottom and should end with its
            // centre one unit inside that edge.
            CircleWithMass high = new CircleWithMass(new Vector2(20, XNACS1Base.World.WorldMax.Y + 3), 1, 0, 1, 1);
            CircleWithMass low = new CircleWithMass(new Vector2(20, XNACS1Base.World.WorldMin.Y - 3), 1, 0, 1, 1);
            high.Update();
            low.Update();
            Assert.Equal(XNACS1Base.World.WorldMax.Y - 1, high.CenterY, 3);
            Assert.Equal(XNACS1Base.World.WorldMin.Y + 1, low.CenterY, 3);
        }

        [Fact]
        public void StickyGroundBrakesAHeroAndSlickGroundDoesNot()
        {
            // The two circles given 0.15 as their fourth argument should lose speed on tar, but
            // not on oil; the circle given 0 is the one tar slows less.
            CircleWithMass onTar = new CircleWithMass(new Vector2(20, 10.4f), 1, 0.15f, 1, 1);
            CircleWithMass onOil = new CircleWithMass(new Vector2(20, 10.4f), 1, 0.15f, 1, 1);
            CircleWithMass smoothOnTar = new CircleWithMass(new Vector2(20, 10.4f), 1, 0, 1, 1);
            onTar.Velocity = onOil.Velocity = smoothOnTar.Velocity = new Vector2(0.5f, 0);
            CollisionHandler.Collide(onTar, new TarTrap(new Vector2(20, 10), WorldParams.PlayerID.redPlayer));
            CollisionHandler.Collide(smoothOnTar, new TarTrap(new Vector2(20, 10), WorldParams.PlayerID.redPlayer));
            Assert.True(onTar.VelocityX < smoothOnTar.VelocityX);
            CollisionHandler.Collide(onOil, new OilSlick(new Vector2(20, 10), WorldParams.PlayerID.redPlayer));
            Assert.True(onTar.VelocityX < 0.5f);
            Assert.Equal(0.5f, onOil.VelocityX, 3);
        }

        [Fact]
        public void AbilitiesComeToRestOnTheFloor()
        {
            Wall floor = new Wall(new Vector2(20, 10), 8, 0.5f);
            // The box falls with one tick of gravity. It should settle with its bottom on the
            // floor top at 10.25 and with no vertical speed. The cast makes Collide use its
            // overload for abilities.
            Box box = new Box(new Vector2(20, 10.3f));
            box.Velocity = new Vector2(0, -WorldParams.Gravity * Maze2.CellHeight);
            CollisionHandler.Collide((Ability)box, floor);
            Assert.Equal(10.25f + box.Height / 2, box.CenterY, 3);
            Assert.Equal(0, box.VelocityY);
        }
    }
}
