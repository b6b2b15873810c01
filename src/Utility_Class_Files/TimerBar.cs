using Microsoft.Xna.Framework;
using XNACS1Lib;

namespace CalreRel
{
    /// <summary>
    /// A bar that shrinks as its time, counted in ticks, runs out.
    /// </summary>
    public class TimerBar : XNACS1Rectangle
    {
        private float fullWidth;
        private int time;
        private int timeLeft;

        public TimerBar(Vector2 center, float width, float height, int time)
            : base(center, width, height)
        {
            fullWidth = width;
            RemoveFromAutoDrawSet();
            UpdateTimer(time);
        }

        /// <summary>
        /// Sets the time the bar counts down and refills it.
        /// </summary>
        public void UpdateTimer(int time)
        {
            this.time = time;
            Reset();
        }

        /// <summary>
        /// Lets one tick pass.
        /// </summary>
        /// <returns>gotoRoundOver once the time has run out, else gotoNone.</returns>
        public MenuState Update()
        {
            if (timeLeft > 0)
                timeLeft--;
            Width = fullWidth * timeLeft / time;
            return timeLeft <= 0 ? MenuState.gotoRoundOver : MenuState.gotoNone;
        }

        public void Reset()
        {
            timeLeft = time;
            Width = fullWidth;
        }
    }
}
