// Stand-in for the XNACS1Lib teaching library, which no registry serves; written from this game's calls.
// The game loop runs on MonoGame. There is no art and no sound: textures are drawn as blank placeholders
// and sound cues are only named on standard output.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using FontStashSharp;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace XNACS1Lib
{
    public class XNACS1Base : Game
    {
        private const string FontFile = "/usr/share/fonts/truetype/dejavu/DejaVuSansMono.ttf";
        private static readonly Random random = new Random();
        private static XNACS1Base app;
        private static int windowWidth = 800, windowHeight = 480;
        private static Color topEchoColor = Color.White;

        private readonly GraphicsDeviceManager graphics;
        private static SpriteBatch batch;
        private static Texture2D pixel;
        private static SpriteFontBase font;

        public static World World { get; } = new World();

        internal static float WindowAspect { get { return windowHeight / (float)windowWidth; } }

        public XNACS1Base()
        {
            app = this;
            graphics = new GraphicsDeviceManager(this);
            IsFixedTimeStep = true;
            TargetElapsedTime = TimeSpan.FromSeconds(1.0 / 40); // the game counts 40 ticks to a second
        }

        protected virtual void InitializeWorld() { }
        protected virtual void UpdateWorld() { }
        protected virtual void DrawWorld() { }

        protected override void Initialize()
        {
            base.Initialize();
            InitializeWorld();
        }

        protected override void LoadContent()
        {
            batch = new SpriteBatch(GraphicsDevice);
            pixel = new Texture2D(GraphicsDevice, 1, 1);
            pixel.SetData(new[] { Color.White });
            FontSystem fonts = new FontSystem();
            fonts.AddFont(File.ReadAllBytes(FontFile));
            font = fonts.GetFont(18);
        }

        protected override void Update(GameTime gameTime)
        {
            UpdateWorld();
            base.Update(gameTime);
        }

        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.CornflowerBlue);
            batch.Begin();
            for (int i = 0; i < XNACS1Primitive.AutoDrawSet.Count; i++)
                XNACS1Primitive.AutoDrawSet[i].Draw();
            DrawWorld();
            batch.End();
            base.Draw(gameTime);
        }

        public static void SetAppWindowPixelDimension(bool fullScreen, int width, int height)
        {
            windowWidth = width;
            windowHeight = height;
            if (app != null)
            {
                app.graphics.IsFullScreen = fullScreen;
                app.graphics.PreferredBackBufferWidth = width;
                app.graphics.PreferredBackBufferHeight = height;
                app.graphics.ApplyChanges();
            }
        }

        public static int RandomInt(int min, int max) { return random.Next(min, max); }
        public static float RandomFloat() { return (float)random.NextDouble(); }
        public static float RandomFloat(float min, float max) { return min + (max - min) * RandomFloat(); }

        /// <summary>
        /// Only the colour is kept here, and no status text is drawn; the library uses this colour
        /// for its top status line.
        /// </summary>
        public static void SetTopEchoColor(Color color) { topEchoColor = color; }

        // Stand-in for the sound device: each call names what would play.
        public static void PlayACue(string cue)
        {
            if (!string.IsNullOrEmpty(cue))
                Console.WriteLine("cue " + cue);
        }
        public static void PlayBackgroundAudio(string music) { PlayBackgroundAudio(music, 1f); }
        public static void PlayBackgroundAudio(string music, float volume)
        {
            Console.WriteLine("music " + music + " " + volume.ToString(CultureInfo.InvariantCulture));
        }
        public static void StopMusic() { Console.WriteLine("music stop"); }
        public static void ChangeBackgroundVolume(float volume)
        {
            Console.WriteLine("music volume " + volume.ToString(CultureInfo.InvariantCulture));
        }

        #region Drawing: world coordinates (y up) onto the window
        internal static bool Drawing { get { return batch != null; } }

        private static Vector2 ToScreen(Vector2 world)
        {
            Viewport view = app.GraphicsDevice.Viewport;
            Vector2 rel = (world - World.WorldMin) / World.WorldDimension;
            return new Vector2(rel.X * view.Width, (1 - rel.Y) * view.Height);
        }

        private static float Scale { get { return app.GraphicsDevice.Viewport.Width / World.WorldDimension.X; } }

        internal static void FillRectangle(Vector2 center, float width, float height, float angle, Color color)
        {
            batch.Draw(pixel, ToScreen(center), null, color, -MathHelper.ToRadians(angle), new Vector2(0.5f),
                new Vector2(width, height) * Scale, SpriteEffects.None, 0);
        }

        internal static void DrawOutline(IList<Vector2> corners, Color color)
        {
            for (int i = 0; i < corners.Count; i++)
            {
                Vector2 from = ToScreen(corners[i]), to = ToScreen(corners[(i + 1) % corners.Count]);
                Vector2 line = to - from;
                batch.Draw(pixel, from, null, color, (float)Math.Atan2(line.Y, line.X), new Vector2(0, 0.5f),
                    new Vector2(line.Length(), 2), SpriteEffects.None, 0);
            }
        }

        internal static void DrawLabel(Vector2 center, string label, Color color)
        {
            Vector2 size = font.MeasureString(label);
            batch.DrawString(font, label, ToScreen(center) - size / 2, color);
        }
        #endregion
    }
}
