/*
 * Handles the challenge mode of a button-code puzzle game, in which players enter five-button
 * codes (values 1–4 for A, B, X, Y) to unlock numbered levels, plus a timed tracer map. Entered
 * buttons build up in code[0..4] and are checked against fileanswer or loginanswer. getpictures
 * turns both arrays into button textures in answerpicture, and a win unlocks the next level in
 * lockedlevelsC, moves the page on and saves progress through the EasyStorage device in
 * Global.SaveDevice. getnexthint5 fills the ten computerdraw rows for the current level, and
 * computertext5 draws them a few characters at a time. The tracer map picks random points with
 * setupmap5, grows each segment frame by frame in addtopoint5, and raises accesslevel and
 * maxaccess until a win or failure flag stops it.
 */
using System;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;

namespace HackThisGame
{
    public partial class Game4 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Remaps a value 0–4 using one of ten fixed rules chosen by effect; an in-range input
        /// always gives an in-range output, and any effect outside 0–9 returns 0. Effects 0–3 shift
        /// with wrap-around, and effects 4–9 are fixed permutations whose final else catches every
        /// other input.
        /// </summary>
        public int translation4(int effect, int input)
        {
            int output;
            //do translation
            if (effect == 0)
            {
                // Adds one with wrap-around, so 4 goes back to 0.
                if (input == 4) { output=0; }
                else { output = input + 1; }

            }
            else if (effect == 1)
            {
                if (input == 0) { output=4; }
                else { output = input - 1; }
            }
            else if (effect == 2)
            {
                // Adds 3 modulo 5 by one subtraction; for example input 3 gives 6, which wraps to
                // 1.
                output = input + 3;
                if (output > 4) { output = output - 5; }
            }
            else if (effect == 3)
            {
                // Subtracting 4 and wrapping is the same as adding 1 for inputs 0–4; for example 0
                // gives -4, which wraps to 1, matching effect 0.
                output = input - 4;
                if (output < 0) { output = output + 5; }
            }
            else if (effect == 4)
            {
                // Cycles 0 to 1 to 2 and back to 0, and swaps 3 with 4.
                if (input == 0) { output=1; }
                else if (input == 1) { output=2; }
                else if (input == 2) { output=0; }
                else if (input == 3) { output=4; }
                else { output=3; }
            }
            else if (effect == 5)
            {
                // Swaps 1 and 3 and leaves 0, 2 and 4 unchanged.
                if (input==1) { output=3;}
                else if (input==3) { output=1;}
                else { output=input;}
            }
            else if (effect == 6)
            {
                // Two swaps, 0 with 3 and 1 with 4, with 2 fixed.
                if (input==0) { output=3;}
                else if (input==1) { output=4;}
                else if (input==2) { output= 2;}
                else if (input==3) {output= 0;}
                else { output=1;}

            }
            else if (effect == 7)
            {
                // Equivalent to adding 2 modulo 5, for example 3 gives 0.
                if (input==0) { output=2;}
                else if (input==1) { output=3;}
                else if (input==2) { output=4;}
                else if (input==3) { output=0;}
                else { output=1;}
            }
            else if (effect == 8)
            {
                // Equivalent to adding 3 modulo 5, giving the same results as effect 2 for inputs
                // 0–4.
                if (input==0) { output=3;}
                else if (input==1) { output=4;}
                else if (input==2) { output=0;}
                else if (input==3) { output=1;}
                else { output=2;}
            }
            else if (effect == 9)
            {
                // Cycles 0 to 2 to 4 and back to 0, and swaps 1 with 3.
                if (input==0) { output=2;}
                else if (input==1) { output=3;}
                else if (input==2) { output=4;}
                else if (input==3) { output=1;}
                else { output=0;}

            }
            else { output = 0; }
            return output;
         }


