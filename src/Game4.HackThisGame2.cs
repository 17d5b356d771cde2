/*
 * Runs the second puzzle set: it moves between levels 0 to 25, gated by lockedlevels2, fills the
 * ten-line computerdraw screen for the current level, and checks the player's five-button entry in
 * code against fileanswer. Presses are stored by addtocode2 as values 1 to 4 in the first empty
 * slot, getpictures2 turns the entry and the answer into A, B, X and Y button textures, and
 * checkcode2 compares them. On a win, runwin2 unlocks the next level, moves to it and saves
 * progress through the EasyStorage device that setsavedevice2 creates, and loadme2 reads that file
 * back. computertext2 draws screen text one character at a time, using counters that getnexthint2
 * resets, and restartservers2 and getmaxtimes2 reset and randomize the timers of a separate
 * four-server stage.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using EasyStorage;


namespace HackThisGame
{
    public partial class Game4 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Static, so it reads only the signed-in gamer list and none of the instance state used
        /// below.
        /// </summary>
        public static bool CanPlayerBuyGame1(PlayerIndex player)
        {
            // First, get the gamer object
            var gamer = Gamer.SignedInGamers[player];
            // If null, player is not signed in
            if (gamer == null)
                return false;
            // Otherwise, return true if the player can purchase content
            return gamer.Privileges.AllowPurchaseContent;
        }

        /// <summary>
        /// Moves forward one level only when the current level is below 25 and the next level is
        /// unlocked in lockedlevels2. Otherwise it does nothing, so the entry and the hint stay as
        /// they are.
        /// </summary>
        public void nextpage2()
        {
            if (level < 25)
            {
                // lockedlevels2 is indexed at level + 1, and the level < 25 guard keeps that index
                // at 25 or less, the last of the 26 entries that loadme2 reads.
                if (lockedlevels2[(level + 1)] == true)   //cannot go to next puzzle if you havent won this one!
                {
                    level++;
                    // Levels 0 and 6 rebuild their answers through makeanswers2 on entry. Other
                    // levels rely on the setupanswers2 call that runwin2 makes before it calls
                    // this method.
                    if (level == 0) makeanswers2(0);
                    if (level == 6) makeanswers2(6);
                    // Clearing the entry and restarting the hint must come after the level change,
                    // because getnexthint2 chooses its text from the new level.
                    resetcode = true;
                    blankoutcode2();
                    getnexthint2();
                }
            }
        }

        public void previouspage2()
        {
            // At level 0 there is no earlier page, so going back leaves the puzzle screens by
            // setting gamestate to 1. The refresh below still runs, and with gamestate at 1
            // getnexthint2 fills computerdraw with blank lines.
            if (level > 0)  level--;
            else gamestate = 1;
            if (level == 0) makeanswers2(0);
            if (level == 6) makeanswers2(6);
            resetcode = true;
            blankoutcode2();
            getnexthint2();
        }

        /// <summary>
        /// Fills the ten answerpicture slots. Slots 0 to 4 show the player's entry from code and
        /// slots 5 to 9 show the expected answer from fileanswer, and each value 1, 2, 3 or 4
        /// becomes the A, B, X or Y texture. A value outside 1 to 4, such as 0 for an empty slot,
        /// leaves the slot's texture as it was, which after blankoutcode2 is the blank image.
        /// Example: code {2,4,0,0,0} gives slot 0 buttonB and slot 1 buttonY and leaves slots 2 to
        /// 4 unchanged.
        /// </summary>
        public void getpictures2()
        {
            int i = 0;
            do
            {
                
                if (i < 5)
                {
                    if (code[i] == 1)
                    {
                        answerpicture[i] = buttonA;
                    }
                    if (code[i] == 2)
                    {
                        answerpicture[i] = buttonB;
                    }
                    if (code[i] == 3)
                    {
                        answerpicture[i] = buttonX;
                    }
                    if (code[i] == 4)
                    {
                        answerpicture[i] = buttonY;
                    }
                }
                else
                {
                    // Slots 5 to 9 map to fileanswer indices 0 to 4 by subtracting 5.
                    if (fileanswer[(i - 5)] == 1)
                    {
                        answerpicture[i] = buttonA;
                    }
                    if (fileanswer[(i - 5)] == 2)
                    {
                        answerpicture[i] = buttonB;
                    }
                    if (fileanswer[(i - 5)] == 3)
                    {
                        answerpicture[i] = buttonX;
                    }
                    if (fileanswer[(i - 5)] == 4)
                    {
                        answerpicture[i] = buttonY;
                    }
                }
                i++;
                
            } while (i <= 9);

        }

        /// <summary>
        /// Resets only the player's half of the display. The code slots become 0, which addtocode2
        /// treats as empty, and answerpicture 0 to 4 become blank, while the answer pictures in
        /// slots 5 to 9 are left as they are.
        /// </summary>
        public void blankoutcode2()
        {
            answerpicture[0] = blank;
            answerpicture[1] = blank;
            answerpicture[2] = blank;
            answerpicture[3] = blank;
            answerpicture[4] = blank;
            code[0] = 0;
            code[1] = 0;
            code[2] = 0;
            code[3] = 0;
            code[4] = 0;
        }

        /// <summary>
        /// Draws the first charactertotype characters of typethis on the given row, which gives a
        /// typewriter effect as the caller raises the count. It returns false once the count passes
        /// the string length, which tells the caller the row is finished. Callers in this file
        /// start the count at 1 through textcharacter.
        /// </summary>
        public bool computertext2(int charactertotype, string typethis, int line)
        {
            int i = 0;
            int maxcharacters = typethis.Length;

            // A count equal to the length still draws the whole string and returns true, and only
            // a count past it returns false. For an empty string, any count of 1 or more returns
            // false at once.
            if (charactertotype > maxcharacters)    //reached the end of the string
            {
                return false;
            }

            char[] chars = typethis.ToCharArray();
            // chartype has exactly charactertotype slots, and the loop copies that many characters
            // from the start of the string.
            char[] chartype = new char[charactertotype];

            do                               //Divides the charactertotype into the individual chars
            {
                chartype[i] = chars[i];
                i++;

            } while (i < charactertotype);

            // The character just revealed is chars[charactertotype - 1]. Whitespace makes no
            // sound, so spaces type silently.
            if (char.IsWhiteSpace(chars[charactertotype - 1]))
            {
                //do nothing if it's a space
            }
            else
            {
                // No beep plays for the last character of the string, and none plays at level 0
                // while gamestate is 2.
                if (charactertotype < maxcharacters)
                {
                    if (level > 0 || gamestate != 2) soundBank.PlayCue("beep1");
                }
            }
            string printthis = new string(chartype);     // make into a string

            if (gamestate == 0)
            {
                spriteBatch.DrawString(computerfont2, printthis, new Vector2(100, 100 + (line * 20)), tint, 0f, Vector2.Zero, 1f, SpriteEffects.None, 1f);
            }
            else
            {
                spriteBatch.DrawString(computerfont, printthis, new Vector2(100, 100 + (line * 35)), tint, 0f, Vector2.Zero, 1f, SpriteEffects.None, 1f);
            }
            return true;
        }

        public void getnexthint2()
        {
            textcharacter = 1;
            texttimer = 0;
            line = 1;

            // The final code is worked out from gamer before the screen text is built, although
            // the level 25 text itself does not include finalcode.
            if (level == 25)
            {
                finalcode = setfinalcode2(gamer);
            }

            if (gamestate > 1)
            {
                #region level0
                if (level == 0)
                {
                    computerdraw[0] = "Please login";
                    computerdraw[1] = "";
                    // gamer is the same value that setfinalcode2 takes as a string, shown here as
                    // the user name.
                    computerdraw[2] = "Username: " + gamer;
                    computerdraw[3] = "Password: " + login[0] + " " + login[1] + " " + login[2] + " " + login[3] + " " + login[4];
                    computerdraw[4] = "";
                    computerdraw[5] = "A = % B = ! X = # Y = @";
                    computerdraw[6] = "";
                    computerdraw[7] = "";
                    computerdraw[8] = "";
                    computerdraw[9] = "";
                }
                #endregion
                #region level1
                if (level == 1)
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
                    computerdraw[9] = "";
                }
                #endregion
                #region level2
                if (level == 2)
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
                    computerdraw[9] = "";
                }
                #endregion
                #region level3
                // With a full licence the screen is empty. In trial mode a purchase prompt appears
                // instead, and checkcode2 refuses any entry at this level.
                if (level == 3)
                {
                    //Buy game to unlock
                    if (!Guide.IsTrialMode)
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
                        computerdraw[9] = "";
                    }
                    else
                    {
                        computerdraw[0] = "";
                        computerdraw[1] = "You must purchase the game";
                        computerdraw[2] = "to continue playing";
                        computerdraw[3] = "";
                        computerdraw[4] = "";
                        computerdraw[5] = "Press Y to Purchase";
                        computerdraw[6] = "";
                        computerdraw[7] = "";
                        computerdraw[8] = "";
                        computerdraw[9] = "";
                    }
                }
                #endregion
                #region level4
                if (level == 4)
                {
                        // Only these four exact tints have text. Any other tint leaves
                        // computerdraw holding the lines it had before this call.
                        if (tint == new Color(0, 255, 0)) //green
                        {
                            computerdraw[0] = "      __";
                            computerdraw[1] = "     |";
                            computerdraw[2] = "         A";
                            computerdraw[3] = "";
                            computerdraw[4] = "";
                            computerdraw[5] = "";
                            computerdraw[6] = "";
                            computerdraw[7] = "";
                            computerdraw[8] = "";
                            computerdraw[9] = "";
                        }
                        if (tint == new Color(255, 0, 0)) //red
                        {
                            computerdraw[0] = "               __";
                            computerdraw[1] = "                 |";
                            computerdraw[2] = "       B";
                            computerdraw[3] = "";
                            computerdraw[4] = "";
                            computerdraw[5] = "";
                            computerdraw[6] = "";
                            computerdraw[7] = "";
                            computerdraw[8] = "";
                            computerdraw[9] = "";
                        }
                        if (tint == new Color(0, 0, 255)) //blue
                        {
                            computerdraw[0] = "";
                            computerdraw[1] = "";
                            computerdraw[2] = "               X  ";
                            computerdraw[3] = "     |__          ";

                            computerdraw[4] = "";
                            computerdraw[5] = "";
                            computerdraw[6] = "";
                            computerdraw[7] = "";
                            computerdraw[8] = "";
                            computerdraw[9] = "";
                        }
                        if (tint == new Color(255, 255, 0)) //yellow
                        {
                            computerdraw[0] = "";
                            computerdraw[1] = "";
                            computerdraw[2] = "           Y Y    ";
                            computerdraw[3] = "               __|";

                            computerdraw[4] = "";
                            computerdraw[5] = "";
                            computerdraw[6] = "";
                            computerdraw[7] = "";
                            computerdraw[8] = "";
                            computerdraw[9] = "";
                        }
                    #endregion
                }
                #region level5
                // Shows the stored maxaccess next to a requirement of 5. Levels 10, 15 and 20 use
                // the same screen with requirements of 10, 15 and 20.
                if (level == 5)
                {
                    computerdraw[0] = "";
                    computerdraw[1] = "Required access: 5";
                    computerdraw[2] = "Current level: " + maxaccess;
                    computerdraw[3] = "";
                    computerdraw[4] = "";
                    computerdraw[5] = "Press A to continue";
                    computerdraw[6] = "Press X to increase access";
                    computerdraw[7] = "";
                    computerdraw[8] = "";
                    computerdraw[9] = "";
                }
                #endregion
                #region level6
                if (level == 6)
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
                    computerdraw[9] = "";
                }
                #endregion
                #region level7
                if (level == 7)
                {
                    computerdraw[0] = "";
                    computerdraw[1] = "        |----4----|     ";
                    computerdraw[2] = "        |    |    |";
                    computerdraw[3] = "        2----?----3";
                    computerdraw[4] = "        |    |    |  ";
                    computerdraw[5] = "        |---1,5---|     ";
                    computerdraw[6] = computerdraw[7] = "";
                    computerdraw[8] = "";
                    computerdraw[9] = "";
                }
                #endregion
                #region level8
                if (level == 8)
                {
                    if (tint == new Color(0, 255, 0)) //green
                    {
                        computerdraw[0] = "";
                        computerdraw[1] = "                  Y";
                        computerdraw[2] = "";
                        computerdraw[3] = "";
                        computerdraw[4] = "";
                        computerdraw[5] = "        X Y A B X";
                        computerdraw[6] = "";
                        computerdraw[7] = "";
                        computerdraw[8] = "";
                        computerdraw[9] = "";
                    }
                    if (tint == new Color(255, 0, 0)) //red
                    {
                        computerdraw[0] = "";
                        computerdraw[1] = "              X    ";
                        computerdraw[2] = "";
                        computerdraw[3] = "";
                        computerdraw[4] = "";
                        computerdraw[5] = "        X Y A B X";
                        computerdraw[6] = "";
                        computerdraw[7] = "";
                        computerdraw[8] = "";
                        computerdraw[9] = "";
                    }
                    if (tint == new Color(0, 0, 255)) //blue
                    {
                        computerdraw[0] = "";
                        computerdraw[1] = "          B        ";
                        computerdraw[2] = "";
                        computerdraw[3] = "";
                        computerdraw[4] = "";
                        computerdraw[5] = "        X Y A B X";
                        computerdraw[6] = "";
                        computerdraw[7] = "";
                        computerdraw[8] = "";
                        computerdraw[9] = "";
                    }
                    if (tint == new Color(255, 255, 0)) //yellow
                    {
                        computerdraw[0] = "";
                        computerdraw[1] = "      A            ";
                        computerdraw[2] = "";
                        computerdraw[3] = "";
                        computerdraw[4] = "";
                        computerdraw[5] = "        X Y A B X";
                        computerdraw[6] = "";
                        computerdraw[7] = "";
                        computerdraw[8] = "";
                        computerdraw[9] = "";
                    }
                }
                #endregion
                #region level9
                if (level == 9)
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
                    computerdraw[9] = "";
                }
                #endregion
                #region level10
                if (level == 10)
                {
                    computerdraw[0] = "";
                    computerdraw[1] = "Required access: 10";
                    computerdraw[2] = "Current level: " + maxaccess;
                    computerdraw[3] = "";
                    computerdraw[4] = "";
                    computerdraw[5] = "Press A to continue";
                    computerdraw[6] = "Press X to increase access";
                    computerdraw[7] = "";
                    computerdraw[8] = "";
                    computerdraw[9] = "";
                }
                #endregion
                #region level11
                if (level == 11)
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
                    computerdraw[9] = "";
                }
                #endregion
                #region level12
                if (level == 12)
                {
                    computerdraw[0] = "(-7,-2)(-2, 2)( 0, 0)-------";
                    computerdraw[1] = "(-5, 2)(-2,-2)( 1, 2)( 5,-2)";
                    computerdraw[2] = "(-6, 0)(-2, 0)-------( 5, 2)";
                    computerdraw[3] = "(-7, 2)(-4, 0)( 2,-2)( 7, 2)";
                    computerdraw[4] = "(-5,-2)-------( 4, 2)( 7,-2)";
                    computerdraw[5] = "-------( 0,-2)( 3, 0)( 5,-2)";
                    computerdraw[6] = "(-4,-2)( 0, 0)( 2, 2)( 5, 0)";
                    computerdraw[7] = "(-4, 2)(-1, 2)( 4,-2)( 7, 0)";
                    computerdraw[8] = "";
                    computerdraw[9] = "";
                }
                #endregion
                #region level13
                if (level == 13)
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
                    computerdraw[9] = "";
                }
                #endregion
                #region level14
                if (level == 14)
                {
                    computerdraw[0] = "";
                    computerdraw[1] = "Vulpes vulpes";
                    computerdraw[2] = "Pyrisitia lisa";
                    computerdraw[3] = "Cyanocitta cristata";
                    computerdraw[4] = "Humulus lupulus";
                    computerdraw[5] = "Coelognathus flavolineatus";
                    computerdraw[6] = "";
                    computerdraw[7] = "";
                    computerdraw[8] = "";
                    computerdraw[9] = "";
                }
            #endregion
                #region level15
                if (level == 15)
                {
                    computerdraw[0] = "";
                    computerdraw[1] = "Required access: 15";
                    computerdraw[2] = "Current level: " + maxaccess;
                    computerdraw[3] = "";
                    computerdraw[4] = "";
                    computerdraw[5] = "Press A to continue";
                    computerdraw[6] = "Press X to increase access";
                    computerdraw[7] = "";
                    computerdraw[8] = "";
                    computerdraw[9] = "";
                }
                #endregion
                #region level16
                if (level == 16)
                {
                    computerdraw[0] = "";
                    computerdraw[1] = "Fence in the sheep!";
                    computerdraw[2] = "";
                    computerdraw[3] = "";
                    computerdraw[4] = "    X _ _ _ X";
                    computerdraw[5] = "";
                    computerdraw[6] = "";
                    computerdraw[7] = "";
                    computerdraw[8] = "";
                    computerdraw[9] = "";
                }
                #endregion
                #region level17
                if (level == 17)
                {
                    computerdraw[0] = "";
                    computerdraw[1] = "Penguins";
                    computerdraw[2] = "Sunrise";
                    computerdraw[3] = "Polar bears";
                    computerdraw[4] = "Sunset";
                    computerdraw[5] = "Antarctica";
                    computerdraw[6] = "";
                    computerdraw[7] = "";
                    computerdraw[8] = "";
                    computerdraw[9] = "";
                }
                #endregion
                #region level18
                if (level == 18)
                {
                    computerdraw[0] = "";
                    computerdraw[1] = "";
                    computerdraw[2] = "      Au Cu S Co H2O";
                    computerdraw[3] = "";
                    computerdraw[4] = "";
                    computerdraw[5] = "";
                    computerdraw[6] = "";
                    computerdraw[7] = "";
                    computerdraw[8] = "";
                    computerdraw[9] = "";
                }
                #endregion
                #region level19
                if (level == 19)
                {
                    computerdraw[0] = "";
                    computerdraw[1] = " 2584, 4181, 6765, 10946, n";
                    computerdraw[2] = "";
                    computerdraw[3] = "    Enter the value for n";
                    computerdraw[4] = "";
                    computerdraw[5] = "       A=4,B=9,X=7,Y=1";
                    computerdraw[6] = "";
                    computerdraw[7] = "";
                    computerdraw[8] = "";
                    computerdraw[9] = "";
                }
                #endregion
                #region level20
                if (level == 20)
                {
                    computerdraw[0] = "";
                    computerdraw[1] = "Required access: 20";
                    computerdraw[2] = "Current level: " + maxaccess;
                    computerdraw[3] = "";
                    computerdraw[4] = "";
                    computerdraw[5] = "Press A to continue";
                    computerdraw[6] = "Press X to increase access";
                    computerdraw[7] = "";
                    computerdraw[8] = "";
                    computerdraw[9] = "";
                }
                #endregion
                #region level21
                if (level == 21)
                {
                    computerdraw[0] = "";
                    computerdraw[1] = "X=5,Y=2,A=0,B=6";
                    computerdraw[2] = "";
                    computerdraw[3] = "Enter dial sequence ";
                    computerdraw[4] = "to reroute traffic";
                    computerdraw[5] = "Inmarsat";
                    computerdraw[6] = "Easter Island";
                    computerdraw[7] = "Malaysia";
                    computerdraw[8] = "";
                    computerdraw[9] = "";
                }
                #endregion
                #region level22
                if (level == 22)
                {
                    computerdraw[0] = " __   __   __   __   __";
                    computerdraw[1] = "|9S| |QH| |3D| |6C| |5H|";
                    computerdraw[2] = "|__| |__| |__| |__| |__|";
                    computerdraw[3] = " ";
                    computerdraw[4] = " __   __   __   __   __";
                    computerdraw[5] = "|AH| |2S| |JC| |6C| |7D|";
                    computerdraw[6] = "|__| |__| |__| |__| |__|";
                    computerdraw[7] = "";
                    computerdraw[8] = "";
                    computerdraw[9] = "";
                }
                #endregion
                #region level23
                if (level == 23)
                {
                    computerdraw[0] = "      _ _ _ _ _  ";
                    // Builds the grid from the five-element arrays file231 to file233 and the
                    // first element of file234. The legend maps 1 to 4 to A, B, X and Y, the same
                    // mapping getpictures2 uses.
                    computerdraw[1] = "     |" + file231[0] + "|" + file231[1] + "|" + file231[2] + "|" + file231[3] + "|" + file231[4] + "| 1 = A";
                    computerdraw[2] = "     |" + file232[0] + "|" + file232[1] + "|" + file232[2] + "|" + file232[3] + "|" + file232[4] + "| 2 = B";
                    computerdraw[3] = "     |" + file233[0] + "|" + file233[1] + "|" + file233[2] + "|" + file233[3] + "|" + file233[4] + "| 3 = X";
                    computerdraw[4] = "     |" + file234[0] + " _ _ _ _| 4 = Y";
                    computerdraw[5] = "";
                    computerdraw[6] = "";
                    computerdraw[7] = "";
                    computerdraw[8] = "";
                    computerdraw[9] = "";
                }
                #endregion
                #region level24
                if (level == 24)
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
                    computerdraw[9] = "";
                }
                #endregion
                #region level25
                if (level == 25)
                {
                    //finale
                    computerdraw[0] = "  ---------------------";
                    computerdraw[1] = " |   HACK COMPLETE     |";
                    computerdraw[2] = " | Final Code Unlocked |";
                    computerdraw[3] = "  --------------------- ";
                    computerdraw[4] = "    Top Hackers:";
                    computerdraw[5] = "    1. PixelFalcon";
                    computerdraw[6] = "    2. QuietOtter";
                    computerdraw[7] = "    3. Amber Lantern";
                    computerdraw[8] = "    4. NorthKettle";
                    computerdraw[9] = "";
                }
                #endregion
            }
            else
            {
                // Outside the puzzle states the screen is cleared, so no level text is typed.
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

        /// <summary>
        /// Turns a non-negative number into a five-button code. It first removes multiples of 720,
        /// then writes the remainder in base 4 with place values 256, 64, 16, 4 and 1, and adds 1
        /// to every digit so each falls in the button range 1 to 4. Example: 1000 becomes 280,
        /// which is 1×256 + 0×64 + 1×16 + 2×4 + 0×1, so the result is {2,1,2,3,1}.
        /// </summary>
        public int[] checkfile92(int magicnumber)
        {
            int[] timecode = new int[5];

            // The digit counters are class fields, left holding the digits after the call. They
            // must be zeroed on every call because the loops below only add to them. A zero or
            // negative input passes every loop unchanged and yields {1,1,1,1,1}.
            code91 = 0;
            code92 = 0;
            code93 = 0;
            code94 = 0;
            code95 = 0;
            do
            {
                if (magicnumber > 719)
                {
                    magicnumber = magicnumber - 720;
                }
            } while (magicnumber > 719);
            // After the first loop the value is below 720, so the 256 place can only be 0, 1 or 2,
            // while each later place holds 0 to 3.
            do
            {
                if (magicnumber > 255)
                {
                    magicnumber = magicnumber - 256;
                    code91++;
                }
            } while (magicnumber > 255);
            do
            {
                if (magicnumber > 63)
                {
                    magicnumber = magicnumber - 64;
                    code92++;
                }
            } while (magicnumber > 63);
            do
            {
                if (magicnumber > 15)
                {
                    magicnumber = magicnumber - 16;
                    code93++;
                }
            } while (magicnumber > 15);
            do
            {
                if (magicnumber > 3)
                {
                    magicnumber = magicnumber - 4;
                    code94++;
                }
            } while (magicnumber > 3);
            do
            {
                if (magicnumber > 0)
                {
                    magicnumber--;
                    code95++;
                }
            } while (magicnumber > 0);

            // The +1 shifts digits 0 to 3 to the button values 1 to 4 that getpictures2
            // recognizes.
            timecode[0] = code91 + 1;
            timecode[1] = code92 + 1;
            timecode[2] = code93 + 1;
            timecode[3] = code94 + 1;
            timecode[4] = code95 + 1;

            return timecode;
        }

        /// <summary>
        /// The level parameter hides the level field. The unlock and answer setup use the solved
        /// level passed in, but nextpage2 reads the field and advances from that value.
        /// </summary>
        public void runwin2(int level)
        {
            // At level 25 nothing is unlocked, but the entry is still cleared and progress is
            // still saved.
            if (level < 25)
            {
                lockedlevels2[(level + 1)] = true;
                // setupanswers2 runs before nextpage2, so the new level's answer is in place when
                // its screen is built.
                setupanswers2((level + 1));
                nextpage2();
            }

            code[0] = 0;
            code[1] = 0;
            code[2] = 0;
            code[3] = 0;
            code[4] = 0;
            resetcode = true;
            playsound = false;

            // Any exception from saving is caught here and goes no further. operationPending is
            // set to true only if saveme2 returns without throwing, which overrides the false that
            // saveme2 sets when it queues a save.
            try
            {
                saveme2();
                operationPending = true;
            }
            catch { }
        }

        /// <summary>
        /// Builds the final code from the first four characters of the gamertag, padded with spaces
        /// when shorter. The result is the sum of the first three character codes plus 1234 times
        /// the fourth, printed with at least five digits. Example: "Ab" becomes 'A','b',' ',' ' =
        /// 65, 98, 32, 32, so 65 + 98 + 32 + 32×1234 = 39683. A sum of 123 would print as 00123.
        /// </summary>
        public string setfinalcode2(string gamertag)
        {
            int[] charcodes = new int[4];
            // PadRight(4) ensures at least four characters, so indices 0 to 3 exist. Any
            // characters after the fourth are ignored.
            char[] letters = gamertag.PadRight(4).ToCharArray();
            charcodes[0] = Convert.ToInt32(letters[0]);
            charcodes[1] = Convert.ToInt32(letters[1]);
            charcodes[2] = Convert.ToInt32(letters[2]);
            charcodes[3] = Convert.ToInt32(letters[3]);

            int value = charcodes[0] + charcodes[1] + charcodes[2] + (charcodes[3] * 1234);

            return value.ToString("0000#");
        }

        /// <summary>
        /// Creates the shared EasyStorage save device, adds it to Components so the game drives it,
        /// and stores it in Global.SaveDevice, which saveme2 and loadme2 read. It must therefore
        /// run before either of them.
        /// </summary>
        public void setsavedevice2()
        {
			EasyStorageSettings.SetSupportedLanguages(Language.English, Language.French, Language.German);
			SharedSaveDevice device = new SharedSaveDevice();
			Components.Add(device);
			// A cancelled selector or a disconnected device both answer Force, so EasyStorage asks
			// for a device again instead of carrying on without one.
			device.DeviceSelectorCanceled += (sender, e) =>
			{
				e.Response = SaveDeviceEventResponse.Force;
			};
			device.DeviceDisconnected += (sender, e) =>
			{
				// We probably want to ensure the device
				// is selected the next time we try
				// to save or load a file
				e.Response = SaveDeviceEventResponse.Force;
			};
			// The DeviceSelected handler is empty, so a selection has no effect here beyond the
			// device being reachable through Global.SaveDevice.
			device.PromptForDevice();
			device.DeviceSelected += (sender, e) =>
			{
			};
			Global.SaveDevice = device;
        }

        /// <summary>
        /// Starts an asynchronous save of the options file only when the device is ready, and the
        /// data written comes from the SaveToDevice2 callback. When the device is not ready,
        /// nothing is saved and operationPending is left unchanged here.
        /// </summary>
        public void saveme2()
        {
            if (Global.SaveDevice.IsReady)
            {
                Global.SaveDevice.SaveAsync(Global.containerName, Global.fileName_options2,
                    SaveToDevice2);

                // operationPending is cleared as soon as the save is queued, not when it finishes.
                operationPending = false;
            }
        }

        /// <summary>
        /// Reads progress only for game 2, and only if the options file exists. The file is
        /// expected to hold maxaccess on the first line, then one true or false line for each of
        /// lockedlevels2[0] to [25]. int.Parse and Boolean.Parse throw on a line in any other form.
        /// </summary>
        public void loadme2(int game)
        {

            if (game == 2)
            {
                //load the options
                if (Global.SaveDevice.FileExists(Global.containerName, Global.fileName_options2))
                {
                    Global.SaveDevice.Load(Global.containerName, Global.fileName_options2,
                        stream =>
                        {
                            using (System.IO.StreamReader reader = new System.IO.StreamReader(stream))
                            {
                                maxaccess = int.Parse(reader.ReadLine());
                                for (int i = 0; i < 26; i++)
                                {
                                    lockedlevels2[i] = Boolean.Parse(reader.ReadLine());
                                }
                            }
                        }
                    );
                    // This runs after the Load call returns. When the file is missing,
                    // operationPending is left as it was.
                    operationPending = false;
                }
            }
        }

        /// <summary>
        /// Puts a button value into the first slot of code that still holds 0, so presses fill the
        /// entry from left to right. Once all five slots are filled, further presses are ignored
        /// until blankoutcode2 or a win clears them. Example: {3,1,0,0,0} with 4 becomes
        /// {3,1,4,0,0}. Passing 0 changes nothing visible, because 0 marks an empty slot.
        /// </summary>
        public void addtocode2(int newcode)
        {
            if (code[0] == 0)
            {
                code[0] = newcode;
            }
            else if (code[1] == 0)
            {
                code[1] = newcode;
            }
            else if (code[2] == 0)
            {
                code[2] = newcode;
            }
            else if (code[3] == 0)
            {
                code[3] = newcode;
            }
            else if (code[4] == 0)
            {
                code[4] = newcode;
            }
        }

        /// <summary>
        /// Random.Next treats min as inclusive and max as exclusive, so (1, 5) yields 1 to 4.
        /// </summary>
        public int getnewrandom2(int min, int max)
        {
            Random r = new Random();

            int newrandom = r.Next(min, max);

            return newrandom;
        }

        /// <summary>
        /// Returns true only when all five entries in code equal fileanswer slot by slot. At level
        /// 3 in trial mode it returns false whatever is entered. For a negative level the
        /// comparison is skipped and the result is true.
        /// </summary>
        public bool checkcode2(int level)
        {
            int i = 0;
            bool wrong = false;

            if (level == 3 && Guide.IsTrialMode) //no payment
            {
                return false;
            }
            else
            {
                if (level >= 0)
                {
                    do
                    {
                        // All five slots are compared even after a mismatch, and any single
                        // difference makes the result false, including an unfilled 0 against a
                        // non-zero answer.
                        if (fileanswer[i] != code[i])
                        {
                            wrong = true;
                        }
                        i++;
                    } while (i < 5);
                }
                
                if (wrong)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Puts the game into gamestate 6 and resets the four-server stage: typing position,
        /// button-A timer, access level, and each server's count, download, warning stage and
        /// timer. It also sets the speed to 50 and each warning maximum back to 1000.
        /// </summary>
        public void restartservers2()
        {
            winservers = false;
            failedservers = false;
            gamestate = 6;
            starttrace = false;
            line = 1;
            textcharacter = 1;
            texttimer = 0;
            currentspeed = 50;
            // These calls pick new random maxtime values. They run before the server counts are
            // zeroed, but the maxwarning values they set are replaced by the 1000 assignments at
            // the end.
            getmaxtimes2(1);
            getmaxtimes2(2);
            getmaxtimes2(3);
            getmaxtimes2(4);
            buttonpressa = true;
            startbuttonpressatimer = false;
            buttonpressatimer = 0;
            accesslevel = 0;
            Aserver = 0;
            Bserver = 0;
            Xserver = 0;
            Yserver = 0;
            downloadedA = 0;
            downloadedB = 0;
            downloadedX = 0;
            downloadedY = 0;
            warningstageA = 0;
            warningstageB = 0;
            warningstageX = 0;
            warningstageY = 0;
            warningtimerA = 0;
            warningtimerB = 0;
            warningtimerX = 0;
            warningtimerY = 0;
            maxwarningA = 1000;
            maxwarningB = 1000;
            maxwarningX = 1000;
            maxwarningY = 1000;
        }

        /// <summary>
        /// Sets server n's random time limit, from 0 to 9999, and its warning limit, which falls by
        /// 100 per server count from 1000 and stays at 200 from a count of 9 upward. For example,
        /// count 3 gives 700, count 8 gives 200 and count 12 gives 200. n is 1 to 4 for A, B, X and
        /// Y, and other values only create rand. The shared rand is created on first use and reused
        /// afterward.
        /// </summary>
        public void getmaxtimes2(int n)
        {
            if (rand == null) rand = new Random();
            if (n == 1) maxtimeA = rand.Next(10000);
            if (n == 2) maxtimeB = rand.Next(10000);
            if (n == 3) maxtimeX = rand.Next(10000);
            if (n == 4) maxtimeY = rand.Next(10000);

            if (n == 1)
            {
                if (Aserver < 9) maxwarningA = (1000 - (Aserver * 100));
                else maxwarningA = 200;
            }
            if (n == 2)
            {
                if (Bserver < 9) maxwarningB = (1000 - (Bserver * 100));
                else maxwarningB = 200;
            }
            if (n == 3)
            {
                if (Xserver < 9) maxwarningX = (1000 - (Xserver * 100));
                else maxwarningX = 200;
            }
            if (n == 4)
            {
                if (Yserver < 9) maxwarningY = (1000 - (Yserver * 100));
                else maxwarningY = 200;
            }
        }

        /// <summary>
        /// Fills currentrandom[0] to [4] with values from 1 to 4, the same range as the button
        /// codes.
        /// </summary>
        public void setupnewanswers2()
        {
            Random r = new Random();

            currentrandom[0] = r.Next(1, 5);
            currentrandom[1] = r.Next(1, 5);
            currentrandom[2] = r.Next(1, 5);
            currentrandom[3] = r.Next(1, 5);
            currentrandom[4] = r.Next(1, 5);

        }
    }
}
