/*
 * Draws one frame of the game and, along the way, moves the terminal text reveal and the
 * trace-route animation forward and rewrites the ten computerdraw terminal rows. It clears to
 * black and opens one SpriteBatch pass. A gamestate of -1 or below draws only a fading background.
 * Otherwise it draws the menu when gamestate is 100, then the branch for the current GAMETYPE (1
 * to 5), where gamestate picks the screen and level picks a file overlay, then a terminal-text
 * pass that runs for every GAMETYPE. The computerdraw rows are the hand-off between these parts:
 * branches write them, the counters line and textcharacter walk through them, and the computertext
 * helpers draw them. A black bar and the optional start display go on top of everything before the
 * batch ends and base.Draw runs.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Graphics;


using EasyStorage;

namespace HackThisGame
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game4 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// XNA calls this once for every frame it draws. The elapsed time in gameTime feeds
        /// texttimer and maptimer below, so the reveal and the trace move forward only on frames
        /// that are drawn, not on Update calls alone. All output goes through one SpriteBatch
        /// Begin/End pair, so the order of the calls below decides what covers what.
        /// </summary>
        protected override void Draw(GameTime gameTime)
        {
            // Black shows wherever no sprite is drawn this frame, for example between the menu
            // boxes or around a layout image placed with an offset.
            GraphicsDevice.Clear(Color.Black);
            // Begin with no arguments uses the default deferred sort mode, so sprites are layered
            // purely in call order. The layerDepth values passed to some Draw calls below (0 or
            // 1f) do not change the stacking under this mode.
            spriteBatch.Begin();
            // Any gamestate not above -1 skips every game screen and goes to the else branch near
            // the end, which draws only currentbackground with its opacity. Values of 0 and above
            // enter the menu check and the GAMETYPE branches.
            if (gamestate > -1)
            {
                // State 100 is the menu screen. The test is not exclusive: the GAMETYPE branches
                // below still run in state 100, so any of their draws that are not gated on
                // gamestate, such as GAMETYPE 1's header rule and title, are layered on top of the
                // menu.
                if (gamestate == 100)
                {
                    // The overlay goes first so that the scrolling boxes and the stat bars are
                    // drawn above it.
                    spriteBatch.Draw(mainMenuOverlay, new Vector2(0, 0), Color.White);
                    // The seven boxes form one vertical strip at x 800, 400 pixels apart, all
                    // shifted up by currentBoxPosition, so Box[k] sits at y = 400k −
                    // currentBoxPosition. With currentBoxPosition 800, Box[1] is at −400 (above
                    // the screen), Box[2] at 0 and Box[3] at 400. Box[0] is never drawn in this
                    // method.
                    spriteBatch.Draw(Box[1], new Vector2(800, (-1 * currentBoxPosition) + 400), Color.White);
                    spriteBatch.Draw(Box[2], new Vector2(800, (-1 * currentBoxPosition) + 800), Color.White);
                    spriteBatch.Draw(Box[3], new Vector2(800, (-1 * currentBoxPosition) + 1200), Color.White);
                    spriteBatch.Draw(Box[4], new Vector2(800, (-1 * currentBoxPosition) + 1600), Color.White);
                    spriteBatch.Draw(Box[5], new Vector2(800, (-1 * currentBoxPosition) + 2000), Color.White);
                    spriteBatch.Draw(Box[6], new Vector2(800, (-1 * currentBoxPosition) + 2400), Color.White);
                    spriteBatch.Draw(Box[7], new Vector2(800, (-1 * currentBoxPosition) + 2800), Color.White);

                    // Each stat bar grows upward from a fixed base. The progressBar texture is
                    // scaled vertically by total × 5 and its top edge is placed at 589 − total ×
                    // 5, so the top moves up five pixels per point. With total1 = 10 the top is at
                    // y 539 and the vertical scale is 50. The alpha of 100 in the colour makes the
                    // bar partly see-through.
                    spriteBatch.Draw(progressBar, new Vector2(110, 589 - total1 * 5), null, new Color(0, 150, 0,100), 0, Vector2.Zero, new Vector2(1, total1 * 5), SpriteEffects.None, 0);
                    // The other bars repeat this sizing at x 200, 290, 380 and 470 for total2,
                    // total3, total4 and totalC, coloured red, blue, yellow and grey at the same
                    // alpha.
                    spriteBatch.Draw(progressBar, new Vector2(200, 589 - total2 * 5), null, new Color(155, 0, 0,100), 0, Vector2.Zero, new Vector2(1, total2 * 5), SpriteEffects.None, 0);
                    spriteBatch.Draw(progressBar, new Vector2(290, 589 - total3 * 5), null, new Color(0, 0, 155,100), 0, Vector2.Zero, new Vector2(1, total3 * 5), SpriteEffects.None, 0);
                    spriteBatch.Draw(progressBar, new Vector2(380, 589 - total4 * 5), null, new Color(155, 155, 0,100), 0, Vector2.Zero, new Vector2(1, total4 * 5), SpriteEffects.None, 0);
                    spriteBatch.Draw(progressBar, new Vector2(470, 589 - totalC * 5), null, new Color(155, 155, 155,100), 0, Vector2.Zero, new Vector2(1, totalC * 5), SpriteEffects.None, 0);
                    // The prompt stays on screen until statsCollected is set. It is drawn in tint,
                    // so it takes whatever colour that field holds.
                    if (!statsCollected)
                        spriteBatch.DrawString(font, "Press Y to load all stats", new Vector2(171, 448), tint);

                    // A check mark appears under each of the first four bars once its total
                    // reaches 25, while the last bar (totalC) needs only 20. Each mark is placed 7
                    // pixels left of its bar's x, at y 558, so it lines up with the bar above it.
                    if (total1 >= 25)
                        spriteBatch.Draw(check, new Vector2(103, 558), Color.White);
                    if (total2 >= 25)
                        spriteBatch.Draw(check, new Vector2(193, 558), Color.White);
                    if (total3 >= 25)
                        spriteBatch.Draw(check, new Vector2(283, 558), Color.White);
                    if (total4 >= 25)
                        spriteBatch.Draw(check, new Vector2(373, 558), Color.White);
                    if (totalC >= 20)
                        spriteBatch.Draw(check, new Vector2(463, 558), Color.White);
                    // The second overlay is drawn last, 10 pixels to the left. Where it is opaque
                    // it covers the boxes, bars and check marks drawn before it in the menu.
                    spriteBatch.Draw(mainMenuOverlay2, new Vector2(-10, 0), Color.White);
                }
                // GAMETYPE 1 draws in fixed Chartreuse and white, not in tint, and its state 6 is
                // the trace-route map game. It has its own terminal reveal through computertext1,
                // and the shared pass after all branches draws the rows once more through
                // computertext4.
                if (GAMETYPE == 1)
                {
                    if (gamestate == 2)
                    {
                        // The animated background is one cell of a sprite sheet. The source
                        // rectangle starts at column currentFramebackground1.X and row
                        // currentFramebackground1.Y, each frameSizebackground1 in size. With a
                        // frame size of 200 × 100 and frame (2, 1), the source rectangle starts at
                        // (400, 100). It is drawn only in state 2.
                        spriteBatch.Draw(background, new Vector2(0, 0), new Rectangle(currentFramebackground1.X * frameSizebackground1.X, currentFramebackground1.Y * frameSizebackground1.Y,frameSizebackground1.X, frameSizebackground1.Y), Color.White,0,Vector2.Zero, 1f, SpriteEffects.None, 0);
                    }
                    // The header rule and the title are outside any gamestate test, so in GAMETYPE
                    // 1 they appear in every state, including 0 and the menu state 100.
                    spriteBatch.DrawString(font, "   __________________________________________________________________________________________", new Vector2(40, 65), Color.Chartreuse);
                    spriteBatch.DrawString(font, "           Utopioneer Systems V 3.3", new Vector2(380, 50), Color.Chartreuse);
                    // States 1, 2 and 3 share the layout image, the '/Main Menu' caption and up to
                    // three status lines at y 540, 580 and 620.
                    if (gamestate == 1 || gamestate == 2 || gamestate == 3)
                    {
                        spriteBatch.Draw(layoutcomplete, new Vector2(0, 0), Color.White);
                        spriteBatch.DrawString(computerfont, "/Main Menu", new Vector2(100, 500), Color.Chartreuse);
                        // Status line at y 540. In state 2 with no file open (level 0) it asks for
                        // a login. In state 3 it names the file tree. In state 2 with a file open
                        // it reports a successful login. State 1 leaves this line empty.
                        if (gamestate == 2 && level == 0)
                            spriteBatch.DrawString(computerfont, "Please Login...", new Vector2(100, 540), Color.Chartreuse);
                        else if (gamestate == 3)
                            spriteBatch.DrawString(computerfont, "/Filetree", new Vector2(100, 540), Color.Chartreuse);
                        else if (gamestate == 2 && level > 0)
                            spriteBatch.DrawString(computerfont, "Login Successful", new Vector2(100, 540), Color.Chartreuse);
                        // The access level line appears only once a file is open in state 2. It
                        // shows maxaccess, not the level of the open file.
                        if (gamestate == 2 && level > 0)
                            spriteBatch.DrawString(computerfont, "File Access level " + maxaccess, new Vector2(100, 580), Color.Chartreuse);
                        // A level of 25 or more replaces the progress line with the completion
                        // message in all three layout states. Below 25 the line depends on the
                        // entry for the next file, as set out below.
                        if (level < 25)
                        {
                            // An entry of true in lockedlevels1 marks a file as open: the file
                            // tree below draws a padlock only where the entry is false. So
                            // 'Hacking File' shows while the next file is still false, and 'Hacked
                            // RB: next level' shows once it is true. Both messages need state 2
                            // and an open file.
                            if (gamestate == 2 && level > 0 && !lockedlevels1[level + 1])
                                spriteBatch.DrawString(computerfont, "Hacking File " + level + "....", new Vector2(100, 620), Color.Chartreuse);
                            else if (gamestate == 2 && level > 0)
                                spriteBatch.DrawString(computerfont, "File " + level + " Hacked RB: next level", new Vector2(100, 620), Color.Chartreuse);

                        }
                        else
                        {
                            spriteBatch.DrawString(computerfont, "Game Successfully Hacked!", new Vector2(100, 620), Color.Chartreuse);
                        }
                    }
                    // File tree: a padlock is drawn over each slot whose lockedlevels1 entry is
                    // false. The slots sit in three columns at x 260, 480 and 700, with rows 35
                    // pixels apart. The first column has six slots starting at y 180, and the
                    // other two have seven starting at y 145. Entries 0, 4, 9, 14 and 19 have no
                    // slot in this grid, so their values never show here.
                    if (gamestate == 3)
                    {
                        if (!lockedlevels1[1])
                            spriteBatch.Draw(lockpic, new Vector2(260, 180), Color.White);
                        if (!lockedlevels1[2])
                            spriteBatch.Draw(lockpic, new Vector2(260, 215), Color.White);
                        if (!lockedlevels1[3])
                            spriteBatch.Draw(lockpic, new Vector2(260, 250), Color.White);
                        if (!lockedlevels1[5])
                            spriteBatch.Draw(lockpic, new Vector2(260, 285), Color.White);
                        if (!lockedlevels1[6])
                            spriteBatch.Draw(lockpic, new Vector2(260, 320), Color.White);
                        if (!lockedlevels1[7])
                            spriteBatch.Draw(lockpic, new Vector2(260, 355), Color.White);

                        if (!lockedlevels1[8])
                            spriteBatch.Draw(lockpic, new Vector2(480, 145), Color.White);
                        if (!lockedlevels1[10])
                            spriteBatch.Draw(lockpic, new Vector2(480, 180), Color.White);
                        if (!lockedlevels1[11])
                            spriteBatch.Draw(lockpic, new Vector2(480, 215), Color.White);
                        if (!lockedlevels1[12])
                            spriteBatch.Draw(lockpic, new Vector2(480, 250), Color.White);
                        if (!lockedlevels1[13])
                            spriteBatch.Draw(lockpic, new Vector2(480, 285), Color.White);
                        if (!lockedlevels1[15])
                            spriteBatch.Draw(lockpic, new Vector2(480, 320), Color.White);
                        if (!lockedlevels1[16])
                            spriteBatch.Draw(lockpic, new Vector2(480, 355), Color.White);

                        if (!lockedlevels1[17])
                            spriteBatch.Draw(lockpic, new Vector2(700, 145), Color.White);
                        if (!lockedlevels1[18])
                            spriteBatch.Draw(lockpic, new Vector2(700, 180), Color.White);
                        if (!lockedlevels1[20])
                            spriteBatch.Draw(lockpic, new Vector2(700, 215), Color.White);
                        if (!lockedlevels1[21])
                            spriteBatch.Draw(lockpic, new Vector2(700, 250), Color.White);
                        if (!lockedlevels1[22])
                            spriteBatch.Draw(lockpic, new Vector2(700, 285), Color.White);
                        if (!lockedlevels1[23])
                            spriteBatch.Draw(lockpic, new Vector2(700, 320), Color.White);
                        if (!lockedlevels1[24])
                            spriteBatch.Draw(lockpic, new Vector2(700, 355), Color.White);
                    }
                    // Top-left header. State 6 shows the current access level. Otherwise an open
                    // file (level > 0) shows its number and the LB prompt, and level 0 shows
                    // 'Login'. Because of the else-if nesting, 'Login' also appears in state 0 and
                    // in the menu whenever level is 0.
                    if (gamestate == 6)
                        spriteBatch.DrawString(font, "Current access level: " + maxaccess, new Vector2(50, 50), Color.Chartreuse);
                    else
                        if(level>0)
                    {
                        
                        spriteBatch.DrawString(font, "File: "+level, new Vector2(250, 50), Color.Chartreuse);
                        spriteBatch.DrawString(font, "<|LB|", new Vector2(50, 50), Color.Chartreuse);
                        // The RB prompt needs level + 1 below 25 and that next file's entry to be
                        // true. On file 24, level + 1 is 25, so the prompt never shows there.
                        if (level + 1 < 25)
                        {
                            if (lockedlevels1[level + 1])
                                spriteBatch.DrawString(font, "|RB|>", new Vector2(1100, 50), Color.Chartreuse);
                        }
                    }
                    else
                    spriteBatch.DrawString(font, "  Login", new Vector2(50, 50), Color.Chartreuse);
                    // State 6 draws the map panel and the trace countdown. The result panel
                    // 'display' is layered over the map when the trace has either failed or been
                    // won.
                    if (gamestate == 6)
                    {
                        spriteBatch.Draw(map, new Vector2(100, 130), Color.White);
                        // tracertimer is joined to the text as it is, so its own ToString output
                        // decides how the countdown reads.
                        spriteBatch.DrawString(font, "Tracing....... " + tracertimer, new Vector2(882, 614), Color.Chartreuse);
                        if (failedmap || winmap)
                            spriteBatch.Draw(display, new Vector2(400, 300), Color.White);
                    }

                    // Reveal speed: one step every 5 ms in state 0 and every 20 ms in all other
                    // states. Because texttimer is reset to 0 rather than reduced by texttime, at
                    // most one step happens per pass. At about 16 ms per frame, state 0 reveals
                    // one character per frame and other states one every second frame (16, then 32
                    // ≥ 20).
                    if(gamestate==0)
                        texttime=5;
                    else texttime=20;
                    // line is the 1-based row being revealed and textcharacter is how many of its
                    // characters are visible. Each step either shows one more character or, once
                    // the row is complete, moves to the next row and starts it at 1. After row 10,
                    // line becomes 11 and this block stops. Example: for the 17-character row
                    // 'Enter IP to begin', textcharacter goes from 1 to 17 in 16 steps, and one
                    // more step moves to row 2. An empty row still takes one step, since 1 is not
                    // below 0.
                    if (line <= 10)
                    {

                        // ElapsedGameTime is the time XNA reports since the previous frame. Only
                        // its Milliseconds part is added, so at a steady 60 frames per second each
                        // frame adds 16.
                        texttimer += gameTime.ElapsedGameTime.Milliseconds;
                        if (texttimer >= texttime)
                        {
                            texttimer = 0;
                            // The row length is read again on every step. If the row was rewritten
                            // in the meantime, its new length counts. If the new text is shorter
                            // than textcharacter, the next step moves straight on to the following
                            // row.
                            if (textcharacter < computerdraw[line - 1].Length)
                            {
                                textcharacter++;
                            }
                            else
                            {
                                line++;
                                // The new row starts with one character already counted, so its
                                // first character shows on the same frame as the row change.
                                textcharacter = 1;
                            }
                        }
                    }
                    // Each row is drawn by comparing its number with line: the row being revealed
                    // shows textcharacter characters, earlier rows show in full, and later rows
                    // are not drawn. Row 1 uses a plain else, so it is drawn in full whenever line
                    // is anything other than 1. Empty strings are skipped before they reach
                    // computertext1.
                    if (line == 1)
                    {
                        if (computerdraw[0] != "")
                            computertext1(textcharacter, computerdraw[0], 1);
                    }
                    else
                    {
                        if (computerdraw[0] != "")
                            computertext1(computerdraw[0].Length, computerdraw[0], 1);
                    }
                    // Rows 2 to 10 use else-if (line > k), so they stay hidden until the reveal
                    // reaches them. The last argument tells computertext1 which 1-based row it is
                    // drawing.
                    if (line == 2)
                    {
                        if (computerdraw[1] != "")
                            computertext1(textcharacter, computerdraw[1], 2);
                    }
                    else if (line > 2)
                    {
                        if (computerdraw[1] != "")
                            computertext1(computerdraw[1].Length, computerdraw[1], 2);
                    }
                    if (line == 3)
                    {
                        if (computerdraw[2] != "")
                            computertext1(textcharacter, computerdraw[2], 3);
                    }
                    else if (line > 3)
                    {
                        if (computerdraw[2] != "")
                            computertext1(computerdraw[2].Length, computerdraw[2], 3);
                    }
                    if (line == 4)
                    {
                        if (computerdraw[3] != "")
                            computertext1(textcharacter, computerdraw[3], 4);
                    }
                    else if (line > 4)
                    {
                        if (computerdraw[3] != "")
                            computertext1(computerdraw[3].Length, computerdraw[3], 4);
                    }
                    if (line == 5)
                    {
                        if (computerdraw[4] != "")
                            computertext1(textcharacter, computerdraw[4], 5);
                    }
                    else if (line > 5)
                    {
                        if (computerdraw[4] != "")
                            computertext1(computerdraw[4].Length, computerdraw[4], 5);
                    }
                    if (line == 6)
                    {
                        if (computerdraw[5] != "")
                            computertext1(textcharacter, computerdraw[5], 6);
                    }
                    else if (line > 6)
                    {
                        if (computerdraw[5] != "")
                            computertext1(computerdraw[5].Length, computerdraw[5], 6);
                    }
                    if (line == 7)
                    {
                        if (computerdraw[6] != "")
                            computertext1(textcharacter, computerdraw[6], 7);
                    }
                    else if (line > 7)
                    {
                        if (computerdraw[6] != "")
                            computertext1(computerdraw[6].Length, computerdraw[6], 7);
                    }
                    if (line == 8)
                    {
                        if (computerdraw[7] != "")
                            computertext1(textcharacter, computerdraw[7], 8);
                    }
                    else if (line > 8)
                    {
                        if (computerdraw[7] != "")
                            computertext1(computerdraw[7].Length, computerdraw[7], 8);
                    }
                    if (line == 9)
                    {
                        if (computerdraw[8] != "")
                            computertext1(textcharacter, computerdraw[8], 9);
                    }
                    else if (line > 9)
                    {
                        if (computerdraw[8] != "")
                            computertext1(computerdraw[8].Length, computerdraw[8], 9);
                    }
                    // Row 10 is the last one the counters handle. It is drawn in full once line
                    // reaches 11, and at that point the stepping above stops advancing.
                    if (line == 10)
                    {
                        if (computerdraw[9] != "")
                            computertext1(textcharacter, computerdraw[9], 10);
                    }
                    else if (line > 10)
                    {
                        if (computerdraw[9] != "")
                            computertext1(computerdraw[9].Length, computerdraw[9], 10);
                    }
                    // The trace game runs only while the start display is hidden. Before
                    // starttrace, the terminal holds a single prompt row. Once the trace has
                    // started, all ten rows are rewritten every frame: row 1 shows the access
                    // level, and the other rows are blank until the rerouting notice below may
                    // fill row 10.
                    if (gamestate == 6 && !showstart)
                    {
                        if (!starttrace)
                        {
                            // These writes come after this frame's rows were drawn, so the new
                            // text appears from the next frame. line and textcharacter are not
                            // reset here, so the reveal carries on from wherever it was, measured
                            // against the new strings.
                            computerdraw[0] = "Enter IP to begin";
                            computerdraw[1] = "";
                            computerdraw[2] = "";
                            computerdraw[3] = "";
                            computerdraw[4] = "";
                            computerdraw[5] = "";
                            computerdraw[6] = "";
                            computerdraw[7] = "";
                            computerdraw[8] = "";
                            computerdraw[9] = "";
                        }
                        else
                        {
                            // accesslevel is read every frame, so row 1 follows it. Going from 9
                            // to 10 makes the row one character longer.
                            computerdraw[0] = "Access Level: " + accesslevel;
                            computerdraw[1] = "";
                            computerdraw[2] = "";
                            computerdraw[3] = "";
                            computerdraw[4] = "";
                            computerdraw[5] = "";
                            computerdraw[6] = "";
                            computerdraw[7] = "";
                            computerdraw[8] = "";
                            computerdraw[9] = "";
                            // maptimer collects the time of drawn frames. When it reaches
                            // currentspeed, currentpoint takes the value returned by addtopoint1
                            // and maptimer starts again from 0. A smaller currentspeed therefore
                            // moves the trace along faster. At 16 ms per frame and currentspeed
                            // 100, the point changes every seventh frame.
                            maptimer += gameTime.ElapsedGameTime.Milliseconds;
                            if (maptimer >= currentspeed)
                            {
                                currentpoint = addtopoint1();
                                maptimer = 0;
                            }
                            // currentpoint is set back to 0 once it reaches 100, so the current
                            // index used below stays under 100 after any advance.
                            if (currentpoint >= 100)
                            {
                                currentpoint = 0;
                            }
                            // While the trace is neither failed nor won, up to four segments are
                            // drawn, ending at the current point. Each segment starts at mypoint
                            // of its index, uses linepic coloured green, and is stretched
                            // horizontally by half of that index's pointfakeheight. The square
                            // root of the square keeps the stretch non-negative. With
                            // pointfakeheight 120, the horizontal scale is 60. Indices below 0 are
                            // skipped, so just after the wrap to 0 only the current segment is
                            // drawn.
                            if (!failedmap && !winmap)
                            {
                                // pointangle is cast to float and used as the rotation in radians.
                                // The origin is the sprite's top-left corner, so each segment
                                // turns about its own start point.
                                if(currentpoint-3>= 0)
                                    spriteBatch.Draw(linepic, new Vector2(mypoint[currentpoint - 3].X, mypoint[currentpoint - 3].Y), null, Color.Green, (float)pointangle[currentpoint - 3], new Vector2(0, 0), new Vector2((float)Math.Sqrt(Math.Pow(pointfakeheight[currentpoint - 3] / 2, 2)), 1), SpriteEffects.None, 0);
                                if(currentpoint-2>= 0)
                                spriteBatch.Draw(linepic, new Vector2(mypoint[currentpoint - 2].X, mypoint[currentpoint - 2].Y), null, Color.Green, (float)pointangle[currentpoint - 2], new Vector2(0, 0), new Vector2((float)Math.Sqrt(Math.Pow(pointfakeheight[currentpoint - 2] / 2, 2)), 1), SpriteEffects.None, 0);
                                if(currentpoint-1>= 0)
                                spriteBatch.Draw(linepic, new Vector2(mypoint[currentpoint - 1].X, mypoint[currentpoint - 1].Y), null, Color.Green, (float)pointangle[currentpoint - 1], new Vector2(0, 0), new Vector2((float)Math.Sqrt(Math.Pow(pointfakeheight[currentpoint - 1] / 2, 2)), 1), SpriteEffects.None, 0);
                                // The current segment has no range test of its own; it uses
                                // currentpoint directly, after the wrap above.
                                spriteBatch.Draw(linepic, new Vector2(mypoint[currentpoint].X, mypoint[currentpoint].Y), null, Color.Green, (float)pointangle[currentpoint], new Vector2(0, 0), new Vector2((float)Math.Sqrt(Math.Pow(pointfakeheight[currentpoint] / 2, 2)), 1), SpriteEffects.None, 0);
                                // A dot is drawn at each of the last four points, moved up and
                                // left by 50. The older points use column 0 of the current
                                // sprite-sheet row, so only the current point, using column
                                // currentFrame1.X, shows the full animation.
                                if (currentpoint - 3 >= 0)
                                {
                                    spriteBatch.Draw(dot, new Vector2(mypoint[currentpoint - 3].X - 50, mypoint[currentpoint - 3].Y - 50), new Rectangle(0, currentFrame1.Y * frameSize1.Y, frameSize1.X, frameSize1.Y), Color.White);
                                }
                                if (currentpoint - 2 >= 0)
                                {
                                    spriteBatch.Draw(dot, new Vector2(mypoint[currentpoint - 2].X - 50, mypoint[currentpoint - 2].Y - 50), new Rectangle(0, currentFrame1.Y * frameSize1.Y, frameSize1.X, frameSize1.Y), Color.White);
                                }
                                if (currentpoint - 1 >= 0)
                                {
                                    spriteBatch.Draw(dot, new Vector2(mypoint[currentpoint - 1].X - 50, mypoint[currentpoint - 1].Y - 50), new Rectangle(0, currentFrame1.Y * frameSize1.Y, frameSize1.X, frameSize1.Y), Color.White);
                                }
                                if (currentpoint >= 0)
                                {
                                    spriteBatch.Draw(dot, new Vector2(mypoint[currentpoint].X - 50, mypoint[currentpoint].Y - 50), new Rectangle(currentFrame1.X * frameSize1.X, currentFrame1.Y * frameSize1.Y, frameSize1.X, frameSize1.Y), Color.White);
                                }
                                // A segment counts as arrived once its pointfakeheight is within
                                // one hundredth of its pointrealheight. It then lights a still dot
                                // (sheet cell 0, 0) at the following point. With pointrealheight
                                // 200, the threshold is 200 − 2 = 198.
                                if (currentpoint - 3 >= 0)
                                {
                                    if (pointfakeheight[currentpoint - 3] >= pointrealheight[currentpoint - 3] - pointrealheight[currentpoint - 3] / 100)
                                        spriteBatch.Draw(dot, new Vector2(mypoint[currentpoint - 2].X - 50, mypoint[currentpoint - 2].Y - 50), new Rectangle(0, 0, frameSize1.X, frameSize1.Y), Color.White);
                                }
                                if (currentpoint - 2 >= 0)
                                {
                                if (pointfakeheight[currentpoint - 2] >= pointrealheight[currentpoint - 2] - pointrealheight[currentpoint - 2] / 100)
                                    spriteBatch.Draw(dot, new Vector2(mypoint[currentpoint - 1].X - 50, mypoint[currentpoint - 1].Y - 50), new Rectangle(0, 0, frameSize1.X, frameSize1.Y), Color.White);
                                }
                                if (currentpoint - 1 >= 0)
                                {
                                    // The dot lit by the segment before the current one sits on
                                    // the current point, so it uses the animated frame instead of
                                    // the still cell.
                                    if(pointfakeheight[currentpoint - 1] >= pointrealheight[currentpoint - 1] - pointrealheight[currentpoint - 1] / 100)
                                        spriteBatch.Draw(dot, new Vector2(mypoint[currentpoint].X - 50, mypoint[currentpoint].Y - 50), new Rectangle(currentFrame1.X * frameSize1.X, currentFrame1.Y * frameSize1.Y, frameSize1.X, frameSize1.Y), Color.White);
                                }
                                if (currentpoint  >= 0)
                                {
                                    if (pointfakeheight[currentpoint] >= pointrealheight[currentpoint] - pointrealheight[currentpoint] / 100)
                                        spriteBatch.Draw(dot, new Vector2(mypoint[currentpoint + 1].X - 50, mypoint[currentpoint + 1].Y - 50), new Rectangle(0, 0, frameSize1.X, frameSize1.Y), Color.White);
                                }
                            }
                        }
                        // getpictures1 is called just before the ten answerpicture entries are
                        // drawn. Entries 0 to 4 form a row at y 600 from x 450, and entries 5 to 9
                        // form a row at y 150 from x 500, both 50 pixels apart. All ten entries
                        // must hold textures here.
                        getpictures1();
                        spriteBatch.Draw(answerpicture[0], new Vector2(450, 600), Color.White);
                        spriteBatch.Draw(answerpicture[1], new Vector2(500, 600), Color.White);
                        spriteBatch.Draw(answerpicture[2], new Vector2(550, 600), Color.White);
                        spriteBatch.Draw(answerpicture[3], new Vector2(600, 600), Color.White);
                        spriteBatch.Draw(answerpicture[4], new Vector2(650, 600), Color.White);

                        // When tracerright is set, the top row of pictures is left out and a
                        // notice goes into terminal row 10. That write comes after the clearing
                        // above, so it stays in place on every frame's rewrite.
                        if (!tracerright)
                        {
                            spriteBatch.Draw(answerpicture[5], new Vector2(500, 150), Color.White);
                            spriteBatch.Draw(answerpicture[6], new Vector2(550, 150), Color.White);
                            spriteBatch.Draw(answerpicture[7], new Vector2(600, 150), Color.White);
                            spriteBatch.Draw(answerpicture[8], new Vector2(650, 150), Color.White);
                            spriteBatch.Draw(answerpicture[9], new Vector2(700, 150), Color.White);
                        }
                        else
                        {
                            // The leading spaces move the notice to the right within the row. The
                            // reveal counts each space as a character, so at 20 ms per step the
                            // words appear after 16 steps of blanks.
                            computerdraw[9] = "                rerouting ip...";
                        }
                        
                    }
                    // City label for the point the trace is on, in states 2, 3 and 6.
                    // mypoint[currentpoint] is compared, by exact equality of Y and X, with a
                    // fixed list of map positions. The first match writes its city name at (776,
                    // 139), and in state 2 also draws the animated dot at that city's second
                    // position. In states 2 and 3 currentpoint keeps whatever value the last trace
                    // left, so the label reflects that point.
                    if (gamestate == 2 || gamestate == 6 || gamestate==3)
                    {
                        
                        // Several cities share only an X or only a Y (Honolulu and Mexico City
                        // both have Y 432), so both values must match. The first full match in the
                        // chain wins.
                        if (mypoint[currentpoint].Y == 300 && mypoint[currentpoint].X == 209)
                        {
                            
                            spriteBatch.DrawString(font, "Anchorage, USA", new Vector2(776, 139), Color.Chartreuse);
                            if (gamestate == 2)
                                spriteBatch.Draw(dot, new Vector2(846, 224), new Rectangle(currentFrame1.X * frameSize1.X, currentFrame1.Y * frameSize1.Y, frameSize1.X, frameSize1.Y), Color.White);
                        }
                        else if (mypoint[currentpoint].Y == 432 && mypoint[currentpoint].X == 200)
                        {
                            spriteBatch.DrawString(font, "Honolulu, USA", new Vector2(776, 139), Color.Chartreuse);
                            if (gamestate == 2)
                            spriteBatch.Draw(dot, new Vector2(757, 251), new Rectangle(currentFrame1.X * frameSize1.X, currentFrame1.Y * frameSize1.Y, frameSize1.X, frameSize1.Y), Color.White);
                        }
                        else if (mypoint[currentpoint].Y == 513 && mypoint[currentpoint].X == 458)
                        {
                            spriteBatch.DrawString(font, "Brasilia, Brazil", new Vector2(776, 139), Color.Chartreuse);
                            if (gamestate == 2)
                                spriteBatch.Draw(dot, new Vector2(879, 291), new Rectangle(currentFrame1.X * frameSize1.X, currentFrame1.Y * frameSize1.Y, frameSize1.X, frameSize1.Y), Color.White);
                        }
                        else if (mypoint[currentpoint].Y == 429 && mypoint[currentpoint].X == 533)
                        {
                            spriteBatch.DrawString(font, "Dakar, Senegal", new Vector2(776, 139), Color.Chartreuse);
                            if (gamestate == 2)
                                spriteBatch.Draw(dot, new Vector2(921, 249), new Rectangle(currentFrame1.X * frameSize1.X, currentFrame1.Y * frameSize1.Y, frameSize1.X, frameSize1.Y), Color.White);
                        }
                        else if (mypoint[currentpoint].Y == 580 && mypoint[currentpoint].X == 617)
                        {
                            spriteBatch.DrawString(font, "Cape Town, South Africa", new Vector2(776, 139), Color.Chartreuse);
                            if (gamestate == 2)
                                spriteBatch.Draw(dot, new Vector2(960, 325), new Rectangle(currentFrame1.X * frameSize1.X, currentFrame1.Y * frameSize1.Y, frameSize1.X, frameSize1.Y), Color.White);
                        }
                        else if (mypoint[currentpoint].Y == 585 && mypoint[currentpoint].X == 927)
                        {
                            spriteBatch.DrawString(font, "Sydney, Australia", new Vector2(776, 139), Color.Chartreuse);
                            if (gamestate == 2)
                                spriteBatch.Draw(dot, new Vector2(1114, 326), new Rectangle(currentFrame1.X * frameSize1.X, currentFrame1.Y * frameSize1.Y, frameSize1.X, frameSize1.Y), Color.White);
                        }
                        else if (mypoint[currentpoint].Y == 318 && mypoint[currentpoint].X == 663)
                        {
                            spriteBatch.DrawString(font, "Moscow, Russia", new Vector2(776, 139), Color.Chartreuse);
                            if (gamestate == 2)
                                spriteBatch.Draw(dot, new Vector2(989, 196), new Rectangle(currentFrame1.X * frameSize1.X, currentFrame1.Y * frameSize1.Y, frameSize1.X, frameSize1.Y), Color.White);
                        }
                        else if (mypoint[currentpoint].Y == 332 && mypoint[currentpoint].X == 566)
                        {
                            spriteBatch.DrawString(font, "London, UK", new Vector2(776, 139), Color.Chartreuse);
                            if (gamestate == 2)
                                spriteBatch.Draw(dot, new Vector2(938, 203), new Rectangle(currentFrame1.X * frameSize1.X, currentFrame1.Y * frameSize1.Y, frameSize1.X, frameSize1.Y), Color.White);
                        }
                        else if (mypoint[currentpoint].Y == 331 && mypoint[currentpoint].X == 822)
                        {
                            spriteBatch.DrawString(font, "Irkutsk, Russia", new Vector2(776, 139), Color.Chartreuse);
                            if (gamestate == 2)
                                spriteBatch.Draw(dot, new Vector2(1067, 205), new Rectangle(currentFrame1.X * frameSize1.X, currentFrame1.Y * frameSize1.Y, frameSize1.X, frameSize1.Y), Color.White);
                        }
                        else if (mypoint[currentpoint].Y == 388 && mypoint[currentpoint].X == 887)
                        {
                            spriteBatch.DrawString(font, "Tokyo, Japan", new Vector2(776, 139), Color.Chartreuse);
                            if (gamestate == 2)
                                spriteBatch.Draw(dot, new Vector2(1100, 229), new Rectangle(currentFrame1.X * frameSize1.X, currentFrame1.Y * frameSize1.Y, frameSize1.X, frameSize1.Y), Color.White);
                        }
                        else if (mypoint[currentpoint].Y == 452 && mypoint[currentpoint].X == 804)
                        {
                            spriteBatch.DrawString(font, "Bangkok, Thailand", new Vector2(776, 139), Color.Chartreuse);
                            if (gamestate == 2)
                                spriteBatch.Draw(dot, new Vector2(1055, 260), new Rectangle(currentFrame1.X * frameSize1.X, currentFrame1.Y * frameSize1.Y, frameSize1.X, frameSize1.Y), Color.White);
                        }
                        else if (mypoint[currentpoint].Y == 390 && mypoint[currentpoint].X == 288)
                        {
                            spriteBatch.DrawString(font, "Los Angeles, USA", new Vector2(776, 139), Color.Chartreuse);
                            if (gamestate == 2)
                                spriteBatch.Draw(dot, new Vector2(802, 233), new Rectangle(currentFrame1.X * frameSize1.X, currentFrame1.Y * frameSize1.Y, frameSize1.X, frameSize1.Y), Color.White);
                        }
                        else if (mypoint[currentpoint].Y == 422 && mypoint[currentpoint].X == 832)
                        {
                            spriteBatch.DrawString(font, "Hong Kong, China", new Vector2(776, 139), Color.Chartreuse);
                            if (gamestate == 2)
                                spriteBatch.Draw(dot, new Vector2(1069, 247), new Rectangle(currentFrame1.X * frameSize1.X, currentFrame1.Y * frameSize1.Y, frameSize1.X, frameSize1.Y), Color.White);
                        }
                        else if (mypoint[currentpoint].Y == 373 && mypoint[currentpoint].X == 387)
                        {
                            // New York has its own entry and is also the fallback at the end of
                            // the chain. Both draw the same label and the dot at (852, 221), so a
                            // point at New York and an unlisted point look the same.
                            spriteBatch.DrawString(font, "New York, USA", new Vector2(776, 139), Color.Chartreuse);
                            if (gamestate == 2)
                            spriteBatch.Draw(dot, new Vector2(852, 221), new Rectangle(currentFrame1.X * frameSize1.X, currentFrame1.Y * frameSize1.Y, frameSize1.X, frameSize1.Y), Color.White);
                        }
                        else if (mypoint[currentpoint].Y == 436 && mypoint[currentpoint].X == 641)
                        {
                            spriteBatch.DrawString(font, "Cairo, Egypt", new Vector2(776, 139), Color.Chartreuse);
                            if (gamestate == 2)
                                spriteBatch.Draw(dot, new Vector2(974, 238), new Rectangle(currentFrame1.X * frameSize1.X, currentFrame1.Y * frameSize1.Y, frameSize1.X, frameSize1.Y), Color.White);
                        }
                        else if (mypoint[currentpoint].Y == 527 && mypoint[currentpoint].X == 880)
                        {
                            spriteBatch.DrawString(font, "Darwin, Australia", new Vector2(776, 139), Color.Chartreuse);
                            if (gamestate == 2)
                                spriteBatch.Draw(dot, new Vector2(1093, 297), new Rectangle(currentFrame1.X * frameSize1.X, currentFrame1.Y * frameSize1.Y, frameSize1.X, frameSize1.Y), Color.White);
                        }
                        else if (mypoint[currentpoint].Y == 583 && mypoint[currentpoint].X == 432)
                        {
                            spriteBatch.DrawString(font, "Buenos Aires, Argentina", new Vector2(776, 139), Color.Chartreuse);
                            if (gamestate == 2)
                                spriteBatch.Draw(dot, new Vector2(869, 327), new Rectangle(currentFrame1.X * frameSize1.X, currentFrame1.Y * frameSize1.Y, frameSize1.X, frameSize1.Y), Color.White);
                        }
                        else if (mypoint[currentpoint].Y == 395 && mypoint[currentpoint].X == 726)
                        {
                            spriteBatch.DrawString(font, "Kabul, Afghanistan", new Vector2(776, 139), Color.Chartreuse);
                            if (gamestate == 2)
                                spriteBatch.Draw(dot, new Vector2(1019, 232), new Rectangle(currentFrame1.X * frameSize1.X, currentFrame1.Y * frameSize1.Y, frameSize1.X, frameSize1.Y), Color.White);
                        }
                        else if (mypoint[currentpoint].Y == 371 && mypoint[currentpoint].X == 560)
                        {
                            spriteBatch.DrawString(font, "Madrid, Spain", new Vector2(776, 139), Color.Chartreuse);
                            if (gamestate == 2)
                                spriteBatch.Draw(dot, new Vector2(933, 222), new Rectangle(currentFrame1.X * frameSize1.X, currentFrame1.Y * frameSize1.Y, frameSize1.X, frameSize1.Y), Color.White);
                        }
                        else if (mypoint[currentpoint].Y == 432 && mypoint[currentpoint].X == 330)
                        {
                            spriteBatch.DrawString(font, "Mexico City, Mexico", new Vector2(776, 139), Color.Chartreuse);
                            if (gamestate == 2)
                                spriteBatch.Draw(dot, new Vector2(821, 251), new Rectangle(currentFrame1.X * frameSize1.X, currentFrame1.Y * frameSize1.Y, frameSize1.X, frameSize1.Y), Color.White);
                        }
                        else if (mypoint[currentpoint].Y == 606 && mypoint[currentpoint].X == 984)
                        {
                            spriteBatch.DrawString(font, "Wellington, New Zealand", new Vector2(776, 139), Color.Chartreuse);
                            if (gamestate == 2)
                            spriteBatch.Draw(dot, new Vector2(1143, 336), new Rectangle(currentFrame1.X * frameSize1.X, currentFrame1.Y * frameSize1.Y, frameSize1.X, frameSize1.Y), Color.White);
                        }
                        else if (mypoint[currentpoint].Y == 500 && mypoint[currentpoint].X == 600)
                        {
                            spriteBatch.DrawString(font, "Brazzaville, Congo", new Vector2(776, 139), Color.Chartreuse);
                            if (gamestate == 2)
                                spriteBatch.Draw(dot, new Vector2(957, 287), new Rectangle(currentFrame1.X * frameSize1.X, currentFrame1.Y * frameSize1.Y, frameSize1.X, frameSize1.Y), Color.White);
                        }
                        else if (mypoint[currentpoint].Y == 526 && mypoint[currentpoint].X == 392)
                        {
                            spriteBatch.DrawString(font, "Lima, Peru", new Vector2(776, 139), Color.Chartreuse);
                            if (gamestate == 2)
                            spriteBatch.Draw(dot, new Vector2(853, 297), new Rectangle(currentFrame1.X * frameSize1.X, currentFrame1.Y * frameSize1.Y, frameSize1.X, frameSize1.Y), Color.White);
                        }
                        else if (mypoint[currentpoint].Y == 336 && mypoint[currentpoint].X == 594)
                        {
                            spriteBatch.DrawString(font, "Berlin, Germany", new Vector2(776, 139), Color.Chartreuse);
                            if (gamestate == 2)
                            spriteBatch.Draw(dot, new Vector2(950, 202), new Rectangle(currentFrame1.X * frameSize1.X, currentFrame1.Y * frameSize1.Y, frameSize1.X, frameSize1.Y), Color.White);
                        }
                        else if (mypoint[currentpoint].Y == 365 && mypoint[currentpoint].X == 356)
                        {
                            spriteBatch.DrawString(font, "Chicago, USA", new Vector2(776, 139), Color.Chartreuse);
                            if (gamestate == 2)
                                spriteBatch.Draw(dot, new Vector2(835, 218), new Rectangle(currentFrame1.X * frameSize1.X, currentFrame1.Y * frameSize1.Y, frameSize1.X, frameSize1.Y), Color.White);
                        }
                        else
                        {
                            // The fallback covers every point that matches none of the listed
                            // positions, including points that match a city in only one
                            // coordinate.
                            spriteBatch.DrawString(font, "New York, USA", new Vector2(776, 139), Color.Chartreuse);
                            if (gamestate == 2)
                                spriteBatch.Draw(dot, new Vector2(852, 221), new Rectangle(currentFrame1.X * frameSize1.X, currentFrame1.Y * frameSize1.Y, frameSize1.X, frameSize1.Y), Color.White);
                        }
                    }
                    
                    
                    

                    // The clock in states 1 to 3 reads DateTime.Now without padding and on a
                    // 24-hour clock. At 9:05:03 it shows '9:5' and '| 3 |', and a day of 7 shows
                    // as '7' in the day/month line. Each field is read separately from
                    // DateTime.Now.
                    if (gamestate == 1 || gamestate == 2 || gamestate == 3)
                    {
                        spriteBatch.DrawString(fontblock, DateTime.Now.Day + "/" + DateTime.Now.Month, new Vector2(1080, 557), Color.Chartreuse);
                        spriteBatch.DrawString(fontblock, DateTime.Now.Hour + ":" + DateTime.Now.Minute, new Vector2(1080, 597), Color.Chartreuse);
                        spriteBatch.DrawString(fontblock, "| " + DateTime.Now.Second + " |", new Vector2(1080, 637), Color.Chartreuse);
                                                
                        // Result overlays in state 2. showcorrect draws the granted panel and a
                        // green bar. showincorrect draws the denied panel. If both are set,
                        // showcorrect wins, because the denied panel sits in the else-if.
                        if (gamestate == 2)
                        {
                            if (showcorrect)
                            {
                                spriteBatch.Draw(Accessgranted, new Vector2(0, 0), Color.White);
                                // loadingbarlength is the horizontal scale of linepic, so the bar
                                // grows as that value rises. The height scale is fixed at 17, and
                                // the bar starts at (807, 501) over the granted panel.
                                spriteBatch.Draw(linepic, new Vector2(807, 501), null, Color.Green, 0, new Vector2(0, 0), new Vector2(loadingbarlength, 17), SpriteEffects.None, 0);
                            }
                            else if (showincorrect)
                            {
                                spriteBatch.Draw(Accessdenied, new Vector2(0, 0), Color.White);
                            }
                            // On level 3 in trial mode getpictures1 is not called, but the five
                            // answer pictures are still drawn with whatever textures answerpicture
                            // holds. On every other level, and outside trial mode, the call runs
                            // first.
                            if (level != 3 || !Guide.IsTrialMode)
                                getpictures1();
                            spriteBatch.Draw(answerpicture[0], new Vector2(790, 610), Color.White);
                            spriteBatch.Draw(answerpicture[1], new Vector2(840, 610), Color.White);
                            spriteBatch.Draw(answerpicture[2], new Vector2(890, 610), Color.White);
                            spriteBatch.Draw(answerpicture[3], new Vector2(940, 610), Color.White);
                            spriteBatch.Draw(answerpicture[4], new Vector2(990, 610), Color.White);
                        }


                    }
                    // The controls screen is one image drawn at y 100 in its own colours.
                    if (gamestate == 5)
                    {
                        spriteBatch.Draw(controls, new Vector2(0, 100), Color.White);
                    }
                }
                //END GAMETYPE1
                if (GAMETYPE == 2)
                {
                    //BACKGROUND
                    if (gamestate == 2)
                    {
                        // From GAMETYPE 2 on, text and most layout art are drawn in tint, so one
                        // colour field recolours the screen. Art that keeps its own colours
                        // (server images, answer pictures, result panels) is drawn with
                        // Color.White. This background uses the currentFramebackground and
                        // frameSizebackground pair, not the pair ending in 1 used by GAMETYPE 1.
                        spriteBatch.Draw(background, new Vector2(0, 0), new Rectangle(currentFramebackground.X * frameSizebackground.X, currentFramebackground.Y * frameSizebackground.Y, frameSizebackground.X, frameSizebackground.Y), tint);
                    }
                    // The header rule and the user line are hidden in state 0 and on the final
                    // screen, state 8. gamer is joined into the text as it is, between fixed runs
                    // of spaces that set its position.
                    if(gamestate!=8&&gamestate!=0){
                    spriteBatch.DrawString(font, "   __________________________________________________________________________________________", new Vector2(40, 65), tint);
                    spriteBatch.DrawString(font, "                                             User: " + gamer + "       ", new Vector2(380, 50), tint);
                    }
                    //LAYOUT
                    if (gamestate == 1 || gamestate == 2 || gamestate == 3 || gamestate==7)
                    {
                        // The globe takes its sheet cell from currentFramebackground1 but its cell
                        // size from frameSizebackground2. It therefore steps with the same frame
                        // counter as GAMETYPE 1's background, but cuts cells of its own size.
                        spriteBatch.Draw(l2ayoutcomplete, new Vector2(0, 0), tint);
                        spriteBatch.Draw(globe, new Vector2(800, 92), new Rectangle(currentFramebackground1.X * frameSizebackground2.X, currentFramebackground1.Y * frameSizebackground2.Y, frameSizebackground2.X, frameSizebackground2.Y), tint);
                        spriteBatch.DrawString(computerfont, "/Main Menu", new Vector2(100, 500), tint);
                        // Status line at y 540. With turnonhintbool set and a file open in state
                        // 2, the hint for that file shows if level is within maxaccess; a file
                        // beyond maxaccess shows 'File Not Found'. Without hints the line reads
                        // '/No hint available'. myhint needs an entry for each level up to
                        // maxaccess.
                        if (gamestate == 2 && level == 0)
                            spriteBatch.DrawString(computerfont, "Please Login...", new Vector2(100, 540), tint);
                        else if (gamestate == 3)
                            spriteBatch.DrawString(computerfont, "/Filetree", new Vector2(100, 540), tint);
                        else if (gamestate == 8)
                            spriteBatch.DrawString(computerfont, "/Top Secret", new Vector2(100, 540), tint);
                        else if (gamestate == 2 && level > 0 && turnonhintbool)
                        {
                            if (level <= maxaccess)
                                spriteBatch.DrawString(computerfont, "Hint: " + myhint[level], new Vector2(100, 540), tint);
                            else
                                spriteBatch.DrawString(computerfont, "Hint: File Not Found", new Vector2(100, 540), tint);
                        }
                        else if (gamestate == 2 && level > 0)
                            spriteBatch.DrawString(computerfont, "/No hint available", new Vector2(100, 540), tint);
                        // As in GAMETYPE 1, the access line shows maxaccess for any open file in
                        // state 2.
                        if (gamestate == 2 && level > 0)
                            spriteBatch.DrawString(computerfont, "File Access level " + maxaccess, new Vector2(100, 580), tint);
                        // Progress line as in GAMETYPE 1, but reading lockedlevels2: a true entry
                        // for level + 1 means the current file is hacked, and a level of 25 or
                        // more shows the completion message.
                        if (level < 25)
                        {
                            if (gamestate == 2 && level > 0 && !lockedlevels2[level + 1])
                                spriteBatch.DrawString(computerfont, "Hacking File " + level + "....", new Vector2(100, 620), tint);
                            else if (gamestate == 2 && level > 0)
                                spriteBatch.DrawString(computerfont, "File " + level + " Hacked RB: next level", new Vector2(100, 620), tint);

                        }
                        else
                        {
                            spriteBatch.DrawString(computerfont, "Game Successfully Hacked!", new Vector2(100, 620), tint);
                        }
                    }
                    // The padlock grid uses the same twenty positions as GAMETYPE 1 but a
                    // different set of entries. Here entries 5, 10, 15 and 20 (and entry 0) have
                    // no slot, while 4, 9, 14 and 19 do.
                    if (gamestate == 3)
                    {
                        if (!lockedlevels2[1])
                            spriteBatch.Draw(lockpic, new Vector2(260, 180), tint);
                        if (!lockedlevels2[2])
                            spriteBatch.Draw(lockpic, new Vector2(260, 215), tint);
                        if (!lockedlevels2[3])
                            spriteBatch.Draw(lockpic, new Vector2(260, 250), tint);
                        if (!lockedlevels2[4])
                            spriteBatch.Draw(lockpic, new Vector2(260, 285), tint);
                        if (!lockedlevels2[6])
                            spriteBatch.Draw(lockpic, new Vector2(260, 320), tint);
                        if (!lockedlevels2[7])
                            spriteBatch.Draw(lockpic, new Vector2(260, 355), tint);

                        if (!lockedlevels2[8])
                            spriteBatch.Draw(lockpic, new Vector2(480, 145), tint);
                        if (!lockedlevels2[9])
                            spriteBatch.Draw(lockpic, new Vector2(480, 180), tint);
                        if (!lockedlevels2[11])
                            spriteBatch.Draw(lockpic, new Vector2(480, 215), tint);
                        if (!lockedlevels2[12])
                            spriteBatch.Draw(lockpic, new Vector2(480, 250), tint);
                        if (!lockedlevels2[13])
                            spriteBatch.Draw(lockpic, new Vector2(480, 285), tint);
                        if (!lockedlevels2[14])
                            spriteBatch.Draw(lockpic, new Vector2(480, 320), tint);
                        if (!lockedlevels2[16])
                            spriteBatch.Draw(lockpic, new Vector2(480, 355), tint);

                        if (!lockedlevels2[17])
                            spriteBatch.Draw(lockpic, new Vector2(700, 145), tint);
                        if (!lockedlevels2[18])
                            spriteBatch.Draw(lockpic, new Vector2(700, 180), tint);
                        if (!lockedlevels2[19])
                            spriteBatch.Draw(lockpic, new Vector2(700, 215), tint);
                        if (!lockedlevels2[21])
                            spriteBatch.Draw(lockpic, new Vector2(700, 250), tint);
                        if (!lockedlevels2[22])
                            spriteBatch.Draw(lockpic, new Vector2(700, 285), tint);
                        if (!lockedlevels2[23])
                            spriteBatch.Draw(lockpic, new Vector2(700, 320), tint);
                        if (!lockedlevels2[24])
                            spriteBatch.Draw(lockpic, new Vector2(700, 355), tint);
                    }
                    // The top-left header matches GAMETYPE 1, except that 'Login' needs gamestate
                    // above 0. State 0 therefore has no top-left label in this mode.
                    if (gamestate == 6)
                        spriteBatch.DrawString(font, "     Current access level: " + maxaccess, new Vector2(50, 50), tint);
                    else if (level > 0)
                    {
                        spriteBatch.DrawString(font, "File: " + level, new Vector2(250, 50), tint);
                        spriteBatch.DrawString(font, "<|LB|", new Vector2(50, 50), tint);
                        if (level + 1 < 25)
                        {
                            if (lockedlevels2[level + 1])
                                spriteBatch.DrawString(font, "|RB|>", new Vector2(1100, 50), tint);
                        }
                    }
                    else if (gamestate > 0)
                        spriteBatch.DrawString(font, "  Login", new Vector2(50, 50), tint);
                    // Server game (state 6): the m2ap backdrop appears only after starttrace.
                    // Before that, the screen shows the terminal instructions set below.
                    if (gamestate == 6 && starttrace)
                    {
                        spriteBatch.Draw(m2ap, new Vector2(0, 0), tint);
                    }
                    // Everything for the server game waits while the start display is up,
                    // including the result panel and getpictures2.
                    if (gamestate == 6 && !showstart)
                    {
                        if (starttrace)
                        {
                            // Each server (A, B, X, Y) has a green progress bar at a fixed spot:
                            // linepic stretched to downloaded / 10 wide and 10 tall. downloadedA =
                            // 250 gives a width scale of 25. A downloadbar frame is drawn 5 pixels
                            // up and left of each bar while that server's stage is below 5, so it
                            // disappears at stage 5.
                            spriteBatch.Draw(linepic, new Vector2(547, 605), null, Color.Green, 0f, new Vector2(0, 0), new Vector2(downloadedA / 10, 10), SpriteEffects.None, 0);
                            spriteBatch.Draw(linepic, new Vector2(778, 434), null, Color.Green, 0f, new Vector2(0, 0), new Vector2(downloadedB / 10, 10), SpriteEffects.None, 0);
                            spriteBatch.Draw(linepic, new Vector2(328, 433), null, Color.Green, 0f, new Vector2(0, 0), new Vector2(downloadedX / 10, 10), SpriteEffects.None, 0);
                            spriteBatch.Draw(linepic, new Vector2(550, 304), null, Color.Green, 0f, new Vector2(0, 0), new Vector2(downloadedY / 10, 10), SpriteEffects.None, 0);
                            if (Aserver < 5)
                                spriteBatch.Draw(downloadbar, new Vector2(542, 600), null, Color.White, 0f, new Vector2(0, 0), new Vector2(1, 1), SpriteEffects.None, 0);
                            if (Bserver < 5)
                                spriteBatch.Draw(downloadbar, new Vector2(773, 429), null, Color.White, 0f, new Vector2(0, 0), new Vector2(1, 1), SpriteEffects.None, 0);
                            if (Xserver < 5)
                                spriteBatch.Draw(downloadbar, new Vector2(323, 428), null, Color.White, 0f, new Vector2(0, 0), new Vector2(1, 1), SpriteEffects.None, 0);
                            if (Yserver < 5)
                                spriteBatch.Draw(downloadbar, new Vector2(545, 299), null, Color.White, 0f, new Vector2(0, 0), new Vector2(1, 1), SpriteEffects.None, 0);
                            // Each server has six full-screen images, chosen by its stage from 0
                            // to 5. A stage outside that range draws none. The four sets are drawn
                            // in the order A, B, X, Y, so where they overlap a later server's
                            // image covers an earlier one's.
                            if (Aserver == 0)
                                spriteBatch.Draw(servera1, new Vector2(0, 0), Color.White);
                            else if (Aserver == 1)
                                spriteBatch.Draw(servera2, new Vector2(0, 0), Color.White);
                            else if (Aserver == 2)
                                spriteBatch.Draw(servera3, new Vector2(0, 0), Color.White);
                            else if (Aserver == 3)
                                spriteBatch.Draw(servera4, new Vector2(0, 0), Color.White);
                            else if (Aserver == 4)
                                spriteBatch.Draw(servera5, new Vector2(0, 0), Color.White);
                            else if (Aserver == 5)
                                spriteBatch.Draw(servera6, new Vector2(0, 0), Color.White);

                            if (Bserver == 0)
                                spriteBatch.Draw(serverb1, new Vector2(0, 0), Color.White);
                            else if (Bserver == 1)
                                spriteBatch.Draw(serverb2, new Vector2(0, 0), Color.White);
                            else if (Bserver == 2)
                                spriteBatch.Draw(serverb3, new Vector2(0, 0), Color.White);
                            else if (Bserver == 3)
                                spriteBatch.Draw(serverb4, new Vector2(0, 0), Color.White);
                            else if (Bserver == 4)
                                spriteBatch.Draw(serverb5, new Vector2(0, 0), Color.White);
                            else if (Bserver == 5)
                                spriteBatch.Draw(serverb6, new Vector2(0, 0), Color.White);

                            if (Xserver == 0)
                                spriteBatch.Draw(serverx1, new Vector2(0, 0), Color.White);
                            else if (Xserver == 1)
                                spriteBatch.Draw(serverx2, new Vector2(0, 0), Color.White);
                            else if (Xserver == 2)
                                spriteBatch.Draw(serverx3, new Vector2(0, 0), Color.White);
                            else if (Xserver == 3)
                                spriteBatch.Draw(serverx4, new Vector2(0, 0), Color.White);
                            else if (Xserver == 4)
                                spriteBatch.Draw(serverx5, new Vector2(0, 0), Color.White);
                            else if (Xserver == 5)
                                spriteBatch.Draw(serverx6, new Vector2(0, 0), Color.White);

                            if (Yserver == 0)
                                spriteBatch.Draw(servery1, new Vector2(0, 0), Color.White);
                            else if (Yserver == 1)
                                spriteBatch.Draw(servery2, new Vector2(0, 0), Color.White);
                            else if (Yserver == 2)
                                spriteBatch.Draw(servery3, new Vector2(0, 0), Color.White);
                            else if (Yserver == 3)
                                spriteBatch.Draw(servery4, new Vector2(0, 0), Color.White);
                            else if (Yserver == 4)
                                spriteBatch.Draw(servery5, new Vector2(0, 0), Color.White);
                            else if (Yserver == 5)
                                spriteBatch.Draw(servery6, new Vector2(0, 0), Color.White);
                            // Status light for server A, checked in priority order: warningstageA
                            // 1 shows warning, 2 shows danger, otherwise a held A button in
                            // currentState shows connected, and if none of these apply it shows
                            // nodanger. A warning stage therefore replaces the connected light
                            // even while the button is held.
                            if (warningstageA == 1)
                                spriteBatch.Draw(warning, new Vector2(610, 464), Color.White);
                            else if (warningstageA == 2)
                                spriteBatch.Draw(danger, new Vector2(610, 464), Color.White);
                            else if (currentState.Buttons.A == ButtonState.Pressed)
                                spriteBatch.Draw(connected, new Vector2(610, 464), Color.White);
                            else
                                spriteBatch.Draw(nodanger, new Vector2(610, 464), Color.White);

                            // Servers B, X and Y repeat the light logic at (825, 308), (386, 308)
                            // and (604, 183), each reading its own warning stage and its own face
                            // button.
                            if (warningstageB == 1)
                                spriteBatch.Draw(warning, new Vector2(825, 308), Color.White);
                            else if (warningstageB == 2)
                                spriteBatch.Draw(danger, new Vector2(825, 308), Color.White);
                            else if (currentState.Buttons.B == ButtonState.Pressed)
                                spriteBatch.Draw(connected, new Vector2(825, 308), Color.White);
                            else
                                spriteBatch.Draw(nodanger, new Vector2(825, 308), Color.White);

                            if (warningstageX == 1)
                                spriteBatch.Draw(warning, new Vector2(386, 308), Color.White);
                            else if (warningstageX == 2)
                                spriteBatch.Draw(danger, new Vector2(386, 308), Color.White);
                            else if (currentState.Buttons.X == ButtonState.Pressed)
                                spriteBatch.Draw(connected, new Vector2(386, 308), Color.White);
                            else
                                spriteBatch.Draw(nodanger, new Vector2(386, 308), Color.White);

                            if (warningstageY == 1)
                                spriteBatch.Draw(warning, new Vector2(604, 183), Color.White);
                            else if (warningstageY == 2)
                                spriteBatch.Draw(danger, new Vector2(604, 183), Color.White);
                            else if (currentState.Buttons.Y == ButtonState.Pressed)
                                spriteBatch.Draw(connected, new Vector2(604, 183), Color.White);
                            else
                                spriteBatch.Draw(nodanger, new Vector2(604, 183), Color.White);
                        }
                        // The result panel appears once the server game has ended either way. It
                        // sits above the bars and lights because it is drawn after them.
                        if (failedservers || winservers)
                            spriteBatch.Draw(d2isplay, new Vector2(400, 300), tint);
                        // Terminal text for the server game. Before starting, the rows hold the
                        // instructions. During play all rows are blanked every frame; row 10 is
                        // blank whether or not connectedtoserver is set. After a win or a loss the
                        // rows are left as they were, and the access level is drawn directly
                        // instead.
                        if (!starttrace)
                        {
                            computerdraw[0] = "Hack these servers to download the files";
                            computerdraw[1] = "";
                            computerdraw[2] = "-Hold down any button to download from a server";
                            computerdraw[3] = "-Download from up to 4 servers at once!";
                            computerdraw[4] = "-Lose data if you disconnect from all servers";
                            computerdraw[5] = "";
                            computerdraw[6] = "";
                            computerdraw[7] = "";
                            computerdraw[8] = "";
                            computerdraw[9] = "-Do NOT download from a server with a red light!";
                        }
                        else if (!winservers && !failedservers)
                        {
                            computerdraw[0] = "";
                            computerdraw[1] = "";
                            computerdraw[2] = "";
                            computerdraw[3] = "";
                            computerdraw[4] = "";
                            computerdraw[5] = "";
                            computerdraw[6] = "";
                            computerdraw[7] = "";
                            computerdraw[8] = "";
                            if (connectedtoserver)
                                computerdraw[9] = "";
                            else
                                computerdraw[9] = "";

                        }
                        else
                        {
                            // The access level here bypasses the character reveal and appears at
                            // once, at (444, 508) over the result panel.
                            spriteBatch.DrawString(computerfont, "Access Level: " + accesslevel, new Vector2(444, 508), tint);
                        }
                        // getpictures2 is called on every frame of state 6 while the start display
                        // is hidden, whether or not the game has started.
                        getpictures2();
                    }
                    //TEXT
                    if (gamestate == 0)
                        texttime = 5;
                    else texttime = 20;
                    // GAMETYPE 2 reveals its rows with the same timing and row rules as GAMETYPE
                    // 1, drawing them through computertext2. The shared pass near the end steps
                    // the same counters again in this frame.
                    if (line <= 10)
                    {

                        texttimer += gameTime.ElapsedGameTime.Milliseconds;
                        if (texttimer >= texttime)
                        {
                            texttimer = 0;
                            if (textcharacter < computerdraw[line - 1].Length)
                            {
                                textcharacter++;
                            }
                            else
                            {
                                line++;
                                textcharacter = 1;
                            }
                        }
                    }
                    if (line == 1)
                    {
                        if (computerdraw[0] != "")
                            computertext2(textcharacter, computerdraw[0], 1);
                    }
                    else
                    {
                        if (computerdraw[0] != "")
                            computertext2(computerdraw[0].Length, computerdraw[0], 1);
                    }
                    if (line == 2)
                    {
                        if (computerdraw[1] != "")
                            computertext2(textcharacter, computerdraw[1], 2);
                    }
                    else if (line > 2)
                    {
                        if (computerdraw[1] != "")
                            computertext2(computerdraw[1].Length, computerdraw[1], 2);
                    }
                    if (line == 3)
                    {
                        if (computerdraw[2] != "")
                            computertext2(textcharacter, computerdraw[2], 3);
                    }
                    else if (line > 3)
                    {
                        if (computerdraw[2] != "")
                            computertext2(computerdraw[2].Length, computerdraw[2], 3);
                    }
                    if (line == 4)
                    {
                        if (computerdraw[3] != "")
                            computertext2(textcharacter, computerdraw[3], 4);
                    }
                    else if (line > 4)
                    {
                        if (computerdraw[3] != "")
                            computertext2(computerdraw[3].Length, computerdraw[3], 4);
                    }
                    if (line == 5)
                    {
                        if (computerdraw[4] != "")
                            computertext2(textcharacter, computerdraw[4], 5);
                    }
                    else if (line > 5)
                    {
                        if (computerdraw[4] != "")
                            computertext2(computerdraw[4].Length, computerdraw[4], 5);
                    }
                    if (line == 6)
                    {
                        if (computerdraw[5] != "")
                            computertext2(textcharacter, computerdraw[5], 6);
                    }
                    else if (line > 6)
                    {
                        if (computerdraw[5] != "")
                            computertext2(computerdraw[5].Length, computerdraw[5], 6);
                    }
                    if (line == 7)
                    {
                        if (computerdraw[6] != "")
                            computertext2(textcharacter, computerdraw[6], 7);
                    }
                    else if (line > 7)
                    {
                        if (computerdraw[6] != "")
                            computertext2(computerdraw[6].Length, computerdraw[6], 7);
                    }
                    if (line == 8)
                    {
                        if (computerdraw[7] != "")
                            computertext2(textcharacter, computerdraw[7], 8);
                    }
                    else if (line > 8)
                    {
                        if (computerdraw[7] != "")
                            computertext2(computerdraw[7].Length, computerdraw[7], 8);
                    }
                    if (line == 9)
                    {
                        if (computerdraw[8] != "")
                            computertext2(textcharacter, computerdraw[8], 9);
                    }
                    else if (line > 9)
                    {
                        if (computerdraw[8] != "")
                            computertext2(computerdraw[8].Length, computerdraw[8], 9);
                    }
                    if (line == 10)
                    {
                        if (computerdraw[9] != "")
                            computertext2(textcharacter, computerdraw[9], 10);
                    }
                    else if (line > 10)
                    {
                        if (computerdraw[9] != "")
                            computertext2(computerdraw[9].Length, computerdraw[9], 10);
                    }
                    //OTHER SCREENS
                    if (level == 1)
                    {
                        // File overlays are chosen by level alone, with no gamestate test, so a
                        // file's art shows on any screen this branch draws while level holds that
                        // value. They come after this branch's terminal rows, so they cover those
                        // rows where opaque. Files 1 and 2 are drawn in their own colours.
                        spriteBatch.Draw(f2ile1, new Vector2(0, 0), Color.White);
                    }
                    else if (level == 2)
                    {
                        spriteBatch.Draw(f2ile2, new Vector2(0, 0), Color.White);
                    }
                    else if (level == 3)
                    {
                        // In trial mode file 3 is not drawn. Instead trialmodeforfile3 is set to
                        // true on every frame this runs; nothing here sets it back to false.
                        if (Guide.IsTrialMode)
                            trialmodeforfile3 = true;
                        else
                            spriteBatch.Draw(f2ile3, new Vector2(0, 0), tint);
                    }
                    else if (level == 6)
                    {
                        // File 6 shows one of four images picked by fileanswer[n]: 1, 2, 3 and 4
                        // pick the a, b, x and y images, and any other value draws nothing. A
                        // negative n shows 'Resetting code...' instead, and fileanswer is not read
                        // at all in that case.
                        if (n >= 0)
                        {
                            if (fileanswer[n] == 1)
                                spriteBatch.Draw(f2ile6a, new Vector2(0, 0), Color.White);
                            else if (fileanswer[n] == 2)
                                spriteBatch.Draw(f2ile6b, new Vector2(0, 0), Color.White);
                            else if (fileanswer[n] == 3)
                                spriteBatch.Draw(f2ile6x, new Vector2(0, 0), Color.White);
                            else if (fileanswer[n] == 4)
                                spriteBatch.Draw(f2ile6y, new Vector2(0, 0), Color.White);
                        }
                        else
                        {
                            spriteBatch.DrawString(font, "Resetting code...", new Vector2(70, 140), tint);

                        }
                    }
                    else if (level == 9)
                    {
                        // File 9 shows a countdown as minutes:seconds, each padded to two digits
                        // by the '0#' format. tempsec is divided by 1000 before formatting, so it
                        // is held in milliseconds: tempmin 2 and tempsec 7000 read '  02:07'. The
                        // five values code91 to code95 are used directly as indices into buttons.
                        spriteBatch.DrawString(computerfont, "  " + tempmin.ToString("0#") + ":" + (tempsec / 1000).ToString("0#"), new Vector2(300, 200), tint);
                        spriteBatch.Draw(buttons[code91], new Vector2(150, 300), Color.White);
                        spriteBatch.Draw(buttons[code92], new Vector2(250, 300), Color.White);
                        spriteBatch.Draw(buttons[code93], new Vector2(350, 300), Color.White);
                        spriteBatch.Draw(buttons[code94], new Vector2(450, 300), Color.White);
                        spriteBatch.Draw(buttons[code95], new Vector2(550, 300), Color.White);
                    }
                    else if (level == 11)
                    {
                        spriteBatch.Draw(f2ile11, new Vector2(0, 0), tint);
                    }
                    else if (level == 13)
                    {
                        spriteBatch.Draw(f2ile13, new Vector2(0, 0), tint);
                    }
                    else if (level == 24)
                    {
                        // File 24 draws rows of five button images, 50 pixels apart. Each value in
                        // the file24 arrays counts from 1 and is reduced by 1 to index buttons2,
                        // so 1 selects buttons2[0] and a 0 would index −1 and fail. The left block
                        // holds file24left, file24left2, file24center and file24center2 at x
                        // 100–300. The right block holds file24right, file24right2 and
                        // file24answer at x 400–600.
                        spriteBatch.Draw(buttons2[file24left[0] - 1], new Vector2(100, 175), Color.White);
                        spriteBatch.Draw(buttons2[file24left[1] - 1], new Vector2(150, 175), Color.White);
                        spriteBatch.Draw(buttons2[file24left[2] - 1], new Vector2(200, 175), Color.White);
                        spriteBatch.Draw(buttons2[file24left[3] - 1], new Vector2(250, 175), Color.White);
                        spriteBatch.Draw(buttons2[file24left[4] - 1], new Vector2(300, 175), Color.White);

                        spriteBatch.Draw(buttons2[file24left2[0] - 1], new Vector2(100, 225), Color.White);
                        spriteBatch.Draw(buttons2[file24left2[1] - 1], new Vector2(150, 225), Color.White);
                        spriteBatch.Draw(buttons2[file24left2[2] - 1], new Vector2(200, 225), Color.White);
                        spriteBatch.Draw(buttons2[file24left2[3] - 1], new Vector2(250, 225), Color.White);
                        spriteBatch.Draw(buttons2[file24left2[4] - 1], new Vector2(300, 225), Color.White);

                        spriteBatch.Draw(buttons2[file24center[0] - 1], new Vector2(100, 325), Color.White);
                        spriteBatch.Draw(buttons2[file24center[1] - 1], new Vector2(150, 325), Color.White);
                        spriteBatch.Draw(buttons2[file24center[2] - 1], new Vector2(200, 325), Color.White);
                        spriteBatch.Draw(buttons2[file24center[3] - 1], new Vector2(250, 325), Color.White);
                        spriteBatch.Draw(buttons2[file24center[4] - 1], new Vector2(300, 325), Color.White);

                        spriteBatch.Draw(buttons2[file24center2[0] - 1], new Vector2(100, 375), Color.White);
                        spriteBatch.Draw(buttons2[file24center2[1] - 1], new Vector2(150, 375), Color.White);
                        spriteBatch.Draw(buttons2[file24center2[2] - 1], new Vector2(200, 375), Color.White);
                        spriteBatch.Draw(buttons2[file24center2[3] - 1], new Vector2(250, 375), Color.White);
                        spriteBatch.Draw(buttons2[file24center2[4] - 1], new Vector2(300, 375), Color.White);


                        spriteBatch.Draw(buttons2[file24right[0] - 1], new Vector2(400, 175), Color.White);
                        spriteBatch.Draw(buttons2[file24right[1] - 1], new Vector2(450, 175), Color.White);
                        spriteBatch.Draw(buttons2[file24right[2] - 1], new Vector2(500, 175), Color.White);
                        spriteBatch.Draw(buttons2[file24right[3] - 1], new Vector2(550, 175), Color.White);
                        spriteBatch.Draw(buttons2[file24right[4] - 1], new Vector2(600, 175), Color.White);

                        spriteBatch.Draw(buttons2[file24right2[0] - 1], new Vector2(400, 225), Color.White);
                        spriteBatch.Draw(buttons2[file24right2[1] - 1], new Vector2(450, 225), Color.White);
                        spriteBatch.Draw(buttons2[file24right2[2] - 1], new Vector2(500, 225), Color.White);
                        spriteBatch.Draw(buttons2[file24right2[3] - 1], new Vector2(550, 225), Color.White);
                        spriteBatch.Draw(buttons2[file24right2[4] - 1], new Vector2(600, 225), Color.White);

                        spriteBatch.Draw(buttons2[file24answer[0] - 1], new Vector2(400, 325), Color.White);
                        spriteBatch.Draw(buttons2[file24answer[1] - 1], new Vector2(450, 325), Color.White);
                        spriteBatch.Draw(buttons2[file24answer[2] - 1], new Vector2(500, 325), Color.White);
                        spriteBatch.Draw(buttons2[file24answer[3] - 1], new Vector2(550, 325), Color.White);
                        spriteBatch.Draw(buttons2[file24answer[4] - 1], new Vector2(600, 325), Color.White);

                        // The last row of the right block always shows buttons2[4] in all five
                        // slots; it reads no array.
                        spriteBatch.Draw(buttons2[4], new Vector2(400, 375), Color.White);
                        spriteBatch.Draw(buttons2[4], new Vector2(450, 375), Color.White);
                        spriteBatch.Draw(buttons2[4], new Vector2(500, 375), Color.White);
                        spriteBatch.Draw(buttons2[4], new Vector2(550, 375), Color.White);
                        spriteBatch.Draw(buttons2[4], new Vector2(600, 375), Color.White);
                    }

                    //END OTHER SCREENS
                    if (gamestate == 1 || gamestate == 2 || gamestate == 3 || gamestate == 7)
                    {
                        // From GAMETYPE 2 on, the clock pads every field to two digits and shows
                        // hours on a 12-hour face without AM or PM. An hour of 15 shows '03', 12
                        // stays '12' because the test is strictly greater than 12, and 0 shows
                        // '00'. The date line shows the day before the month.
                        spriteBatch.DrawString(fontblock, DateTime.Now.Day.ToString("0#") + "/" + DateTime.Now.Month.ToString("0#"), new Vector2(1080, 557), tint);
                        if(DateTime.Now.Hour>12)
                            spriteBatch.DrawString(fontblock, (DateTime.Now.Hour-12).ToString("0#") + ":" + DateTime.Now.Minute.ToString("0#"), new Vector2(1080, 597), tint);
                        else
                        spriteBatch.DrawString(fontblock, DateTime.Now.Hour.ToString("0#") + ":" + DateTime.Now.Minute.ToString("0#"), new Vector2(1080, 597), tint);

                        spriteBatch.DrawString(fontblock, "| " + DateTime.Now.Second.ToString("0#") + " |", new Vector2(1080, 637), tint);

                        // The result overlays and answer pictures in state 2 work as in GAMETYPE
                        // 1, using getpictures2. Level 3 in trial mode again skips that call.
                        if (gamestate == 2)
                        {
                            if (showcorrect)
                            {
                                spriteBatch.Draw(Accessgranted, new Vector2(0, 0), Color.White);
                                spriteBatch.Draw(linepic, new Vector2(807, 501), null, Color.Green, 0, new Vector2(0, 0), new Vector2(loadingbarlength, 17), SpriteEffects.None, 0);
                            }
                            else if (showincorrect)
                            {
                                spriteBatch.Draw(Accessdenied, new Vector2(0, 0), Color.White);
                            }
                            if (level != 3 || !Guide.IsTrialMode)
                                getpictures2();
                            spriteBatch.Draw(answerpicture[0], new Vector2(790, 610), Color.White);
                            spriteBatch.Draw(answerpicture[1], new Vector2(840, 610), Color.White);
                            spriteBatch.Draw(answerpicture[2], new Vector2(890, 610), Color.White);
                            spriteBatch.Draw(answerpicture[3], new Vector2(940, 610), Color.White);
                            spriteBatch.Draw(answerpicture[4], new Vector2(990, 610), Color.White);
                        }
                    }
                    if (gamestate == 5)
                    {
                        // The controls screen is two layers: a base image in its own colours under
                        // a tinted image at the same position.
                        spriteBatch.Draw(c2ontrols2, new Vector2(0, 100), Color.White);
                        spriteBatch.Draw(c2ontrols, new Vector2(0, 100), tint);
                    }
                    // Final screen: the redfinal image and finalcode, drawn whole at (570, 589)
                    // without the character reveal. All ten terminal rows are emptied every frame
                    // after they were drawn, so from the next frame every row is empty and
                    // skipped.
                    if (gamestate == 8)
                    {
                        spriteBatch.Draw(redfinal, new Vector2(0, 0), tint);
                        spriteBatch.DrawString(fontblock, finalcode, new Vector2(570, 589), tint);
                        computerdraw[0] = "";
                        computerdraw[1] = "";
                        computerdraw[2] = "";
                        computerdraw[3] = "";
                        computerdraw[4] = "";
                        computerdraw[5] = "";
                        computerdraw[6] = "";
                        computerdraw[7] = "";
                        computerdraw[8] = "";
                        computerdraw[9] = "";
                    }
                }
                //END GAMETYPE2
                if (GAMETYPE == 3)
                {
                    //BACKGROUND
                    if (gamestate == 2)
                    {
                        // GAMETYPE 3's background, header rule, user line and layout follow
                        // GAMETYPE 2. The layout adds computerface over l3ayoutcomplete, and
                        // progress and locks read lockedlevels3.
                        spriteBatch.Draw(background, new Vector2(0, 0), new Rectangle(currentFramebackground.X * frameSizebackground.X, currentFramebackground.Y * frameSizebackground.Y, frameSizebackground.X, frameSizebackground.Y), tint);
                    }
                    if (gamestate != 0 && gamestate != 8)
                    {
                        spriteBatch.DrawString(font, "   __________________________________________________________________________________________", new Vector2(40, 65), tint);
                        spriteBatch.DrawString(font, "                                             User: " + gamer + "       ", new Vector2(380, 50), tint);
                    }
                    //LAYOUT
                    if (gamestate == 1 || gamestate == 2 || gamestate == 3 || gamestate == 7)
                    {
                        spriteBatch.Draw(l3ayoutcomplete, new Vector2(0, 0), tint);
                        // computerface is drawn straight after the layout image, so the status
                        // text below is layered over both.
                        spriteBatch.Draw(computerface, new Vector2(0, 0), tint);
                        spriteBatch.DrawString(computerfont, "/Main Menu", new Vector2(100, 500), tint);
                        if (gamestate == 2 && level == 0)
                            spriteBatch.DrawString(computerfont, "Please Login...", new Vector2(100, 540), tint);
                        else if (gamestate == 3)
                            spriteBatch.DrawString(computerfont, "/Filetree", new Vector2(100, 540), tint);
                        else if (gamestate == 8)
                            spriteBatch.DrawString(computerfont, "/Top Secret", new Vector2(100, 540), tint);
                        else if (gamestate == 2 && level > 0 && turnonhintbool)
                        {
                            if (level <= maxaccess)
                                spriteBatch.DrawString(computerfont, "Hint: " + myhint[level], new Vector2(100, 540), tint);
                            else
                                spriteBatch.DrawString(computerfont, "Hint: File Not Found", new Vector2(100, 540), tint);
                        }
                        else if (gamestate == 2 && level > 0)
                            spriteBatch.DrawString(computerfont, "/No hint available", new Vector2(100, 540), tint);
                        if (gamestate == 2 && level > 0)
                            spriteBatch.DrawString(computerfont, "File Access level " + maxaccess, new Vector2(100, 580), tint);
                        if (level < 25)
                        {
                            // Progress line as in the other modes, reading lockedlevels3. A level
                            // of 25 or more shows the completion message in any of the four layout
                            // states.
                            if (gamestate == 2 && level > 0 && !lockedlevels3[level + 1])
                                spriteBatch.DrawString(computerfont, "Hacking File " + level + "....", new Vector2(100, 620), tint);
                            else if (gamestate == 2 && level > 0)
                                spriteBatch.DrawString(computerfont, "File " + level + " Hacked RB: next level", new Vector2(100, 620), tint);

                        }
                        else
                        {
                            spriteBatch.DrawString(computerfont, "Game Successfully Hacked!", new Vector2(100, 620), tint);
                        }
                    }
                    // The padlock grid reads lockedlevels3, with the same slot set as GAMETYPE 2.
                    if (gamestate == 3)
                    {
                        if (!lockedlevels3[1])
                            spriteBatch.Draw(lockpic, new Vector2(260, 180), tint);
                        if (!lockedlevels3[2])
                            spriteBatch.Draw(lockpic, new Vector2(260, 215), tint);
                        if (!lockedlevels3[3])
                            spriteBatch.Draw(lockpic, new Vector2(260, 250), tint);
                        if (!lockedlevels3[4])
                            spriteBatch.Draw(lockpic, new Vector2(260, 285), tint);
                        if (!lockedlevels3[6])
                            spriteBatch.Draw(lockpic, new Vector2(260, 320), tint);
                        if (!lockedlevels3[7])
                            spriteBatch.Draw(lockpic, new Vector2(260, 355), tint);

                        if (!lockedlevels3[8])
                            spriteBatch.Draw(lockpic, new Vector2(480, 145), tint);
                        if (!lockedlevels3[9])
                            spriteBatch.Draw(lockpic, new Vector2(480, 180), tint);
                        if (!lockedlevels3[11])
                            spriteBatch.Draw(lockpic, new Vector2(480, 215), tint);
                        if (!lockedlevels3[12])
                            spriteBatch.Draw(lockpic, new Vector2(480, 250), tint);
                        if (!lockedlevels3[13])
                            spriteBatch.Draw(lockpic, new Vector2(480, 285), tint);
                        if (!lockedlevels3[14])
                            spriteBatch.Draw(lockpic, new Vector2(480, 320), tint);
                        if (!lockedlevels3[16])
                            spriteBatch.Draw(lockpic, new Vector2(480, 355), tint);

                        if (!lockedlevels3[17])
                            spriteBatch.Draw(lockpic, new Vector2(700, 145), tint);
                        if (!lockedlevels3[18])
                            spriteBatch.Draw(lockpic, new Vector2(700, 180), tint);
                        if (!lockedlevels3[19])
                            spriteBatch.Draw(lockpic, new Vector2(700, 215), tint);
                        if (!lockedlevels3[21])
                            spriteBatch.Draw(lockpic, new Vector2(700, 250), tint);
                        if (!lockedlevels3[22])
                            spriteBatch.Draw(lockpic, new Vector2(700, 285), tint);
                        if (!lockedlevels3[23])
                            spriteBatch.Draw(lockpic, new Vector2(700, 320), tint);
                        if (!lockedlevels3[24])
                            spriteBatch.Draw(lockpic, new Vector2(700, 355), tint);
                    }
                    // The top-left header works as in GAMETYPE 2, with lockedlevels3 deciding
                    // whether the RB prompt appears.
                    if (gamestate == 6)
                        spriteBatch.DrawString(font, "     Current access level: " + maxaccess, new Vector2(50, 50), tint);
                    else if (level > 0)
                    {
                        spriteBatch.DrawString(font, "File: " + level, new Vector2(250, 50), tint);
                        spriteBatch.DrawString(font, "<|LB|", new Vector2(50, 50), tint);
                        if (level + 1 < 25)
                        {
                            if (lockedlevels3[level + 1])
                                spriteBatch.DrawString(font, "|RB|>", new Vector2(1100, 50), tint);
                        }
                    }
                    else if (gamestate > 0)
                        spriteBatch.DrawString(font, "  Login", new Vector2(50, 50), tint);
                    // State 6 is not one of the layout states, so this block draws its own hint
                    // line and face for the supercomputer game.
                    if (gamestate == 6)
                    {
                        // With turnonhintbool2 on and the round not won, the hint shows one of the
                        // five answer digits among blanks, chosen by accesslevel modulo 5.
                        // Remainders 0 to 4 reveal fileanswer[0], [2], [1], [4] and [3], each in
                        // its own slot. Example: accesslevel 7 gives remainder 2, so the second
                        // slot shows convertcode3(fileanswer[1]). Before the start the line reads
                        // 'Hints are on'. A negative accesslevel gives a negative remainder,
                        // matches no branch and shows nothing.
                        if (gamestate == 6 && turnonhintbool2 && !winservers)
                        {
                            if (!starttrace)
                                spriteBatch.DrawString(computerfont, "Hints are on", new Vector2(100, 540), tint);
                            else if (accesslevel % 5 == 0)
                                spriteBatch.DrawString(computerfont, "Hint: " + convertcode3(fileanswer[0]) + " _ _ _ _", new Vector2(100, 540), tint);
                            else if (accesslevel % 5 == 1)
                                spriteBatch.DrawString(computerfont, "Hint:  _ _ " + convertcode3(fileanswer[2]) + " _ _", new Vector2(100, 540), tint);
                            else if (accesslevel % 5 == 2)
                                spriteBatch.DrawString(computerfont, "Hint:  _ " + convertcode3(fileanswer[1]) + " _ _ _", new Vector2(100, 540), tint);
                            else if (accesslevel % 5 == 3)
                                spriteBatch.DrawString(computerfont, "Hint:  _ _ _ _ " + convertcode3(fileanswer[4]), new Vector2(100, 540), tint);
                            else if (accesslevel % 5 == 4)
                                spriteBatch.DrawString(computerfont, "Hint:  _ _ _ " + convertcode3(fileanswer[3]) + " _", new Vector2(100, 540), tint);
                        }
                        else if (!winservers)
                            spriteBatch.DrawString(computerfont, "Hint file not found...", new Vector2(100, 540), tint);
                        // The face is drawn after the hint text. Where the image is opaque, it
                        // covers that text.
                        spriteBatch.Draw(computerface, new Vector2(0, 0), tint);
                        // Terminal text for the supercomputer game. Before the start the rows hold
                        // the instructions. During an unwon round, supercomputerdisplay picks the
                        // screen: 0 shows the request, 1 shows 'Output incorrect' with the last
                        // input, and 2 shows 'Correct!...'. A value outside 0 to 2, or a won
                        // round, leaves the rows as they were.
                        if (!starttrace)
                        {
                            computerdraw[0] = "    Input        Output";
                            computerdraw[1] = "";
                            computerdraw[2] = "I am the super computer";
                            computerdraw[3] = "You will have to match";
                            computerdraw[4] = "the output I request by";
                            computerdraw[5] = "entering the right input.";
                            computerdraw[6] = "";
                            computerdraw[7] = "";
                            computerdraw[8] = "";
                            computerdraw[9] = "Press A to start...";
                        }
                        else if (!winservers)
                        {
                            if (supercomputerdisplay == 0)
                            {
                                computerdraw[0] = "";
                                computerdraw[1] = "";
                                // The request names one level above accesslevel, while row 9 shows
                                // accesslevel itself. At accesslevel 4 the rows read 'Level 5' and
                                // 'access level: 4'.
                                computerdraw[2] = "Level " + (accesslevel + 1);
                                computerdraw[3] = "clearance requested";
                                computerdraw[4] = "";

                                // The required output joins five getsupercomputerdraw3 results,
                                // one for each position 0 to 4, with true as the last argument.
                                // Display 1 builds the second half of its row 1 from the same five
                                // calls with false.
                                computerdraw[5] = "Output required: " + getsupercomputerdraw3(0, accesslevel, true) + getsupercomputerdraw3(1, accesslevel, true) + getsupercomputerdraw3(2, accesslevel, true) + getsupercomputerdraw3(3, accesslevel, true) + getsupercomputerdraw3(4, accesslevel, true);

                                computerdraw[6] = "";
                                computerdraw[7] = "";
                                computerdraw[8] = "access level: " + accesslevel;
                                computerdraw[9] = "Waiting for input...";
                            }
                            else if (supercomputerdisplay == 1)
                            {
                                // Row 1 after a wrong answer shows the five permanentcode entries
                                // converted by convertcode3, then a gap, then the five
                                // getsupercomputerdraw3 values with false, side by side under the
                                // 'Input' and 'Output' headings.
                                computerdraw[0] = "    " + convertcode3(permanentcode[0]) + convertcode3(permanentcode[1]) + convertcode3(permanentcode[2]) + convertcode3(permanentcode[3]) + convertcode3(permanentcode[4]) + "         " + getsupercomputerdraw3(0, accesslevel, false) + getsupercomputerdraw3(1, accesslevel, false) + getsupercomputerdraw3(2, accesslevel, false) + getsupercomputerdraw3(3, accesslevel, false) + getsupercomputerdraw3(4, accesslevel, false);

                                computerdraw[1] = "";
                                computerdraw[2] = "Output incorrect";
                                computerdraw[3] = "Please try again";
                                computerdraw[4] = "";

                                computerdraw[5] = "Output required: " + getsupercomputerdraw3(0, accesslevel, true) + getsupercomputerdraw3(1, accesslevel, true) + getsupercomputerdraw3(2, accesslevel, true) + getsupercomputerdraw3(3, accesslevel, true) + getsupercomputerdraw3(4, accesslevel, true);

                                computerdraw[6] = "";
                                computerdraw[7] = "";
                                computerdraw[8] = "access level: " + accesslevel;
                                computerdraw[9] = "Waiting for input...";
                            }
                            else if (supercomputerdisplay == 2)
                            {
                                // After a correct answer the rows reduce to a short confirmation,
                                // and the bar below shows loadingbarlength.
                                computerdraw[0] = "Input:         Out";
                                computerdraw[1] = "";
                                computerdraw[2] = "Correct!...";
                                computerdraw[3] = "";
                                computerdraw[4] = "";
                                computerdraw[5] = "";
                                computerdraw[6] = "";
                                computerdraw[7] = "";
                                computerdraw[8] = "";
                                computerdraw[9] = "";
                            }
                        }
                        // getpictures3 runs on every frame of state 6, whether or not the round
                        // has started.
                        getpictures3();
                    }
                    //TEXT
                    if (gamestate == 0)
                        texttime = 5;
                    else texttime = 20;
                    // GAMETYPE 3 reveals its rows with the same timing and row rules, drawing them
                    // through computertext3.
                    if (line <= 10)
                    {

                        texttimer += gameTime.ElapsedGameTime.Milliseconds;
                        if (texttimer >= texttime)
                        {
                            texttimer = 0;
                            if (textcharacter < computerdraw[line - 1].Length)
                            {
                                textcharacter++;
                            }
                            else
                            {
                                line++;
                                textcharacter = 1;
                            }
                        }
                    }
                    if (line == 1)
                    {
                        if (computerdraw[0] != "")
                            computertext3(textcharacter, computerdraw[0], 1);
                    }
                    else
                    {
                        if (computerdraw[0] != "")
                            computertext3(computerdraw[0].Length, computerdraw[0], 1);
                    }
                    if (line == 2)
                    {
                        if (computerdraw[1] != "")
                            computertext3(textcharacter, computerdraw[1], 2);
                    }
                    else if (line > 2)
                    {
                        if (computerdraw[1] != "")
                            computertext3(computerdraw[1].Length, computerdraw[1], 2);
                    }
                    if (line == 3)
                    {
                        if (computerdraw[2] != "")
                            computertext3(textcharacter, computerdraw[2], 3);
                    }
                    else if (line > 3)
                    {
                        if (computerdraw[2] != "")
                            computertext3(computerdraw[2].Length, computerdraw[2], 3);
                    }
                    if (line == 4)
                    {
                        if (computerdraw[3] != "")
                            computertext3(textcharacter, computerdraw[3], 4);
                    }
                    else if (line > 4)
                    {
                        if (computerdraw[3] != "")
                            computertext3(computerdraw[3].Length, computerdraw[3], 4);
                    }
                    if (line == 5)
                    {
                        if (computerdraw[4] != "")
                            computertext3(textcharacter, computerdraw[4], 5);
                    }
                    else if (line > 5)
                    {
                        if (computerdraw[4] != "")
                            computertext3(computerdraw[4].Length, computerdraw[4], 5);
                    }
                    if (line == 6)
                    {
                        if (computerdraw[5] != "")
                            computertext3(textcharacter, computerdraw[5], 6);
                    }
                    else if (line > 6)
                    {
                        if (computerdraw[5] != "")
                            computertext3(computerdraw[5].Length, computerdraw[5], 6);
                    }
                    if (line == 7)
                    {
                        if (computerdraw[6] != "")
                            computertext3(textcharacter, computerdraw[6], 7);
                    }
                    else if (line > 7)
                    {
                        if (computerdraw[6] != "")
                            computertext3(computerdraw[6].Length, computerdraw[6], 7);
                    }
                    if (line == 8)
                    {
                        if (computerdraw[7] != "")
                            computertext3(textcharacter, computerdraw[7], 8);
                    }
                    else if (line > 8)
                    {
                        if (computerdraw[7] != "")
                            computertext3(computerdraw[7].Length, computerdraw[7], 8);
                    }
                    if (line == 9)
                    {
                        if (computerdraw[8] != "")
                            computertext3(textcharacter, computerdraw[8], 9);
                    }
                    else if (line > 9)
                    {
                        if (computerdraw[8] != "")
                            computertext3(computerdraw[8].Length, computerdraw[8], 9);
                    }
                    if (line == 10)
                    {
                        if (computerdraw[9] != "")
                            computertext3(textcharacter, computerdraw[9], 10);
                    }
                    else if (line > 10)
                    {
                        if (computerdraw[9] != "")
                            computertext3(computerdraw[9].Length, computerdraw[9], 10);
                    }
                    //OTHER SCREENS
                    if (level == 2)
                    {
                        // File overlays for GAMETYPE 3, chosen by level alone. Files 4, 6 and 7
                        // pair a tinted base with a top layer in its own colours, drawn second so
                        // it sits above the recoloured base.
                        spriteBatch.Draw(f3ile2, new Vector2(0, 0), tint);
                    }
                    else if (level == 3)
                    {
                        spriteBatch.Draw(f3ile3, new Vector2(0, 0), tint);
                    }
                    else if (level == 4)
                    {
                        spriteBatch.Draw(f3ile4, new Vector2(0, 0), tint);
                        spriteBatch.Draw(f3ile42, new Vector2(0, 0), Color.White);
                    }
                    else if (level == 6)
                    {
                        // In this mode the trial gate is on file 6. It sets trialmodeforfile3 in
                        // the same way GAMETYPE 2 does for file 3, and draws neither layer.
                        if (Guide.IsTrialMode)
                            trialmodeforfile3 = true;
                        else
                        {
                            spriteBatch.Draw(f3ile6, new Vector2(0, 0), tint);
                            
                            spriteBatch.Draw(f3ile62, new Vector2(0, 0), Color.White);
                        }
                    }
                    else if (level == 7)
                    {
                        spriteBatch.Draw(f3ile7, new Vector2(0, 0), tint);
                        
                        spriteBatch.Draw(f3ile72, new Vector2(0, 0), Color.White);
                    }
                    else if (level == 11)
                    {
                        // File 11 is a hot/cold guess. code holds the entered digits, with 0
                        // meaning not yet entered, and fileanswer holds the target. The verdict
                        // goes into terminal row 4 and compares only the filled prefix: one digit
                        // gives Warm or Cold, two Warmer, three Hot, four Very Hot!. With nothing
                        // entered, row 4 is left as it was.
                        if (code[0] == 0)
                        {

                        }
                        else if (code[1] == 0)
                        {
                            if (fileanswer[0] == code[0])
                                computerdraw[3] = "            Warm";
                            else computerdraw[3] = "            Cold";
                        }
                        else if (code[2] == 0)
                        {
                            // Each stage needs every earlier digit to match as well; a mismatch
                            // anywhere in the entered prefix gives 'Cold'. Example: a target
                            // starting 3, 1 and input 3, 2 gives 'Cold'.
                            if (fileanswer[0] == code[0] && fileanswer[1] == code[1])
                                computerdraw[3] = "            Warmer";
                            else computerdraw[3] = "            Cold";
                        }
                        else if (code[3] == 0)
                        {
                            if (fileanswer[0] == code[0] && fileanswer[1] == code[1] && fileanswer[2] == code[2])
                                computerdraw[3] = "            Hot";
                            else computerdraw[3] = "            Cold";
                        }
                        else if (code[4] == 0)
                        {
                            if (fileanswer[0] == code[0] && fileanswer[1] == code[1] && fileanswer[2] == code[2] && fileanswer[3] == code[3])
                                computerdraw[3] = "           Very Hot!";
                            else computerdraw[3] = "            Cold";
                        }
                        else
                        {
                            // With all five digits entered: a full match gives 'HOT!'; otherwise a
                            // correct last digit alone gives 'Warm'; no digit matching in any
                            // position gives 'ICE COLD!'; anything else gives 'Cold'. Example:
                            // target 1, 2, 3, 4, 1 and input 1, 2, 4, 4, 1 → the last digit
                            // matches, so 'Warm'.
                            if (fileanswer[4] == code[4] && fileanswer[3] == code[3] && fileanswer[2] == code[2] && fileanswer[1] == code[1] && fileanswer[0] == code[0])
                                computerdraw[3] = "            HOT!";
                            else if (fileanswer[4] == code[4])
                                computerdraw[3] = "            Warm";
                            else if (fileanswer[4] != code[4] && fileanswer[3] != code[3] && fileanswer[2] != code[2] && fileanswer[1] != code[1] && fileanswer[0] != code[0])
                                computerdraw[3] = "          ICE COLD!";
                            else computerdraw[3] = "            Cold";
                        }
                    }
                    else if (level == 17)
                    {
                        spriteBatch.Draw(f3ile17, new Vector2(0, 0), tint);
                    }
                    else if (level == 23)
                    {
                        // File 23 draws five button images from file23, whose values count from 1
                        // (1 selects buttons[0]), at x 150 to 550, 100 pixels apart, at y 225.
                        spriteBatch.Draw(buttons[file23[0] - 1], new Vector2(150, 225), Color.White);
                        spriteBatch.Draw(buttons[file23[1] - 1], new Vector2(250, 225), Color.White);
                        spriteBatch.Draw(buttons[file23[2] - 1], new Vector2(350, 225), Color.White);
                        spriteBatch.Draw(buttons[file23[3] - 1], new Vector2(450, 225), Color.White);
                        spriteBatch.Draw(buttons[file23[4] - 1], new Vector2(550, 225), Color.White);
                    }

                    //END OTHER SCREENS
                    if (gamestate == 1 || gamestate == 2 || gamestate == 3 || gamestate == 6 || gamestate==7)
                    {
                        // GAMETYPE 3 includes state 6 in this block. supercomputerlayout is drawn
                        // first there, so the clock text and answer pictures sit on top of it.
                        if (gamestate == 6)
                        {
                            spriteBatch.Draw(supercomputerlayout, new Vector2(0, 0), tint);
                        }
                        spriteBatch.DrawString(fontblock, DateTime.Now.Day.ToString("0#") + "/" + DateTime.Now.Month.ToString("0#"), new Vector2(1080, 557), tint);
                        if (DateTime.Now.Hour > 12)
                            spriteBatch.DrawString(fontblock, (DateTime.Now.Hour - 12).ToString("0#") + ":" + DateTime.Now.Minute.ToString("0#"), new Vector2(1080, 597), tint);
                        else
                            spriteBatch.DrawString(fontblock, DateTime.Now.Hour.ToString("0#") + ":" + DateTime.Now.Minute.ToString("0#"), new Vector2(1080, 597), tint);

                        spriteBatch.DrawString(fontblock, "| " + DateTime.Now.Second.ToString("0#") + " |", new Vector2(1080, 637), tint);

                        if (gamestate == 2 || gamestate==6)
                        {
                            // In state 6 the granted panel is not drawn; only the green bar is, at
                            // (801, 437) instead of (807, 501). A wrong answer shows no panel in
                            // state 6. Both bar calls pass a layerDepth of 1, which does not
                            // affect order in this deferred batch.
                            if (showcorrect)
                            {
                                if (gamestate == 2)
                                    spriteBatch.Draw(Accessgranted, new Vector2(0, 0), Color.White);
                                if (gamestate == 2)
                                    spriteBatch.Draw(linepic, new Vector2(807, 501), null, Color.Green, 0, new Vector2(0, 0), new Vector2(loadingbarlength, 17), SpriteEffects.None, 1f);
                                else
                                    spriteBatch.Draw(linepic, new Vector2(801, 437), null, Color.Green, 0, new Vector2(0, 0), new Vector2(loadingbarlength, 17), SpriteEffects.None, 1f);
                            }
                            else if (showincorrect)
                            {
                                if (gamestate == 2)
                                    spriteBatch.Draw(Accessdenied, new Vector2(0, 0), Color.White);
                            }
                            // getpictures3 is skipped on level 3 in trial mode, which leaves
                            // answerpicture as it was, and the five pictures are still drawn.
                            if (level != 3 || !Guide.IsTrialMode)
                                getpictures3();
                            spriteBatch.Draw(answerpicture[0], new Vector2(790, 610), Color.White);
                            spriteBatch.Draw(answerpicture[1], new Vector2(840, 610), Color.White);
                            spriteBatch.Draw(answerpicture[2], new Vector2(890, 610), Color.White);
                            spriteBatch.Draw(answerpicture[3], new Vector2(940, 610), Color.White);
                            spriteBatch.Draw(answerpicture[4], new Vector2(990, 610), Color.White);
                        }


                    }
                    if (gamestate == 5)
                    {
                        // Controls screen layered like GAMETYPE 2's, using the GAMETYPE 3 images.
                        spriteBatch.Draw(c3ontrols2, new Vector2(0, 100), Color.White);
                        spriteBatch.Draw(c3ontrols, new Vector2(0, 100), tint);
                    }
                    if (gamestate == 8)
                    {
                        spriteBatch.Draw(redfinal, new Vector2(0, 0), tint);
                        spriteBatch.DrawString(fontblock, finalcode, new Vector2(570, 589), tint);
                        computerdraw[0] = "";
                        computerdraw[1] = "";
                        computerdraw[2] = "";
                        computerdraw[3] = "";
                        computerdraw[4] = "";
                        computerdraw[5] = "";
                        computerdraw[6] = "";
                        computerdraw[7] = "";
                        computerdraw[8] = "";
                        computerdraw[9] = "";
                    }
                }
                //END GAMETYPE3
                if (GAMETYPE == 4)
                {
                    // GAMETYPE 4 is the robot puzzle. In state 6 its frame goes down first:
                    // RobotLayout during a running round, and RobotLayout2 before the start or
                    // after a win.
                    if (gamestate == 6)
                    {
                        if (!starttrace||winservers)
                            spriteBatch.Draw(RobotLayout2, new Vector2(0, 0), tint);
                        else
                            spriteBatch.Draw(RobotLayout, new Vector2(0, 0), tint);
                    }
                    //BACKGROUND
                    if (gamestate == 2)
                    {
                        spriteBatch.Draw(background, new Vector2(0, 0), new Rectangle(currentFramebackground.X * frameSizebackground.X, currentFramebackground.Y * frameSizebackground.Y, frameSizebackground.X, frameSizebackground.Y), tint);
                    }
                    // Header as in GAMETYPE 2, but also hidden in state 6. During play in state 6
                    // only the user name is shown, at (510, 57).
                    if (gamestate != 8 && gamestate != 0 && gamestate!=6)
                    {
                        spriteBatch.DrawString(font, "   __________________________________________________________________________________________", new Vector2(40, 65), tint);
                        spriteBatch.DrawString(font, "                                             User: " + gamer + "       ", new Vector2(380, 50), tint);
                    }
                    else if (gamestate == 6 && starttrace && !winservers)
                        spriteBatch.DrawString(font, "                                             " + gamer + "       ", new Vector2(510, 57), tint);
                    //LAYOUT
                    if (gamestate == 1 || gamestate == 2 || gamestate == 3 || gamestate==7)
                    {
                        spriteBatch.Draw(l4ayoutcomplete, new Vector2(0, 0), tint);
                        spriteBatch.DrawString(computerfont, "/Main Menu", new Vector2(100, 500), tint);
                        if (gamestate == 2 && level == 0)
                            spriteBatch.DrawString(computerfont, "Please Login...", new Vector2(100, 540), tint);
                        else if (gamestate == 3)
                            spriteBatch.DrawString(computerfont, "/Filetree", new Vector2(100, 540), tint);
                        else if (gamestate == 8)
                            spriteBatch.DrawString(computerfont, "/Top Secret", new Vector2(100, 540), tint);
                        else if (gamestate == 2 && level > 0 && turnonhintbool)
                        {
                            // The hint shows if level is within maxaccess or if maxaccess is
                            // exactly 20, so at 20 every file's hint is shown.
                            if (level <= maxaccess||maxaccess==20)
                                spriteBatch.DrawString(computerfont, "Hint: " + myhint[level], new Vector2(100, 540), tint);
                            else
                                spriteBatch.DrawString(computerfont, "Hint: File Not Found", new Vector2(100, 540), tint);
                        }
                        else if (gamestate == 2 && level > 0)
                            spriteBatch.DrawString(computerfont, "/No hint available", new Vector2(100, 540), tint);
                        if (gamestate == 2 && level > 0)
                            spriteBatch.DrawString(computerfont, "File Access level " + maxaccess, new Vector2(100, 580), tint);
                        if (level < 25)
                        {
                            if (gamestate == 2 && level > 0 && !lockedlevels4[level + 1])
                                spriteBatch.DrawString(computerfont, "Hacking File " + level + "....", new Vector2(100, 620), tint);
                            else if (gamestate == 2 && level > 0)


                                spriteBatch.DrawString(computerfont, "File " + level + " Hacked RB: next level", new Vector2(100, 620), tint);

                        }
                        else
                        {
                            spriteBatch.DrawString(computerfont, "Game Successfully Hacked!", new Vector2(100, 620), tint);
                        }
                    }
                    // Padlock grid from lockedlevels4. The file header below hangs off this test
                    // with else-if, so state 3 shows no File, LB or RB header, and the inner check
                    // keeps it out of state 6 as well.
                    if (gamestate == 3)
                    {
                        if (!lockedlevels4[1])
                            spriteBatch.Draw(lockpic, new Vector2(260, 180), tint);
                        if (!lockedlevels4[2])
                            spriteBatch.Draw(lockpic, new Vector2(260, 215), tint);
                        if (!lockedlevels4[3])
                            spriteBatch.Draw(lockpic, new Vector2(260, 250), tint);
                        if (!lockedlevels4[4])
                            spriteBatch.Draw(lockpic, new Vector2(260, 285), tint);
                        if (!lockedlevels4[6])
                            spriteBatch.Draw(lockpic, new Vector2(260, 320), tint);
                        if (!lockedlevels4[7])
                            spriteBatch.Draw(lockpic, new Vector2(260, 355), tint);

                        if (!lockedlevels4[8])
                            spriteBatch.Draw(lockpic, new Vector2(480, 145), tint);
                        if (!lockedlevels4[9])
                            spriteBatch.Draw(lockpic, new Vector2(480, 180), tint);
                        if (!lockedlevels4[11])
                            spriteBatch.Draw(lockpic, new Vector2(480, 215), tint);
                        if (!lockedlevels4[12])
                            spriteBatch.Draw(lockpic, new Vector2(480, 250), tint);
                        if (!lockedlevels4[13])
                            spriteBatch.Draw(lockpic, new Vector2(480, 285), tint);
                        if (!lockedlevels4[14])
                            spriteBatch.Draw(lockpic, new Vector2(480, 320), tint);
                        if (!lockedlevels4[16])
                            spriteBatch.Draw(lockpic, new Vector2(480, 355), tint);

                        if (!lockedlevels4[17])
                            spriteBatch.Draw(lockpic, new Vector2(700, 145), tint);
                        if (!lockedlevels4[18])
                            spriteBatch.Draw(lockpic, new Vector2(700, 180), tint);
                        if (!lockedlevels4[19])
                            spriteBatch.Draw(lockpic, new Vector2(700, 215), tint);
                        if (!lockedlevels4[21])
                            spriteBatch.Draw(lockpic, new Vector2(700, 250), tint);
                        if (!lockedlevels4[22])
                            spriteBatch.Draw(lockpic, new Vector2(700, 285), tint);
                        if (!lockedlevels4[23])
                            spriteBatch.Draw(lockpic, new Vector2(700, 320), tint);
                        if (!lockedlevels4[24])
                            spriteBatch.Draw(lockpic, new Vector2(700, 355), tint);
                    }
                    else if (level > 0)
                    {
                        if (gamestate != 6)
                        {
                            spriteBatch.DrawString(font, "File: " + level, new Vector2(250, 50), tint);
                            spriteBatch.DrawString(font, "<|LB|", new Vector2(50, 50), tint);
                            if (level + 1 < 25)
                            {
                                if (lockedlevels4[level + 1])
                                    spriteBatch.DrawString(font, "|RB|>", new Vector2(1100, 50), tint);
                            }
                        }
                    }
                    else if (gamestate > 0 && gamestate != 6)
                        spriteBatch.DrawString(font, "  Login", new Vector2(50, 50), tint);

                    // Outside states 4 and 5, Robotfont shows maxaccess at (859, 178): 'XX' while
                    // it is 0, otherwise the number. States 0 and 6 draw neither.
                    if (gamestate != 4 && gamestate != 5)
                    {
                        if (maxaccess == 0 && gamestate != 0 && gamestate != 6)
                            spriteBatch.DrawString(Robotfont, "XX", new Vector2(859, 178), tint);
                        else if (gamestate > 0 && gamestate != 6)
                            spriteBatch.DrawString(Robotfont, "" + maxaccess, new Vector2(859, 178), tint);
                    }
                    // File overlays for GAMETYPE 4, chosen by level alone and drawn before the
                    // shared terminal pass, so the rows appear over them. Level 4 draws file_6,
                    // and level 3 draws file_4 with its top layer. Every other listed level draws
                    // the file_ texture with its own number.
                    if (level == 4)
                    {
                        spriteBatch.Draw(file_6, new Vector2(0, 0), tint);
                    }
                    else if (level == 3)
                    {
                        // Trial mode leaves level 3 blank here and sets trialmodeforfile3.
                        if (Guide.IsTrialMode)
                            trialmodeforfile3 = true;
                        else {
                            spriteBatch.Draw(file_4, new Vector2(0, 0), tint);
                            
                            spriteBatch.Draw(file_4Top, new Vector2(0, 0), Color.White);
                        }
                    }
                    else if (level == 7)
                    {
                        spriteBatch.Draw(file_7, new Vector2(0, 0), tint);
                    }
                    else if (level == 8)
                    {
                        spriteBatch.Draw(file_8, new Vector2(0, 0), tint);
                        spriteBatch.Draw(file_8Top, new Vector2(0, 0), Color.White);
                    }
                    else if (level == 11)
                    {
                        spriteBatch.Draw(file_11, new Vector2(0, 0), tint);
                    }
                    else if (level == 13)
                    {
                        spriteBatch.Draw(file_13, new Vector2(0, 0), tint);
                        spriteBatch.Draw(file_13Top, new Vector2(0, 0), Color.White);
                    }
                    else if (level == 14)
                    {
                        spriteBatch.Draw(file_14, new Vector2(0, 0), tint);
                    }
                    else if (level == 16)
                    {
                        spriteBatch.Draw(file_16, new Vector2(0, 0), tint);
                        spriteBatch.Draw(file_16Top, new Vector2(0, 0), Color.White);
                    }
                    else if (level == 17)
                    {
                        spriteBatch.Draw(file_17, new Vector2(0, 0), tint);
                    }
                    else if (level == 19)
                    {
                        spriteBatch.Draw(file_19, new Vector2(0, 0), tint);
                    }
                    else if (level == 21)
                    {
                        // Level 21 draws only its top layer, in its own colours.
                        spriteBatch.Draw(file_21Top, new Vector2(0, 0), Color.White);
                    }
                    else if (level == 23)
                    {
                        spriteBatch.Draw(file_23, new Vector2(0, 0), tint);
                    }




                    //END OTHER SCREENS
                    if (gamestate == 1 || gamestate == 2 || gamestate == 3 || gamestate == 6 || gamestate==7)
                    {
                        // In state 6 the date and seconds are left out. Only the 12-hour time is
                        // drawn, at (1122, 609), and only while a round is running.
                        if (gamestate != 6)
                        {
                            spriteBatch.DrawString(fontblock, DateTime.Now.Day.ToString("0#") + "/" + DateTime.Now.Month.ToString("0#"), new Vector2(1080, 557), tint);
                            if (DateTime.Now.Hour > 12)
                                spriteBatch.DrawString(fontblock, (DateTime.Now.Hour - 12).ToString("0#") + ":" + DateTime.Now.Minute.ToString("0#"), new Vector2(1080, 597), tint);
                            else
                                spriteBatch.DrawString(fontblock, DateTime.Now.Hour.ToString("0#") + ":" + DateTime.Now.Minute.ToString("0#"), new Vector2(1080, 597), tint);

                            spriteBatch.DrawString(fontblock, "| " + DateTime.Now.Second.ToString("0#") + " |", new Vector2(1080, 637), tint);
                        }
                        else if (starttrace && !winservers)
                        {
                            if (DateTime.Now.Hour > 12)
                                spriteBatch.DrawString(fontblock, (DateTime.Now.Hour - 12).ToString("0#") + ":" + DateTime.Now.Minute.ToString("0#"), new Vector2(1122, 609), tint);
                            else
                                spriteBatch.DrawString(fontblock, DateTime.Now.Hour.ToString("0#") + ":" + DateTime.Now.Minute.ToString("0#"), new Vector2(1122, 609), tint);

                        }
                        // Result display: state 2 works as in the other modes. State 6 shows only
                        // the green bar, at (151, 619), and no denied panel.
                        if (gamestate == 2 || gamestate==6)
                        {
                            if (showcorrect)
                            {
                                if (gamestate == 2)
                                    spriteBatch.Draw(Accessgranted, new Vector2(0, 0), Color.White);
                                if (gamestate == 2)
                                    spriteBatch.Draw(linepic, new Vector2(807, 501), null, Color.Green, 0, new Vector2(0, 0), new Vector2(loadingbarlength, 17), SpriteEffects.None, 0);
                                else
                                    spriteBatch.Draw(linepic, new Vector2(151, 619), null, Color.Green, 0, new Vector2(0, 0), new Vector2(loadingbarlength, 17), SpriteEffects.None, 0);
                            }
                            else if (showincorrect)
                            {
                                if (gamestate == 2)
                                    spriteBatch.Draw(Accessdenied, new Vector2(0, 0), Color.White);
                            }
                            if (level != 3 || !Guide.IsTrialMode)
                                getpictures4();
                            spriteBatch.Draw(answerpicture[0], new Vector2(790, 610), Color.White);
                            spriteBatch.Draw(answerpicture[1], new Vector2(840, 610), Color.White);
                            spriteBatch.Draw(answerpicture[2], new Vector2(890, 610), Color.White);
                            spriteBatch.Draw(answerpicture[3], new Vector2(940, 610), Color.White);
                            spriteBatch.Draw(answerpicture[4], new Vector2(990, 610), Color.White);
                        }


                    }
                    if (gamestate == 5)
                    {
                        spriteBatch.Draw(c4ontrols2, new Vector2(0, 100), Color.White);
                        spriteBatch.Draw(c4ontrols, new Vector2(0, 100), tint);
                    }
                    if (gamestate == 8)
                    {
                        spriteBatch.Draw(redfinal, new Vector2(0, 0), tint);
                        spriteBatch.DrawString(fontblock, finalcode, new Vector2(570, 589), tint);
                        computerdraw[0] = "";
                        computerdraw[1] = "";
                        computerdraw[2] = "";
                        computerdraw[3] = "";
                        computerdraw[4] = "";
                        computerdraw[5] = "";
                        computerdraw[6] = "";
                        computerdraw[7] = "";
                        computerdraw[8] = "";
                        computerdraw[9] = "";
                    }
                    // Robot round in state 6. With turnonhintbool2 on during a running, unwon
                    // round, one face-button image is shown at (650, 615), taken from a fixed
                    // table for accesslevel 0 to 19. Any other accesslevel shows none.
                    if (gamestate == 6)
                    {
                        if (gamestate == 6 && turnonhintbool2 && !winservers)
                        {
                            if(starttrace){
                                if (accesslevel == 0)
                                    spriteBatch.Draw(buttonY, new Vector2(650, 615), Color.White);
                                else if (accesslevel == 1)
                                    spriteBatch.Draw(buttonY, new Vector2(650, 615), Color.White);
                                else if (accesslevel == 2)
                                    spriteBatch.Draw(buttonX, new Vector2(650, 615), Color.White);
                                else if (accesslevel == 3)
                                    spriteBatch.Draw(buttonB, new Vector2(650, 615), Color.White);
                                else if (accesslevel == 4)
                                    spriteBatch.Draw(buttonB, new Vector2(650, 615), Color.White);
                                else if (accesslevel == 5)
                                    spriteBatch.Draw(buttonY, new Vector2(650, 615), Color.White);
                                else if (accesslevel == 6)
                                    spriteBatch.Draw(buttonY, new Vector2(650, 615), Color.White);
                                else if (accesslevel == 7)
                                    spriteBatch.Draw(buttonY, new Vector2(650, 615), Color.White);
                                else if (accesslevel == 8)
                                    spriteBatch.Draw(buttonB, new Vector2(650, 615), Color.White);
                                else if (accesslevel == 9)
                                    spriteBatch.Draw(buttonY, new Vector2(650, 615), Color.White);
                                else if (accesslevel == 10)
                                    spriteBatch.Draw(buttonB, new Vector2(650, 615), Color.White);
                                else if (accesslevel == 11)
                                    spriteBatch.Draw(buttonB, new Vector2(650, 615), Color.White);
                                else if (accesslevel == 12)
                                    spriteBatch.Draw(buttonB, new Vector2(650, 615), Color.White);
                                else if (accesslevel == 13)
                                    spriteBatch.Draw(buttonY, new Vector2(650, 615), Color.White);
                                else if (accesslevel == 14)
                                    spriteBatch.Draw(buttonX, new Vector2(650, 615), Color.White);
                                else if (accesslevel == 15)
                                    spriteBatch.Draw(buttonB, new Vector2(650, 615), Color.White);
                                else if (accesslevel == 16)
                                    spriteBatch.Draw(buttonB, new Vector2(650, 615), Color.White);
                                else if (accesslevel == 17)
                                    spriteBatch.Draw(buttonY, new Vector2(650, 615), Color.White);
                                else if (accesslevel == 18)
                                    spriteBatch.Draw(buttonB, new Vector2(650, 615), Color.White);
                                else if (accesslevel == 19)
                                    spriteBatch.Draw(buttonX, new Vector2(650, 615), Color.White);
                            }
                        }
                        // The instructions shown before the round. The '◌' glyph named here is the
                        // same one later drawn on the finish cell.
                        if (!starttrace)
                        {
                            computerdraw[0] = "              Robot Model E-435";
                            computerdraw[1] = "            Operating Instructions";
                            computerdraw[2] = "            -----------------------";
                            computerdraw[3] = "            -Robot can not walk on";
                            computerdraw[4] = "             the same tile twice";
                            computerdraw[5] = "            -All 5 programs must";
                            computerdraw[6] = "             be selected";
                            computerdraw[7] = "            -Robot must end on ◌";
                            computerdraw[8] = "";
                            computerdraw[9] = "            Press A to start...";
                        }
                        else if (!winservers)
                        {
                            // The board for displays 0 and 1. RobotMap has 7 columns (i) and 6
                            // rows (j). Each cell is 75 pixels wide and tall, starting from (355,
                            // 107). Codes 1 to 4 draw ←, ↑, → and ↓, 5 draws □, and other values
                            // leave the cell blank. Example: RobotMap[2, 3] = 4 draws ↓ at (505,
                            // 332).
                            if (supercomputerdisplay == 0 || supercomputerdisplay == 1)
                            {
                                for (int i = 0; i < 7; i++)
                                {
                                    for (int j = 0; j < 6; j++)
                                    {
                                        if (RobotMap[i, j] == 1)
                                            spriteBatch.DrawString(Robotfont2, "←", new Vector2(355 + i * 75, 107 + j * 75), tint);
                                        else if (RobotMap[i, j] == 2)
                                            spriteBatch.DrawString(Robotfont2, "↑", new Vector2(355 + i * 75, 107 + j * 75), tint);
                                        else if (RobotMap[i, j] == 3)
                                            spriteBatch.DrawString(Robotfont2, "→", new Vector2(355 + i * 75, 107 + j * 75), tint);
                                        else if (RobotMap[i, j] == 4)
                                            spriteBatch.DrawString(Robotfont2, "↓", new Vector2(355 + i * 75, 107 + j * 75), tint);
                                        else if (RobotMap[i, j] == 5)
                                            spriteBatch.DrawString(Robotfont2, "□", new Vector2(355 + i * 75, 107 + j * 75), tint);
                                    }
                                }
                                // The robot ⌂ and the finish ◌ use the same cell positions and are
                                // drawn after the grid, so they sit over any tile glyph in their
                                // cells.
                                spriteBatch.DrawString(Robotfont2, "⌂", new Vector2(355 + CurrentRobotPosition.X * 75, 107 + CurrentRobotPosition.Y * 75), tint);
                                spriteBatch.DrawString(Robotfont2, "◌", new Vector2(355 + CurrentRobotFinishPosition.X * 75, 107 + CurrentRobotFinishPosition.Y * 75), tint);

                                computerdraw[0] = "";
                                computerdraw[1] = "";
                                computerdraw[2] = "";
                                // Rows 4 to 7 list each face button's four-step program. Every
                                // RobotButton entry indexes Arrow, so each must be a valid Arrow
                                // index. The rows are rebuilt every frame, so a changed program
                                // shows on the next frame, through the reveal.
                                computerdraw[3] = "A " + Arrow[RobotButtonA[0]] + Arrow[RobotButtonA[1]] + Arrow[RobotButtonA[2]] + Arrow[RobotButtonA[3]];
                                computerdraw[4] = "B " + Arrow[RobotButtonB[0]] + Arrow[RobotButtonB[1]] + Arrow[RobotButtonB[2]] + Arrow[RobotButtonB[3]];
                                computerdraw[5] = "X " + Arrow[RobotButtonX[0]] + Arrow[RobotButtonX[1]] + Arrow[RobotButtonX[2]] + Arrow[RobotButtonX[3]];
                                computerdraw[6] = "Y " + Arrow[RobotButtonY[0]] + Arrow[RobotButtonY[1]] + Arrow[RobotButtonY[2]] + Arrow[RobotButtonY[3]];
                                computerdraw[7] = "";
                                computerdraw[8] = "";
                                computerdraw[9] = "";
                                // The current accesslevel is drawn as a plain number beside the
                                // board, outside the reveal.
                                spriteBatch.DrawString(Robotfont, accesslevel + "", new Vector2(1101, 364), tint);

                            }
                            else if (supercomputerdisplay == 2)
                            {
                                computerdraw[0] = "";
                                computerdraw[1] = "";
                                computerdraw[2] = "Correct!...";
                                computerdraw[3] = "";
                                computerdraw[4] = "";
                                computerdraw[5] = "";
                                computerdraw[6] = "";
                                computerdraw[7] = "";
                                computerdraw[8] = "";
                                computerdraw[9] = "";
                            }
                        }
                        // getpictures4 runs on every frame of state 6. GAMETYPE 4 has no reveal of
                        // its own; its rows are stepped and drawn only by the shared pass after
                        // the branches.
                        getpictures4();
                    }

                }
                //END GAMETYPE4
                if (GAMETYPE == 5)
                {
                    // GAMETYPE 5 uses GAMETYPE 1's fixed-colour look, map trace and city list. Its
                    // file overlays come before its terminal reveal, so the rows appear over them,
                    // and the trace game runs after the reveal.
                    if (gamestate == 2)
                    {
                        spriteBatch.Draw(background, new Vector2(0, 0), new Rectangle(currentFramebackground1.X * frameSizebackground1.X, currentFramebackground1.Y * frameSizebackground1.Y, frameSizebackground1.X, frameSizebackground1.Y), Color.White, 0, Vector2.Zero, 1f, SpriteEffects.None, 0);
                    }
                    spriteBatch.DrawString(font, "   __________________________________________________________________________________________", new Vector2(40, 65), Color.Chartreuse);
                    spriteBatch.DrawString(font, "           Utopioneer Systems V 3.3", new Vector2(380, 50), Color.Chartreuse);
                    if (gamestate == 1 || gamestate == 2 || gamestate == 3)
                    {
                        spriteBatch.Draw(layoutcomplete, new Vector2(0, 0), Color.White);
                        spriteBatch.DrawString(computerfont, "/Main Menu", new Vector2(100, 500), Color.Chartreuse);
                        if (gamestate == 2 && level == 0)
                            spriteBatch.DrawString(computerfont, "Please Login...", new Vector2(100, 540), Color.Chartreuse);
                        else if (gamestate == 3)
                            spriteBatch.DrawString(computerfont, "/Filetree", new Vector2(100, 540), Color.Chartreuse);
                        else if (gamestate == 2 && level > 0)
                            spriteBatch.DrawString(computerfont, "Login Successful", new Vector2(100, 540), Color.Chartreuse);
                        if (gamestate == 2 && level > 0)
                            spriteBatch.DrawString(computerfont, "File Access level " + maxaccess, new Vector2(100, 580), Color.Chartreuse);
                        if (level < 25)
                        {
                            // The progress line reads lockedlevelsC: true for level + 1 means the
                            // current file is hacked.
                            if (gamestate == 2 && level > 0 && !lockedlevelsC[level + 1])
                                spriteBatch.DrawString(computerfont, "Hacking File " + level + "....", new Vector2(100, 620), Color.Chartreuse);
                            else if (gamestate == 2 && level > 0)
                                spriteBatch.DrawString(computerfont, "File " + level + " Hacked RB: next level", new Vector2(100, 620), Color.Chartreuse);
                        }
                        else
                        {
                            spriteBatch.DrawString(computerfont, "Game Successfully Hacked!", new Vector2(100, 620), Color.Chartreuse);
                        }
                    }
                    // The padlock grid reads lockedlevels1 and uses GAMETYPE 1's slot set, so
                    // entries 4, 9, 14 and 19 have no slot.
                    if (gamestate == 3)
                    {
                        if (!lockedlevels1[1])
                            spriteBatch.Draw(lockpic, new Vector2(260, 180), Color.White);
                        if (!lockedlevels1[2])
                            spriteBatch.Draw(lockpic, new Vector2(260, 215), Color.White);
                        if (!lockedlevels1[3])
                            spriteBatch.Draw(lockpic, new Vector2(260, 250), Color.White);
                        if (!lockedlevels1[5])
                            spriteBatch.Draw(lockpic, new Vector2(260, 285), Color.White);
                        if (!lockedlevels1[6])
                            spriteBatch.Draw(lockpic, new Vector2(260, 320), Color.White);
                        if (!lockedlevels1[7])
                            spriteBatch.Draw(lockpic, new Vector2(260, 355), Color.White);

                        if (!lockedlevels1[8])
                            spriteBatch.Draw(lockpic, new Vector2(480, 145), Color.White);
                        if (!lockedlevels1[10])
                            spriteBatch.Draw(lockpic, new Vector2(480, 180), Color.White);
                        if (!lockedlevels1[11])
                            spriteBatch.Draw(lockpic, new Vector2(480, 215), Color.White);
                        if (!lockedlevels1[12])
                            spriteBatch.Draw(lockpic, new Vector2(480, 250), Color.White);
                        if (!lockedlevels1[13])
                            spriteBatch.Draw(lockpic, new Vector2(480, 285), Color.White);
                        if (!lockedlevels1[15])
                            spriteBatch.Draw(lockpic, new Vector2(480, 320), Color.White);
                        if (!lockedlevels1[16])
                            spriteBatch.Draw(lockpic, new Vector2(480, 355), Color.White);

                        if (!lockedlevels1[17])
                            spriteBatch.Draw(lockpic, new Vector2(700, 145), Color.White);
                        if (!lockedlevels1[18])
                            spriteBatch.Draw(lockpic, new Vector2(700, 180), Color.White);
                        if (!lockedlevels1[20])
                            spriteBatch.Draw(lockpic, new Vector2(700, 215), Color.White);
                        if (!lockedlevels1[21])
                            spriteBatch.Draw(lockpic, new Vector2(700, 250), Color.White);
                        if (!lockedlevels1[22])
                            spriteBatch.Draw(lockpic, new Vector2(700, 285), Color.White);
                        if (!lockedlevels1[23])
                            spriteBatch.Draw(lockpic, new Vector2(700, 320), Color.White);
                        if (!lockedlevels1[24])
                            spriteBatch.Draw(lockpic, new Vector2(700, 355), Color.White);
                    }
                    if (gamestate == 6)
                        spriteBatch.DrawString(font, "Current access level: " + maxaccess, new Vector2(50, 50), Color.Chartreuse);
                    else if (level > 0)
                    {
                        spriteBatch.DrawString(font, "File: " + level, new Vector2(250, 50), Color.Chartreuse);
                        spriteBatch.DrawString(font, "<|LB|", new Vector2(50, 50), Color.Chartreuse);
                        if (level + 1 < 25)
                        {
                            // The RB prompt checks lockedlevelsC for the next file.
                            if (lockedlevelsC[level + 1])
                                spriteBatch.DrawString(font, "|RB|>", new Vector2(1100, 50), Color.Chartreuse);
                        }
                    }
                    else
                        spriteBatch.DrawString(font, "  Login", new Vector2(50, 50), Color.Chartreuse);
                    if (gamestate == 6)
                    {
                        spriteBatch.Draw(map, new Vector2(100, 130), Color.White);
                        spriteBatch.DrawString(font, "Tracing....... " + tracertimer, new Vector2(882, 614), Color.Chartreuse);
                        if (failedmap || winmap)
                            spriteBatch.Draw(display, new Vector2(400, 300), Color.White);
                    }
                    // File overlays for GAMETYPE 5, chosen by level alone. Level 1 draws f5iles2.
                    // Level 3 is skipped in trial mode without setting trialmodeforfile3. Levels 6
                    // and 13 add a top layer in its own colours, and levels 7, 14 and 17 draw in
                    // their own colours instead of tint.
                    if (level == 1)
                    {
                        spriteBatch.Draw(f5iles2, new Vector2(0, 0), tint);
                    }
                    else if (level == 3)
                    {
                        if (!Guide.IsTrialMode)
                        {
                            spriteBatch.Draw(f5iles3, new Vector2(0, 0), tint);
                        }
                    }
                    else if (level == 4)
                    {
                        spriteBatch.Draw(f5iles4, new Vector2(0, 0), tint);
                    }
                    else if (level == 6)
                    {
                        spriteBatch.Draw(f5iles6, new Vector2(0, 0), tint);
                        spriteBatch.Draw(f5iles62, new Vector2(0, 0), Color.White);
                    }
                    else if (level == 7)
                    {
                        spriteBatch.Draw(f5iles7, new Vector2(0, 0), Color.White);
                    }
                    else if (level == 10)
                    {
                        spriteBatch.Draw(f5iles10, new Vector2(0, 0), tint);
                    }
                    else if (level == 13)
                    {
                        spriteBatch.Draw(f5iles13, new Vector2(0, 0), tint);
                        spriteBatch.Draw(f5iles132, new Vector2(0, 0), Color.White);
                    }
                    else if (level == 14)
                    {
                        spriteBatch.Draw(f5iles14, new Vector2(0, 0), Color.White);
                    }
                    else if (level == 15)
                    {
                        spriteBatch.Draw(f5iles15, new Vector2(0, 0), tint);
                    }
                    else if (level == 16)
                    {
                        spriteBatch.Draw(f5iles16, new Vector2(0, 0), tint);
                    }
                    else if (level == 17)
                    {
                        spriteBatch.Draw(f5iles17, new Vector2(0, 0), Color.White);
                    }
                    else if (level == 20)
                    {
                        spriteBatch.Draw(f5iles20, new Vector2(0, 0), tint);
                    }

                    // GAMETYPE 5 reveals its rows with the same rules as GAMETYPE 1, also through
                    // computertext1.
                    if (gamestate == 0)
                        texttime = 5;
                    else texttime = 20;
                    if (line <= 10)
                    {
                        texttimer += gameTime.ElapsedGameTime.Milliseconds;
                        if (texttimer >= texttime)
                        {
                            texttimer = 0;
                            if (textcharacter < computerdraw[line - 1].Length)
                            {
                                textcharacter++;
                            }
                            else
                            {
                                line++;
                                textcharacter = 1;
                            }
                        }
                    }
                    if (line == 1)
                    {
                        if (computerdraw[0] != "")
                            computertext1(textcharacter, computerdraw[0], 1);
                    }
                    else
                    {
                        if (computerdraw[0] != "")
                            computertext1(computerdraw[0].Length, computerdraw[0], 1);
                    }
                    if (line == 2)
                    {
                        if (computerdraw[1] != "")
                            computertext1(textcharacter, computerdraw[1], 2);
                    }
                    else if (line > 2)
                    {
                        if (computerdraw[1] != "")
                            computertext1(computerdraw[1].Length, computerdraw[1], 2);
                    }
                    if (line == 3)
                    {
                        if (computerdraw[2] != "")
                            computertext1(textcharacter, computerdraw[2], 3);
                    }
                    else if (line > 3)
                    {
                        if (computerdraw[2] != "")
                            computertext1(computerdraw[2].Length, computerdraw[2], 3);
                    }
                    if (line == 4)
                    {
                        if (computerdraw[3] != "")
                            computertext1(textcharacter, computerdraw[3], 4);
                    }
                    else if (line > 4)
                    {
                        if (computerdraw[3] != "")
                            computertext1(computerdraw[3].Length, computerdraw[3], 4);
                    }
                    if (line == 5)
                    {
                        if (computerdraw[4] != "")
                            computertext1(textcharacter, computerdraw[4], 5);
                    }
                    else if (line > 5)
                    {
                        if (computerdraw[4] != "")
                            computertext1(computerdraw[4].Length, computerdraw[4], 5);
                    }
                    if (line == 6)
                    {
                        if (computerdraw[5] != "")
                            computertext1(textcharacter, computerdraw[5], 6);
                    }
                    else if (line > 6)
                    {
                        if (computerdraw[5] != "")
                            computertext1(computerdraw[5].Length, computerdraw[5], 6);
                    }
                    if (line == 7)
                    {
                        if (computerdraw[6] != "")
                            computertext1(textcharacter, computerdraw[6], 7);
                    }
                    else if (line > 7)
                    {
                        if (computerdraw[6] != "")
                            computertext1(computerdraw[6].Length, computerdraw[6], 7);
                    }
                    if (line == 8)
                    {
                        if (computerdraw[7] != "")
                            computertext1(textcharacter, computerdraw[7], 8);
                    }
                    else if (line > 8)
                    {
                        if (computerdraw[7] != "")
                            computertext1(computerdraw[7].Length, computerdraw[7], 8);
                    }
                    if (line == 9)
                    {
                        if (computerdraw[8] != "")
                            computertext1(textcharacter, computerdraw[8], 9);
                    }
                    else if (line > 9)
                    {
                        if (computerdraw[8] != "")
                            computertext1(computerdraw[8].Length, computerdraw[8], 9);
                    }
                    if (line == 10)
                    {
                        if (computerdraw[9] != "")
                            computertext1(textcharacter, computerdraw[9], 10);
                    }
                    else if (line > 10)
                    {
                        if (computerdraw[9] != "")
                            computertext1(computerdraw[9].Length, computerdraw[9], 10);
                    }
                    // Trace game as in GAMETYPE 1: the same rewrite of rows 1 to 10, maptimer
                    // stepping, the wrap at 100, segments, dots and arrival dots.
                    if (gamestate == 6 && !showstart)
                    {
                        if (!starttrace)
                        {
                            computerdraw[0] = "Enter IP to begin";
                            computerdraw[1] = "";
                            computerdraw[2] = "";
                            computerdraw[3] = "";
                            computerdraw[4] = "";
                            computerdraw[5] = "";
                            computerdraw[6] = "";
                            computerdraw[7] = "";
                            computerdraw[8] = "";
                            computerdraw[9] = "";
                        }
                        else
                        {
                            computerdraw[0] = "Access Level: " + accesslevel;
                            computerdraw[1] = "";
                            computerdraw[2] = "";
                            computerdraw[3] = "";
                            computerdraw[4] = "";
                            computerdraw[5] = "";
                            computerdraw[6] = "";
                            computerdraw[7] = "";
                            computerdraw[8] = "";
                            computerdraw[9] = "";
                            maptimer += gameTime.ElapsedGameTime.Milliseconds;
                            if (maptimer >= currentspeed)
                            {
                                currentpoint = addtopoint1();
                                maptimer = 0;
                            }
                            if (currentpoint >= 100)
                            {
                                currentpoint = 0;
                            }
                            if (!failedmap && !winmap)
                            {
                                if (currentpoint - 3 >= 0)
                                    spriteBatch.Draw(linepic, new Vector2(mypoint[currentpoint - 3].X, mypoint[currentpoint - 3].Y), null, Color.Green, (float)pointangle[currentpoint - 3], new Vector2(0, 0), new Vector2((float)Math.Sqrt(Math.Pow(pointfakeheight[currentpoint - 3] / 2, 2)), 1), SpriteEffects.None, 0);
                                if (currentpoint - 2 >= 0)
                                    spriteBatch.Draw(linepic, new Vector2(mypoint[currentpoint - 2].X, mypoint[currentpoint - 2].Y), null, Color.Green, (float)pointangle[currentpoint - 2], new Vector2(0, 0), new Vector2((float)Math.Sqrt(Math.Pow(pointfakeheight[currentpoint - 2] / 2, 2)), 1), SpriteEffects.None, 0);
                                if (currentpoint - 1 >= 0)
                                    spriteBatch.Draw(linepic, new Vector2(mypoint[currentpoint - 1].X, mypoint[currentpoint - 1].Y), null, Color.Green, (float)pointangle[currentpoint - 1], new Vector2(0, 0), new Vector2((float)Math.Sqrt(Math.Pow(pointfakeheight[currentpoint - 1] / 2, 2)), 1), SpriteEffects.None, 0);
                                spriteBatch.Draw(linepic, new Vector2(mypoint[currentpoint].X, mypoint[currentpoint].Y), null, Color.Green, (float)pointangle[currentpoint], new Vector2(0, 0), new Vector2((float)Math.Sqrt(Math.Pow(pointfakeheight[currentpoint] / 2, 2)), 1), SpriteEffects.None, 0);
                                if (currentpoint - 3 >= 0)
                                {
                                    spriteBatch.Draw(dot, new Vector2(mypoint[currentpoint - 3].X - 50, mypoint[currentpoint - 3].Y - 50), new Rectangle(0, currentFrame1.Y * frameSize1.Y, frameSize1.X, frameSize1.Y), Color.White);
                                }
                                if (currentpoint - 2 >= 0)
                                {
                                    spriteBatch.Draw(dot, new Vector2(mypoint[currentpoint - 2].X - 50, mypoint[currentpoint - 2].Y - 50), new Rectangle(0, currentFrame1.Y * frameSize1.Y, frameSize1.X, frameSize1.Y), Color.White);
                                }
                                if (currentpoint - 1 >= 0)
                                {
                                    spriteBatch.Draw(dot, new Vector2(mypoint[currentpoint - 1].X - 50, mypoint[currentpoint - 1].Y - 50), new Rectangle(0, currentFrame1.Y * frameSize1.Y, frameSize1.X, frameSize1.Y), Color.White);
                                }
                                if (currentpoint >= 0)
                                {
                                    spriteBatch.Draw(dot, new Vector2(mypoint[currentpoint].X - 50, mypoint[currentpoint].Y - 50), new Rectangle(currentFrame1.X * frameSize1.X, currentFrame1.Y * frameSize1.Y, frameSize1.X, frameSize1.Y), Color.White);
                                }
                                if (currentpoint - 3 >= 0)
                                {
                                    if (pointfakeheight[currentpoint - 3] >= pointrealheight[currentpoint - 3] - pointrealheight[currentpoint - 3] / 100)
                                        spriteBatch.Draw(dot, new Vector2(mypoint[currentpoint - 2].X - 50, mypoint[currentpoint - 2].Y - 50), new Rectangle(0, 0, frameSize1.X, frameSize1.Y), Color.White);
                                }
                                if (currentpoint - 2 >= 0)
                                {
                                    if (pointfakeheight[currentpoint - 2] >= pointrealheight[currentpoint - 2] - pointrealheight[currentpoint - 2] / 100)
                                        spriteBatch.Draw(dot, new Vector2(mypoint[currentpoint - 1].X - 50, mypoint[currentpoint - 1].Y - 50), new Rectangle(0, 0, frameSize1.X, frameSize1.Y), Color.White);
                                }
                                if (currentpoint - 1 >= 0)
                                {
                                    if (pointfakeheight[currentpoint - 1] >= pointrealheight[currentpoint - 1] - pointrealheight[currentpoint - 1] / 100)
                                        spriteBatch.Draw(dot, new Vector2(mypoint[currentpoint].X - 50, mypoint[currentpoint].Y - 50), new Rectangle(currentFrame1.X * frameSize1.X, currentFrame1.Y * frameSize1.Y, frameSize1.X, frameSize1.Y), Color.White);
                                }
                                if (pointfakeheight[currentpoint] >= pointrealheight[currentpoint] - pointrealheight[currentpoint] / 100)
                                    spriteBatch.Draw(dot, new Vector2(mypoint[currentpoint + 1].X - 50, mypoint[currentpoint + 1].Y - 50), new Rectangle(0, 0, frameSize1.X, frameSize1.Y), Color.White);
                            }
                        }
                        // Answer pictures for the trace round, laid out as in GAMETYPE 1, with the
                        // rerouting notice taking over row 10 when tracerright is set.
                        getpictures1();
                        spriteBatch.Draw(answerpicture[0], new Vector2(450, 600), Color.White);
                        spriteBatch.Draw(answerpicture[1], new Vector2(500, 600), Color.White);
                        spriteBatch.Draw(answerpicture[2], new Vector2(550, 600), Color.White);
                        spriteBatch.Draw(answerpicture[3], new Vector2(600, 600), Color.White);
                        spriteBatch.Draw(answerpicture[4], new Vector2(650, 600), Color.White);

                        if (!tracerright)
                        {
                            spriteBatch.Draw(answerpicture[5], new Vector2(500, 150), Color.White);
                            spriteBatch.Draw(answerpicture[6], new Vector2(550, 150), Color.White);
                            spriteBatch.Draw(answerpicture[7], new Vector2(600, 150), Color.White);
                            spriteBatch.Draw(answerpicture[8], new Vector2(650, 150), Color.White);
                            spriteBatch.Draw(answerpicture[9], new Vector2(700, 150), Color.White);
                        }
                        else
                        {
                            computerdraw[9] = "                rerouting ip...";
                        }
                    }
                    // A second copy of the city list. It has the same entries as GAMETYPE 1's, but
                    // it is separate code, so an edit to one list does not reach the other.
                    if (gamestate == 2 || gamestate == 6 || gamestate == 3)
                    {
                        if (mypoint[currentpoint].Y == 300 && mypoint[currentpoint].X == 209)
                        {
                            spriteBatch.DrawString(font, "Anchorage, USA", new Vector2(776, 139), Color.Chartreuse);
                            if (gamestate == 2)
                                spriteBatch.Draw(dot, new Vector2(846, 224), new Rectangle(currentFrame1.X * frameSize1.X, currentFrame1.Y * frameSize1.Y, frameSize1.X, frameSize1.Y), Color.White);
                        }
                        else if (mypoint[currentpoint].Y == 432 && mypoint[currentpoint].X == 200)
                        {
                            spriteBatch.DrawString(font, "Honolulu, USA", new Vector2(776, 139), Color.Chartreuse);
                            if (gamestate == 2)
                                spriteBatch.Draw(dot, new Vector2(757, 251), new Rectangle(currentFrame1.X * frameSize1.X, currentFrame1.Y * frameSize1.Y, frameSize1.X, frameSize1.Y), Color.White);
                        }
                        else if (mypoint[currentpoint].Y == 513 && mypoint[currentpoint].X == 458)
                        {
                            spriteBatch.DrawString(font, "Brasilia, Brazil", new Vector2(776, 139), Color.Chartreuse);
                            if (gamestate == 2)
                                spriteBatch.Draw(dot, new Vector2(879, 291), new Rectangle(currentFrame1.X * frameSize1.X, currentFrame1.Y * frameSize1.Y, frameSize1.X, frameSize1.Y), Color.White);
                        }
                        else if (mypoint[currentpoint].Y == 429 && mypoint[currentpoint].X == 533)
                        {
                            spriteBatch.DrawString(font, "Dakar, Senegal", new Vector2(776, 139), Color.Chartreuse);
                            if (gamestate == 2)
                                spriteBatch.Draw(dot, new Vector2(921, 249), new Rectangle(currentFrame1.X * frameSize1.X, currentFrame1.Y * frameSize1.Y, frameSize1.X, frameSize1.Y), Color.White);
                        }
                        else if (mypoint[currentpoint].Y == 580 && mypoint[currentpoint].X == 617)
                        {
                            spriteBatch.DrawString(font, "Cape Town, South Africa", new Vector2(776, 139), Color.Chartreuse);
                            if (gamestate == 2)
                                spriteBatch.Draw(dot, new Vector2(960, 325), new Rectangle(currentFrame1.X * frameSize1.X, currentFrame1.Y * frameSize1.Y, frameSize1.X, frameSize1.Y), Color.White);
                        }
                        else if (mypoint[currentpoint].Y == 585 && mypoint[currentpoint].X == 927)
                        {
                            spriteBatch.DrawString(font, "Sydney, Australia", new Vector2(776, 139), Color.Chartreuse);
                            if (gamestate == 2)
                                spriteBatch.Draw(dot, new Vector2(1114, 326), new Rectangle(currentFrame1.X * frameSize1.X, currentFrame1.Y * frameSize1.Y, frameSize1.X, frameSize1.Y), Color.White);
                        }
                        else if (mypoint[currentpoint].Y == 318 && mypoint[currentpoint].X == 663)
                        {
                            spriteBatch.DrawString(font, "Moscow, Russia", new Vector2(776, 139), Color.Chartreuse);
                            if (gamestate == 2)
                                spriteBatch.Draw(dot, new Vector2(989, 196), new Rectangle(currentFrame1.X * frameSize1.X, currentFrame1.Y * frameSize1.Y, frameSize1.X, frameSize1.Y), Color.White);
                        }
                        else if (mypoint[currentpoint].Y == 332 && mypoint[currentpoint].X == 566)
                        {
                            spriteBatch.DrawString(font, "London, UK", new Vector2(776, 139), Color.Chartreuse);
                            if (gamestate == 2)
                                spriteBatch.Draw(dot, new Vector2(938, 203), new Rectangle(currentFrame1.X * frameSize1.X, currentFrame1.Y * frameSize1.Y, frameSize1.X, frameSize1.Y), Color.White);
                        }
                        else if (mypoint[currentpoint].Y == 331 && mypoint[currentpoint].X == 822)
                        {
                            spriteBatch.DrawString(font, "Irkutsk, Russia", new Vector2(776, 139), Color.Chartreuse);
                            if (gamestate == 2)
                                spriteBatch.Draw(dot, new Vector2(1067, 205), new Rectangle(currentFrame1.X * frameSize1.X, currentFrame1.Y * frameSize1.Y, frameSize1.X, frameSize1.Y), Color.White);
                        }
                        else if (mypoint[currentpoint].Y == 388 && mypoint[currentpoint].X == 887)
                        {
                            spriteBatch.DrawString(font, "Tokyo, Japan", new Vector2(776, 139), Color.Chartreuse);
                            if (gamestate == 2)
                                spriteBatch.Draw(dot, new Vector2(1100, 229), new Rectangle(currentFrame1.X * frameSize1.X, currentFrame1.Y * frameSize1.Y, frameSize1.X, frameSize1.Y), Color.White);
                        }
                        else if (mypoint[currentpoint].Y == 452 && mypoint[currentpoint].X == 804)
                        {
                            spriteBatch.DrawString(font, "Bangkok, Thailand", new Vector2(776, 139), Color.Chartreuse);
                            if (gamestate == 2)
                                spriteBatch.Draw(dot, new Vector2(1055, 260), new Rectangle(currentFrame1.X * frameSize1.X, currentFrame1.Y * frameSize1.Y, frameSize1.X, frameSize1.Y), Color.White);
                        }
                        else if (mypoint[currentpoint].Y == 390 && mypoint[currentpoint].X == 288)
                        {
                            spriteBatch.DrawString(font, "Los Angeles, USA", new Vector2(776, 139), Color.Chartreuse);
                            if (gamestate == 2)
                                spriteBatch.Draw(dot, new Vector2(802, 233), new Rectangle(currentFrame1.X * frameSize1.X, currentFrame1.Y * frameSize1.Y, frameSize1.X, frameSize1.Y), Color.White);
                        }
                        else if (mypoint[currentpoint].Y == 422 && mypoint[currentpoint].X == 832)
                        {
                            spriteBatch.DrawString(font, "Hong Kong, China", new Vector2(776, 139), Color.Chartreuse);
                            if (gamestate == 2)
                                spriteBatch.Draw(dot, new Vector2(1069, 247), new Rectangle(currentFrame1.X * frameSize1.X, currentFrame1.Y * frameSize1.Y, frameSize1.X, frameSize1.Y), Color.White);
                        }
                        else if (mypoint[currentpoint].Y == 373 && mypoint[currentpoint].X == 387)
                        {
                            spriteBatch.DrawString(font, "New York, USA", new Vector2(776, 139), Color.Chartreuse);
                            if (gamestate == 2)
                                spriteBatch.Draw(dot, new Vector2(852, 221), new Rectangle(currentFrame1.X * frameSize1.X, currentFrame1.Y * frameSize1.Y, frameSize1.X, frameSize1.Y), Color.White);
                        }
                        else if (mypoint[currentpoint].Y == 436 && mypoint[currentpoint].X == 641)
                        {
                            spriteBatch.DrawString(font, "Cairo, Egypt", new Vector2(776, 139), Color.Chartreuse);
                            if (gamestate == 2)
                                spriteBatch.Draw(dot, new Vector2(974, 238), new Rectangle(currentFrame1.X * frameSize1.X, currentFrame1.Y * frameSize1.Y, frameSize1.X, frameSize1.Y), Color.White);
                        }
                        else if (mypoint[currentpoint].Y == 527 && mypoint[currentpoint].X == 880)
                        {
                            spriteBatch.DrawString(font, "Darwin, Australia", new Vector2(776, 139), Color.Chartreuse);
                            if (gamestate == 2)
                                spriteBatch.Draw(dot, new Vector2(1093, 297), new Rectangle(currentFrame1.X * frameSize1.X, currentFrame1.Y * frameSize1.Y, frameSize1.X, frameSize1.Y), Color.White);
                        }
                        else if (mypoint[currentpoint].Y == 583 && mypoint[currentpoint].X == 432)
                        {
                            spriteBatch.DrawString(font, "Buenos Aires, Argentina", new Vector2(776, 139), Color.Chartreuse);
                            if (gamestate == 2)
                                spriteBatch.Draw(dot, new Vector2(869, 327), new Rectangle(currentFrame1.X * frameSize1.X, currentFrame1.Y * frameSize1.Y, frameSize1.X, frameSize1.Y), Color.White);
                        }
                        else if (mypoint[currentpoint].Y == 395 && mypoint[currentpoint].X == 726)
                        {
                            spriteBatch.DrawString(font, "Kabul, Afghanistan", new Vector2(776, 139), Color.Chartreuse);
                            if (gamestate == 2)
                                spriteBatch.Draw(dot, new Vector2(1019, 232), new Rectangle(currentFrame1.X * frameSize1.X, currentFrame1.Y * frameSize1.Y, frameSize1.X, frameSize1.Y), Color.White);
                        }
                        else if (mypoint[currentpoint].Y == 371 && mypoint[currentpoint].X == 560)
                        {
                            spriteBatch.DrawString(font, "Madrid, Spain", new Vector2(776, 139), Color.Chartreuse);
                            if (gamestate == 2)
                                spriteBatch.Draw(dot, new Vector2(933, 222), new Rectangle(currentFrame1.X * frameSize1.X, currentFrame1.Y * frameSize1.Y, frameSize1.X, frameSize1.Y), Color.White);
                        }
                        else if (mypoint[currentpoint].Y == 432 && mypoint[currentpoint].X == 330)
                        {
                            spriteBatch.DrawString(font, "Mexico City, Mexico", new Vector2(776, 139), Color.Chartreuse);
                            if (gamestate == 2)
                                spriteBatch.Draw(dot, new Vector2(821, 251), new Rectangle(currentFrame1.X * frameSize1.X, currentFrame1.Y * frameSize1.Y, frameSize1.X, frameSize1.Y), Color.White);
                        }
                        else if (mypoint[currentpoint].Y == 606 && mypoint[currentpoint].X == 984)
                        {
                            spriteBatch.DrawString(font, "Wellington, New Zealand", new Vector2(776, 139), Color.Chartreuse);
                            if (gamestate == 2)
                                spriteBatch.Draw(dot, new Vector2(1143, 336), new Rectangle(currentFrame1.X * frameSize1.X, currentFrame1.Y * frameSize1.Y, frameSize1.X, frameSize1.Y), Color.White);
                        }
                        else if (mypoint[currentpoint].Y == 500 && mypoint[currentpoint].X == 600)
                        {
                            spriteBatch.DrawString(font, "Brazzaville, Congo", new Vector2(776, 139), Color.Chartreuse);
                            if (gamestate == 2)
                                spriteBatch.Draw(dot, new Vector2(957, 287), new Rectangle(currentFrame1.X * frameSize1.X, currentFrame1.Y * frameSize1.Y, frameSize1.X, frameSize1.Y), Color.White);
                        }
                        else if (mypoint[currentpoint].Y == 526 && mypoint[currentpoint].X == 392)
                        {
                            spriteBatch.DrawString(font, "Lima, Peru", new Vector2(776, 139), Color.Chartreuse);
                            if (gamestate == 2)
                                spriteBatch.Draw(dot, new Vector2(853, 297), new Rectangle(currentFrame1.X * frameSize1.X, currentFrame1.Y * frameSize1.Y, frameSize1.X, frameSize1.Y), Color.White);
                        }
                        else if (mypoint[currentpoint].Y == 336 && mypoint[currentpoint].X == 594)
                        {
                            spriteBatch.DrawString(font, "Berlin, Germany", new Vector2(776, 139), Color.Chartreuse);
                            if (gamestate == 2)
                                spriteBatch.Draw(dot, new Vector2(950, 202), new Rectangle(currentFrame1.X * frameSize1.X, currentFrame1.Y * frameSize1.Y, frameSize1.X, frameSize1.Y), Color.White);
                        }
                        else if (mypoint[currentpoint].Y == 365 && mypoint[currentpoint].X == 356)
                        {
                            spriteBatch.DrawString(font, "Chicago, USA", new Vector2(776, 139), Color.Chartreuse);
                            if (gamestate == 2)
                                spriteBatch.Draw(dot, new Vector2(835, 218), new Rectangle(currentFrame1.X * frameSize1.X, currentFrame1.Y * frameSize1.Y, frameSize1.X, frameSize1.Y), Color.White);
                        }
                        else
                        {
                            spriteBatch.DrawString(font, "New York, USA", new Vector2(776, 139), Color.Chartreuse);
                            if (gamestate == 2)
                                spriteBatch.Draw(dot, new Vector2(852, 221), new Rectangle(currentFrame1.X * frameSize1.X, currentFrame1.Y * frameSize1.Y, frameSize1.X, frameSize1.Y), Color.White);
                        }
                    }

                    // Unpadded 24-hour clock as in GAMETYPE 1.
                    if (gamestate == 1 || gamestate == 2 || gamestate == 3)
                    {
                        spriteBatch.DrawString(fontblock, DateTime.Now.Day + "/" + DateTime.Now.Month, new Vector2(1080, 557), Color.Chartreuse);
                        spriteBatch.DrawString(fontblock, DateTime.Now.Hour + ":" + DateTime.Now.Minute, new Vector2(1080, 597), Color.Chartreuse);
                        spriteBatch.DrawString(fontblock, "| " + DateTime.Now.Second + " |", new Vector2(1080, 637), Color.Chartreuse);

                        if (gamestate == 2)
                        {
                            if (showcorrect)
                            {
                                spriteBatch.Draw(Accessgranted, new Vector2(0, 0), Color.White);
                                spriteBatch.Draw(linepic, new Vector2(807, 501), null, Color.Green, 0, new Vector2(0, 0), new Vector2(loadingbarlength, 17), SpriteEffects.None, 0);
                            }
                            else if (showincorrect)
                            {
                                spriteBatch.Draw(Accessdenied, new Vector2(0, 0), Color.White);
                            }
                            // As elsewhere, level 3 in trial mode skips getpictures1 but still
                            // draws the five pictures.
                            if (level != 3 || !Guide.IsTrialMode)
                                getpictures1();
                            spriteBatch.Draw(answerpicture[0], new Vector2(790, 610), Color.White);
                            spriteBatch.Draw(answerpicture[1], new Vector2(840, 610), Color.White);
                            spriteBatch.Draw(answerpicture[2], new Vector2(890, 610), Color.White);
                            spriteBatch.Draw(answerpicture[3], new Vector2(940, 610), Color.White);
                            spriteBatch.Draw(answerpicture[4], new Vector2(990, 610), Color.White);
                        }
                    }
                    if (gamestate == 5)
                    {
                        spriteBatch.Draw(controls, new Vector2(0, 100), Color.White);
                    }
                }



                // The shared terminal pass runs for every GAMETYPE, including those whose branch
                // already stepped line and textcharacter and drew the rows this frame. Here the
                // rows go through computertext4. For GAMETYPE 4, and for any value outside 1 to 5,
                // this is the only pass.
                if (gamestate == 0)
                    texttime=5;
                else texttime=20;
                if (line <= 10)
                {

                    // texttimer gets this frame's elapsed time a second time here when a branch
                    // has already added it. At 16 ms per frame and texttime 20, the branch adds 16
                    // (total 16), this adds another 16 (total 32), a step happens and the timer
                    // resets, so one step is taken per frame.
                    texttimer += gameTime.ElapsedGameTime.Milliseconds;
                    if (texttimer >= texttime)
                    {
                        texttimer = 0;
                        if (textcharacter < computerdraw[line - 1].Length)
                        {
                            textcharacter++;
                        }
                        else
                        {
                            line++;
                            textcharacter = 1;
                        }
                    }
                }
                // Rows are drawn here by the same line comparison, with empty rows skipped. Rows
                // cleared earlier in this frame, as on the final screen, therefore draw nothing.
                if (line == 1)
                {
                    if (computerdraw[0] != "")
                    computertext4(textcharacter, computerdraw[0], 1);
                }
                else
                {
                    if (computerdraw[0] != "")
                    computertext4(computerdraw[0].Length, computerdraw[0], 1);
                }
                if (line == 2)
                {
                    if (computerdraw[1] != "")
                    computertext4(textcharacter, computerdraw[1], 2);
                }
                else if (line > 2)
                {
                    if (computerdraw[1] != "")
                    computertext4(computerdraw[1].Length, computerdraw[1], 2);
                }
                if (line == 3)
                {
                    if (computerdraw[2] != "")
                    computertext4(textcharacter, computerdraw[2], 3);
                }
                else if (line > 3)
                {
                    if (computerdraw[2] != "")
                    computertext4(computerdraw[2].Length, computerdraw[2], 3);
                }
                if (line == 4)
                {
                    if (computerdraw[3] != "")
                    computertext4(textcharacter, computerdraw[3], 4);
                }
                else if (line > 4)
                {
                    if (computerdraw[3] != "")
                    computertext4(computerdraw[3].Length, computerdraw[3], 4);
                }
                if (line == 5)
                {
                    if (computerdraw[4] != "")
                    computertext4(textcharacter, computerdraw[4], 5);
                }
                else if (line > 5)
                {
                    if (computerdraw[4] != "")
                    computertext4(computerdraw[4].Length, computerdraw[4], 5);
                }
                if (line == 6)
                {
                    if (computerdraw[5] != "")
                    computertext4(textcharacter, computerdraw[5], 6);
                }
                else if (line > 6)
                {
                    if (computerdraw[5] != "")
                    computertext4(computerdraw[5].Length, computerdraw[5], 6);
                }
                if (line == 7)
                {
                    if (computerdraw[6] != "")
                    computertext4(textcharacter, computerdraw[6], 7);
                }
                else if (line > 7)
                {
                    if (computerdraw[6] != "")
                    computertext4(computerdraw[6].Length, computerdraw[6], 7);
                }
                if (line == 8)
                {
                    if (computerdraw[7] != "")
                    computertext4(textcharacter, computerdraw[7], 8);
                }
                else if (line > 8)
                {
                    if (computerdraw[7] != "")
                    computertext4(computerdraw[7].Length, computerdraw[7], 8);
                }
                if (line == 9)
                {
                    if (computerdraw[8] != "")
                    computertext4(textcharacter, computerdraw[8], 9);
                }
                else if (line > 9)
                {
                    if (computerdraw[8] != "")
                    computertext4(computerdraw[8].Length, computerdraw[8], 9);
                }
                if (line == 10)
                {
                    if (computerdraw[9] != "")
                    computertext4(textcharacter, computerdraw[9], 10);
                }
                else if (line > 10)
                {
                    if (computerdraw[9] != "")
                    computertext4(computerdraw[9].Length, computerdraw[9], 10);
                }
            }
            else
            {
                // For a gamestate of -1 or below, only currentbackground is drawn, stretched to
                // fill viewportRect. opacity, cast to int, is the alpha of the white colour.
                spriteBatch.Draw(currentbackground, viewportRect, new Color(255, 255, 255, (int)opacity));
            }
            // The black bar is drawn after every screen, in all states, at vertical offset
            // blackbarY, so it covers whatever lies beneath it.
            spriteBatch.Draw(blackbar, new Vector2(0, blackbarY), Color.White);
            // Start display: display1 in tint under display2 in its own colours, both at (400,
            // 300), over everything except nothing drawn later.
            if (showstart)
            {
                spriteBatch.Draw(display1, new Vector2(400, 300), tint);
                spriteBatch.Draw(display2, new Vector2(400, 300), Color.White);
            }
            // End submits the whole deferred batch, drawing every queued sprite in the order it
            // was queued above.
            spriteBatch.End();
            // base.Draw lets the XNA Game class draw any drawable game components after this
            // frame's sprites.
            base.Draw(gameTime);
        }

    }
}