		/// <summary>
		/// Remaps a value 1–4 using one of five rules chosen by effect 10–14. In each rule any
		/// input other than 1, 2 or 3 (including 0) falls into the last branch, and an unknown
		/// effect returns 1.
		/// </summary>
		public int rename4(int effect, int input)
        {
            int output;
             if (effect == 10)
            {
                //rename B->C, C->D,D->E, E->B
                if (input == 1)
                { output = 2; }
                else if (input == 2)
                { output = 3; }
                else if (input == 3)
                { output = 4; }
                else { output = 1; }
            }
            else if (effect == 11)
            {
                // Maps 1 to 3, 2 to 4, 3 to 2 and everything else to 1.
                if (input == 1)
                { output = 3; }
                else if (input == 2)
                { output = 4; }
                else if (input == 3)
                { output = 2; }
                else { output = 1; }
            }
            else if (effect == 12)
            {
                // Reverses the order, so 1 and 4 swap and 2 and 3 swap.
                if (input == 1)
                { output = 4; }
                else if (input == 2)
                { output = 3; }
                else if (input == 3)
                { output = 2; }
                else { output = 1; }
            }
            else if (effect == 13)
            {
                // Swaps the pairs 1 with 2 and 3 with 4.
                if (input == 1)
                { output = 2; }
                else if (input == 2)
                { output = 1; }
                else if (input == 3)
                { output = 4; }
                else { output = 3; }
            }
            else if (effect == 14)
            {
                // Maps 1 to 3, 2 to 1, 3 to 4 and everything else to 2.
                if (input == 1)
                { output = 3; }
                else if (input == 2)
                { output = 1; }
                else if (input == 3)
                { output = 4; }
                else { output = 2; }
            }
            else { output=1; }
            
             return output;
        }
        /// <summary>
        /// Fills the ten answerpicture slots: slots 0–4 show the player's entered code and slots
        /// 5–9 show fileanswer. A value of 1, 2, 3 or 4 picks the A, B, X or Y texture. Any other
        /// value, such as 0 for an empty slot, leaves that slot's texture as it was, so call
        /// blankoutcode5 first to clear them.
        /// </summary>
        public void getpictures4()
        {
            int n = 0;
            do
            {
                // The first five passes read the entered code, and the remaining five read the
                // expected answer.
                if (n < 5)
                {
                    if (code[n] == 1)
                    {
                        answerpicture[n] = buttonA;
                    }
                    if (code[n] == 2)
                    {
                        answerpicture[n] = buttonB;
                    }
                    if (code[n] == 3)
                    {
                        answerpicture[n] = buttonX;
                    }
                    if (code[n] == 4)
                    {
                        answerpicture[n] = buttonY;
                    }
                }
                else
                {
                    // Subtracting 5 maps picture slots 5–9 onto fileanswer indices 0–4.
                    if (fileanswer[n - 5] == 1)
                    {
                        answerpicture[n] = buttonA;
                    }
                    if (fileanswer[n - 5] == 2)
                    {
                        answerpicture[n] = buttonB;
                    }
                    if (fileanswer[n - 5] == 3)
                    {
                        answerpicture[n] = buttonX;
                    }
                    if (fileanswer[n - 5] == 4)
                    {
                        answerpicture[n] = buttonY;
                    }
                }
                n++;
            } while (n < 10);
        }
        /// <summary>
        /// Opens the on-screen keyboard for playerplayer to collect the final code. startpause
        /// stays true from here until GetText4 runs, so the game holds while the keyboard is up.
        /// </summary>
        private void RequestText4()
		{
		    string title = "Enter Code";
		    string description = "Hack This Game 3 Final Code";
		    string defaultText = "";
		    stateObj = "GetText4 for Input PlayerOne";
		    startpause = true;
		   
			// Returns at once; the typed text arrives later through the GetText4 callback, along
			// with stateObj.
			Guide.BeginShowKeyboardInput(playerplayer, title, description, defaultText, new AsyncCallback(GetText4), stateObj);

		}
		
