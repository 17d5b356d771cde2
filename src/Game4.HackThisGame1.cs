/*
 * Holds the puzzle, save and trace-map logic of the game, all working on fields shared across the
 * partial Game4 class. A code is five slots in code[], filled left to right by addtocode1 with
 * values 1 to 4, which getpictures1 shows as the A, B, X and Y buttons; 0 means an empty slot.
 * checkcode1 compares the entry with the login answer on level 0 or with fileanswer on later
 * levels. runwin1 marks the next level in lockedlevels1, loads its answer with setupanswers1,
 * moves there through nextpage1 and saves; each page change clears the entry with blankoutcode1
 * and refills the ten text rows of computerdraw through getnexthint1, which computertext1 types
 * out one character at a time. saveme1 and loadme1 store maxaccess and the level flags through the
 * EasyStorage device that setsavedevice1 must create first, while restartmap1 and setupmap1 build
 * a 99-segment map that addtopoint1 traces step by step, loading random codes into fileanswer as
 * segments are passed.
 */
#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using EasyStorage;
using System.IO;
#endregion
namespace HackThisGame
{
    public partial class Game4 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// One generator shared by every call of getnewrandom1, so successive map points draw from
        /// a single sequence instead of each call building its own Random.
        /// </summary>
        private static readonly Random randomGenerator = new Random();

        #region functions

        /// <summary>
        /// Moves forward one page only when the current level is below the last page (25) and the
        /// flag for the following level in lockedlevels1 is true; otherwise nothing changes, not
        /// even the entry or the hint text.
        /// </summary>
        public void nextpage1()
        {
            if (level < 25)
            {
                // level + 1 is at most 25 here, so lockedlevels1 needs at least 26 entries.
                if (lockedlevels1[level +1])
                {
                    // The level is raised before the refresh calls because getnexthint1 picks its
                    // text from the new value, and clearing the entry means the new page starts
                    // with five empty slots and blank entry pictures.
                    level++;
                    blankoutcode1();
                    getnexthint1();
                }
            }
        }
        /// <summary>
        /// Steps back one level, or from level 0 switches gamestate to 1 instead; either way the
        /// entry is cleared and the hint text reloaded.
        /// </summary>
        public void previouspage1()
        {
            if (level > 0)
                level--;
            else
                gamestate = 1;
            // When gamestate has just become 1, getnexthint1 fills all ten rows with empty
            // strings, so leaving level 0 leaves no text on screen.
            blankoutcode1();
            getnexthint1();
        }
        /// <summary>
        /// Translates the ten digit slots into button textures: slots 0 to 4 come from the player's
        /// entry in code and slots 5 to 9 from the expected answer in fileanswer, read at index i -
        /// 5. Values 1, 2, 3 and 4 map to buttonA, buttonB, buttonX and buttonY; a 0 or any other
        /// value leaves that slot's texture as it was, which after blankoutcode1 is blank for the
        /// entry slots. Example: code {2, 0, 0, 0, 0} sets slot 0 to buttonB and keeps slots 1 to 4
        /// unchanged.
        /// </summary>
        public void getpictures1()
        {
            int i = 0;
            do
            {
                if (i < 5)
                {
                    //Edit code to answer pictures
                    if(code[i] == 1)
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
                    //Edit answer to answer pictures
                    if (fileanswer[i-5] == 1)
                    {
                        answerpicture[i] = buttonA;
                    }
                    if (fileanswer[i-5] == 2)
                    {
                        answerpicture[i] = buttonB;
                    }
                    if (fileanswer[i-5] == 3)
                    {
                        answerpicture[i] = buttonX;
                    }
                    if (fileanswer[i-5] == 4)
                    {
                        answerpicture[i] = buttonY;
                    }
                }
                i++;
            } while (i < 10);
        }
        /// <summary>
        /// Resets only the five entry slots, both their textures and their digits; the answer
        /// pictures in slots 5 to 9 and fileanswer stay untouched. Zero marks a slot as empty,
        /// which addtocode1 relies on to find the next free slot.
        /// </summary>
        public void blankoutcode1()
        {
            answerpicture[0] = blank;
            answerpicture[1] = blank;
            answerpicture[2] = blank;
            answerpicture[3] = blank;
            answerpicture[4] = blank;
         
            //Blank out code
            code[0] = 0;
            code[1] = 0;
            code[2] = 0;
            code[3] = 0;
            code[4] = 0;
        }

