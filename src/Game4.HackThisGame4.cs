/*
 * Runs the puzzle logic for one game mode of Game4. In gamestate 2 the player enters a five-slot
 * button code that is checked against a per-level answer. In gamestate 6 the player drives a robot
 * across a 7x6 grid. Button presses go through addtocode4, which fills the shared code array and,
 * in gamestate 6, moves the robot through RobotMap. checkcode4 compares code with fileanswer,
 * which setupanswers4 or restartservers4 filled in. runwin4 then advances progress and calls
 * saveme4. saveme4 and loadme4 both need Global.SaveDevice, which setsavedevice4 assigns.
 */
#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using EasyStorage;
using System.IO;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;


#endregion

namespace HackThisGame
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game4 : Game
    {
        /// <summary>
        /// Handles a solved puzzle for the current gamestate. Gamestate 2 unlocks and loads the
        /// next file level, and gamestate 6 raises the access level and rebuilds the robot board.
        /// Both paths clear the entered code and try to persist progress. Any other gamestate does
        /// nothing.
        /// </summary>
        public  void runwin4(int level)
        {

            // File-puzzle mode: levels run from 0 to 25, so level 25 has no next level to unlock.
            if (gamestate == 2)
            {
                if (level < 25)
                {
                    // The unlock must come before nextpage4, because nextpage4 only advances when
                    // lockedlevels4[level + 1] is true. nextpage4 also copies the winning code
                    // into permanentcode before it blanks code.
                    lockedlevels4[level + 1] = true;
                    setupanswers4(level + 1);
                    nextpage4();
                }

                // Empties every slot so addtocode4 starts filling at slot 0 again.
                code[0] = 0;
                code[1] = 0;
                code[2] = 0;
                code[3] = 0;
                code[4] = 0;

                resetcode = true;

                playsound = false;

                // The empty catch lets the win flow finish even if saving throws, for example
                // while no save device has been set up.
                try
                {
                    saveme4();
                    operationPending = true;
                }
                catch { }

            }
            else if (gamestate == 6)
            {
                // Robot mode: the board is reset before accesslevel is incremented, then the trace
                // text restarts from its first character.
                soundBank.PlayCue("cllick");
                winservers = false;
                gamestate = 6;
                // Resets the robot to (3,5), clears the map and fileanswer, and sets gamestate to
                // 6 and starttrace to false. starttrace is turned back on just below.
                restartservers4();
                starttrace = true;
                CurrentRobotPosition = new Point(3, 5);
                // Each server win raises the access level by one. setupRobotButtons4 below then
                // loads the button moves and finish cell for the new value.
                accesslevel++;
                supercomputerdisplay = 0;
                blankoutcode4(false);
                textcharacter = 1;
                texttimer = 0;
                line = 1;
                if (gamestate == 6 && winservers == false)
                {
                    setupRobotButtons4();
                    // A new best level is saved immediately, so this path can call saveme4 twice
                    // in one win.
                    if (accesslevel > maxaccess)
                    {
                        maxaccess = accesslevel;
                        saveme4();
                        operationPending = true;
                    }
                    // The robot sequence ends at stopatnumber or at access level 20, whichever
                    // comes first. setupRobotButtons4 has no table for levels above 19.
                    if (accesslevel >= stopatnumber)
                    {
                        winservers = true;
                        soundBank.PlayCue("success");
                    }
                    else if (accesslevel >= 20)
                    {
                        winservers = true;
                        soundBank.PlayCue("success");
                    }

                }

                // Clears the entered code the same way as the file-puzzle branch.
                code[0] = 0;
                code[1] = 0;
                code[2] = 0;
                code[3] = 0;
                code[4] = 0;

                resetcode = true;

                playsound = false;

                try
                {
                    saveme4();
                    operationPending = true;
                }
                catch { }
            }
        }
        /// <summary>
        /// Builds a numeric code from the first four characters of a gamertag. Shorter tags are
        /// padded with spaces, and characters past the fourth are ignored. The first three
        /// character codes are summed, and the fourth is weighted by 3212, or by 1423 when hack3 is
        /// true. For example, "Ab" pads to "Ab  ", giving 65 + 98 + 32 + 32*3212 = 102979. With
        /// hack3 it gives 195 + 32*1423 = 45731. Even with four characters of value 65535 the sum
        /// stays near 210 million, so it cannot overflow int. A null tag throws at PadRight.
        /// </summary>
        public string setfinalcode4(string gamertag, bool hack3)
        {
            int[] charcodes = new int[4];
            int value = 0;

            // PadRight(4) makes sure indexes 0 to 3 exist for tags shorter than four characters.
            char[] letters = gamertag.PadRight(4).ToCharArray();
            charcodes[0] = Convert.ToInt32(letters[0]);
            charcodes[1] = Convert.ToInt32(letters[1]);
            charcodes[2] = Convert.ToInt32(letters[2]);
            charcodes[3] = Convert.ToInt32(letters[3]);

            //convert the 4 chars of the gamertag to ints easily and then basically jumble them for extra random guessing so they can't 
            //just use phones to figure out another gamertag

            if(!hack3)
            value = charcodes[0] + charcodes[1] + charcodes[2] + charcodes[3]*3212;
            else
                value = charcodes[0] + charcodes[1] + charcodes[2] + charcodes[3]*1423;

            // The custom format string "0000#" uses digit placeholders, so the result holds only
            // digits.
            return value.ToString("0000#");
        }
        /// <summary>
        /// Records one button press in the next empty code slot, where 1 to 4 stand for A, B, X and
        /// Y. Once all five slots are non-zero, further presses are not stored. In robot mode the
        /// press also runs that button's list of up to four moves.
        /// </summary>
        public void addtocode4(int newcode)
        {
            // On file level 11 every press restarts the typed text from its first character.
            if (level == 11)
            {
                textcharacter = 1;
                texttimer = 0;
                line = 1;
            }

            //add code to it's next available spot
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

            // Robot mode: runs the moves of the pressed button in order, stopping at the first
            // zero entry or at the first losing move.
            if (gamestate == 6)
            {
                // This fresh zero array is only the fallback. A newcode outside 1 to 4 leaves it
                // in place, so the loop breaks at once and nothing moves.
                int[] current = new int[4];
                for (int i = 0; i < 4; i++)
                {
                    // Once a lose or win animation has started, the remaining moves are skipped
                    // without a break.
                    if (!loseanimation && !winanimation)
                    {
                        // The button array is referenced here, not copied, so later changes by
                        // setupRobotButtons4 are seen on the next press.
                        if (newcode == 1)
                            current = RobotButtonA;
                        else if (newcode == 2)
                            current = RobotButtonB;
                        else if (newcode == 3)
                            current = RobotButtonX;
                        else if (newcode == 4)
                            current = RobotButtonY;

                        if (current[i] != 0)
                        {
                            // Move code 3 steps left (X - 1). Every move stamps the cell it leaves
                            // with a trail value from 1 to 4. Walking into any non-zero cell
                            // therefore loses, whether that cell holds a trail or a level-5
                            // obstacle. Leaving the grid also loses. Example: from the start
                            // (3,5), a 3 moves to (2,5) and marks (3,5) with 1.
                            if (current[i] == 3)
                            {
                                if (CurrentRobotPosition.X > 0)
                                {
                                    RobotMap[CurrentRobotPosition.X, CurrentRobotPosition.Y] = 1;
                                    if (RobotMap[CurrentRobotPosition.X - 1, CurrentRobotPosition.Y] == 0)
                                        CurrentRobotPosition.X--;
                                    else
                                        loseanimation = true;
                                }
                                else
                                {
                                    // Already on column 0: stepping off the left edge loses and
                                    // ends this press.
                                    loseanimation = true;
                                    break;
                                }
                            }
                            else if (current[i] == 4)
                            {
                                if (CurrentRobotPosition.Y > 0)
                                {
                                    RobotMap[CurrentRobotPosition.X, CurrentRobotPosition.Y] = 2;
                                    if (RobotMap[CurrentRobotPosition.X, CurrentRobotPosition.Y - 1] == 0)
                                        CurrentRobotPosition.Y--;
                                    else
                                        loseanimation = true;
                                }
                                else
                                {
                                    loseanimation = true;
                                    break;
                                }
                            }
                            else if (current[i] == 2)
                            {
                                if (CurrentRobotPosition.X < 6)
                                {
                                    RobotMap[CurrentRobotPosition.X, CurrentRobotPosition.Y] = 3;
                                    if (RobotMap[CurrentRobotPosition.X + 1, CurrentRobotPosition.Y] == 0)
                                        CurrentRobotPosition.X++;
                                    else
                                        loseanimation = true;
                                }
                                else
                                {
                                    loseanimation = true;
                                    break;
                                }
                            }
                            else if (current[i] == 1)
                            {
                                if (CurrentRobotPosition.Y < 5)
                                {
                                    RobotMap[CurrentRobotPosition.X, CurrentRobotPosition.Y] = 4;
                                    if (RobotMap[CurrentRobotPosition.X, CurrentRobotPosition.Y + 1] == 0)
                                        CurrentRobotPosition.Y++;
                                    else
                                        loseanimation = true;
                                }
                                else
                                {
                                    loseanimation = true;
                                    break;
                                }
                            }
                        }
                        else
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Returns a number from min up to but not including max, using a newly created Random on
        /// each call. min equal to max returns min, and min greater than max throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public int getnewrandom4(int min, int max)
        {
            //method is used to generate a new random number for the different security levels
            //so that playing and then playing again doesnt use the same random sequence
            Random rd = new Random();
            int newrand = rd.Next(min, max);
            return newrand;
        }
        /// <summary>
        /// Returns true only when all five entered values equal fileanswer, so an unfilled slot (0)
        /// matches only a 0 in the answer. Level 3 always fails in trial mode. A negative level
        /// skips the comparison and returns true.
        /// </summary>
        public  bool checkcode4(int level)
        {
            //method checks to see if the code[] entered is the same as what is in fileanswer[]
            int i = 0;
            bool wrong = false;

            if (level == 3 && Guide.IsTrialMode)
            {
                return false;
            }

            // The do-while always checks all five slots and never stops early. One mismatch
            // anywhere is enough to set wrong.
            if (level >= 0)
            {
                do
                {
                    if (fileanswer[i] != code[i])
                    {
                        wrong = true;
                    }
                    i++;
                }
                while (i < 5);
            }

            //trues, retturn false and falses return true, so reversed right here
            if (wrong)
                return false;
            else
                return true;
        }
        /// <summary>
        /// Resets robot mode to a fresh board for the current access level. It zeroes fileanswer,
        /// so checkcode4 then matches only a completely empty code. setupRobotButtons4 also runs
        /// inside restartRobotmap4, and calling it twice is harmless because it clears the buttons
        /// first.
        /// </summary>
        public void restartservers4()
        {
            CurrentRobotPosition = new Point(3, 5);
            supercomputerdisplay = 0;
            winservers = false;
            restartRobotmap4();
            gamestate = 6;
            starttrace = false;
            line = 1;
            textcharacter = 1;
            texttimer = 0;
            setupRobotButtons4();
            fileanswer[0] = 0;
            fileanswer[1] = 0;
            fileanswer[2] = 0;
            fileanswer[3] = 0;
            fileanswer[4] = 0;


        }
        /// <summary>
        /// Clears the 7x6 RobotMap (X 0 to 6, Y 0 to 5), then places obstacles with value 5 for
        /// access levels 5 to 19. Other levels get an empty board. The robot returns to its start
        /// cell (3,5), and none of the obstacle tables use that cell.
        /// </summary>
        public void restartRobotmap4()
        {
            for (int i = 0; i < 7; i++)
            {
                for (int j = 0; j < 6; j++)
                    RobotMap[i, j] = 0;
            }

            CurrentRobotPosition = new Point(3, 5);

            // Each branch is one fixed obstacle layout. Because addtocode4 treats every non-zero
            // cell as blocked, these cells are lost squares.
            if (accesslevel == 5)
            {
                RobotMap[1, 1] = 5;
                RobotMap[1, 3] = 5;
                RobotMap[2, 4] = 5;
                RobotMap[5, 1] = 5;
                RobotMap[5, 3] = 5;
                RobotMap[4, 4] = 5;
            }
            else if (accesslevel == 6)
            {
                RobotMap[0, 3] = 5;
                RobotMap[2, 3] = 5;
                RobotMap[4, 3] = 5;
                RobotMap[6, 3] = 5;
            }
            else if (accesslevel == 7)
            {
                RobotMap[2, 2] = 5;
                RobotMap[2, 4] = 5;
                RobotMap[4, 2] = 5;
                RobotMap[4, 4] = 5;
            }
            else if (accesslevel == 8)
            {
                RobotMap[1, 1] = 5;
                RobotMap[1, 4] = 5;
                RobotMap[5, 1] = 5;
                RobotMap[5, 4] = 5;
            }
            else if (accesslevel == 9)
            {
                RobotMap[0, 0] = 5;
                RobotMap[0, 5] = 5;
                RobotMap[3, 2] = 5;
                RobotMap[3, 3] = 5;
                RobotMap[6, 5] = 5;
            }
            else if (accesslevel == 10)
            {
                RobotMap[1, 3] = 5;
                RobotMap[3, 3] = 5;
                RobotMap[5, 3] = 5;
            }
            else if (accesslevel == 11)
            {
                RobotMap[2, 4] = 5;
                RobotMap[4, 1] = 5;
                RobotMap[4, 3] = 5;
            }
            else if (accesslevel == 12)
            {
                RobotMap[1, 1] = 5;
                RobotMap[1, 4] = 5;
                RobotMap[5, 1] = 5;
                RobotMap[5, 4] = 5;
            }
            else if (accesslevel == 13)
            {
                RobotMap[1, 4] = 5;
                RobotMap[3, 3] = 5;
                RobotMap[5, 2] = 5;
            }
            else if (accesslevel == 14)
            {
                RobotMap[1, 2] = 5;
                RobotMap[3, 2] = 5;
                RobotMap[4, 4] = 5;
            }
            else if (accesslevel == 15)
            {
                RobotMap[2, 1] = 5;
                RobotMap[2, 3] = 5;
                RobotMap[2, 5] = 5;
            }
            else if (accesslevel == 16)
            {
                RobotMap[1, 0] = 5;
                RobotMap[3, 2] = 5;
                RobotMap[5, 4] = 5;
            }
            else if (accesslevel == 17)
            {
                RobotMap[1, 1] = 5;
                RobotMap[2, 4] = 5;
                RobotMap[5, 1] = 5;
                RobotMap[5, 4] = 5;
            }
            else if (accesslevel == 18)
            {
                RobotMap[0, 2] = 5;
                RobotMap[0, 3] = 5;
                RobotMap[3, 0] = 5;
                RobotMap[6, 2] = 5;
                RobotMap[6, 3] = 5;
            }
            else if (accesslevel == 19)
            {
                RobotMap[1, 2] = 5;
                RobotMap[5, 2] = 5;
                RobotMap[5, 4] = 5;
            }
            // Reloads the move lists and finish cell so they match the access level just used for
            // the map.
            setupRobotButtons4();
        }
        /// <summary>
        /// Zeroes all four entries of every button. A zero ends a button's move list in addtocode4.
        /// </summary>
        public void clearRobotButtons4()
        {
            for (int i = 0; i < 4; i++)
            {
                RobotButtonA[i] = 0;
                RobotButtonB[i] = 0;
                RobotButtonX[i] = 0;
                RobotButtonY[i] = 0;
            }
        }
        /// <summary>
        /// Loads, for the current access level (0 to 19), the up-to-four moves each button performs
        /// and the target cell. Move codes are 1 down, 2 right, 3 left, 4 up. For example, at level
        /// 3 A runs 1 then 2, so from (3,5) it tries to go down and loses on the bottom row. Levels
        /// outside 0 to 19 keep the cleared buttons and the previous finish cell.
        /// </summary>
        public void setupRobotButtons4()
        {
            // Clearing first ensures that moves from a longer earlier level do not carry over into
            // shorter lists.
            clearRobotButtons4();
            if (accesslevel == 0)
            {
                RobotButtonA[0] = 1;
                RobotButtonB[0] = 2;
                RobotButtonX[0] = 3;
                RobotButtonY[0] = 4;
                CurrentRobotFinishPosition = new Point(5, 2);
            }
            else if (accesslevel == 1)
            {
                RobotButtonA[0] = 1;
                RobotButtonB[0] = 2;
                RobotButtonX[0] = 3;
                RobotButtonY[0] = 4;
                CurrentRobotFinishPosition = new Point(2, 3);
            }
            else if (accesslevel == 2)
            {
                RobotButtonA[0] = 1;
                RobotButtonA[1] = 1;
                RobotButtonB[0] = 2;
                RobotButtonB[1] = 2;
                RobotButtonX[0] = 3;
                RobotButtonX[1] = 3;
                RobotButtonY[0] = 4;
                RobotButtonY[1] = 4;
                CurrentRobotFinishPosition = new Point(3, 3);
            }
            else if (accesslevel == 3)
            {
                RobotButtonA[0] = 1;
                RobotButtonA[1] = 2;
                RobotButtonB[0] = 2;
                RobotButtonB[1] = 4;
                RobotButtonX[0] = 3;
                RobotButtonX[1] = 3;
                RobotButtonY[0] = 4;
                RobotButtonY[1] = 2;
                CurrentRobotFinishPosition = new Point(2, 2);
            }
            else if (accesslevel == 4)
            {
                RobotButtonA[0] = 1;
                RobotButtonA[1] = 3;
                RobotButtonB[0] = 2;
                RobotButtonB[1] = 4;
                RobotButtonX[0] = 3;
                RobotButtonX[1] = 4;
                RobotButtonY[0] = 4;
                RobotButtonY[1] = 2;
                CurrentRobotFinishPosition = new Point(4, 0);
            }
            else if (accesslevel == 5)
            {
                RobotButtonA[0] = 1;
                RobotButtonA[1] = 1;
                RobotButtonB[0] = 2;
                RobotButtonB[1] = 1;
                RobotButtonX[0] = 3;
                RobotButtonX[1] = 4;
                RobotButtonY[0] = 4;
                RobotButtonY[1] = 4;
                CurrentRobotFinishPosition = new Point(4, 2);
            }
            else if (accesslevel == 6)
            {
                RobotButtonA[0] = 1;
                RobotButtonA[1] = 2;
                RobotButtonB[0] = 2;
                RobotButtonB[1] = 4;
                RobotButtonX[0] = 3;
                RobotButtonX[1] = 4;
                RobotButtonY[0] = 4;
                RobotButtonY[1] = 2;
                CurrentRobotFinishPosition = new Point(6, 2);
            }
            else if (accesslevel == 7)
            {
                RobotButtonA[0] = 1;
                RobotButtonA[1] = 2;
                RobotButtonB[0] = 2;
                RobotButtonB[1] = 2;
                RobotButtonX[0] = 3;
                RobotButtonX[1] = 4;
                RobotButtonY[0] = 4;
                RobotButtonY[1] = 4;
                CurrentRobotFinishPosition = new Point(5, 1);
            }
            else if (accesslevel == 8)
            {
                RobotButtonA[0] = 1;
                RobotButtonA[1] = 2;
                RobotButtonB[0] = 2;
                RobotButtonB[1] = 4;
                RobotButtonX[0] = 3;
                RobotButtonX[1] = 3;
                RobotButtonY[0] = 4;
                RobotButtonY[1] = 2;
                CurrentRobotFinishPosition = new Point(2, 2);
            }
            else if (accesslevel == 9)
            {
                RobotButtonA[0] = 1;
                RobotButtonA[1] = 1;
                RobotButtonB[0] = 2;
                RobotButtonB[1] = 4;
                RobotButtonX[0] = 3;
                RobotButtonX[1] = 4;
                RobotButtonY[0] = 4;
                RobotButtonY[1] = 2;
                CurrentRobotFinishPosition = new Point(6, 0);
            }
            else if (accesslevel == 10)
            {
                RobotButtonA[0] = 1;
                RobotButtonA[1] = 1;
                RobotButtonA[2] = 1;
                RobotButtonB[0] = 2;
                RobotButtonB[1] = 2;
                RobotButtonB[2] = 2;
                RobotButtonX[0] = 3;
                RobotButtonX[1] = 3;
                RobotButtonX[2] = 3;
                RobotButtonY[0] = 4;
                RobotButtonY[1] = 4;
                RobotButtonY[2] = 4;
                CurrentRobotFinishPosition = new Point(0, 5);
            }
            else if (accesslevel == 11)
            {
                RobotButtonA[0] = 1;
                RobotButtonA[1] = 1;
                RobotButtonA[2] = 3;
                RobotButtonB[0] = 2;
                RobotButtonB[1] = 2;
                RobotButtonB[2] = 4;
                RobotButtonX[0] = 3;
                RobotButtonX[1] = 3;
                RobotButtonX[2] = 4;
                RobotButtonY[0] = 4;
                RobotButtonY[1] = 4;
                RobotButtonY[2] = 3;
                CurrentRobotFinishPosition = new Point(0, 1);
            }
            else if (accesslevel == 12)
            {
                RobotButtonA[0] = 1;
                RobotButtonA[1] = 2;
                RobotButtonA[2] = 4;
                RobotButtonB[0] = 2;
                RobotButtonB[1] = 4;
                RobotButtonB[2] = 3;
                RobotButtonX[0] = 3;
                RobotButtonX[1] = 4;
                RobotButtonX[2] = 2;
                RobotButtonY[0] = 4;
                RobotButtonY[1] = 2;
                RobotButtonY[2] = 1;
                CurrentRobotFinishPosition = new Point(3, 0);
            }
            else if (accesslevel == 13)
            {
                RobotButtonA[0] = 1;
                RobotButtonA[1] = 1;
                RobotButtonA[2] = 2;
                RobotButtonB[0] = 2;
                RobotButtonB[1] = 4;
                RobotButtonB[2] = 4;
                RobotButtonX[0] = 3;
                RobotButtonX[1] = 4;
                RobotButtonX[2] = 3;
                RobotButtonY[0] = 4;
                RobotButtonY[1] = 2;
                RobotButtonY[2] = 1;
                CurrentRobotFinishPosition = new Point(2, 3);
            }
            else if (accesslevel == 14)
            {
                RobotButtonA[0] = 1;
                RobotButtonA[1] = 1;
                RobotButtonA[2] = 3;
                RobotButtonB[0] = 2;
                RobotButtonB[1] = 4;
                RobotButtonB[2] = 2;
                RobotButtonX[0] = 3;
                RobotButtonX[1] = 3;
                RobotButtonX[2] = 4;
                RobotButtonY[0] = 4;
                RobotButtonY[1] = 2;
                RobotButtonY[2] = 1;
                CurrentRobotFinishPosition = new Point(4, 5);
            }
            else if (accesslevel == 15)
            {
                RobotButtonA[0] = 1;
                RobotButtonA[1] = 1;
                RobotButtonA[2] = 1;
                RobotButtonA[3] = 2;
                RobotButtonB[0] = 2;
                RobotButtonB[1] = 2;
                RobotButtonB[2] = 2;
                RobotButtonB[3] = 4;
                RobotButtonX[0] = 3;
                RobotButtonX[1] = 3;
                RobotButtonX[2] = 3;
                RobotButtonX[3] = 4;
                RobotButtonY[0] = 4;
                RobotButtonY[1] = 4;
                RobotButtonY[2] = 4;
                RobotButtonY[3] = 3;
                CurrentRobotFinishPosition = new Point(6, 0);
            }
            else if (accesslevel == 16)
            {
                RobotButtonA[0] = 1;
                RobotButtonA[1] = 3;
                RobotButtonA[2] = 1;
                RobotButtonA[3] = 3;
                RobotButtonB[0] = 2;
                RobotButtonB[1] = 2;
                RobotButtonB[2] = 2;
                RobotButtonB[3] = 4;
                RobotButtonX[0] = 3;
                RobotButtonX[1] = 4;
                RobotButtonX[2] = 2;
                RobotButtonX[3] = 4;
                RobotButtonY[0] = 4;
                RobotButtonY[1] = 3;
                RobotButtonY[2] = 4;
                RobotButtonY[3] = 3;
                CurrentRobotFinishPosition = new Point(2, 0);
            }
            else if (accesslevel == 17)
            {
                RobotButtonA[0] = 1;
                RobotButtonA[1] = 1;
                RobotButtonA[2] = 1;
                RobotButtonA[3] = 1;
                RobotButtonB[0] = 2;
                RobotButtonB[1] = 4;
                RobotButtonB[2] = 2;
                RobotButtonB[3] = 4;
                RobotButtonX[0] = 3;
                RobotButtonX[1] = 4;
                RobotButtonX[2] = 3;
                RobotButtonX[3] = 3;
                RobotButtonY[0] = 4;
                RobotButtonY[1] = 2;
                RobotButtonY[2] = 4;
                RobotButtonY[3] = 3;
                CurrentRobotFinishPosition = new Point(2, 2);
            }
            else if (accesslevel == 18)
            {
                RobotButtonA[0] = 1;
                RobotButtonA[1] = 2;
                RobotButtonA[2] = 4;
                RobotButtonA[3] = 4;
                RobotButtonB[0] = 2;
                RobotButtonB[1] = 2;
                RobotButtonB[2] = 4;
                RobotButtonB[3] = 3;
                RobotButtonX[0] = 3;
                RobotButtonX[1] = 3;
                RobotButtonX[2] = 3;
                RobotButtonX[3] = 4;
                RobotButtonY[0] = 4;
                RobotButtonY[1] = 2;
                RobotButtonY[2] = 2;
                RobotButtonY[3] = 1;
                CurrentRobotFinishPosition = new Point(5, 1);
            }
            else if (accesslevel == 19)
            {
                RobotButtonA[0] = 1;
                RobotButtonA[1] = 2;
                RobotButtonA[2] = 4;
                RobotButtonA[3] = 4;
                RobotButtonB[0] = 2;
                RobotButtonB[1] = 4;
                RobotButtonB[2] = 3;
                RobotButtonB[3] = 4;
                RobotButtonX[0] = 3;
                RobotButtonX[1] = 4;
                RobotButtonX[2] = 3;
                RobotButtonX[3] = 3;
                RobotButtonY[0] = 4;
                RobotButtonY[1] = 2;
                RobotButtonY[2] = 2;
                RobotButtonY[3] = 2;
                CurrentRobotFinishPosition = new Point(4, 0);
            }
        }
        /// <summary>
        /// Loads the five-button answer for a file level. Each value is 1 to 4 and is compared slot
        /// by slot in checkcode4. Levels without a branch here (5, 10, 15, 20, 25 and anything out
        /// of range) leave fileanswer holding its previous contents. The branches use separate ifs,
        /// but at most one can match.
        /// </summary>
        public void setupanswers4(int level)
        {
            if (level == 0)
            {
                fileanswer[0] = 3;
                fileanswer[1] = 1;
                fileanswer[2] = 2;
                fileanswer[3] = 4;
                fileanswer[4] = 1;
            }
            if (level == 1)
            {
                fileanswer[0] = 1;
                fileanswer[1] = 4;
                fileanswer[2] = 3;
                fileanswer[3] = 3;
                fileanswer[4] = 2;
            }
            if (level == 2)
            {
                fileanswer[0] = 3;
                fileanswer[1] = 1;
                fileanswer[2] = 1;
                fileanswer[3] = 2;
                fileanswer[4] = 4;
            }
            if (level == 3)
            {
                fileanswer[0] = 3;
                fileanswer[1] = 1;
                fileanswer[2] = 4;
                fileanswer[3] = 2;
                fileanswer[4] = 1;
            }
            if (level == 4)
            {
                fileanswer[0] = 3;
                fileanswer[1] = 4;
                fileanswer[2] = 1;
                fileanswer[3] = 2;
                fileanswer[4] = 1;
            }
            if (level == 6)
            {
                fileanswer[0] = 4;
                fileanswer[1] = 1;
                fileanswer[2] = 1;
                fileanswer[3] = 3;
                fileanswer[4] = 2;
            }
            if (level == 7)
            {
                fileanswer[0] = 1;
                fileanswer[1] = 2;
                fileanswer[2] = 3;
                fileanswer[3] = 4;
                fileanswer[4] = 2;
            }
            if (level == 8)
            {
                fileanswer[0] = 2;
                fileanswer[1] = 1;
                fileanswer[2] = 3;
                fileanswer[3] = 4;
                fileanswer[4] = 3;
            }
            if (level == 9)
            {
                fileanswer[0] = 4;
                fileanswer[1] = 2;
                fileanswer[2] = 4;
                fileanswer[3] = 4;
                fileanswer[4] = 3;
            }
            if (level == 11)
            {
                fileanswer[0] = 1;
                fileanswer[1] = 3;
                fileanswer[2] = 3;
                fileanswer[3] = 4;
                fileanswer[4] = 3;
            }
            if (level == 12)
            {
                fileanswer[0] = 2;
                fileanswer[1] = 4;
                fileanswer[2] = 2;
                fileanswer[3] = 4;
                fileanswer[4] = 3;
            }
            if (level == 13)
            {
                fileanswer[0] = 3;
                fileanswer[1] = 4;
                fileanswer[2] = 3;
                fileanswer[3] = 1;
                fileanswer[4] = 2;
            }
            if (level == 14)
            {
                fileanswer[0] = 2;
                fileanswer[1] = 1;
                fileanswer[2] = 3;
                fileanswer[3] = 2;
                fileanswer[4] = 4;
            }
            if (level == 16)
            {
                fileanswer[0] = 1;
                fileanswer[1] = 4;
                fileanswer[2] = 1;
                fileanswer[3] = 2;
                fileanswer[4] = 3;
            }
            if (level == 17)
            {
                fileanswer[0] = 1;
                fileanswer[1] = 4;
                fileanswer[2] = 3;
                fileanswer[3] = 2;
                fileanswer[4] = 1;
            }
            if (level == 18)
            {
                fileanswer[0] = 3;
                fileanswer[1] = 4;
                fileanswer[2] = 3;
                fileanswer[3] = 1;
                fileanswer[4] = 2;
            }
            if (level == 19)
            {
                fileanswer[0] = 3;
                fileanswer[1] = 1;
                fileanswer[2] = 2;
                fileanswer[3] = 4;
                fileanswer[4] = 1;
            }
            if (level == 21)
            {
                fileanswer[0] = 1;
                fileanswer[1] = 2;
                fileanswer[2] = 4;
                fileanswer[3] = 4;
                fileanswer[4] = 3;
            }
            if (level == 22)
            {
                fileanswer[0] = 3;
                fileanswer[1] = 2;
                fileanswer[2] = 1;
                fileanswer[3] = 3;
                fileanswer[4] = 4;
            }
            if (level == 23)
            {
                fileanswer[0] = 2;
                fileanswer[1] = 1;
                fileanswer[2] = 3;
                fileanswer[3] = 4;
                fileanswer[4] = 1;
            }
            if (level == 24)
            {
                fileanswer[0] = 2;
                fileanswer[1] = 1;
                fileanswer[2] = 3;
                fileanswer[3] = 4;
                fileanswer[4] = 1;
            }
        }
        /// <summary>
        /// Only makes sure the shared rand field has a Random instance. It does not write
        /// fileanswer.
        /// </summary>
        public void makeanswers4(int file)
        {
            if (rand == null)
                rand = new Random();
        }
        /// <summary>
        /// Renders fileanswer as ten binary digits, two per slot, with each value v written as v -
        /// 1 in two bits. For example, the level 0 answer 3,1,2,4,1 becomes
        /// "10"+"00"+"01"+"11"+"00" = "1000011100". A slot outside 1 to 4 leaves its entry null,
        /// which concatenates as empty and shortens the string.
        /// </summary>
        public string getbinary4()
        {
            string[] line = new string[5];

            for (int i = 0; i < 5; i++)
            {
                if (fileanswer[i] == 1)
                    line[i] = "00";
                else if (fileanswer[i] == 2)
                    line[i] = "01";
                else if (fileanswer[i] == 3)
                    line[i] = "10";
                else if (fileanswer[i] == 4)
                    line[i] = "11";
            }

            string answers = line[0] + line[1] + line[2] + line[3] + line[4];
            return answers;
        }
        /// <summary>
        /// Creates the EasyStorage shared save device, registers it as a game component so it gets
        /// updated, asks the player to pick a storage device, and publishes it through
        /// Global.SaveDevice. It must run before saveme4 or loadme4, since both dereference
        /// Global.SaveDevice. The attached handlers have empty bodies.
        /// </summary>
        public void setsavedevice4()
        {
            // Set the languages that the SaveDevice will support.
            EasyStorageSettings.SetSupportedLanguages(
               Language.SimplifiedChinese,
                Language.English,
                Language.French );
            SharedSaveDevice sharedSaveDevice = new SharedSaveDevice();
            Components.Add(sharedSaveDevice);

            sharedSaveDevice.DeviceSelectorCanceled +=
                delegate(object sender, SaveDeviceEventArgs e)
                {
                };

            sharedSaveDevice.DeviceDisconnected +=
                delegate(object sender, SaveDeviceEventArgs e)
                {
                };
            sharedSaveDevice.PromptForDevice();

            sharedSaveDevice.DeviceSelected +=
                delegate(object sender, EventArgs e)
                {
                };

            Global.SaveDevice = sharedSaveDevice;
        }
        /// <summary>
        /// Writes progress only when the device reports ready, otherwise it does nothing. The file
        /// holds the hints flag, then maxaccess, then 26 lines for lockedlevels4[0..25]. loadme4
        /// reads the lines back in exactly this order, so both methods must change together.
        /// </summary>
        public void saveme4()
        {
                    if (Global.SaveDevice.IsReady)
                    {
                        Global.SaveDevice.SaveAsync(Global.containerName, Global.fileName_options4, stream =>
                        {
                            using (StreamWriter writer = new StreamWriter(stream))
                            {
                                writer.WriteLine(supercomputerhints.ToString());
                                writer.WriteLine(maxaccess.ToString());
                                for (int i = 0; i < 26; i++)
                                {
                                    writer.WriteLine(lockedlevels4[i].ToString());
                                }
                            }
                        });
                        // Cleared right after the save call returns. This is before runwin4 sets
                        // it back to true.
                        operationPending = false;
                    }
        }
        /// <summary>
        /// Restores the data saveme4 wrote, but only when game is 2 and the file exists.
        /// Boolean.Parse and Int32.Parse throw on malformed or missing lines, and this method does
        /// not catch that.
        /// </summary>
        public void loadme4(int game)
        {
            if (game == 2)
            {
               if (Global.SaveDevice.FileExists(Global.containerName, Global.fileName_options4))
                {
                    Global.SaveDevice.Load(Global.containerName, Global.fileName_options4, stream =>
                   {
                       
                       using (StreamReader reader = new StreamReader(stream))
                       {
                           supercomputerhints = Boolean.Parse(reader.ReadLine());
                           maxaccess = Int32.Parse(reader.ReadLine());
                           for (int i = 0; i < 26; i++)
                           {
                               lockedlevels4[i] = Boolean.Parse(reader.ReadLine());
                           }
                       }
                   });
                    operationPending = false;
                }
            }
        }
        /// <summary>
        /// Moves to the next file level only if it is below 25 and already unlocked. It then clears
        /// the entry (saving it to permanentcode first) and loads the next hint. Otherwise the page
        /// stays put.
        /// </summary>
        public void nextpage4()
        {
            if (level < 25)
            {
                if (lockedlevels4[level + 1] == true)
                {
                    level++;
                    if (level == 12)
                        makeanswers4(12);
                    resetcode = true;
                    blankoutcode4(false);
                    getnexthint4();
                }

            }
        }
        /// <summary>
        /// Steps back one file level. From level 0 it leaves level unchanged and sets gamestate to
        /// 1 instead. Levels 0 and 12 also call makeanswers4, and the entry is blanked either way.
        /// </summary>
        public void previouspage4()
        {
            if (level > 0)
                level--;
            else
                gamestate = 1;

            if (level == 0)
                makeanswers4(0);

            if (level == 12)
                makeanswers4(12);
            resetcode = true;
            blankoutcode4(false);
            getnexthint4();
        }
        /// <summary>
        /// Advances a fade by 3 per call: up to 255 while fadingIn, then down to 0 while fadingOut.
        /// Fade-out waits until fade-in has finished. From 0, 85 calls reach exactly 255.
        /// </summary>
        public void fade4()
        {
            // fade in logic
            if (fadingIn)
            {
                if (opacity < 255)
                {
                    opacity += 3;
                }
                else
                {
                    fadingIn = false;
                }
            }

            // fade out logic
            if (fadingOut && !fadingIn)
            {
                if (opacity > 0)
                {
                    opacity -= 3;
                }
                else
                {
                    fadingOut = false;
                }
            }
        }
        /// <summary>
        /// Resets the five answer images and empties code. Unless manual is true, the entry is
        /// first copied into permanentcode, which keeps the last code after the board is cleared.
        /// </summary>
        public void blankoutcode4(bool manual)
        {
            answerpicture[0] = blank;
            answerpicture[1] = blank;
            answerpicture[2] = blank;
            answerpicture[3] = blank;
            answerpicture[4] = blank;
            if (!manual)
            {
                permanentcode[0] = code[0];
                permanentcode[1] = code[1];
                permanentcode[2] = code[2];
                permanentcode[3] = code[3];
                permanentcode[4] = code[4];
            }
            code[0] = 0;
            code[1] = 0;
            code[2] = 0;
            code[3] = 0;
            code[4] = 0;
        }
        /// <summary>
        /// Draws the first charactertotype characters of typethis, which produces a typewriter
        /// effect as callers raise the count. It returns false without drawing once the count
        /// passes the text length. It draws with spriteBatch, so it has to be called between Begin
        /// and End.
        /// </summary>
        public bool computertext4(int charactertotype, string typethis, int line)
        {
            int i = 0;
            int charlength = typethis.Length;

            if (charactertotype > charlength)
                return false;

            char[] temp = typethis.ToCharArray();
            char[] displaytext = new char[charactertotype];
            do
            {
                displaytext[i] = temp[i];
                i++;
            }
            while (i < charactertotype);

            // A beep plays for each newly revealed non-space character, but not for the final one.
            if (!Char.IsWhiteSpace(temp[charactertotype - 1]))
                {
                    if (charactertotype < charlength)
                    {
                        if (level >= 0 || gamestate != 2)
                        soundBank.PlayCue("beep1");
                    }
                }

            string full = new string(displaytext);
            if (gamestate == 0)
                spriteBatch.DrawString(computerfont2, full, new Vector2(100, 100 + line * 20), tint, 0f, Vector2.Zero, 1f, SpriteEffects.None, 1f);
            else
                spriteBatch.DrawString(computerfont, full, new Vector2(100, 100 + line * 35), tint, 0f, Vector2.Zero, 1f, SpriteEffects.None, 1f);
            return true;

        }
        /// <summary>
        /// Returns false when no gamer is signed in on that controller. Otherwise it returns that
        /// profile's content-purchase privilege.
        /// </summary>
        public static bool CanPlayerBuyGame4(PlayerIndex player)
        {
            SignedInGamer gamer;
            gamer = Gamer.SignedInGamers[player];
            if (gamer == null)
                return false;
            return gamer.Privileges.AllowPurchaseContent;
        }
        /// <summary>
        /// Turns a stored button value into its label, using the same 1 to 4 mapping for A, B, X
        /// and Y as code and fileanswer. Any other value, including an empty 0 slot, shows as "?".
        /// </summary>
        public string convertcode4(int number)
        {
            if (number == 1)
                return "A";
            else if (number == 2)
                return "B";
            else if (number == 3)
                return "X";
            else if (number == 4)
                return "Y";
            else
                return "?";
        }
    }
}