		/// <summary>
		/// Keyboard callback that ends the input, checks the text, saves and releases the pause.
		/// </summary>
		private void GetText4(IAsyncResult result)
		{
		    string resultString = Guide.EndShowKeyboardInput(result);
		    
		    // The result is null when the player cancels, which skips the check. A match against
		    // setfinalcode4 for the current gamer, or against the fixed literal, enables
		    // supercomputerhints; any other text plays the buzzer.
		    if (resultString != null)
		    { if (resultString==setfinalcode4(gamer, false) || resultString=="138520") { supercomputerhints = true; }
			else {soundBank.PlayCue("Buzzer"); } } 
		    // Saving and unpausing run on every outcome, including a cancel.
		    saveme4();
		    startpause = false;
		}
        /// <summary>
        /// Moves forward one challenge page only when the next level is already unlocked, and never
        /// past level 21. On a move it clears the entered code and starts typing the new hint;
        /// otherwise nothing changes.
        /// </summary>
        public void nextpage5()
        {
            if (level < 21)
            {
                if (lockedlevelsC[level + 1]) { level = level + 1; blankoutcode5(); getnexthint5(); }
            }


        }
        /// <summary>
        /// Steps back one page but stops at level 1, so level 0 is not reached from here.
        /// </summary>
        public void previouspage5()
        {
            if (level > 1) { level = level - 1; }
            // Runs even when level was already 1, which restarts the typing of that page's hint.
            blankoutcode5(); getnexthint5();
        }
        /// <summary>
        /// Does the same work as getpictures4: entered code into slots 0–4 and fileanswer into
        /// slots 5–9, with any value outside 1–4 leaving its slot unchanged.
        /// </summary>
        public void getpictures5()
        {
            int n = 0;
            do
            {
                if (n < 5)
                {
                    if (code[n] == 1)
                    {
                        answerpicture[n] = buttonA;
                    }
                    if (code[n] == 2)
                    {
                        answerpicture[n] = buttonB;
                    }
                    if (code[n] == 3)
                    {
                        answerpicture[n] = buttonX;
                    }
                    if (code[n] == 4)
                    {
                        answerpicture[n] = buttonY;
                    }
                }
                else
                {
                    if (fileanswer[n - 5] == 1)
                    {
                        answerpicture[n] = buttonA;
                    }
                    if (fileanswer[n - 5] == 2)
                    {
                        answerpicture[n] = buttonB;
                    }
                    if (fileanswer[n - 5] == 3)
                    {
                        answerpicture[n] = buttonX;
                    }
                    if (fileanswer[n - 5] == 4)
                    {
                        answerpicture[n] = buttonY;
                    }
                }
                n++;
            } while (n < 10);
        }
        /// <summary>
        /// Resets the five entered slots to 0, which addtocode5 treats as empty, and shows the
        /// blank texture for them. Answer slots 5–9 are left as they are.
        /// </summary>
        public void blankoutcode5()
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
        /// Draws the first charactertotype characters of typethis on a given row, so repeated calls
        /// with a growing count type the text out. It returns false once the count exceeds the
        /// string length, which tells the caller that this line is finished. The copy loop runs at
        /// least once, so the count should be at least 1.
        /// </summary>
        public bool computertext5(int charactertotype, string typethis, int line)
        {
            int i = 0;
            int lengthtotype = typethis.Length;

            if (charactertotype > lengthtotype) { return false; }
            char[] toprint = new char[typethis.ToCharArray().Length];
            toprint = typethis.ToCharArray();
            char[] toprint2 = new char[charactertotype];

            // Copies the visible prefix character by character into a buffer of exactly that
            // length.
            do { toprint2[i] = toprint[i]; i++; } while (i < charactertotype);
            // Only a non-whitespace newest character beeps, so spaces are typed silently.
            if (Char.IsWhiteSpace(toprint[charactertotype - 1])) { }
            else
            {
                // No beep on the final character. It is also muted on level 0 while gamestate is
                // 2.
                if (charactertotype < lengthtotype) { if (level > 0 || gamestate != 2) { soundBank.PlayCue("beep1"); } }
            }
            string print = new string(toprint2);

            //DRAW
            if (gamestate == 0) { spriteBatch.DrawString(computerfont2, print, new Vector2(100, 100 + (line * 20)), Color.Chartreuse, 0, Vector2.Zero, 1.0f, 0, 1.0f); }
            else { spriteBatch.DrawString(computerfont, print, new Vector2(100, 100 + (line * 35)), Color.Chartreuse, 0, Vector2.Zero, 1.0f, 0, 1.0f); }

            return true;

        }
        /// <summary>
        /// Loads the ten hint rows for the current level into computerdraw and restarts the typing
        /// state, so the new page is typed from its first character. Every level block from 0 to 25
        /// writes all ten rows, so no text from an earlier page remains.
        /// </summary>
        public void getnexthint5()
        {
            // textcharacter, texttimer and line drive computertext5, so resetting them restarts
            // the typing.
            textcharacter = 1; texttimer = 0; line = 1;
            string space = "3Ht3F83";
             // Refreshes the gamer tag outside gamestate 0. Any exception, such as no signed-in
             // gamer at that index, falls back to "User".
             if(gamestate>=1){try { gamer = SignedInGamer.SignedInGamers[playerplayer].Gamertag; } catch { gamer = "User"; }}

            if (level == 0)
            {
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
            }

            if (level == 1)
            {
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
            }
            // Hint rows are plain strings that computertext5 draws as they are, so their spacing
            // is what lines the columns up on screen.
            if (level == 2)
            {
                computerdraw[0] = "";
                computerdraw[1] = "       A B C D E";
                computerdraw[2] = "     1 X A Y X B   A-2";
                computerdraw[3] = "     2 Y B X A Y   C-4";
                computerdraw[4] = "     3 A Y B Y X   E-5";
                computerdraw[5] = "     4 B X A B A   B-1";
                computerdraw[6] = "     5 Y B A B X   D-3";
                computerdraw[7] = "";
                computerdraw[8] = "";
                computerdraw[9] = "";
            }
             // Level 3 shows its puzzle only to full-game players; in trial mode the else branch
             // shows a purchase prompt instead.
             if (level == 3 && !Guide.IsTrialMode)
            {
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
            }
            else if (level == 3)
            {
                {
                    // This is the page trial players see; checkcode5 also rejects every level 3
                    // code while trial mode is on.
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
            }
            if (level == 5)
            {
                computerdraw[0] = "";
                computerdraw[1] = " Composition       Density";
                computerdraw[2] = "";
                computerdraw[3] = "  A: 20%            A: 4";
                computerdraw[4] = "  B: 20%            B: 3";
                computerdraw[5] = "  X: 40%            X: 1";
                computerdraw[6] = "  Y: 20%            Y: 2";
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
            }
            if (level == 8)
            {
                computerdraw[0] = "";
                computerdraw[1] = "        1 2 3 4 5";
                computerdraw[2] = "      X ↓ ↓ ↓ ↓ ↓ Y";
                computerdraw[3] = "      Y ← ↓ ← ↓ ↓ X";
                computerdraw[4] = "      A ↑ → ↓ ↓ → B";
                computerdraw[5] = "      B ← ↓ ← ↓ ↓ A";
                computerdraw[6] = "      Y ↓ ← ↓ → ↓ X";
                computerdraw[7] = "        B X Y A B";
                computerdraw[8] = "";
                computerdraw[9] = "";

            }
            if (level == 9)
            {
                computerdraw[0] = "";
                computerdraw[1] = "";
                computerdraw[2] = "          A      ←";
                computerdraw[3] = "         X Y     →";
                computerdraw[4] = "        B X A    ←";
                computerdraw[5] = "       Y A B X   ←";
                computerdraw[6] = "      X B A B X  ";
                computerdraw[7] = "";
                computerdraw[8] = "";
                computerdraw[9] = "";
            }

            if (level == 10)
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
            if (level == 11)
            {
                computerdraw[0] = "      A-X";
                computerdraw[1] = "      | |";
                computerdraw[2] = "    B-Y-B-B";
                computerdraw[3] = "    | | | |    Start: O";
                computerdraw[4] = "    A-X-O-A";
                computerdraw[5] = "      | |";
                computerdraw[6] = "      X-Y";
                computerdraw[7] = "";
                computerdraw[8] = "";
                computerdraw[9] = "";
            }
            if (level == 12)
            {
                computerdraw[0] = "";
                computerdraw[1] = "          A";
                computerdraw[2] = "          |";
                computerdraw[3] = "          B-X-Y";
                computerdraw[4] = "              |";
                computerdraw[5] = "            Y-B";
                computerdraw[6] = "";
                computerdraw[7] = "";
                computerdraw[8] = "";
                computerdraw[9] = "";

            }
            if (level == 13)
            {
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
            }
            if (level == 14)
            {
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
            }
            if (level == 15)
            {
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
            }
            if (level == 16)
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
                computerdraw[1] = "";
                computerdraw[2] = "         A B X A Y";
                computerdraw[3] = "         0 1 1 0 1";
                computerdraw[4] = "         1 0 1 0 0";
                computerdraw[5] = "         0 0 1 0 1";
                computerdraw[6] = "";
                computerdraw[7] = "";
                computerdraw[8] = "";
                computerdraw[9] = "";

            }
            if (level == 19)
            {
                computerdraw[0] = "";
                computerdraw[1] = "";
                computerdraw[2] = "      A X Y B A B Y X X Y";
                computerdraw[3] = "      1 2 3";
                computerdraw[4] = "";
                computerdraw[5] = "           n % 2 = 0";
                computerdraw[6] = "";
                computerdraw[7] = "";
                computerdraw[8] = "";
                computerdraw[9] = "";
            }
            if (level == 20)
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
            // Level 21 is the highest level nextpage5 and runwin5 reach, so its page shows the
            // completion banner.
            if (level == 21)
            {
                computerdraw[0] = "   ----------------------";
                computerdraw[1] = "  |  Challenges Complete |";
                computerdraw[2] = "  |   CONGRATULATIONS!   |";
                computerdraw[3] = "   ---------------------- ";
                computerdraw[4] = "";
                computerdraw[5] = "";
                computerdraw[6] = "";
                computerdraw[7] = "";
                computerdraw[8] = "";
                computerdraw[9] = "";
            }
            // Levels 22–25 only fill blank rows; nothing in this code moves level past 21.
            if (level == 22)
            {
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
            if (level == 25)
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
        }

        /// <summary>
        /// Completes a challenge: it unlocks the next level, prepares its answers and moves to it.
        /// The parameter hides the level field, but nextpage5 reads the field, so the page only
        /// advances when the two match. At level 21 nothing is unlocked, but the code is still
        /// cleared and progress saved.
        /// </summary>
        public void runwin5(int level) {
            if (level < 21) { lockedlevelsC[level + 1] = true;
            // Answers are prepared before nextpage5 so the new page starts with its own answer
            // set.
            setupanswers5(level + 1);
            nextpage5();}
            code[0] = 0; code[1] = 0; code[2] = 0; code[3] = 0; code[4] = 0;
            playsound = false;
            // If saveme5 throws, the exception is swallowed and operationPending is not set.
            // Otherwise the true set here replaces the false that saveme5 writes.
            try { saveme5(); operationPending = true; }
            catch { }
            
        }
        /// <summary>
        /// Creates the shared EasyStorage save device, asks the player to choose storage and
        /// publishes it in Global.SaveDevice for saveme5 and loadme5. Adding it to Components lets
        /// the game update it each frame.
        /// </summary>
        public void setsavedevice5()
        {
          
            
            EasyStorage.EasyStorageSettings.SetSupportedLanguages(EasyStorage.Language.German, EasyStorage.Language.English, EasyStorage.Language.Chinese);
            EasyStorage.SharedSaveDevice device = new EasyStorage.SharedSaveDevice();
            Components.Add(device);
            // Cancel and disconnect events are handled with empty handlers, so neither changes
            // game state.
            device.DeviceSelectorCanceled += (sender, e) => { };
            device.DeviceDisconnected += (sender, e) => { };
            device.PromptForDevice(); 
            device.DeviceSelected += (obj, args) =>
            {

            };
            Global.SaveDevice = device;
        }
        /// <summary>
        /// Starts a save of the challenge progress file only when the device is ready; otherwise
        /// nothing is written and no error is raised.
        /// </summary>
        public void saveme5()
        {
            

            if (Global.SaveDevice.IsReady)
            {
               

                
                // SaveAsync returns before the write finishes, with SaveToDevice5 writing the
                // contents, so operationPending is cleared while the save is still running.
                Global.SaveDevice.SaveAsync(Global.containerName, Global.fileName_options5, SaveToDevice5); operationPending = false;
            }
        }
        /// <summary>
        /// Reads challenge progress when the file exists: the first line holds maxaccess and the
        /// next thirty lines hold the lockedlevelsC flags for levels 0–29. With no file, current
        /// values stay as they are.
        /// </summary>
        public void loadme5()
        {
           
                if (Global.SaveDevice.FileExists(Global.containerName, Global.fileName_options5))
                {

                    Global.SaveDevice.Load(Global.containerName, Global.fileName_options5, stream =>
                    {

                        using (StreamReader reader = new StreamReader(stream))
                        {
                            // Int32.Parse throws on a missing or non-numeric first line, and that
                            // exception is not caught here.
                            maxaccess = Int32.Parse(reader.ReadLine());
                            for (int n = 0; n < 30; n++)
                            {
                                // Each line must read True or False for Boolean.Parse, and
                                // lockedlevelsC needs at least 30 entries.
                                lockedlevelsC[n] = Boolean.Parse(reader.ReadLine());
                            }


                        }

                    }); operationPending = false;
                }
            

        }
        /// <summary>
        /// Puts a pressed button value into the first empty (zero) slot of the five-slot code; once
        /// all five are filled, further presses are ignored. For example {2,3,0,0,0} with 4 becomes
        /// {2,3,4,0,0}.
        /// </summary>
        public void addtocode5(int newcode)
        {
            if (code[0] == 0) { code[0] = newcode; }
            else if (code[1] == 0) { code[1] = newcode; }
            else if (code[2] == 0) { code[2] = newcode; }
            else if (code[3] == 0) { code[3] = newcode; }
            else if (code[4] == 0) { code[4] = newcode; }

        }
        /// <summary>
        /// Random.Next excludes max, so getnewrandom5(0, 25) returns 0–24, exactly the spot range
        /// of setuppoint5.
        /// </summary>
        public int getnewrandom5(int min, int max)
        {
            Random rnd = new Random();
            int returnrandom = rnd.Next(min, max);
            return returnrandom;
        }
        /// <summary>
        /// Advances the tracer one step on the current segment and returns the segment index. Each
        /// call grows the drawn length by one hundredth of the real length and counts tracertimer
        /// down. It does nothing once winmap or failedmap is set, or after segment 98.
        /// </summary>
        public int addtopoint5()
        {
            if (!failedmap && !winmap)
            {
                if (mapcounter < 99)
                {
                    // Growth stops within one step of the full length. For a 250-pixel segment the
                    // step is 2.5, so it grows 99 times to 247.5 while tracertimer falls from 100
                    // to 1.
                    if (pointfakeheight[mapcounter] < pointrealheight[mapcounter] - pointrealheight[mapcounter] / 100)
                    {
                        pointfakeheight[mapcounter] += pointrealheight[mapcounter] / 100;
                        tracertimer--;
                    }
                    else
                    {
                        // tracerright must be true by the time the segment is full; otherwise the
                        // map fails.
                        if (tracerright == true)
                        {
                            tracertimer = 100;
                            mapcounter++;
                            tracerright = false;
                            // New random answers are rolled and applied with setupanswers5(50) for
                            // the next segment.
                            setupnewanswers5();
                            setupanswers5(50);
                            soundBank.PlayCue("success");
                            // Each success speeds the tracer by lowering currentspeed by 2, with a
                            // floor of 25; for example 50 falls to 48.
                            if (currentspeed > 25) { currentspeed -= 2; } else { currentspeed = 25; }
                            animate1 = true;
                            currentFrame1.X = 0;

                            accesslevel += 1;
                            // Saves only when a new best is reached, so replaying lower access
                            // levels does not write to storage.
                            if (accesslevel > maxaccess) { maxaccess = accesslevel; saveme5(); operationPending = true; }
                            // The map is won when the saved best reaches stopatnumber or the
                            // current run reaches 30.
                            if (maxaccess >= stopatnumber) { winmap = true; }
                            if(accesslevel >= 30){winmap=true;}
                        }
                        else
                        {
                            failedmap = true;
                        }
                    }
                }
            }
            return mapcounter;
        }

        /// <summary>
        /// Builds a random 99-point route and its segment data. Each point is one of 25 fixed spots
        /// and never repeats the spot just used. Because place starts at 5, the first point is
        /// never spot 5.
        /// </summary>
        public void setupmap5()
        {

            int rand=0;
            int place=5;
            int loop=0;
            for (loop = 0; loop < 99; loop++)
            {
                do
                {
                    // Rerolls until the spot differs from the previous one, so no segment has zero
                    // length.
                    rand = getnewrandom5(0, 25);
                } while (rand == place);
                place = rand;
                setuppoint5(rand, loop);

            }
            loop = 0;
            for (loop = 0; loop < 99; loop++)
            {
                // Screen Y grows downward, so pointheight is positive when the next point is
                // higher on screen.
                pointheight[loop] = mypoint[loop].Y - mypoint[loop + 1].Y;
                // Gives the screen-space direction angle of the segment, with π added when it runs
                // leftward. From (209,300) to (200,432), atan(-132/-9) is about 1.503, so the
                // angle is about 1.639 radians, pointing down and slightly left. All 25 spots have
                // different X values, so the divisor is never zero.
                if (mypoint[loop+1].X - mypoint[loop].X < 0) { pointangle[loop] = Math.Atan(pointheight[loop] / (mypoint[loop + 1].X - mypoint[loop].X)) * -1 + Math.PI; }
                else { pointangle[loop] = Math.Atan(pointheight[loop] / (mypoint[loop + 1].X - mypoint[loop].X)) * -1; }
                pointfakeheight[loop] = 0;
                // Euclidean length of the segment; addtopoint5 uses it as the target for the
                // growing drawn length.
                pointrealheight[loop] = Math.Sqrt(((mypoint[loop].Y-mypoint[loop+1].Y)*(mypoint[loop].Y-mypoint[loop+1].Y)+(mypoint[loop].X-mypoint[loop+1].X)*(mypoint[loop].X-mypoint[loop+1].X)));
            }


        }

        /// <summary>
        /// Places route point number point on one of 25 fixed screen positions chosen by the random
        /// value. Any value outside 0–24 falls back to the coordinates of spot 0.
        /// </summary>
        public void setuppoint5(int usethisrandom, int point)
        {
            if (usethisrandom == 0) { mypoint[point].Y = 300; mypoint[point].X = 209; }//1
            else if (usethisrandom == 1) { mypoint[point].Y = 432; mypoint[point].X = 200; }//2
            else if (usethisrandom == 2) { mypoint[point].Y = 513; mypoint[point].X = 458; }//3
            else if (usethisrandom == 3) { mypoint[point].Y = 429; mypoint[point].X = 533; }//4
            else if (usethisrandom == 4) { mypoint[point].Y = 580; mypoint[point].X = 617; }//5
            else if (usethisrandom == 5) { mypoint[point].Y = 585; mypoint[point].X = 927; }//6
            else if (usethisrandom == 6) { mypoint[point].Y = 318; mypoint[point].X = 663; }//7
            else if (usethisrandom == 7) { mypoint[point].Y = 332; mypoint[point].X = 566; }//8
            else if (usethisrandom == 8) { mypoint[point].Y = 331; mypoint[point].X = 822; }//9
            else if (usethisrandom == 9) { mypoint[point].Y = 388; mypoint[point].X = 887; }//10
            else if (usethisrandom == 10) { mypoint[point].Y = 452; mypoint[point].X = 804; }//11
            else if (usethisrandom == 11) { mypoint[point].Y = 390; mypoint[point].X = 288; }//12
            else if (usethisrandom == 12) { mypoint[point].Y = 422; mypoint[point].X = 832; }//13
            else if (usethisrandom == 13) { mypoint[point].Y = 373; mypoint[point].X = 387; }//14
            else if (usethisrandom == 14) { mypoint[point].Y = 436; mypoint[point].X = 641; }//15
            else if (usethisrandom == 15) { mypoint[point].Y = 527; mypoint[point].X = 880; }//16
            else if (usethisrandom == 16) { mypoint[point].Y = 583; mypoint[point].X = 432; }//17
            else if (usethisrandom == 17) { mypoint[point].Y = 395; mypoint[point].X = 726; }//18
            else if (usethisrandom == 18) { mypoint[point].Y = 371; mypoint[point].X = 560; }//19
            else if (usethisrandom == 19) { mypoint[point].Y = 432; mypoint[point].X = 330; }//20
            else if (usethisrandom == 20) { mypoint[point].Y = 606; mypoint[point].X = 984; }//21
            else if (usethisrandom == 21) { mypoint[point].Y = 500; mypoint[point].X = 600; }//22
            else if (usethisrandom == 22) { mypoint[point].Y = 526; mypoint[point].X = 392; }//23
            else if (usethisrandom == 23) { mypoint[point].Y = 336; mypoint[point].X = 594; }//24
            else if (usethisrandom == 24) { mypoint[point].Y = 365; mypoint[point].X = 356; }//25
            else { mypoint[point].Y = 300; mypoint[point].X = 209; }
            
          

        }

        /// <summary>
        /// Returns true when the entered code matches the level's answer. Level 0 compares against
        /// loginanswer and records O or X for every slot in login for display, so all five are
        /// checked even after a mismatch. Levels above 0 compare against fileanswer.
        /// </summary>
        public bool checkcode5(int level)
        {
           int n = 0;
           bool notrightanswer = false;
            if (level == 0)
            {
                do
                {
                    if (loginanswer[n] == code[n]) { login[n] = "O"; }
                    else { login[n] = "X"; notrightanswer = true; }
                    n++;
                } while (n < 5);
            }
            // Placed before the comparison so a trial player can never pass level 3, even with the
            // right code.
            if (level == 3 && Guide.IsTrialMode){return false;}
            if (level > 0)
            {
                do
                {
                    if (fileanswer[n] != code[n]) { notrightanswer = true; }
                    n++;
                } while (n < 5);
            }

            if (notrightanswer) { return false; }
            else { return true; }
        }


        /// <summary>
        /// Resets the tracer map for a new attempt and switches to gamestate 6. Old segment data is
        /// zeroed before setupmap5 rebuilds it, and the typing, speed, access and trace flags are
        /// reset.
        /// </summary>
        public void restartmap5()
        {
            for (int loop = 0; loop < 99; loop++)
            {
                pointfakeheight[loop] = 0;
                pointrealheight[loop] = 0;
                pointheight[loop] = 0;
                pointangle[loop] = 0;
                pointrealheight[loop] = 0;
                pointfakeheight[loop] = 0;
                mypoint[loop] = new Vector2(0, 0);
            }
            winmap = false;
            failedmap = false;
            gamestate = 6;
            setupmap5();
            line = 1; textcharacter = 1; texttimer = 0; currentspeed = 50; tracertimer = 100;
            // fileanswer is filled with fixed values after setupanswers5(50), so whatever that
            // call leaves in fileanswer[0..4] is replaced.
            tracerright = false; accesslevel = 0; starttrace = false; setupnewanswers5(); setupanswers5(50); fileanswer[0] = 1;
            fileanswer[1] = 4; fileanswer[2] = 3; fileanswer[3] = 2; fileanswer[4] = 3; currentpoint = 0;
        }

        /// <summary>
        /// Rolls five new values from 1 to 4, the same button codes that getpictures turns into A,
        /// B, X and Y; the upper bound of 5 is excluded by Random.Next.
        /// </summary>
        public void setupnewanswers5()
        {
            Random rnd = new Random();
            currentrandom[0] = rnd.Next(1,5);
            currentrandom[1] = rnd.Next(1,5);
            currentrandom[2] = rnd.Next(1,5);
            currentrandom[3] = rnd.Next(1,5);
            currentrandom[4] = rnd.Next(1,5);
        }
    }
}
