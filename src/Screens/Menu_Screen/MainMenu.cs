/*
 * Shows the title screen with four options stacked vertically and turns controller input into a
 * MenuState request for whatever owns the screen. The constructor builds the background, title and
 * option rectangles, keeps them in drawSet rather than the library's automatic draw set, and
 * highlights the first option. Each Update reads the pad once: a press of A acts on the
 * highlighted option at once, while stick movement moves the highlight only when the throttle
 * countdown has reached zero. Highlighting swaps an option's texture between the two parallel
 * texture arrays, so options, OPTION_TEXTURES and OPTION_ALT_TEXTURES must keep the same order.
 */
using Microsoft.Xna.Framework;
using System.Collections.Generic;
using XNACS1Lib;

namespace CalreRel
{
    public class MainMenu : Screen
    {
        private List<XNACS1Rectangle> options;
        /// <summary>
        /// Index into options of the highlighted entry, kept between 0 and options.Count - 1 by the
        /// clamps in Update.
        /// </summary>
        private int activeIndex;
        /// <summary>
        /// Starts at the full delay, so the stick is ignored for the first WorldParams.Throttle
        /// updates after the menu is created.
        /// </summary>
        private int throttle = WorldParams.Throttle;
        /// <summary>
        /// Normal textures, indexed like options; used to un-highlight the entry being left.
        /// </summary>
        private static string[] OPTION_TEXTURES = {
            "MenuTextures\\MainMenu\\MenuStartGame",
            "MenuTextures\\MainMenu\\MenuOptions",
            "MenuTextures\\MainMenu\\MenuCredits",
            "MenuTextures\\MainMenu\\MenuQuit"
        };
        private static string[] OPTION_ALT_TEXTURES = {
            "MenuTextures\\MainMenu\\MenuStartGameAlt",
            "MenuTextures\\MainMenu\\MenuOptionsAlt",
            "MenuTextures\\MainMenu\\MenuCreditsAlt",
            "MenuTextures\\MainMenu\\MenuQuitAlt"
        };

        public MainMenu() : base() //invoke base constructor
        {
            this.drawSet = new List<XNACS1Primitive>();
            this.options = new List<XNACS1Rectangle>();
            this.activeIndex = 0;

            // Background Object Setup
            XNACS1Rectangle background = new XNACS1Rectangle(new Vector2(64.0f, 36.0f), 128.0f, 72.0f);
            background.Texture = "MenuTextures\\Shared\\SandBackground";
            // Removed from the automatic draw set so the library does not draw it on its own; it
            // is kept in drawSet instead, and every element below follows the same pattern.
            background.RemoveFromAutoDrawSet();
            this.drawSet.Add(background);

            // Menu Title Setup
            XNACS1Rectangle title = new XNACS1Rectangle(new Vector2(64.0f, 62.0f), 72.0f, 12.0f);
            title.Texture = "MenuTextures\\Shared\\MenuTitle";
            title.RemoveFromAutoDrawSet();
            this.drawSet.Add(title);
            
            // Start Rectangle() Setup
            XNACS1Rectangle startOption = new XNACS1Rectangle(new Vector2(64.0f, 46.0f), 48.0f, 8.0f);
            startOption.Texture = "MenuTextures\\MainMenu\\MenuStartGame";
            startOption.RemoveFromAutoDrawSet();
            // The order of adding to options fixes each entry's index, which must match the switch
            // in Update and both texture arrays.
            this.options.Add(startOption);
            this.drawSet.Add(startOption);

            // Options Rectangle() Setup
            XNACS1Rectangle optionsOption = new XNACS1Rectangle(new Vector2(64.0f, 40.0f), 48.0f, 8.0f);
            optionsOption.Texture = "MenuTextures\\MainMenu\\MenuOptions";
            optionsOption.RemoveFromAutoDrawSet();
            this.options.Add(optionsOption);
            this.drawSet.Add(optionsOption);

            // Credits Rectangle() Setup
            XNACS1Rectangle creditsOption = new XNACS1Rectangle(new Vector2(64.0f, 34.0f), 48.0f, 8.0f);
            creditsOption.Texture = "MenuTextures\\MainMenu\\MenuCredits";
            creditsOption.RemoveFromAutoDrawSet();
            this.options.Add(creditsOption);
            this.drawSet.Add(creditsOption);

            // Quit Rectangle() Setup
            XNACS1Rectangle quitOption = new XNACS1Rectangle(new Vector2(64.0f, 28.0f), 48.0f, 8.0f);
            quitOption.Texture = "MenuTextures\\MainMenu\\MenuQuit";
            quitOption.RemoveFromAutoDrawSet();
            this.options.Add(quitOption);
            this.drawSet.Add(quitOption);

            // Special Handling for Initial Menu State
            this.options[this.activeIndex].Texture = OPTION_ALT_TEXTURES[this.activeIndex];
            
        }

        public override MenuState Update(MultiGamePad gamePad)
        {
            // Checked before the throttle, so a press is never delayed by recent stick movement.
            if (gamePad.ButtonAClicked())
            {
                switch (this.activeIndex)
                {
                    case 0: // Start
                        XNACS1Base.PlayACue("menuAdvance");
                        return MenuState.gotoControllerSelectScreen;
                    case 1: // Options
                        XNACS1Base.PlayACue("menuAdvance");
                        return MenuState.gotoOptions;
                    case 2: // Credits
                        XNACS1Base.PlayACue("menuAdvance");
                        return MenuState.gotoCredits;
                    // Quit plays no cue, unlike the other three options.
                    case 3: // Quit
                        return MenuState.gotoQuit;
                }
            }

            // The countdown runs only while nonzero and then stays at zero until the stick moves,
            // so the first tilt after a pause reacts at once, while holding the stick steps one
            // entry every WorldParams.Throttle + 1 updates.
            if (throttle == 0)
            {
                float verticalAxis = gamePad.ThumbSticks.Left.Y;
                if (verticalAxis > 0) // positive is up
                {
                    // The old entry is restored before the index moves, so exactly one entry shows
                    // its Alt texture.
                    this.options[this.activeIndex].Texture = OPTION_TEXTURES[this.activeIndex];

                    this.activeIndex--;

                    // At the top, pushing up keeps index 0 but still reapplies the highlight,
                    // plays the sound and restarts the delay.
                    if (this.activeIndex < 0)
                        this.activeIndex = 0; // STAY AT TOP VALUE IF LESS THAN MIN
                    
                    this.options[this.activeIndex].Texture = OPTION_ALT_TEXTURES[this.activeIndex];
                    this.throttle = WorldParams.Throttle;
                    XNACS1Base.PlayACue("menuNav");
                }
                else if (verticalAxis < 0) // negative is down
                {
                    this.options[this.activeIndex].Texture = OPTION_TEXTURES[this.activeIndex];

                    this.activeIndex++;

                    // Same clamp at the bottom: from index 3 a down tilt gives 4, which is set
                    // back to 3.
                    if (this.activeIndex > this.options.Count - 1)
                        this.activeIndex = this.options.Count - 1; // STAY AT BOTTOM VALUE IF GREATER THAN MAX

                    this.options[this.activeIndex].Texture = OPTION_ALT_TEXTURES[this.activeIndex];
                    this.throttle = WorldParams.Throttle;
                    XNACS1Base.PlayACue("menuNav");
                }
            }
            else
            {
                this.throttle--;
            }
            // Returned whenever no option was chosen during this update.
            return MenuState.gotoNone;
        }
    }
}