        /// <summary>
        /// Draws the first charactertotype characters of typethis on text row line, giving a
        /// typewriter effect when the count is raised over successive frames. It returns false once
        /// the count exceeds the string length, which marks the row as fully shown, and true for
        /// every count from 1 up to the full length. It draws straight through spriteBatch, so it
        /// must be called between that batch's Begin and End.
        /// </summary>
        public bool computertext1(int charactertotype, string typethis, int line)
        {
            int i = 0;
            int length = typethis.Length;

            // For an empty string any count of 1 or more returns here without drawing.
            if (charactertotype > length)
                return false;
            //Put text into char array
            char[] characterArray = typethis.ToCharArray();
            //Create new char array
            char[] setArray = new char[charactertotype];

            //Print out char array using [charactertotype]
            do
            {
                // The do-while copies at least one character, so charactertotype must be at least
                // 1.
                setArray[i] = characterArray[i];
                i++;
            } while (i < charactertotype);

            //Check to see if next character is a space, don't play beep sound
            if (Char.IsWhiteSpace(characterArray[charactertotype - 1]))
            {

            }
            else
            {
                //Check to see if max character is equal to hint length, don't play beep sound; if game state is 2 only play on hint level
                if (charactertotype < length)
                {
                    // The beep is skipped for a whitespace character, for the last character
                    // (count equal to length), and on level 0 while gamestate is 2. Example:
                    // "Please login" has 12 characters; count 3 draws "Ple" and beeps, count 7
                    // ends on the space and stays silent, and count 12 draws the whole row
                    // silently.
                    if(level > 0 || gamestate != 2)
                        soundBank.PlayCue("beep1");
                }
            }
            //Turn char array into string

            string newstring = new string(setArray);
            // gamestate 0 uses computerfont2 with rows 20 pixels apart, every other state uses
            // computerfont with rows 35 apart, both at x 100 and y = 100 + line * spacing, so row
            // 1 lands at y 120 or 135.
            if (gamestate == 0)
                spriteBatch.DrawString(computerfont2, newstring, new Vector2(100, 100 + line * 20), Color.Chartreuse, 0, Vector2.Zero, 1f, SpriteEffects.None, 1);
            else
                spriteBatch.DrawString(computerfont, newstring, new Vector2(100, 100 + line * 35), Color.Chartreuse, 0, Vector2.Zero, 1f, SpriteEffects.None, 1);

            return true;
        }
        /// <summary>
        /// Resets the typing state so the new text starts from the first character of row 1, then
        /// refills computerdraw for the current level. Text is chosen only when gamestate is at
        /// least 2; below that every row is emptied. Each level branch writes all ten rows, so
        /// nothing from the previous page survives, while a level outside 0 to 25 matches no branch
        /// and leaves the previous rows in place.
        /// </summary>
        public void getnexthint1()
        {
            textcharacter = 1;
            texttimer = 0;
            line = 1;
            //Intro
            string logintext = "3Ht3F83";

            // From gamestate 1 upward the gamertag of the signed-in gamer at index playerplayer is
            // read; any exception during that lookup falls back to the text User.
            if(gamestate >= 1)
            {
                try
                {
                    gamer = SignedInGamer.SignedInGamers[playerplayer].Gamertag;
                }
                catch
                {
                    gamer = "User";
                }
            }
           
            if (gamestate >= 2)
            {
                //Login
                if (level == 0)
                {
                    // Row 3 shows the five O or X marks that checkcode1 writes into login after a
                    // level 0 attempt.
                    computerdraw[0] = "Please login";
                    computerdraw[1] = "";
                    computerdraw[2] = "Username: " + gamer;
                    computerdraw[3] = login[0] + " " + login[1] + " " + login[2] + " " + login[3] + " " + login[4];
                    computerdraw[4] = "";
                    computerdraw[5] = "";
                    computerdraw[6] = "";
                    computerdraw[7] = "";
                    computerdraw[8] = "";
                    computerdraw[9] = "";
                }
                // Each puzzle page shows a clue whose answer setupanswers1 holds under the same
                // level number.
                if (level == 1)
                {
                    computerdraw[0] = "";
                    computerdraw[1] = "key: 5 8 19 2 1";
                    computerdraw[2] = "";
                    computerdraw[3] = "A X A Y B X X Y A B Y";
                    computerdraw[4] = "X X Y A Y X A B B A Y";
                    computerdraw[5] = "Y A A B Y A X Y Y X A";
                    computerdraw[6] = "";
                    computerdraw[7] = "";
                    computerdraw[8] = "";
                    computerdraw[9] = "";

                }
                if (level == 2)
                {
                    computerdraw[0] = "Roses are red";
                    computerdraw[1] = "Violets are blue";
                    computerdraw[2] = "Honey is yellow";
                    computerdraw[3] = "Grass is green";
                    computerdraw[4] = "Apples are red too";
                    computerdraw[5] = "";
                    computerdraw[6] = "";
                    computerdraw[7] = "";
                    computerdraw[8] = "";
                    computerdraw[9] = "";
                }
                if (level == 3)
                {
                    // The trial check decides between the puzzle and a purchase prompt; checkcode1
                    // likewise rejects every level 3 entry in trial mode.
                    if (!Guide.IsTrialMode)
                    {
                        computerdraw[0] = "                    ___ ";
                        computerdraw[1] = "  P l _ _          |   |";
                        computerdraw[2] = "                       |";
                        computerdraw[3] = "     _-_ o _           |";
                        computerdraw[4] = "                       |";
                        computerdraw[5] = "                      ---";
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
                    computerdraw[1] = " _ Marks the Spot";
                    computerdraw[2] = " _ Male exclusive chromosome";
                    computerdraw[3] = " _ -Men";
                    computerdraw[4] = " _ Blood type with B antigen";
                    computerdraw[5] = " _ Alpha";
                    computerdraw[6] = "";
                    computerdraw[7] = "";
                    computerdraw[8] = "";
                    computerdraw[9] = "";
                }
                if (level == 5)
                {
                    // Levels 5, 10, 15 and 20 are access gates rather than puzzles: they show the
                    // stored maxaccess beside the required value, and setupanswers1 defines no
                    // answer for them.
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
                    computerdraw[0] = "---Y---Y---A---Y---A---";
                    computerdraw[1] = "---A---B---X---X---B---";
                    computerdraw[2] = "---X---A---Y---B---X---";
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
                    computerdraw[0] = "Key: +3";
                    computerdraw[1] = "";
                    computerdraw[2] = "         ---------";
                    computerdraw[3] = "        |D A E B B|";
                    computerdraw[4] = "         ---------";
                    computerdraw[5] = "";
                    computerdraw[6] = "";
                    computerdraw[7] = "";
                    computerdraw[8] = "";
                    computerdraw[9] = "";
                }
                if (level == 8)
                {
                    computerdraw[0] = "";
                    computerdraw[1] = "X hates B";
                    computerdraw[2] = "A loves Y";
                    computerdraw[3] = "Y has a twin";
                    computerdraw[4] = "X likes to be first";
                    computerdraw[5] = "";
                    computerdraw[6] = "";
                    computerdraw[7] = "";
                    computerdraw[8] = "";
                    computerdraw[9] = "";
                }
                if (level == 9)
                {
                    computerdraw[0] = "Schedule:";
                    computerdraw[1] = "";
                    computerdraw[2] = "Go to breakfast at 9:00";
                    computerdraw[3] = "Pick up clothes at 6:00";
                    computerdraw[4] = "Go to lunch at 12:00";
                    computerdraw[5] = "Pick up milk at 9:00";
                    computerdraw[6] = "Meet client at 3:00";
                    computerdraw[7] = "";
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
                    
                    computerdraw[1] = "-- --- .-. ... .  ";
                    computerdraw[2] = "-.-. --- -.. .";
                    computerdraw[3] = "";
                    computerdraw[4] = "  .-  -..-  .-  -...  -.--";
                    computerdraw[5] = "";
                    computerdraw[6] = "";
                    computerdraw[7] = "";
                    computerdraw[8] = "";
                    computerdraw[9] = "";
                }
                if (level == 12)
                {
                    
                    computerdraw[0] = "Key:";
                    computerdraw[1] = " ----------- ";
                    computerdraw[2] = "| A + A = B |";
                    computerdraw[3] = "| X + A = Y |";
                    computerdraw[4] = "| B - Y = X |";
                    computerdraw[5] = " -----------";
                    computerdraw[6] = "";
                    computerdraw[7] = "(B-X):(A+X):(A-X):(B-A):(Y+X)";
                    computerdraw[8] = "";
                    computerdraw[9] = "";
                }
                if (level == 13)
                {
                    computerdraw[0] = "";
                    computerdraw[1] = "Good Luck!";
                    computerdraw[2] = "Tllw Ofxp!";
                    computerdraw[3] = "";
                    computerdraw[4] = "Y : B : Y : C : C";
                    computerdraw[5] = "";
                    computerdraw[6] = "";
                    computerdraw[7] = "";
                    computerdraw[8] = "";
                    computerdraw[9] = "";
                }
                if (level == 14)
                {
                    computerdraw[0] = "";
                    computerdraw[1] = "";
                    computerdraw[2] = "|24|21|05|26|18|";
                    computerdraw[3] = "|13|24|08|16|12|";
                    computerdraw[4] = "|04|15|01|04|05|";
                    computerdraw[5] = "|17|06|19|25|20|";
                    computerdraw[6] = "|14|09|03|07|01|";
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
                    computerdraw[0] = "File debug error: QWERTY";
                    computerdraw[1] = "";
                    computerdraw[2] = "Ngx fttr q atnwgqkr zg";
                    computerdraw[3] = "lgsct ziol hxmmst";
                    computerdraw[4] = "";
                    computerdraw[5] = "W : N : N : W : Q";
                    computerdraw[6] = "";
                    computerdraw[7] = "";
                    computerdraw[8] = "";
                    computerdraw[9] = "";
                }
                if (level == 17)
                {
                    computerdraw[0] = "";
                    computerdraw[1] = "To do:";
                    computerdraw[2] = "";
                    computerdraw[3] = "Shower";
                    computerdraw[4] = "Stores";
                    computerdraw[5] = "Lawn";
                    computerdraw[6] = "Shop";
                    computerdraw[7] = "Movie";
                    computerdraw[8] = "";
                    computerdraw[9] = "";

                }
                if (level == 18)
                {
                    computerdraw[0] = "A=1 B=2...Z=26 A=27 B=28...";
                    computerdraw[1] = "";
                    computerdraw[2] = "56083";
                    computerdraw[3] = "75268";
                    computerdraw[4] = "35258";
                    computerdraw[5] = "89932";
                    computerdraw[6] = "84447";
                    computerdraw[7] = "";
                    computerdraw[8] = "";
                    computerdraw[9] = "";
                }
                if (level == 19)
                {
                    computerdraw[0] = "A=1 B=2 C=3";
                    computerdraw[1] = "";
                    computerdraw[2] = "VXYIQUWEJDMENSJEIF";
                    computerdraw[3] = "ELGKPVWOAMHNSJEPTQ";
                    computerdraw[4] = "PQOWLSDKEMNSENFXKY";
                    computerdraw[5] = "";
                    computerdraw[6] = "";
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
                if (level == 21)
                {
                    computerdraw[0] = "";
                    computerdraw[1] = "|B|X|A|B|X|B|B|Y|";
                    computerdraw[2] = "|X|A|Y|A|B|X|A|A|";
                    computerdraw[3] = "";
                    computerdraw[4] = "KB1 Q2 QB2 KR1 K2";
                    computerdraw[5] = "";
                    computerdraw[6] = "";
                    computerdraw[7] = "";
                    computerdraw[8] = "";
                    computerdraw[9] = "";
                }
                if (level == 22)
                {
                    computerdraw[0] = "Let A = 1 Let B = 2";
                    computerdraw[1] = "Let X = 3 Let Y = 4";
                    computerdraw[2] = "";
                    computerdraw[3] = "((X*Y)-A):((B*X)+X):(Y-A)";
                    computerdraw[4] = "((Y/B)+B):((X*A)+A)";
                    computerdraw[5] = "";
                    computerdraw[6] = "";
                    computerdraw[7] = "";
                    computerdraw[8] = "";
                    computerdraw[9] = "";
                }
                if (level == 23)
                {
                    computerdraw[0] = "";
                    computerdraw[1] = "";
                    computerdraw[2] = "01000100001000100010";
                    computerdraw[3] = "01000100111100100111";
                    computerdraw[4] = "11101110001001110010";
                    computerdraw[5] = "01000100000000100010";
                    computerdraw[6] = "";
                    computerdraw[7] = "";
                    computerdraw[8] = "";
                    computerdraw[9] = "";
                }
                if (level == 24)
                {
                    computerdraw[0] = "";
                    computerdraw[1] = " ---------------";
                    computerdraw[2] = "| 34.20  118.37 |";
                    computerdraw[3] = "| 42.75   73.80 |";
                    computerdraw[4] = "| 61.17  150.02 |";
                    computerdraw[5] = "| 44.55  110.42 |";
                    computerdraw[6] = "| 41.17   73.13 |";
                    computerdraw[7] = " ---------------";
                    computerdraw[8] = "";
                    computerdraw[9] = "";
                }
                if (level == 25)
                {
                    // Level 25 is the final page; nextpage1 and runwin1 never move past it.
                    computerdraw[0] = "   ------------------";
                    computerdraw[1] = "  |  HACK COMPLETE   |";
                    computerdraw[2] = "  | CONGRATULATIONS! |";
                    computerdraw[3] = "   ------------------ ";
                    computerdraw[4] = "      Top Hackers:";
                    computerdraw[5] = "      1. CipherFox";
                    computerdraw[6] = "     2. ByteRunner42";
                    computerdraw[7] = "    3. NullVector";
                    computerdraw[8] = "";
                    computerdraw[9] = "";
                }
            }
            else
            {
                // Below gamestate 2 all rows are blanked, which is what previouspage1 produces
                // when it leaves level 0.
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
        /// Records a solved level. The parameter shadows the level field, so the unlock and the
        /// answer set use the value passed in, while nextpage1 reads the field. For a passed value
        /// below 25 the next level is unlocked, its answers loaded and the page advanced; then the
        /// entry is cleared, playsound reset and progress saved. Example: runwin1(2) sets
        /// lockedlevels1[3], loads the level 3 answer {1, 4, 3, 2, 3} and, if the field level is
        /// also 2, moves to level 3.
        /// </summary>
        public void runwin1(int level)
        {
            if (level < 25)
            {
                // The unlock must come before nextpage1, which only advances when this flag is
                // true.
                lockedlevels1[level + 1] = true;
                // For gate levels (5, 10, 15, 20, 25) setupanswers1 has no branch, so fileanswer
                // keeps the previous level's values.
                setupanswers1(level + 1);
                nextpage1();
            }

            //Blank out code
            code[0] = 0;
            code[1] = 0;
            code[2] = 0;
            code[3] = 0;
            code[4] = 0;
            //Reset playsound
            playsound = false;
            //Save Progress
            try
            {
                // operationPending is set after saveme1 returns, so it ends true even though
                // saveme1 sets it false when the device was ready; an exception from the save
                // skips this assignment and is discarded by the empty catch.
                saveme1();
                operationPending = true;
            }
            catch
            {

            }
        }
        /// <summary>
        /// Creates the EasyStorage shared save device, adds it to Components so the game updates
        /// and initialises it, asks the player to choose a storage device and stores it in
        /// Global.SaveDevice. saveme1 and loadme1 read that global, so this must run before either
        /// of them. The cancel, disconnect and selected handlers have empty bodies, so those events
        /// change no game state.
        /// </summary>
        public void setsavedevice1()
        {
            // A simple short-hand that sets the list of supported languages used 
            // by EasyStorage to prompt users to download EasyStorage.  If you don't
            // call this function, EasyStorage will just use the default english text
            // prompts.
            EasyStorageSettings.SetSupportedLanguages(Language.English, Language.French, Language.Spanish);

            // Create the device object
            SharedSaveDevice device = new SharedSaveDevice();

            // Add the device to the Components collection.  This is important as it allows
            // it to update / initialize.
            Components.Add(device);

            // If no device was selected because the user cancelled the selection...
            device.DeviceSelectorCanceled += delegate(object sender, SaveDeviceEventArgs e)
            {
            };


            // If the selected storage device is no longer available...
            device.DeviceDisconnected += delegate(object sender, SaveDeviceEventArgs e)
            {
            };

            // Prompt the user to select a device on their Xbox 360.
            device.PromptForDevice();
            device.DeviceSelected += delegate(object sender, EventArgs e)
            {
            };

            // Assign it to our global variable.
            Global.SaveDevice = device;
        }
        /// <summary>
        /// Writes progress as text: first maxaccess on its own line, then one line per entry of
        /// lockedlevels1 as True or False, the format loadme1 reads back. Nothing is written, and
        /// operationPending is not touched, when the device is not ready. The save is started
        /// asynchronously, so operationPending is cleared once the save has been started rather
        /// than when it finishes.
        /// </summary>
        public void saveme1()
        {
            // Only save if the storage device is ready.
            if (Global.SaveDevice.IsReady)
            {
                // Start the save operation asynchronously.
                Global.SaveDevice.SaveAsync(Global.containerName, Global.fileName_options,
                    delegate(Stream s)
                    {
                        // Disposing the writer at the end of the using block flushes the buffered
                        // lines into the stream before the callback returns.
                        using (StreamWriter sw = new StreamWriter(s))
                        {
                            sw.WriteLine(maxaccess);
                            for (int i = 0; i < lockedlevels1.Length; i++)
                                sw.WriteLine(lockedlevels1[i]);
                        }
                    });
                // Tell our game we are no longer attempting to save, so the user can
                // interact with the application again.
                operationPending = false;
            }
        }
        /// <summary>
        /// Reads the file written by saveme1 when it exists: one integer for maxaccess followed by
        /// exactly 30 flag lines into lockedlevels1[0] to lockedlevels1[29]. The file must hold at
        /// least 31 lines and lockedlevels1 at least 30 entries; a missing line or text that is not
        /// a number or True/False makes the Parse calls throw. When no file exists nothing changes,
        /// including operationPending.
        /// </summary>
        public void loadme1()
        {

            // Check to make sure the file exists before trying to load it or an
            // exception will be thrown.
            if (Global.SaveDevice.FileExists(Global.containerName, Global.fileName_options))
            {
                // Load the file and read the saved progress from it.
                Global.SaveDevice.Load(
                    Global.containerName,
                    Global.fileName_options,
                    delegate(Stream s)
                    {
                        using (StreamReader sr = new StreamReader(s))
                        {
                            // The read order must match the write order in saveme1: maxaccess
                            // first, then the flags by index.
                            maxaccess = Int32.Parse(sr.ReadLine());
                            for (int i = 0; i < 30; i++)
                            {
                                lockedlevels1[i] = bool.Parse(sr.ReadLine());
                            }



                        }
                    });
                operationPending = false;
            }
        }
        /// <summary>
        /// Puts newcode in the first slot that still holds 0, so entries fill left to right; once
        /// all five slots are non-zero, further input is ignored. Example: {3, 1, 0, 0, 0} plus 4
        /// gives {3, 1, 4, 0, 0}. Passing 0 writes 0 into the first empty slot, leaving the entry
        /// unchanged.
        /// </summary>
        public void addtocode1(int newcode)
        {
            if(code[0] == 0)
            {
                code[0] = newcode;
            }
            else if(code[1] == 0)
            {
                code[1] = newcode;
            }
            else if(code[2] == 0)
            {
                code[2] = newcode;
            }
            else if(code[3] == 0)
            {
                code[3] = newcode;
            }
            else if(code[4] == 0)
            {
                code[4] = newcode;
            }
        }

        /// <summary>
        /// Returns a value from min up to max - 1, since Random.Next excludes the upper bound;
        /// setupmap1 calls it with 0 and 25 to get a position index from 0 to 24.
        /// </summary>
        public int getnewrandom1(int min, int max)
        {
            int random = randomGenerator.Next(min, max);
            return random;

        }
        /// <summary>
        /// Advances the trace along the current map segment by one step per call and returns that
        /// segment's index. The drawn length pointfakeheight grows by one hundredth of the segment
        /// length, and each step counts tracertimer down. Example: a segment 200 long grows by 2
        /// from 0 until it reaches 198, which takes 99 calls and brings tracertimer from 100 to 1.
        /// When the segment is done, tracerright decides the outcome. Nothing moves after a win or
        /// failure, or once mapcounter has reached 99.
        /// </summary>
        public int addtopoint1()
        {
            if (!failedmap && !winmap)
            {
                if (mapcounter < 99)
                {
                    // Comparing against one step less than the full length keeps pointfakeheight
                    // below the segment length after the last increment.
                    if(pointfakeheight[mapcounter] < pointrealheight[mapcounter] - pointrealheight[mapcounter] / 100)
                    {
                        pointfakeheight[mapcounter] += pointrealheight[mapcounter] / 100;
                        tracertimer--;
                    }
                    else
                    {
                          // With tracerright set when the segment ends, the next segment starts
                          // with a fresh random code; with it clear, failedmap is set and later
                          // calls do nothing.
                          if (tracerright)
                          {
                              tracertimer = 100;
                              mapcounter++;
                              tracerright = false;
                              // setupnewanswers1 must run first, since setupanswers1(50) copies
                              // currentrandom into fileanswer.
                              setupnewanswers1();
                              setupanswers1(50);
                              soundBank.PlayCue("success");
                              // Each passed segment lowers currentspeed by 2 while it is above 25,
                              // otherwise sets it to 25.
                              if (currentspeed > 25)
                                  currentspeed -= 2;
                              else
                                  currentspeed = 25;
                              //Restart walking animation
                              //walking
                              animate1 = true;
                              currentFrame1.X = 0;
                              // A new best accesslevel is copied to maxaccess and saved at once.
                              accesslevel++;
                              if (accesslevel > maxaccess)
                              {
                                  
                                  maxaccess = accesslevel;

                                  saveme1();
                                  operationPending = true;
                              }
                              // The map is won when maxaccess reaches stopatnumber or accesslevel
                              // reaches 30; either sets winmap, which stops further steps.
                              if (maxaccess >= stopatnumber)
                              {
                                  winmap = true;
                              }
                              
                              if (accesslevel >= 30)
                                  winmap = true;
                          }
                          else
                              failedmap = true;
                    }
                }
            }
            // The returned index grows by one only when a segment is passed; a failure or a win
            // leaves it unchanged.
            return mapcounter;

        }
        /// <summary>
        /// Builds a random route of 99 points and precomputes each segment from point i to point i
        /// + 1. Positions are indices 0 to 24 into the fixed table in setuppoint1, redrawn until
        /// they differ from the previous one, so no two consecutive points coincide; oldpoint
        /// starts at 5, so the first point is never position 5. The second loop stores for each
        /// segment the vertical difference, the direction angle, the full length in pointrealheight
        /// and a drawn length of 0 for addtopoint1 to grow.
        /// </summary>
        public void setupmap1()
        {
            int newpoint = 0;
            int oldpoint = 5;
            //Map Creation & Overview
             for (int i = 0; i < 99; i++)
             {
                 do
                 {
                     newpoint = getnewrandom1(0, 25);
                 } while (newpoint == oldpoint);
                 oldpoint = newpoint;
                 setuppoint1(newpoint, i);



             }
             //Map setup
             for (int i = 0; i < 99; i++)
             {
                
                 // pointheight is the Y of point i minus the Y of point i + 1, positive when the
                 // next point is higher on screen.
                 pointheight[i] = mypoint[i].Y - mypoint[i + 1].Y;
                 // Atan only covers -90 to 90 degrees, so a segment heading left gets PI added to
                 // turn the angle round, and the negation undoes the sign of pointheight, which is
                 // measured with Y reversed. Example: (209, 300) to (200, 432) gives pointheight
                 // -132 and dx -9; -atan(14.67) + PI is about 1.64 radians, whose cosine and sine
                 // (-0.07, 1.00) point left and down the screen towards the next point. All 25
                 // table X values differ, so dx is never zero between two consecutive table
                 // points.
                 if (mypoint[i + 1].X - mypoint[i].X < 0)
                     pointangle[i] = (Math.Atan((pointheight[i]) / (mypoint[i + 1].X - mypoint[i].X)) * -1) + Math.PI;
                 else
                     pointangle[i] = Math.Atan((pointheight[i]) / (mypoint[i + 1].X - mypoint[i].X)) * -1;
                 pointfakeheight[i] = 0;
                 // pointrealheight is the straight-line length of the segment; for the example
                 // above sqrt(132² + 9²) is about 132.3.
                 pointrealheight[i] = (Math.Sqrt(((mypoint[i].Y - mypoint[i + 1].Y) * (mypoint[i].Y - mypoint[i + 1].Y) + ((mypoint[i].X - mypoint[i + 1].X) * (mypoint[i].X - mypoint[i + 1].X)))));
               
                 
             }
        }

        /// <summary>
        /// Sets point number point to one of 25 fixed screen positions chosen by usethisrandom; any
        /// value outside 0 to 24 falls back to the same position as 0.
        /// </summary>
        public void setuppoint1(int usethisrandom, int point)
        {
            if(usethisrandom == 0)
            {
                mypoint[point].Y = 300f;
                mypoint[point].X = 209f;
            }
            else if(usethisrandom == 1)
            {
                mypoint[point].Y = 432f;
                mypoint[point].X = 200f;
            }
            else if(usethisrandom == 2)
            {
                mypoint[point].Y = 513f;
                mypoint[point].X = 458f;
            }
            else if(usethisrandom == 3)
            {
                mypoint[point].Y = 429f;
                mypoint[point].X = 533f;
            }
            else if(usethisrandom == 4)
            {
                mypoint[point].Y = 580f;
                mypoint[point].X = 617f;
            }
            else if(usethisrandom == 5)
            {
                mypoint[point].Y = 585f;
                mypoint[point].X = 927f;
            }
            else if(usethisrandom == 6)
            {
                mypoint[point].Y = 318f;
                mypoint[point].X = 663f;
            }
            else if(usethisrandom == 7)
            {
                mypoint[point].Y = 332f;
                mypoint[point].X = 566f;
            }
            else if(usethisrandom == 8)
            {
                mypoint[point].Y = 331f;
                mypoint[point].X = 822f;
            }
            else if(usethisrandom == 9)
            {
                mypoint[point].Y = 388f;
                mypoint[point].X = 887f;
            }
            else if(usethisrandom == 10)
            {
                mypoint[point].Y = 452f;
                mypoint[point].X = 804f;
            }
            else if(usethisrandom == 11)
            {
                mypoint[point].Y = 390f;
                mypoint[point].X = 288f;
            }
            else if(usethisrandom == 12)
            {
                mypoint[point].Y = 422f;
                mypoint[point].X = 832f;
            }
            else if(usethisrandom == 13)
            {
                mypoint[point].Y = 373f;
                mypoint[point].X = 387f;
            }
            else if(usethisrandom == 14)
            {
                mypoint[point].Y = 436f;
                mypoint[point].X = 641f;
            }
            else if(usethisrandom == 15)
            {
                mypoint[point].Y = 527f;
                mypoint[point].X = 880f;
            }
            else if(usethisrandom == 16)
            {
                mypoint[point].Y = 583f;
                mypoint[point].X = 432f;
            }
            else if(usethisrandom == 17)
            {
                mypoint[point].Y = 395f;
                mypoint[point].X = 726f;
            }
            else if(usethisrandom == 18)
            {
                mypoint[point].Y = 371f;
                mypoint[point].X = 560f;
            }
            else if(usethisrandom == 19)
            {
                mypoint[point].Y = 432f;
                mypoint[point].X = 330f;
            }
            else if(usethisrandom == 20)
            {
                mypoint[point].Y = 606f;
                mypoint[point].X = 984f;
            }
            else if(usethisrandom == 21)
            {
                mypoint[point].Y = 500f;
                mypoint[point].X = 600f;
            }
            else if(usethisrandom == 22)
            {
                mypoint[point].Y = 526f;
                mypoint[point].X = 392f;
            }
            else if(usethisrandom == 23)
            {
                mypoint[point].Y = 336f;
                mypoint[point].X = 594f;
            }
            else if(usethisrandom == 24)
            {
                mypoint[point].Y = 365f;
                mypoint[point].X = 356f;
            }
            else
            {
                mypoint[point].Y = 300f;
                mypoint[point].X = 209f;
            }
        }
        //Check code
        public bool checkcode1(int level)
        {
            //Level == 0
            //Edit Login
            int i = 0;
            // Level 0 checks the five entries against loginanswer and writes an O or X into login
            // for each slot, which getnexthint1 shows on the login page; every later level
            // compares the entries with fileanswer. Level 3 in trial mode always fails. For level
            // 0 and positive levels the result is true only when all five slots match. Example: on
            // level 3 the entry {1, 4, 3, 2, 3} equals the answer loaded by setupanswers1(3) and
            // returns true.
            bool wrong = false;
            if (level == 0)
            {
                do
                {
                    // Every slot is marked even after a mismatch, so the login row shows which
                    // positions were wrong.
                    if (loginanswer[i] == code[i])
                    {
                        login[i] = "O";
                    }
                    else
                    {
                        login[i] = "X";
                        wrong = true;
                    }
                    i++;
                } while (i < 5);
            }
            if (level == 3 && Guide.IsTrialMode)
            {
                return false;
            }
                // The counter i is shared with the login loop, but the two branches never both
                // run, so here it starts at 0.
                if (level > 0)
                {
                    do
                    {
                        //Edit code and check Answer file (answer)
                        if (fileanswer[i] != code[i])
                        {
                            wrong = true;
                        }
                        i++;
                    } while (i < 5);
                }
            if (wrong)
                return false;
            else
                return true;
        }
        //Restart Map
        public void restartmap1()
        {
            // Starts a fresh map run: clears the 99 segments and points, sets gamestate to 6,
            // builds a new route with setupmap1 and resets the typing and trace state (speed 50,
            // timer 100, access level 0, tracing off).
            for (int i = 0; i < 99; i++)
            {
                pointfakeheight[i] = 0;
                pointrealheight[i] = 0;
                pointheight[i] = 0;
                pointangle[i] = 0;
                pointrealheight[i] = 0;
                pointfakeheight[i] = 0;
                mypoint[i] = new Vector2(0, 0);
            }
            winmap = false;
            failedmap = false;
            gamestate = 6;
            // setupmap1 runs after the clear, so the new route replaces every old point and
            // segment value.
            setupmap1();
            line = 1;
            textcharacter = 1;
            texttimer = 0;
            currentspeed = 50;
            tracertimer = 100;
            tracerright = false;
            accesslevel = 0;
            starttrace = false;
            // Random answers are generated and loaded, then fileanswer is overwritten with the
            // fixed code {1, 4, 3, 2, 3}, so the first segment uses that code and later segments,
            // reached through addtopoint1, use random ones.
            setupnewanswers1();
            setupanswers1(50);
            fileanswer[0] = 1;
            fileanswer[1] = 4;
            fileanswer[2] = 3;
            fileanswer[3] = 2;
            fileanswer[4] = 3;
            currentpoint = 0;
        }

        /// <summary>
        /// Fills currentrandom with five values from 1 to 4 (Next excludes 5), each standing for
        /// button A, B, X or Y; setupanswers1(50) copies them into fileanswer. It builds its own
        /// Random on each call rather than using randomGenerator.
        /// </summary>
        public void setupnewanswers1()
        {
            Random rnd = new Random();
            currentrandom[0] = rnd.Next(1, 5);
            currentrandom[1] = rnd.Next(1, 5);
            currentrandom[2] = rnd.Next(1, 5);
            currentrandom[3] = rnd.Next(1, 5);
            currentrandom[4] = rnd.Next(1, 5);
        }
        /// <summary>
        /// Loads the fixed five-button answer of a puzzle level into fileanswer, using 1 for A, 2
        /// for B, 3 for X and 4 for Y as getpictures1 displays them. Values with no branch, namely
        /// 0, 5, 10, 15, 20, 25 and any other unlisted number, leave fileanswer unchanged. The
        /// value 50 selects the map mode and copies currentrandom, so setupnewanswers1 must run
        /// before it.
        /// </summary>
        public void setupanswers1(int level)
        {
            //HUD
            if(level == 1)
            {
                fileanswer[0] = 2;
                fileanswer[1] = 4;
                fileanswer[2] = 2;
                fileanswer[3] = 3;
                fileanswer[4] = 1;
            }
            if (level == 2)
            {
                fileanswer[0] = 2;
                fileanswer[1] = 3;
                fileanswer[2] = 4;
                fileanswer[3] = 1;
                fileanswer[4] = 2;
            }
            if (level == 3)
            {
                fileanswer[0] = 1;
                fileanswer[1] = 4;
                fileanswer[2] = 3;
                fileanswer[3] = 2;
                fileanswer[4] = 3;
            }
            if (level == 4)
            {
                fileanswer[0] = 3;
                fileanswer[1] = 4;
                fileanswer[2] = 3;
                fileanswer[3] = 2;
                fileanswer[4] = 1;
            }
            if (level == 6)
            {
                fileanswer[0] = 2;
                fileanswer[1] = 3;
                fileanswer[2] = 2;
                fileanswer[3] = 1;
                fileanswer[4] = 4;
            }
            if (level == 7)
            {
                fileanswer[0] = 1;
                fileanswer[1] = 3;
                fileanswer[2] = 2;
                fileanswer[3] = 4;
                fileanswer[4] = 4;
            }
            if (level == 8)
            {
                fileanswer[0] = 3;
                fileanswer[1] = 4;
                fileanswer[2] = 1;
                fileanswer[3] = 4;
                fileanswer[4] = 2;
            }
            if (level == 9)
            {
                fileanswer[0] = 3;
                fileanswer[1] = 1;
                fileanswer[2] = 4;
                fileanswer[3] = 3;
                fileanswer[4] = 2;
            }
            if (level == 11)
            {
                fileanswer[0] = 1;
                fileanswer[1] = 3;
                fileanswer[2] = 1;
                fileanswer[3] = 2;
                fileanswer[4] = 4;
            }
            if (level == 12)
            {
                fileanswer[0] = 4;
                fileanswer[1] = 4;
                fileanswer[2] = 3;
                fileanswer[3] = 1;
                fileanswer[4] = 2;
            }
            if (level == 13)
            {
                fileanswer[0] = 2;
                fileanswer[1] = 4;
                fileanswer[2] = 2;
                fileanswer[3] = 3;
                fileanswer[4] = 3;
            }
            if (level == 14)
            {
                fileanswer[0] = 3;
                fileanswer[1] = 3;
                fileanswer[2] = 1;
                fileanswer[3] = 4;
                fileanswer[4] = 1;
            }
            if (level == 16)
            {
                fileanswer[0] = 2;
                fileanswer[1] = 4;
                fileanswer[2] = 4;
                fileanswer[3] = 2;
                fileanswer[4] = 1;
            }
            if (level == 17)
            {
                fileanswer[0] = 4;
                fileanswer[1] = 4;
                fileanswer[2] = 3;
                fileanswer[3] = 3;
                fileanswer[4] = 1;
            }
            if (level == 18)
            {
                fileanswer[0] = 1;
                fileanswer[1] = 3;
                fileanswer[2] = 2;
                fileanswer[3] = 3;
                fileanswer[4] = 4;
            }
            if (level == 19)
            {
                fileanswer[0] = 2;
                fileanswer[1] = 1;
                fileanswer[2] = 3;
                fileanswer[3] = 4;
                fileanswer[4] = 2;
            }
            if (level == 21)
            {
                fileanswer[0] = 3;
                fileanswer[1] = 2;
                fileanswer[2] = 1;
                fileanswer[3] = 1;
                fileanswer[4] = 3;
            }
            if (level == 22)
            {
                fileanswer[0] = 3;
                fileanswer[1] = 1;
                fileanswer[2] = 3;
                fileanswer[3] = 4;
                fileanswer[4] = 4;
            }
            if (level == 23)
            {
                fileanswer[0] = 1;
                fileanswer[1] = 1;
                fileanswer[2] = 2;
                fileanswer[3] = 1;
                fileanswer[4] = 4;
            }
            if (level == 24)
            {
                fileanswer[0] = 2;
                fileanswer[1] = 1;
                fileanswer[2] = 1;
                fileanswer[3] = 4;
                fileanswer[4] = 2;
            }
            // 50 lies outside the 0 to 25 range of pages, so it cannot clash with a level branch.
            if(level == 50)
            {
                fileanswer[0] = currentrandom[0];
                fileanswer[1] = currentrandom[1];
                fileanswer[2] = currentrandom[2];
                fileanswer[3] = currentrandom[3];
                fileanswer[4] = currentrandom[4];
            }

           
        }

        /// <summary>
        /// Moves opacity by 3 per call, first up to 255 while fadingIn is set, then down to 0 while
        /// fadingOut is set. Fading out waits until fading in has ended; because the fade-in check
        /// runs first, the call that clears fadingIn also takes the first fade-out step. From 0, 85
        /// calls reach 255 and one more call ends the fade-in.
        /// </summary>
        public void fade1()
        {
            if (fadingIn)
            {
                if (opacity < 255)
                    opacity += 3;
                else
                    fadingIn = false;
            }
            if (fadingOut && !fadingIn)
            {
                if (opacity > 0)
                    opacity -= 3;
                else
                    fadingOut = false;
            }
        }
#endregion
    }
}
