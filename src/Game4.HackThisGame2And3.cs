/*
 * Holds the puzzle logic for two hack modes. Per-level answer tables fill the five-slot fileanswer
 * array, addtocode3 collects the player's button values into code, and checkcode3 compares the two
 * slot by slot. getnexthint3 fills the ten computerdraw rows for the current level and resets the
 * typewriter counters textcharacter, texttimer and line so the new text types out from the start.
 * runwin3 advances after a solved code: in gamestate 2 it unlocks and loads the next level, and in
 * gamestate 6 it rolls a fresh random code through setupnewanswers3 and setupanswers3(50) and
 * raises accesslevel. Answer digits run from 1 to 4, and a zero in a code slot marks it as still
 * empty.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.IO.IsolatedStorage;
using EasyStorage;

namespace HackThisGame
{
        public partial class Game4 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Loads the expected five-slot answer for a level of the second hack into fileanswer.
        /// Level 0 is random, most levels use a fixed table, and level 50 copies the code rolled
        /// into currentrandom. Levels with an empty block (6, 9, 23, 24) and levels with no block
        /// at all (such as 5, 10, 15, 20) leave fileanswer as it was, so whatever the previous call
        /// or restartservers3 wrote there stays in force.
        /// </summary>
        public void setupanswers2(int level)
        {
            if (level == 0)
            {
                // Level 0 rolls a random code through makeanswers2, which also writes its symbol
                // form into login.
                makeanswers2(0);
            }
            // In the fixed tables each slot holds a digit from 1 to 4, and checkcode3 compares it
            // with the matching slot of code.
            if (level == 1)
            {
                fileanswer[0] =  3;
                fileanswer[1] = 1;
                fileanswer[2] = 2;
                fileanswer[3] = 4;
                fileanswer[4] = 4;
            }
            if (level == 2)
            {
                fileanswer[0] = 3;
                fileanswer[1] = 4;
                fileanswer[2] = 2;
                fileanswer[3] = 2;
                fileanswer[4] = 3;
            }
            if (level == 3)
            {
                fileanswer[0] = 1;
                fileanswer[1] = 1;
                fileanswer[2] = 2;
                fileanswer[3] = 1;
                fileanswer[4] = 2;
            }
            if (level == 4)
            {
                fileanswer[0] = 2;
                fileanswer[1] = 1;
                fileanswer[2] = 4;
                fileanswer[3] = 4;
                fileanswer[4] = 3;
            }
            if (level == 6)
            {
            }
            if (level == 7)
            {
                fileanswer[0] = 1;
                fileanswer[1] = 3;
                fileanswer[2] = 2;
                fileanswer[3] = 4;
                fileanswer[4] = 1;
            }
            if (level == 8)
            {
                fileanswer[0] = 2;
                fileanswer[1] = 1;
                fileanswer[2] = 4;
                fileanswer[3] = 3;
                fileanswer[4] = 2;
            }
            if (level == 9)
            {
            }
            if (level == 11)
            {
                fileanswer[0] = 3;
                fileanswer[1] = 1;
                fileanswer[2] = 2;
                fileanswer[3] = 4;
                fileanswer[4] = 3;
            }
            if (level == 12)
            {
                fileanswer[0] = 3;
                fileanswer[1] = 1;
                fileanswer[2] = 4;
                fileanswer[3] = 3;
                fileanswer[4] = 2;
            }
            if (level == 13)
            {
                fileanswer[0] = 4;
                fileanswer[1] = 2;
                fileanswer[2] = 3;
                fileanswer[3] = 1;
                fileanswer[4] = 1;
            }
            if (level == 14)
            {
                fileanswer[0] = 2;
                fileanswer[1] = 4;
                fileanswer[2] = 3;
                fileanswer[3] = 1;
                fileanswer[4] = 4;
            }
            if (level == 16)
            {
                fileanswer[0] = 3;
                fileanswer[1] = 2;
                fileanswer[2] = 1;
                fileanswer[3] = 1;
                fileanswer[4] = 3;
            }
            if (level == 17)
            {
                fileanswer[0] = 1;
                fileanswer[1] = 2;
                fileanswer[2] = 4;
                fileanswer[3] = 3;
                fileanswer[4] = 1;
            }
            if (level == 18)
            {
                fileanswer[0] = 4;
                fileanswer[1] = 2;
                fileanswer[2] = 4;
                fileanswer[3] = 3;
                fileanswer[4] = 3;
            }
            if (level == 19)
            {
                fileanswer[0] = 4;
                fileanswer[1] = 3;
                fileanswer[2] = 3;
                fileanswer[3] = 4;
                fileanswer[4] = 4;
            }
            if (level == 21)
            {
                fileanswer[0] = 1;
                fileanswer[1] = 3;
                fileanswer[2] = 2;
                fileanswer[3] = 2;
                fileanswer[4] = 1;
            }
            if (level == 22)
            {
                fileanswer[0] = 4;
                fileanswer[1] = 3;
                fileanswer[2] = 1;
                fileanswer[3] = 1;
                fileanswer[4] = 2;
            }
            if (level == 23)
            {
            }
            if (level == 24)
            {
            }
            // Level 50 is the server-mode code. setupnewanswers3 must fill currentrandom first,
            // otherwise whatever currentrandom last held is copied.
            if (level == 50)
            {
                fileanswer[0] = currentrandom[0];
                fileanswer[1] = currentrandom[1];
                fileanswer[2] = currentrandom[2];
                fileanswer[3] = currentrandom[3];
                fileanswer[4] = currentrandom[4];
            }			
        }
        /// <summary>
        /// Steps opacity by 3 per call. While fadingIn is set it rises until it reaches 255, and
        /// while fadingOut is set it then falls until it reaches 0. The fade-out waits for the
        /// fade-in, because it only runs once fadingIn is false. Starting from 0, 85 calls bring
        /// opacity to exactly 255 (85 × 3). The 86th call clears fadingIn and, if fadingOut is set,
        /// already takes the first step down in that same call.
        /// </summary>
        public void fade2()
        {
            if (fadingIn)
            {
                if (opacity < 255)
                {
                    // The cast is needed because byte arithmetic in C# yields an int.
                    opacity = (byte)(opacity + 3);
                }
                else
                {
                    fadingIn = false;
                }
            }
            if (fadingOut && !fadingIn)
            {
                if (opacity > 0)
                {
                    opacity = (byte)(opacity - 3);
                }
                else
                {
                    fadingOut = false;
                }
            }
        }
        /// <summary>
        /// Rolls a random five-slot code for file 0 or file 6; any other value changes nothing.
        /// rand is created on first use and kept in the field, so later calls draw from the same
        /// sequence instead of reseeding.
        /// </summary>
        public void makeanswers2(int file)
        {
            if (rand == null) rand = new System.Random();
            if (file == 0)
            {
                // Next(4) gives 0 to 3, so each slot holds 1 to 4, the same range as the fixed
                // answer tables.
                fileanswer[0] = rand.Next(4) + 1;
                fileanswer[1] = rand.Next(4) + 1;
                fileanswer[2] = rand.Next(4) + 1;
                fileanswer[3] = rand.Next(4) + 1;
                fileanswer[4] = rand.Next(4) + 1;
                // For file 0 each digit is mirrored into login as a symbol: 1 '%', 2 '!', 3 '#'
                // and 4 '@'. This gives a parallel string form of the same code.
                for (int i = 0; i < 5; i++)
                {
                    if (fileanswer[i] == 1)
                        login[i] = "%";
                    else if (fileanswer[i] == 2)
                        login[i] = "!";
                    else if (fileanswer[i] == 3)
                        login[i] = "#";
                    else if (fileanswer[i] == 4)
                        login[i] = "@";
                }
            }
            // File 6 rolls the digits only and leaves login untouched.
            if (file == 6)
            {
                fileanswer[0] = rand.Next(4) + 1;
                fileanswer[1] = rand.Next(4) + 1;
                fileanswer[2] = rand.Next(4) + 1;
                fileanswer[3] = rand.Next(4) + 1;
                fileanswer[4] = rand.Next(4) + 1;

            }

        }
        /// <summary>
        /// Reports whether the gamer signed in on the given controller may buy content. The code
        /// treats a null lookup as no gamer at that index and returns false.
        /// </summary>
        public static bool CanPlayerBuyGame2(PlayerIndex player)
        {
            SignedInGamer signedInGamer = Gamer.SignedInGamers[player];
            if (signedInGamer == null)
                return false;

            return signedInGamer.Privileges.AllowPurchaseContent;
        }

        /// <summary>
        /// Fills the ten computerdraw rows for the current level and gamestate, and restarts the
        /// typed-out text from its first character and line.
        /// </summary>
        public void getnexthint3()
        {
            // Resetting these three counters makes the new rows type out from the beginning
            // instead of continuing from where the previous screen stopped.
            textcharacter = 1;
            texttimer = 0;
            line = 1;
            if (gamestate >= 1)
            {
            }
            // At level 25 the final code is recomputed from the gamertag with the third-hack
            // multiplier, before the completion screen is built.
            if (level == 25)
            {
                finalcode = setfinalcode3(gamer, true);
            }
            // Levels get their own screens only from gamestate 2 upward; below that the else
            // branch blanks every row.
            if (gamestate >= 2)
            {

                // Level 0 writes rows 0 to 2 and 4 to 9. Row 3 is not assigned here and keeps what
                // the previous screen put there.
                if (level == 0)
                {
                    computerdraw[0] = ("Please login");
                    computerdraw[1] = ("Username: " + gamer);
                    computerdraw[2] = ("");
                    computerdraw[4] = ("");
                    computerdraw[5] = ("Enter password");
                    computerdraw[6] = ("A = ↓  B = →  X = ←  Y = ↑");
                    computerdraw[7] = ("");
                    computerdraw[8] = ("");
                    computerdraw[9] = ("");
                }
                // Levels 1, 8, 9, 12 to 14, 16, 18, 19 and 24 draw a puzzle on screen. Levels 2,
                // 4, 6, 7, 11, 17 and 23 blank all ten rows.
                if (level == 1)//1
                {
                    computerdraw[0] = "";
                    computerdraw[1] = "                  " + '↑';
                    computerdraw[2] = "        □ A □ B □ A □";
                    computerdraw[3] = "        X   B " + '→' + " B " + '↑' + " X";
                    computerdraw[4] = "        □ A □ Y □ B □";
                    computerdraw[5] = "      " + '→' + " B " + '→' + " X " + '↑' + " Y   Y";
                    computerdraw[6] = "        □ A □ B □ A □";
                    computerdraw[7] = "";
                    computerdraw[8] = "";
                    computerdraw[9] = "";
                }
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
                // Level 3 depends on the trial state: the full game shows a blank screen, while a
                // trial shows a purchase prompt. checkcode3 also rejects every code on level 3 in
                // trial mode, so a trial player cannot pass it.
                if (level == 3)
                {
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
                if (level == 4)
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
                // Levels 5, 10, 15 and 20 are access gates. Each shows the required access next to
                // maxaccess, the highest access level runwin3 has recorded in server mode. Neither
                // answer table has an entry for these levels.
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
                if (level == 7)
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
                if (level == 8)
                {
                    computerdraw[0] = "";
                    computerdraw[1] = "           X " + '<' + " BB";
                    computerdraw[2] = "           A " + '>' + " Y";
                    computerdraw[3] = "           BB " + '<' + " Y";
                    computerdraw[4] = "";
                    computerdraw[5] = "      __ " + '<' + " __ " + '<' + " __ " + '<' + " __";
                    computerdraw[6] = "";
                    computerdraw[7] = "";
                    computerdraw[8] = "";
                    computerdraw[9] = "";

                }
                // setupanswers3 has a level 9 entry, while the level 9 block in setupanswers2 is
                // empty.
                if (level == 9)
                {
                    computerdraw[0] = "     A = Even : B = Odd";
                    computerdraw[1] = "  X = Zero : Y = Negative";
                    computerdraw[2] = "";
                    computerdraw[3] = "          B + B =";
                    computerdraw[4] = "    X - (A * A) =";
                    computerdraw[5] = "    (A + Y) * X =";
                    computerdraw[6] = "          B * B =";
                    computerdraw[7] = "          A + X =";
                    computerdraw[8] = "";
                    computerdraw[9] = "";
                }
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
                // Row 6 appends the string returned by getbinary3, so this screen reflects
                // whatever that method returns at the moment getnexthint3 runs.
                if (level == 12)
                {
                    computerdraw[0] = "";
                    computerdraw[1] = "          A = 0";
                    computerdraw[2] = "          B = 1";
                    computerdraw[3] = "          X = 2";
                    computerdraw[4] = "          Y = 3";
                    computerdraw[5] = "";
                    computerdraw[6] = "        " + getbinary3();
                    computerdraw[7] = "";
                    computerdraw[8] = "";
                    computerdraw[9] = "";
                }
                if (level == 13)
                {
                    computerdraw[0] = "";
                    computerdraw[1] = "   _ A _ _ _ = _ _ _ A _";
                    computerdraw[2] = "";
                    computerdraw[3] = "   _ _ _ _ A = _ A _ _ _";
                    computerdraw[4] = "";
                    computerdraw[5] = "";
                    computerdraw[6] = "";
                    computerdraw[7] = "   A B A Y A = _ _ _ _ _";
                    computerdraw[8] = "";
                    computerdraw[9] = "";
                }
                if (level == 14)
                {
                    computerdraw[0] = "";
                    computerdraw[1] = "            A = Y Y";
                    computerdraw[2] = "          A Y = X";
                    computerdraw[3] = "          Y X = B";
                    computerdraw[4] = "";
                    computerdraw[5] = "";
                    computerdraw[6] = "    _ = _ Y = A _ = _ _ A";
                    computerdraw[7] = "";
                    computerdraw[8] = "";
                    computerdraw[9] = "";
                }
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
                if (level == 16)
                {
                    computerdraw[0] = "";

                    computerdraw[1] = "       T           S";
                    computerdraw[2] = "       U           T";
                    computerdraw[3] = "       V           U";
                    computerdraw[4] = "       W           V";
                    computerdraw[5] = "       X     A  A  W";
                    computerdraw[6] = "      ---------------";


                    computerdraw[7] = "";
                    computerdraw[8] = "";
                    computerdraw[9] = "";
                }
                if (level == 17)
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
                if (level == 18)
                {
                    computerdraw[0] = "";
                    computerdraw[1] = "     Socraties: Y A X B";
                    computerdraw[2] = "        Sartre: A B";
                    computerdraw[3] = "         Plato: A Y";
                    computerdraw[4] = "     Augustine: A Y Y X B";
                    computerdraw[5] = "";
                    computerdraw[6] = "      Rousseau:";
                    computerdraw[7] = "";
                    computerdraw[8] = "";
                    computerdraw[9] = "";
                }
                if (level == 19)
                {
                    computerdraw[0] = "";
                    computerdraw[1] = "    YBAXY [AXYYB] BAYBX";
                    computerdraw[2] = "";
                    computerdraw[3] = "    XBYBY [YAXYY] BBAYA";
                    computerdraw[4] = "";
                    computerdraw[5] = "";
                    computerdraw[6] = "    BAXYA [     ] XYABX";
                    computerdraw[7] = "";
                    computerdraw[8] = "";
                    computerdraw[9] = "";
                }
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
                // Levels 21 and 22 choose their rows by comparing tint with four exact colors:
                // green, red, blue and yellow. Color equality compares all four channels. A tint
                // with a different alpha, or any other color, matches none of them, and the rows
                // then keep their previous text.
                if (level == 21)
                {
                    if (tint == new Color(0, 255, 0))
                    {
                        computerdraw[0] = "";
                        computerdraw[1] = "";
                        computerdraw[2] = "         B Y A B B";
                        computerdraw[3] = "";
                        computerdraw[4] = "";
                        computerdraw[5] = "";
                        computerdraw[6] = "";
                        computerdraw[7] = "";
                        computerdraw[8] = "";
                        computerdraw[9] = "";
                    }
                    if (tint == new Color(255, 0, 0))
                    {
                        computerdraw[0] = "";
                        computerdraw[1] = "";
                        computerdraw[2] = "         X B X B A";
                        computerdraw[3] = "";
                        computerdraw[4] = "";
                        computerdraw[5] = "";
                        computerdraw[6] = "";
                        computerdraw[7] = "";
                        computerdraw[8] = "";
                        computerdraw[9] = "";

                    }
                    if (tint == new Color(0, 0, 255))
                    {
                        computerdraw[0] = "";
                        computerdraw[1] = "";
                        computerdraw[2] = "         X Y B B Y";
                        computerdraw[3] = "";
                        computerdraw[4] = "";
                        computerdraw[5] = "";
                        computerdraw[6] = "";
                        computerdraw[7] = "";
                        computerdraw[8] = "";
                        computerdraw[9] = "";

                    }
                    if (tint == new Color(255, 255, 0))
                    {
                        computerdraw[0] = "";
                        computerdraw[1] = "";
                        computerdraw[2] = "         A X X A Y";
                        computerdraw[3] = "";
                        computerdraw[4] = "";
                        computerdraw[5] = "";
                        computerdraw[6] = "";
                        computerdraw[7] = "";
                        computerdraw[8] = "";
                        computerdraw[9] = "";

                    }
                }
                // Level 22 uses the same row 2 for every tint and varies only the single letter on
                // row 5.
                if (level == 22)
                {
                    if (tint == new Color(0, 255, 0))
                    {
                        computerdraw[0] = "";
                        computerdraw[1] = "";
                        computerdraw[2] = "         X B A Y A";
                        computerdraw[3] = "";
                        computerdraw[4] = "";
                        computerdraw[5] = "             B";
                        computerdraw[6] = "";
                        computerdraw[7] = "";
                        computerdraw[8] = "";
                        computerdraw[9] = "";
                    }
                    if (tint == new Color(255, 0, 0))
                    {
                        computerdraw[0] = "";
                        computerdraw[1] = "";
                        computerdraw[2] = "         X B A Y A";
                        computerdraw[3] = "";
                        computerdraw[4] = "";
                        computerdraw[5] = "             A";
                        computerdraw[6] = "";
                        computerdraw[7] = "";
                        computerdraw[8] = "";
                        computerdraw[9] = "";

                    }
                    if (tint == new Color(0, 0, 255))
                    {
                        computerdraw[0] = "";
                        computerdraw[1] = "";
                        computerdraw[2] = "         X B A Y A";
                        computerdraw[3] = "";
                        computerdraw[4] = "";
                        computerdraw[5] = "             Y";
                        computerdraw[6] = "";
                        computerdraw[7] = "";
                        computerdraw[8] = "";
                        computerdraw[9] = "";

                    }
                    if (tint == new Color(255, 255, 0))
                    {
                        computerdraw[0] = "";
                        computerdraw[1] = "";
                        computerdraw[2] = "         X B A Y A";
                        computerdraw[3] = "";
                        computerdraw[4] = "";
                        computerdraw[5] = "             X";
                        computerdraw[6] = "";
                        computerdraw[7] = "";
                        computerdraw[8] = "";
                        computerdraw[9] = "";

                    }
                }
                if (level == 23)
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
                // Level 24 lays out two rows of five cells. Row 1 pairs file241[i] with
                // file242[i], and row 2 pairs file243[i] with file244[i], so each of those arrays
                // needs at least five entries.
                if (level == 24)
                {
                    computerdraw[0] = "";
                    computerdraw[1] = "   |" + file241[0] + " " + file242[0] + "|" + file241[1] + " " + file242[1] + "|" + file241[2] + " " + file242[2] + "|" + file241[3] + " " + file242[3] + "|" + file241[4] + " " + file242[4] + "|";
                    computerdraw[2] = "   |" + file243[0] + " " + file244[0] + "|" + file243[1] + " " + file244[1] + "|" + file243[2] + " " + file244[2] + "|" + file243[3] + " " + file244[3] + "|" + file243[4] + " " + file244[4] + "|";
                    computerdraw[3] = "";
                    computerdraw[4] = "           + - +";
                    computerdraw[5] = "";
                    computerdraw[6] = " A = 1  B = 2  X = 3  Y = 4";
                    computerdraw[7] = "";
                    computerdraw[8] = "";
                    computerdraw[9] = "";
                }
                // Level 25 is the completion screen; the code it refers to is finalcode, set near
                // the top of this method.
                if (level == 25)
                {
                    computerdraw[0] = "  ---------------------";
                    computerdraw[1] = " |   HACK COMPLETE     |";
                    computerdraw[2] = " | Final Code Unlocked |";
                    computerdraw[3] = "  --------------------- ";
                    computerdraw[4] = "    Top Hackers:";
                    computerdraw[5] = "    1. Night Cipher";
                    computerdraw[6] = "    2. Quiet Packet 42";
                    computerdraw[7] = "    3. Silver Relay";
                    computerdraw[8] = "";
                    computerdraw[9] = "";
                }


            }
            else
            {
                // Below gamestate 2 all ten rows are cleared, whatever the level.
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
        /// Splits a number into five base-4 digits, each stored plus one so they fall in 1 to 4
        /// like answer digits. The input is first reduced below 720 by subtracting 720 repeatedly.
        /// Repeated subtraction of 256, 64, 16, 4 and 1 then counts each digit into the fields
        /// code91 to code95, which are reset first and keep the raw counts after return. Example:
        /// 700 gives counts 2, 2, 3, 3, 0 and the result {3, 3, 4, 4, 1}. The first slot never
        /// exceeds 3, and an input of zero or less gives {1, 1, 1, 1, 1}.
        /// </summary>
        public int[] checkfile93(int magicnumber)
        {
            int[] timecode = new int[5];
            code91 = 0;
            code92 = 0;
            code93 = 0;
            code94 = 0;
            code95 = 0;
            // Values up to 719 pass unchanged; 1500 becomes 780 and then 60.
            while (magicnumber > 719)
            {
                magicnumber = magicnumber - 720;
            }
            while (magicnumber > 255)
            {
                magicnumber = magicnumber - 256;
                code91 = code91 + 1;
            }

            while (magicnumber > 63)
            {
                magicnumber = magicnumber - 64;
                code92 = code92 + 1;
            }

            while (magicnumber > 15)
            {
                magicnumber = magicnumber - 16;
                code93 = code93 + 1;
            }

            while (magicnumber > 3)
            {
                magicnumber = magicnumber - 4;
                code94 = code94 + 1;
            }

            while (magicnumber > 0)
            {
                magicnumber = magicnumber - 1;
                code95 = code95 + 1;
            }

            timecode[0] = code91 + 1;
            timecode[1] = code92 + 1;
            timecode[2] = code93 + 1;
            timecode[3] = code94 + 1;
            timecode[4] = code95 + 1;
            return timecode;

        }
        /// <summary>
        /// Advances the game after a solved code. In gamestate 2 it unlocks and loads the next
        /// level, and in gamestate 6 it rolls a new random server code and raises the access level.
        /// Both branches zero code, set resetcode and try to save. Any other gamestate does
        /// nothing.
        /// </summary>
        public void runwin3(int level)
        {
            if (gamestate == 2)
            {
                // Level 25 is the last level. Below it, the next entry of lockedlevels3 is set,
                // which needs the array to reach index 25.
                if (level < 25)
                {
                    lockedlevels3[level + 1] = true;
                    // The next level's answers replace fileanswer before nextpage3 is called.
                    setupanswers3(level + 1);
                    nextpage3();
                }
                // Setting every slot to zero empties the entry, since addtocode3 treats zero as a
                // free slot.
                code[0] = 0;
                code[1] = 0;
                code[2] = 0;
                code[3] = 0;
                code[4] = 0;
                resetcode = true;
                playsound = false;
                // An exception from saveme3 is swallowed, and operationPending is then left unset,
                // so play continues without that save.
                try
                {
                    saveme3();
                    operationPending = true;
                }
                catch
                {
                }
            }
            else if (gamestate == 6)
            {
                soundBank.PlayCue("cllick");
                winservers = false;
                gamestate = 6;
                // restartservers3 zeroes fileanswer and clears starttrace. For that reason the
                // trace is switched back on after it and the new answers are loaded after it;
                // calling it later would wipe the fresh code.
                restartservers3();
                starttrace = true;

                // A new random code goes into currentrandom, and setupanswers3(50) copies it into
                // fileanswer, so these two calls must stay in this order.
                setupnewanswers3();
                setupanswers3(50);
                // accesslevel rises by one for each solved server code and is compared below with
                // maxaccess and the stop limits.
                accesslevel++;
                supercomputerdisplay = 0;
                blankoutcode3(false);
                textcharacter = 1;
                texttimer = 0;
                line = 1;
                // restartservers3 has just set gamestate to 6 and winservers to false, so this
                // block runs on every server win.
                if (gamestate == 6 && !winservers)
                {
                    // A new best is stored in maxaccess and saved straight away, outside the try
                    // used further down.
                    if (accesslevel > maxaccess)
                    {
                        maxaccess = accesslevel;
                        saveme3();
                        operationPending = true;
                    }
                    // The run ends once accesslevel reaches the smaller of stopatnumber and 25.
                    // With stopatnumber 30 it ends at 25; with stopatnumber 10 it ends at 10.
                    if (accesslevel >= stopatnumber)
                    {
                        winservers = true;
                        soundBank.PlayCue("success");
                    }
                    else if (accesslevel >= 25)
                    {
                        winservers = true;
                        soundBank.PlayCue("success");
                    }

                }

                // Same reset as the gamestate 2 branch: the entry is cleared and a save is
                // attempted, with failures ignored.
                code[0] = 0;
                code[1] = 0;
                code[2] = 0;
                code[3] = 0;
                code[4] = 0;
                resetcode = true;
                playsound = false;
                try
                {
                    saveme3();
                    operationPending = true;
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Derives a numeric final code from the first four characters of the gamertag. The first
        /// three character codes are added to the fourth multiplied by 1234, or by 3212 when hack3
        /// is set. PadRight(4) fills short tags with spaces (code 32), and characters after the
        /// fourth are ignored. Example: "AB" with hack3 gives 65 + 66 + 32 + 32 × 3212 = 102947. A
        /// null gamertag makes PadRight throw.
        /// </summary>
        public string setfinalcode3(string gamertag, bool hack3)
        {
            int[] charcodes = new int[4];

            int value;

            char[] letters = gamertag.PadRight(4).ToCharArray();
            charcodes[0] = Convert.ToInt32(letters[0]);
            charcodes[1] = Convert.ToInt32(letters[1]);
            charcodes[2] = Convert.ToInt32(letters[2]);
            charcodes[3] = Convert.ToInt32(letters[3]);
            if (!hack3)
                value = charcodes[0] + charcodes[1] + charcodes[2] + (charcodes[3] * 1234);
            else
                value = charcodes[0] + charcodes[1] + charcodes[2] + (charcodes[3] * 3212);

            // The custom format pads short values with leading zeros; longer values print in full.
            return value.ToString("0000#");

        }
        /// <summary>
        /// Puts a pressed button value into the first code slot that still holds zero. Once all
        /// five slots are non-zero, further presses are dropped until something clears code, as
        /// runwin3 does. Example: with code {2, 4, 0, 0, 0}, a press of 3 gives {2, 4, 3, 0, 0}.
        /// </summary>
        public void addtocode3(int newcode)
        {
            // On level 11 each press also restarts the typed-out text.
            if (level == 11)
            {
                textcharacter = 1;
                texttimer = 0;
                line = 1;
            }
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
        /// Returns a value from min up to, but not including, max, drawn from a Random created for
        /// this call.
        /// </summary>
        public int getnewrandom3(int min, int max)
        {
            Random rnd = new Random();
            int newrandom = rnd.Next(min, max);
            return newrandom;

        }
        /// <summary>
        /// Returns true only when all five slots of code equal those of fileanswer. answer is set
        /// by any mismatch, so a single wrong slot makes the result false. A negative level skips
        /// the comparison and returns true.
        /// </summary>
        public bool checkcode3(int level)
        {
            int i = 0;
            bool answer = false;
            
            // The trial check comes before any comparison, so on level 3 in a trial even a
            // matching code fails, in line with the purchase prompt getnexthint3 shows there.
            if (level == 3 && Guide.IsTrialMode)
            {
                return false;
            }
            else
            {
                if (level >= 0)
                {
                    // The do-while visits indexes 0 to 4, so both arrays need at least five
                    // entries.
                    do
                    {
                        if (fileanswer[i] != code[i])
                        {
                            answer = true;
                        }
                        i = i + 1;
                    }
                    while (i < 5);
                }
                if (answer)
                    return false;
                return true;
            }
        }
        /// <summary>
        /// Resets server-mode state: gamestate 6, no win, trace off, text counters back to the
        /// start and fileanswer zeroed. A caller that needs a live code must load answers
        /// afterwards, as runwin3 does with setupanswers3(50).
        /// </summary>
        public void restartservers3()
        {
            supercomputerdisplay = 0;
            winservers = false;
            gamestate = 6;
            starttrace = false;
            line = 1;
            textcharacter = 1;
            texttimer = 0;
            fileanswer[0] = 0;
            fileanswer[1] = 0;
            fileanswer[2] = 0;
            fileanswer[3] = 0;
            fileanswer[4] = 0;
        }

        /// <summary>
        /// Fills currentrandom with five digits from 1 to 4, since Next(1, 5) excludes 5. A fresh
        /// Random is made on each call, and setupanswers3(50) or setupanswers2(50) then copies the
        /// digits into fileanswer.
        /// </summary>
        public void setupnewanswers3()
        {
            Random rnd = new Random();
            currentrandom[0] = rnd.Next(1, 5);
            currentrandom[1] = rnd.Next(1, 5);
            currentrandom[2] = rnd.Next(1, 5);
            currentrandom[3] = rnd.Next(1, 5);
            currentrandom[4] = rnd.Next(1, 5);
        }
        /// <summary>
        /// Third-hack counterpart of setupanswers2, with its own tables. The blocks for levels 0,
        /// 12, 23 and 24 are empty, and levels such as 5, 10, 15, 20 and 25 have no block, so in
        /// those cases fileanswer keeps its previous contents. runwin3 calls this with the next
        /// level in gamestate 2 and with 50 in server mode.
        /// </summary>
        public void setupanswers3(int level)
        {
            if (level == 0)
            {
            }
            if (level == 1)
            {
                fileanswer[0] = 2;
                fileanswer[1] = 3;
                fileanswer[2] = 4;
                fileanswer[3] = 2;
                fileanswer[4] = 1;
            }
            if (level == 2)
            {
                fileanswer[0] = 1;
                fileanswer[1] = 4;
                fileanswer[2] = 3;
                fileanswer[3] = 4;
                fileanswer[4] = 1;
            }
            if (level == 3)
            {
                fileanswer[0] = 2;
                fileanswer[1] = 4;
                fileanswer[2] = 2;
                fileanswer[3] = 1;
                fileanswer[4] = 2;
            }
            if (level == 4)
            {
                fileanswer[0] = 4;
                fileanswer[1] = 2;
                fileanswer[2] = 2;
                fileanswer[3] = 1;
                fileanswer[4] = 2;
            }
            if (level == 6)
            {
                fileanswer[0] = 4;
                fileanswer[1] = 1;
                fileanswer[2] = 2;
                fileanswer[3] = 3;
                fileanswer[4] = 4;
            }
            if (level == 7)
            {
                fileanswer[0] = 4;
                fileanswer[1] = 2;
                fileanswer[2] = 1;
                fileanswer[3] = 2;
                fileanswer[4] = 3;
            }
            if (level == 8)
            {
                fileanswer[0] = 3;
                fileanswer[1] = 2;
                fileanswer[2] = 2;
                fileanswer[3] = 4;
                fileanswer[4] = 1;
            }
            if (level == 9)
            {
                fileanswer[0] = 1;
                fileanswer[1] = 4;
                fileanswer[2] = 3;
                fileanswer[3] = 2;
                fileanswer[4] = 1;
            }
            if (level == 11)
            {
                fileanswer[0] = 3;
                fileanswer[1] = 1;
                fileanswer[2] = 2;
                fileanswer[3] = 4;
                fileanswer[4] = 3;
            }
            if (level == 12)
            {
            }
            if (level == 13)
            {
                fileanswer[0] = 4;
                fileanswer[1] = 1;
                fileanswer[2] = 1;
                fileanswer[3] = 2;
                fileanswer[4] = 1;
            }
            if (level == 14)
            {
                fileanswer[0] = 2;
                fileanswer[1] = 3;
                fileanswer[2] = 1;
                fileanswer[3] = 4;
                fileanswer[4] = 4;
            }
            if (level == 16)
            {
                fileanswer[0] = 4;
                fileanswer[1] = 1;
                fileanswer[2] = 2;
                fileanswer[3] = 2;
                fileanswer[4] = 3;
            }
            if (level == 17)
            {
                fileanswer[0] = 1;
                fileanswer[1] = 2;
                fileanswer[2] = 1;
                fileanswer[3] = 4;
                fileanswer[4] = 3;
            }
            if (level == 18)
            {
                fileanswer[0] = 4;
                fileanswer[1] = 4;
                fileanswer[2] = 2;
                fileanswer[3] = 1;
                fileanswer[4] = 4;
            }
            if (level == 19)
            {
                fileanswer[0] = 3;
                fileanswer[1] = 3;
                fileanswer[2] = 2;
                fileanswer[3] = 1;
                fileanswer[4] = 2;
            }
            if (level == 21)
            {
                fileanswer[0] = 1;
                fileanswer[1] = 4;
                fileanswer[2] = 3;
                fileanswer[3] = 4;
                fileanswer[4] = 2;
            }
            if (level == 22)
            {
                fileanswer[0] = 4;
                fileanswer[1] = 1;
                fileanswer[2] = 2;
                fileanswer[3] = 3;
                fileanswer[4] = 2;
            }
            if (level == 23)
            {
            }
            if (level == 24)
            {
            }
            // Level 50 copies the code rolled by setupnewanswers3.
            if (level == 50)
            {
                fileanswer[0] = currentrandom[0];
                fileanswer[1] = currentrandom[1];
                fileanswer[2] = currentrandom[2];
                fileanswer[3] = currentrandom[3];
                fileanswer[4] = currentrandom[4];
            }			
		}
    }
}
