/*
 * Builds and checks the five-symbol puzzles of one level set, and keeps that set's progress.
 * makeanswers3 fills fileanswer with random values 1 to 4, which map to the buttons A, B, X and Y.
 * Other members turn those values into hints: arrows, a binary string, pictures, or letters
 * reordered by the current access level. The player's entry lives in code and is copied into
 * permanentcode on each page change, so the display can show it again. Progress is written to and
 * read from an EasyStorage device in a fixed line order. getnexthint4 fills the ten computerdraw
 * lines for each level, and checkfile94 splits a number into five base-4 symbol values.
 */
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

namespace HackThisGame
{
    public partial class Game4 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Draws a new random answer into fileanswer[0..4] for the given file number; only 0, 6 and
        /// 12 are handled, and any other value changes nothing. For file 0 it also writes the
        /// answer as an arrow password into computerdraw[3], so the answer and its visible hint
        /// always come from the same roll.
        /// </summary>
        public void makeanswers3(int file)
        {
            // The generator is created once and kept, so repeated calls continue one random
            // sequence.
            if (rand == null) rand = new Random();

            if (file == 0)
            {
                // Next(4) returns 0 to 3, so every slot holds 1 to 4, the same range that
                // convertcode3, getbinary3 and getpictures3 expect.
                fileanswer[0] = (rand.Next(4) + 1);
                fileanswer[1] = (rand.Next(4) + 1);
                fileanswer[2] = (rand.Next(4) + 1);
                fileanswer[3] = (rand.Next(4) + 1);
                fileanswer[4] = (rand.Next(4) + 1);

                // Maps each value to an arrow: 1 is down, 2 right, 3 left and 4 up. For example,
                // the answer {2,2,4,1,3} gives "→ → ↑ ↓ ←".
                for (int x = 0; x < 5; x++)
                {
                    if (fileanswer[x] == 1)
                    {
                        login[x] = "↓";
                    }
                    else if (fileanswer[x] == 2)
                    {
                        login[x] = "→";
                    }
                    else if (fileanswer[x] == 3)
                    {
                        login[x] = "←";
                    }
                    else if (fileanswer[x] == 4)
                    {
                        login[x] = "↑";
                    }
                }

                // Builds the password line from the five arrows, with single spaces between them.
                computerdraw[3] = "Password: " + login[0] + " " + login[1] + " " + login[2] + " " + login[3] + " " + login[4];

            }

            // Files 6 and 12 only draw a new answer, with no text hint, so anything shown for them
            // must be built elsewhere from fileanswer.
            if (file == 6)
            {
                fileanswer[0] = (rand.Next(4) + 1);
                fileanswer[1] = (rand.Next(4) + 1);
                fileanswer[2] = (rand.Next(4) + 1);
                fileanswer[3] = (rand.Next(4) + 1);
                fileanswer[4] = (rand.Next(4) + 1);
            }

            if (file == 12)
            {
                fileanswer[0] = (rand.Next(4) + 1);
                fileanswer[1] = (rand.Next(4) + 1);
                fileanswer[2] = (rand.Next(4) + 1);
                fileanswer[3] = (rand.Next(4) + 1);
                fileanswer[4] = (rand.Next(4) + 1);
            }
        }

        /// <summary>
        /// Encodes the current answer as ten binary digits, two per slot, each slot written as its
        /// value minus one. For example, {1,4,2,3,1} becomes "00"+"11"+"01"+"10"+"00" =
        /// "0011011000".
        /// </summary>
        public string getbinary3()
        {
            string[] binary = new string[5];

            for (int x = 0; x < 5; x++)
            {
                if (fileanswer[x] == 1)
                {
                    binary[x] = "00";
                }
                else if (fileanswer[x] == 2)
                {
                    binary[x] = "01";
                }
                else if (fileanswer[x] == 3)
                {
                    binary[x] = "10";
                }

                else if (fileanswer[x] == 4)
                {
                    binary[x] = "11";
                }
            }

            // A slot outside 1 to 4 leaves its array entry null, and C# string concatenation
            // treats null as empty, so that slot adds no digits and the string comes out shorter.
            return binary[0] + binary[1] + binary[2] + binary[3] + binary[4];
        }


        /// <summary>
        /// Creates the shared EasyStorage save device, registers it as a game component, asks the
        /// player to choose a storage device, and publishes it through Global.SaveDevice. saveme3
        /// and loadme3 need this to have run first.
        /// </summary>
        public void setsavedevice3()
        {

            // Sets the languages EasyStorage may use for its own prompts and messages.
            EasyStorageSettings.SetSupportedLanguages(Language.English, Language.French, Language.Spanish);
            SharedSaveDevice saveDevice = new SharedSaveDevice();

            // As a game component the device is updated with the game each frame, which lets it
            // drive its device prompt.
            Components.Add(saveDevice);

            // You can register event handlers to be notified when it is ready.
            saveDevice.DeviceSelectorCanceled += (s, e) => { };
            // The cancel, disconnect and selection handlers are all empty, so these events cause
            // no action here.
            saveDevice.DeviceDisconnected += (s, e) => { };

            // Prompt the user for a device on which to store files.
            saveDevice.PromptForDevice();

            saveDevice.DeviceSelected += (s, e) => { };

            // Stored globally so the save and load methods can reach the same device.
            Global.SaveDevice = saveDevice;

        }

        /// <summary>
        /// Writes this level set's progress only when the device is ready. If it is not ready,
        /// nothing is saved and operationPending is left as it was.
        /// </summary>
        public void saveme3()
        {
            {
                // check if the Save Device is ready (either a device was selected
                // or the user has already been prompted and made a choice)
                if (Global.SaveDevice.IsReady)
                {
                    // The file holds, one value per line: the hints flag, maxaccess, and then the
                    // 26 lockedlevels3 flags. loadme3 reads them back in exactly this order.
                    Global.SaveDevice.SaveAsync(
                            Global.containerName,
                            Global.fileName_options3,

                            stream =>
                            {
                                using (StreamWriter write = new StreamWriter(stream))
                                {
                                    write.WriteLine(supercomputerhints.ToString());
                                    write.WriteLine(maxaccess.ToString());

                                    // Writes 26 flags, one per level 0 to 25, which is the same
                                    // range nextpage3 checks.
                                    for (int x = 0; x < 26; x++)
                                    {
                                        write.WriteLine(lockedlevels3[x].ToString());
                                    }


                                }

                            } );
                    // Cleared right after SaveAsync returns, not from inside the write callback.
                    operationPending = false;


                }


            }
        }

        /// <summary>
        /// Restores progress only when game is 2 and the options file exists. A missing file leaves
        /// every field and operationPending unchanged.
        /// </summary>
        public void loadme3(int game)
        {



            if (game == 2)
            {
                {
                    // The existence check keeps a first run from reading a file that does not
                    // exist.
                    if (Global.SaveDevice.FileExists(Global.containerName, Global.fileName_options3))
                    {
                        Global.SaveDevice.Load(
                                Global.containerName,
                                Global.fileName_options3,

                                stream =>
                                {
                                    using (StreamReader reader = new StreamReader(stream))
                                    {
                                        // The reads mirror saveme3 line by line. Boolean.Parse and
                                        // Int32.Parse throw on any line that is not a valid value,
                                        // so the two methods must change together.
                                        supercomputerhints = Boolean.Parse(reader.ReadLine());
                                        maxaccess = Int32.Parse(reader.ReadLine());

                                        for (int x = 0; x < 26; x++)
                                        {
                                            // Reads exactly 26 flags, the count saveme3 writes.
                                            lockedlevels3[x] = Boolean.Parse(reader.ReadLine());
                                        }

                                    }
                                } );

                        // Set only on the path where a file was found and loaded.
                        operationPending = false;
                    }

                }

            }


        }

        /// <summary>
        /// Moves forward one level, but only below 25 and only if the next level is unlocked in
        /// lockedlevels3. Otherwise the page does not change.
        /// </summary>
        public void nextpage3()
        {
            if (level < 25)
            {

                // level + 1 is at most 25 here, inside the 26 saved flags.
                if (lockedlevels3[level + 1] == true)
                {
                    level++;

                    // Entering level 12 draws a fresh answer, so that level gets a new puzzle on
                    // each visit.
                    if (level == 12)
                    {
                        makeanswers3(12);
                    }

                    // Clears the entered code with manual = false, so the entry is first copied
                    // into permanentcode and stays readable by getsupercomputerdraw3. The next
                    // hint is loaded after that.
                    resetcode = true;

                    blankoutcode3(false);
                    getnexthint3();
                }
            }
        }

        /// <summary>
        /// Moves back one level. At level 0 it instead sets gamestate to 1 and stays on level 0.
        /// Whichever path is taken, the level-0 or level-12 answer is redrawn and the page is reset
        /// the same way as in nextpage3.
        /// </summary>
        public void previouspage3()
        {
            if (level > 0)
            {
                level--;
            }
            else
            {
                // Backing out of the first level sets gamestate to 1.
                gamestate = 1;
            }

            // Checked after the decrement, so both arriving at level 0 and backing out of it draw
            // a new arrow password.
            if (level == 0)
            {
                makeanswers3(0);
            }

            if (level == 12)
            {
                makeanswers3(12);
            }

            resetcode = true;

            blankoutcode3(false);
            getnexthint3();

            return;
        }

        /// <summary>
        /// Moves opacity by 3 each call: up while fading in, until it reaches 255 or more, then
        /// down to 0 or less while fading out. Starting from 0, 85 calls reach 255 exactly.
        /// </summary>
        public void fade3()
        {
            if (fadingIn == true)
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

            // A fade-out waits until any fade-in has finished, so setting both flags gives a full
            // fade in and then a full fade out.
            if ((fadingOut == true) && (fadingIn == false))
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

            return;
        }

        /// <summary>
        /// Clears the five answer pictures and the five entered code values. With manual false the
        /// entry is first copied into permanentcode. With manual true the entry is thrown away and
        /// the earlier permanentcode is kept.
        /// </summary>
        public void blankoutcode3(bool manual)
        {
            answerpicture[0] = blank;
            answerpicture[1] = blank;
            answerpicture[2] = blank;
            answerpicture[3] = blank;
            answerpicture[4] = blank;

            if (manual == false)
            {
                // The copy must come before the zeroing below, or permanentcode would only ever
                // hold zeros.
                permanentcode[0] = code[0];
                permanentcode[1] = code[1];
                permanentcode[2] = code[2];
                permanentcode[3] = code[3];
                permanentcode[4] = code[4];
            }
            // Zero matches none of the button values 1 to 4, so getpictures3 sets no picture for
            // these slots and convertcode3 would show "?".
            code[0] = 0;
            code[1] = 0;
            code[2] = 0;
            code[3] = 0;
            code[4] = 0;
        }



        /// <summary>
        /// Draws the first charactertotype characters of typethis as one step of a typing effect,
        /// and returns false once the count runs past the text so the caller can stop.
        /// charactertotype must be at least 1, because the character at charactertotype - 1 is
        /// read. This draws through spriteBatch, so it must be called while a sprite batch is open.
        /// </summary>
        public bool computertext3(int charactertotype, string typethis, int line)
        {
            int x, z;

            z = typethis.Length;

            // A count equal to the length still draws the full text and returns true; only a
            // larger count returns false.
            if (charactertotype > z)
            {
                return false;
            }
            else
            {
                char[] buffer = typethis.ToCharArray();

                //only up to the charactertoprint
                char[] print = new char[charactertotype];

                for (x = 0; x < charactertotype; x++)
                {
                    print[x] = buffer[x];
                }

                // Whitespace plays no sound, so spaces are typed silently.
                if (Char.IsWhiteSpace(buffer[charactertotype - 1]))
                {
                    //a space is acceptable

                }
                else
                {
                    // The last character of the text plays no beep, so the beep stops when typing
                    // finishes.
                    if (charactertotype < z)
                    {
                        // The beep is skipped only when level is negative and gamestate is 2.
                        if ((level >= 0) || (gamestate != 2))
                        {
                            soundBank.PlayCue("beep1");
                        }
                    }
                }

                string printthis = new string(print);

                if (gamestate == 0)
                {
                    spriteBatch.DrawString(computerfont2, printthis, new Vector2(100f, 100 + (line * 20)),
                         tint, 0, Vector2.Zero, 1f, SpriteEffects.None, 1f);
                }
                else
                {

                    spriteBatch.DrawString(computerfont, printthis, new Vector2(100f, 100 + (line * 35)),
                        tint, 0, Vector2.Zero, 1f, SpriteEffects.None, 1f);
                }

                return true;
            }
        }

        /// <summary>
        /// Returns whether the gamer signed in on that controller may buy content. If nobody is
        /// signed in there, the answer is false.
        /// </summary>
        public static Boolean CanPlayerBuyGame3(PlayerIndex player)
        {
            SignedInGamer gamer = Gamer.SignedInGamers[player];

            if (null == gamer)
                return false;

            return gamer.Privileges.AllowPurchaseContent;
        }


        /// <summary>
        /// Turns a button value into its letter: 1 is A, 2 is B, 3 is X and 4 is Y. Any other
        /// value, including 0 from a cleared entry, gives "?".
        /// </summary>
        public string convertcode3(int number)
        {
            if (number == 1)
            {
                return "A";
            }
            else if (number == 2)
            {
                return "B";
            }
            else if (number == 3)
            {
                return "X";
            }
            else if (number == 4)
            {
                return "Y";
            }
            else
            {
                return "?";
            }
        }

        /// <summary>
        /// Remaps a slot index from 0 to 4 to another slot index using one of ten fixed rules,
        /// chosen by effect. getsupercomputerdraw3 uses it to shuffle which answer slot each button
        /// shows. Effects 0 to 9 are each a permutation of 0 to 4, and any other effect returns 0.
        /// </summary>
        public int translation3(int effect, int input)
        {
            if (effect == 0)
            {
                if (input == 4)
                {
                    // Effect 0 is a rotation by +1: 0→1, 1→2, 2→3, 3→4 and 4→0.
                    return 0;
                }
                return input + 1;
            }
            else if (effect == 1)
            {
                // Effect 1 is a rotation by -1: 0→4, and every other index goes down by one.
                if (input == 0)
                {
                    return 4;
                }
                return input - 1;
            }
            else if (effect == 2)
            {
                // Effect 2 adds 3 and wraps past 4. For example, 2 becomes 5 and then 0, and 1
                // becomes 4. The wrap subtracts 5 only once, which is enough for inputs 0 to 4.
                int buffer;

                buffer = input + 3;

                if (buffer > 4)
                {
                    buffer -= 5;
                }

                return buffer;
            }

            else if (effect == 3)
            {
                // Effect 3 subtracts 4 and adds 5 if the result is negative. For inputs 0 to 4
                // this is the same +1 rotation as effect 0: 0 gives -4 then 1, and 4 gives 0.
                int buffer;

                buffer = input - 4;

                if (buffer < 0)
                {
                    buffer += 5;
                }

                return buffer;
            }

            else if (effect == 4)
            {
                // Effect 4 maps 0→1, 1→2, 2→0, 3→4 and everything else to 3.
                if (input == 0)
                {
                    return 1;
                }
                else if (input == 1)
                {
                    return 2;
                }
                else if (input == 2)
                {
                    return 0;
                }
                else if (input == 3)
                {
                    return 4;
                }

                return 3;
            }

            else if (effect == 5)
            {
                // Effect 5 swaps 1 and 3 and leaves every other index as it is.
                if (input == 1)
                {
                    return 3;
                }
                else if (input == 3)
                {
                    return 1;
                }
                else
                {
                    return input;
                }
            }

            else if (effect == 6)
            {
                // Effect 6 maps 0→3, 1→4, 2→2, 3→0 and 4→1.
                if (input == 0)
                {
                    return 3;
                }
                else if (input == 1)
                {
                    return 4;
                }
                else if (input == 2)
                {
                    return 2;
                }
                else if (input == 3)
                {
                    return 0;
                }
                else
                {
                    return 1;
                }
            }

            else if (effect == 7)
            {
                // Effect 7 maps 0→2, 1→3, 2→4, 3→0 and 4→1, a rotation by +2.
                if (input == 0)
                {
                    return 2;
                }
                else if (input == 1)
                {
                    return 3;
                }
                else if (input == 2)
                {
                    return 4;
                }
                else if (input == 3)
                {
                    return 0;
                }
                else
                {
                    return 1;
                }
            }

            else if (effect == 8)
            {
                // Effect 8 maps 0→3, 1→4, 2→0, 3→1 and 4→2, a rotation by +3, which gives the same
                // results as effect 2 for inputs 0 to 4.
                if (input == 0)
                {
                    return 3;
                }
                else if (input == 1)
                {
                    return 4;
                }
                else if (input == 2)
                {
                    return 0;
                }
                else if (input == 3)
                {
                    return 1;
                }
                else
                {
                    return 2;
                }
            }

            else if (effect == 9)
            {
                // Effect 9 maps 0→2, 1→3, 2→4, 3→1 and 4→0.
                if (input == 0)
                {
                    return 2;
                }
                else if (input == 1)
                {
                    return 3;
                }
                else if (input == 2)
                {
                    return 4;
                }
                else if (input == 3)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }

            else
            {
                // Unknown effects fall back to slot 0.
                return 0;
            }
        }



        /// <summary>
        /// Relabels a button value from 1 to 4 using one of five fixed permutations, chosen by
        /// effect 10 to 14. Each branch ends in an else, so value 4 and any out-of-range value
        /// share one result. An unknown effect always returns 1.
        /// </summary>
        public int rename3(int effect, int input)
        {

            if (effect == 10)
            {
                // Effect 10 shifts every value up by one and wraps: 1→2, 2→3, 3→4 and 4→1, so A
                // shows as B, and Y shows as A.
                if (input == 1)
                {
                    return 2;
                }
                else if (input == 2)
                {
                    return 3;
                }
                else if (input == 3)
                {
                    return 4;
                }
                else
                {
                    return 1;
                }
            }

            else if (effect == 11)
            {
                // Effect 11 maps 1→3, 2→4, 3→2 and 4→1.
                if (input == 1)
                {
                    return 3;
                }
                else if (input == 2)
                {
                    return 4;
                }
                else if (input == 3)
                {
                    return 2;
                }
                else
                {
                    return 1;
                }
            }

            else if (effect == 12)
            {
                // Effect 12 reverses the order: 1↔4 and 2↔3.
                if (input == 1)
                {
                    return 4;
                }
                else if (input == 2)
                {
                    return 3;
                }
                else if (input == 3)
                {
                    return 2;
                }
                else
                {
                    return 1;
                }
            }

            else if (effect == 13)
            {
                // Effect 13 swaps in pairs: 1↔2 and 3↔4.
                if (input == 1)
                {
                    return 2;
                }
                else if (input == 2)
                {
                    return 1;
                }
                else if (input == 3)
                {
                    return 4;
                }
                else
                {
                    return 3;
                }
            }

            else if (effect == 14)
            {
                // Effect 14 maps 1→3, 2→1, 3→4 and 4→2.
                if (input == 1)
                {
                    return 3;
                }
                else if (input == 2)
                {
                    return 1;
                }
                else if (input == 3)
                {
                    return 4;
                }
                else
                {
                    return 2;
                }
            }
            else
            {
                // Unknown effects give value 1, which shows as A.
                return 1;
            }
        }

        /// <summary>
        /// Returns the letter to show for one button position. The value comes from fileanswer when
        /// answerkey is true, and from permanentcode, the player's last saved entry, when it is
        /// false. Which slot is read, and whether the value is relabeled, depends on the
        /// accesslevel field. Levels 0 to 9 apply one translation3 step, and levels 10 to 14 add a
        /// rename3 relabel. Levels 15 to 19 chain two translation3 steps, and levels 20 to 25 chain
        /// two steps and then relabel. Any other level reads slot translation3(0, buttonnumber).
        /// </summary>
        public string getsupercomputerdraw3(int buttonnumber, int accesslevel2, bool answerkey)
        {
            int display;

            if (answerkey == true)
            {
                if (accesslevel == 0)
                {
                    // For example, at access level 0, button 2 reads fileanswer[translation3(0,2)]
                    // = fileanswer[3].
                    display = fileanswer[translation3(0, buttonnumber)];
                }
                else if (accesslevel == 1)
                {
                    display = fileanswer[translation3(1, buttonnumber)];
                }
                else if (accesslevel == 2)
                {
                    display = fileanswer[translation3(2, buttonnumber)];
                }
                else if (accesslevel == 3)
                {
                    display = fileanswer[translation3(3, buttonnumber)];
                }
                else if (accesslevel == 4)
                {
                    display = fileanswer[translation3(4, buttonnumber)];
                }
                else if (accesslevel == 5)
                {
                    display = fileanswer[translation3(5, buttonnumber)];
                }
                else if (accesslevel == 6)
                {
                    display = fileanswer[translation3(6, buttonnumber)];
                }
                else if (accesslevel == 7)
                {
                    display = fileanswer[translation3(7, buttonnumber)];
                }
                else if (accesslevel == 8)
                {
                    display = fileanswer[translation3(8, buttonnumber)];
                }
                else if (accesslevel == 9)
                {
                    display = fileanswer[translation3(9, buttonnumber)];
                }
                else if (accesslevel == 10)
                {
                    // Access level 10 keeps the slot order and changes only the letter. If
                    // fileanswer[1] is 2 (B), rename3(10, 2) gives 3, so button 1 shows X.
                    display = rename3(10, fileanswer[buttonnumber]);
                }
                else if (accesslevel == 11)
                {
                    display = rename3(11, fileanswer[translation3(0, buttonnumber)]);
                }
                else if (accesslevel == 12)
                {
                    display = rename3(12, fileanswer[translation3(3, buttonnumber)]);
                }
                else if (accesslevel == 13)
                {
                    display = rename3(13, fileanswer[translation3(2, buttonnumber)]);
                }
                else if (accesslevel == 14)
                {
                    display = rename3(14, fileanswer[translation3(3, buttonnumber)]);
                }
                else if (accesslevel == 15)
                {
                    // The inner step runs first. For button 1, translation3(5,1) = 3 and then
                    // translation3(0,3) = 4, so slot 4 is shown.
                    display = fileanswer[translation3(0, translation3(5, buttonnumber))];
                }
                else if (accesslevel == 16)
                {
                    display = fileanswer[translation3(1, translation3(6, buttonnumber))];
                }
                else if (accesslevel == 17)
                {
                    display = fileanswer[translation3(2, translation3(4, buttonnumber))];
                }
                else if (accesslevel == 18)
                {
                    display = fileanswer[translation3(8, translation3(1, buttonnumber))];
                }
                else if (accesslevel == 19)
                {
                    display = fileanswer[translation3(9, translation3(0, buttonnumber))];
                }
                else if (accesslevel == 20)
                {
                    // Reorders the slot with two steps and then relabels. For button 0,
                    // translation3(6,0) = 3, translation3(0,3) = 4, and the value in slot 4 is
                    // passed through rename3 effect 10.
                    display = rename3(10, fileanswer[translation3(0, translation3(6, buttonnumber))]);
                }
                else if (accesslevel == 21)
                {
                    display = rename3(11, fileanswer[translation3(5, translation3(1, buttonnumber))]);
                }
                else if (accesslevel == 22)
                {
                    display = rename3(12, fileanswer[translation3(7, translation3(2, buttonnumber))]);
                }
                else if (accesslevel == 23)
                {
                    display = rename3(13, fileanswer[translation3(8, translation3(3, buttonnumber))]);
                }
                else if (accesslevel == 24)
                {
                    display = rename3(14, fileanswer[translation3(4, translation3(9, buttonnumber))]);
                }
                else if (accesslevel == 25)
                {
                    display = rename3(12, fileanswer[translation3(3, translation3(7, buttonnumber))]);
                }
                else
                {
                    // Access levels outside 0 to 25 fall back to the +1 rotation.
                    display = (fileanswer[translation3(0, buttonnumber)]);
                }
            }
            else
            {
                // This branch mirrors the answer branch one case at a time, using permanentcode.
                // The same button therefore reads the same slot in both, and the player's entry
                // can be compared with the answer position by position.
                if (accesslevel == 0)
                {
                    display = permanentcode[translation3(0, buttonnumber)];
                }
                else if (accesslevel == 1)
                {
                    display = permanentcode[translation3(1, buttonnumber)];
                }
                else if (accesslevel == 2)
                {
                    display = permanentcode[translation3(2, buttonnumber)];
                }
                else if (accesslevel == 3)
                {
                    display = permanentcode[translation3(3, buttonnumber)];
                }
                else if (accesslevel == 4)
                {
                    display = permanentcode[translation3(4, buttonnumber)];
                }
                else if (accesslevel == 5)
                {
                    display = permanentcode[translation3(5, buttonnumber)];
                }
                else if (accesslevel == 6)
                {
                    display = permanentcode[translation3(6, buttonnumber)];
                }
                else if (accesslevel == 7)
                {
                    display = permanentcode[translation3(7, buttonnumber)];
                }
                else if (accesslevel == 8)
                {
                    display = permanentcode[translation3(8, buttonnumber)];
                }
                else if (accesslevel == 9)
                {
                    display = permanentcode[translation3(9, buttonnumber)];
                }
                else if (accesslevel == 10)
                {
                    display = rename3(10, permanentcode[buttonnumber]);
                }
                else if (accesslevel == 11)
                {
                    display = rename3(11, permanentcode[translation3(0, buttonnumber)]);
                }
                else if (accesslevel == 12)
                {
                    display = rename3(12, permanentcode[translation3(3, buttonnumber)]);
                }
                else if (accesslevel == 13)
                {
                    display = rename3(13, permanentcode[translation3(2, buttonnumber)]);
                }
                else if (accesslevel == 14)
                {
                    display = rename3(14, permanentcode[translation3(3, buttonnumber)]);
                }
                else if (accesslevel == 15)
                {
                    display = permanentcode[translation3(0, translation3(5, buttonnumber))];
                }
                else if (accesslevel == 16)
                {
                    display = permanentcode[translation3(1, translation3(6, buttonnumber))];
                }
                else if (accesslevel == 17)
                {
                    display = permanentcode[translation3(2, translation3(4, buttonnumber))];
                }
                else if (accesslevel == 18)
                {
                    display = permanentcode[translation3(8, translation3(1, buttonnumber))];
                }
                else if (accesslevel == 19)
                {
                    display = permanentcode[translation3(9, translation3(0, buttonnumber))];
                }
                else if (accesslevel == 20)
                {
                    display = rename3(10, permanentcode[translation3(0, translation3(6, buttonnumber))]);
                }
                else if (accesslevel == 21)
                {
                    display = rename3(11, permanentcode[translation3(5, translation3(1, buttonnumber))]);
                }
                else if (accesslevel == 22)
                {
                    display = rename3(12, permanentcode[translation3(7, translation3(2, buttonnumber))]);
                }
                else if (accesslevel == 23)
                {
                    display = rename3(13, permanentcode[translation3(8, translation3(3, buttonnumber))]);
                }
                else if (accesslevel == 24)
                {
                    display = rename3(14, permanentcode[translation3(4, translation3(9, buttonnumber))]);
                }
                else if (accesslevel == 25)
                {
                    display = rename3(12, permanentcode[translation3(3, translation3(7, buttonnumber))]);
                }
                else
                {
                    display = (permanentcode[translation3(0, buttonnumber)]);
                }
            }

            // Same letter mapping as convertcode3. A cleared entry of 0 shows "?".
            if (display == 1)
            {
                return "A";
            }
            else if (display == 2)
            {
                return "B";
            }
            else if (display == 3)
            {
                return "X";
            }
            else if (display == 4)
            {
                return "Y";
            }
            else
            {
                return "?";
            }
        }


        /// <summary>
        /// Fills ten answer pictures. Slots 0 to 4 show the player's entry from code, and slots 5
        /// to 9 show the answer from fileanswer[0..4]. A value outside 1 to 4 leaves that picture
        /// as it was, so slots blanked by blankoutcode3 stay blank.
        /// </summary>
        public void getpictures3()
        {
            int x = 0;
            do
            {
                if (x < 5)
                {
                    if (code[x] == 1)
                    {
                        answerpicture[x] = buttonA;
                    }

                    if (code[x] == 2)
                    {
                        answerpicture[x] = buttonB;
                    }

                    if (code[x] == 3)
                    {
                        answerpicture[x] = buttonX;
                    }

                    if (code[x] == 4)
                    {
                        answerpicture[x] = buttonY;
                    }

                }
                else
                {
                    // x - 5 maps picture slots 5 to 9 onto answer slots 0 to 4.
                    if (fileanswer[x - 5] == 1)
                    {
                        answerpicture[x] = buttonA;

                    }

                    if (fileanswer[x - 5] == 2)
                    {
                        answerpicture[x] = buttonB;

                    }

                    if (fileanswer[x - 5] == 3)
                    {
                        answerpicture[x] = buttonX;
                    }

                    if (fileanswer[x - 5] == 4)
                    {
                        answerpicture[x] = buttonY;
                    }
                }

                x++;
            } while (x < 10);
        }


        /// <summary>
        /// Opens the on-screen keyboard for the final code and pauses the game until GetText3
        /// receives the result.
        /// </summary>
        private void RequestText3()
        {
            var prompt = "Enter Code";
            var detail = "Hack This Game 2 Final Code";
            var defaultText = "";
            stateObj = "GetText3 for Input PlayerOne";
            // startpause stays true until GetText3 clears it, and GetText3 does so whatever was
            // entered.
            startpause = true;

            Guide.BeginShowKeyboardInput(
                playerplayer, prompt, detail, defaultText, GetText3,
                stateObj);

        }

        /// <summary>
        /// Handles the keyboard result. A match turns on supercomputerhints, and a wrong entry
        /// plays the buzzer. The result is saved and the game unpaused on every path, including
        /// when the keyboard was cancelled.
        /// </summary>
        void GetText3(IAsyncResult result)
        {
            var text = Guide.EndShowKeyboardInput(result);

            // A null result, from a cancelled keyboard, skips the check with no buzzer and no
            // change to the flag.
            if (text != null)
            {
                // The entry is compared with the code setfinalcode3 builds for this gamer with
                // false, and also with one fixed literal. Either match turns the hints on.
                if ((text == setfinalcode3(gamer, false)) || (text == "138520"))
                {
                    supercomputerhints = true;
                }
                else
                {
                    soundBank.PlayCue("Buzzer");
                }
            }

            // Saved even when nothing changed. saveme3 writes only if the device is ready.
            saveme3();
            startpause = false;
        }

        public void getnexthint4()
        {
            // These reset values are what computertext3 expects: a count of at least 1, starting
            // from the first line.
            textcharacter = 1;
            texttimer = 0;
            line = 1;

            if (level == 25)
            {
                // The final code is computed when level 25 is reached, before its screen is
                // filled.
                finalcode = setfinalcode4(gamer, true);
            }

            // gamestate below 1 blanks the whole screen instead of showing a level.
            if (gamestate>=1)
            {

                if (level == 0)
                {
                    computerdraw[0] = "Please login";
                    computerdraw[1] = "Username: " + gamer;
                    computerdraw[2] = "";
                    computerdraw[3] = "";
                    computerdraw[4] = "Password: Blue...Green...";
                    computerdraw[5] = "Red...Yellow...Green";
                    computerdraw[6] = "";
                    computerdraw[7] = "Enter password";
                    computerdraw[8] = "";
                    computerdraw[9] = "";
                }

                if (level == 1)
                {
                    computerdraw[0] = "             _";
                    computerdraw[1] = "            | |   _";
                    computerdraw[2] = "   _        | |  | |";
                    computerdraw[3] = "  | |   _   | |  | |";
                    computerdraw[4] = "  | |  | |  | |  | |   _";
                    computerdraw[5] = "  | |  | |  | |  | |  | |";
                    computerdraw[6] = "----------------------------";
                    computerdraw[7] = "   X    Y    B    X    A";
                    computerdraw[8] = "";
                    computerdraw[9] = "";
                }

                if (level == 2)
                {
                    computerdraw[0] = "";
                    computerdraw[1] = "        ____";
                    computerdraw[2] = "       |   _|_   _";
                    computerdraw[3] = "       |  ↓ ↓ | | ↓";
                    computerdraw[4] = "       | |A|B|X|Y|A|";
                    computerdraw[5] = "       |__| | ↑_↑_|";
                    computerdraw[6] = "            |___|";
                    computerdraw[7] = "";
                    computerdraw[8] = "";
                    computerdraw[9] = "";
                }

                // Level 3 depends on trial mode. A purchased game gets a blank page, and a trial
                // gets the purchase prompt, so only level 3 changes with trial mode.
                if ((level == 3) && (Guide.IsTrialMode == false))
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
                else if (level == 3)
                {
                    computerdraw[0] = "";
                    computerdraw[1] = "Please purchase the game";
                    computerdraw[2] = "to continue playing";
                    computerdraw[3] = "";
                    computerdraw[4] = "";
                    computerdraw[5] = "Press Y to Purchase";
                    computerdraw[6] = "";
                    computerdraw[7] = "";
                    computerdraw[8] = "";
                    computerdraw[9] = "";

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
                    computerdraw[7] = "    90° 180° 360° 270° 0°";
                    computerdraw[8] = "";
                    computerdraw[9] = "";
                }

                if (level == 5)
                {
                    computerdraw[0] = "";
                    computerdraw[1] = "Required access: 5";
                    // Levels 5, 10, 15 and 20 show the required access next to maxaccess. The
                    // number is read when this method runs, so it changes only when the hint is
                    // loaded again.
                    computerdraw[2] = ("Current level: " + maxaccess);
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
                    computerdraw[0] = "         ---------";
                    computerdraw[1] = "        |  A: AY  |";
                    computerdraw[2] = "        |  B: BX  |";
                    computerdraw[3] = "        |  X: A   |";
                    computerdraw[4] = "        |  Y: X   |";
                    computerdraw[5] = "         ---------";
                    computerdraw[6] = "";
                    computerdraw[7] = "         XAYAYABX";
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

                if (level == 9)
                {
                    computerdraw[0] = "";
                    computerdraw[1] = " -------------------------";
                    computerdraw[2] = "| A | B | X | Y | YA | YB |";
                    computerdraw[3] = "| YX | YY | YYA | Y_ | __ |";
                    computerdraw[4] = " -------------------------";
                    computerdraw[5] = "";
                    computerdraw[6] = "";
                    computerdraw[7] = "";
                    computerdraw[8] = "";
                    computerdraw[9] = "";
                }


                if (level == 10)
                {
                    computerdraw[0] = "";
                    computerdraw[1] = "Required access: 10";
                    computerdraw[2] = ("Current level: " + maxaccess);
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

                if (level == 12)
                {
                    computerdraw[0] = "";
                    computerdraw[1] = " Do not press A";
                    computerdraw[2] = " Press Y after B";
                    computerdraw[3] = " Press B twice";
                    computerdraw[4] = " Press X last";
                    computerdraw[5] = "";
                    computerdraw[6] = "";
                    computerdraw[7] = "";
                    computerdraw[8] = "";
                    computerdraw[9] = "";
                }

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

                if (level == 14)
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

                if (level == 15)
                {
                    computerdraw[0] = "";
                    computerdraw[1] = "Required access: 15";
                    computerdraw[2] = ("Current level: " + maxaccess);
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
                    computerdraw[1] = "   -------------------";
                    computerdraw[2] = "  | A | A | Y | A | Y |";
                    computerdraw[3] = "  | → | ↓ | ← | ↑ | → |";
                    computerdraw[4] = "  | Y | Y | A | Y | A |";
                    computerdraw[5] = "   -------------------";
                    computerdraw[6] = "";
                    computerdraw[7] = "";
                    computerdraw[8] = "";
                    computerdraw[9] = "";
                }

                if (level == 19)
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


                if (level == 20)
                {
                    computerdraw[0] = "";
                    computerdraw[1] = "Required access: 20";
                    computerdraw[2] = ("Current level: " + maxaccess);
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
                    computerdraw[1] = "";
                    computerdraw[2] = "";
                    computerdraw[3] = "";
                    computerdraw[4] = "";
                    computerdraw[5] = "";
                    computerdraw[6] = "      010100110110001";
                    computerdraw[7] = "";
                    computerdraw[8] = "";
                    computerdraw[9] = "";
                }


                if (level == 22)
                {
                    computerdraw[0] = "";
                    computerdraw[1] = "          XABAXYB";
                    computerdraw[2] = "";
                    computerdraw[3] = "     A: ←";
                    computerdraw[4] = "     B: X Y";
                    computerdraw[5] = "     X: B";
                    computerdraw[6] = "     Y: A";
                    computerdraw[7] = "";
                    computerdraw[8] = "";
                    computerdraw[9] = "";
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
                    computerdraw[1] = "     |X|A|Y|A|X|B|Y|B|A|";
                    computerdraw[2] = "     |A|B|A|Y|B|A|B|X|Y|";
                    computerdraw[3] = "     |Y|X| | | | | |Y|B|";
                    computerdraw[4] = "     |A|B|Y|X|Y|B|X|B|A|";
                    computerdraw[5] = "     |B|X|B|A|B|Y|A|X|Y|";
                    computerdraw[6] = "";
                    computerdraw[7] = "";
                    computerdraw[8] = "";
                    computerdraw[9] = "";
                }

                if (level == 25)
                {
                    computerdraw[0] = "   ---------------------";
                    computerdraw[1] = "  |   HACK COMPLETE     |";
                    computerdraw[2] = "  | Final Code Unlocked |";
                    computerdraw[3] = "   --------------------- ";
                    computerdraw[4] = "       Top Hackers:";
                    computerdraw[5] = "      1. NightOwl42";
                    computerdraw[6] = "      2. BlueFalcon88";
                    computerdraw[7] = "    3. QuietStorm7";
                    computerdraw[8] = "";
                    computerdraw[9] = "";
                }
            }
            else
            {
                // Outside the level screens every line is cleared, so computertext3 types nothing.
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
        /// Turns a number into five symbol values from 1 to 4, after reducing it to the range 0 to
        /// 719. The result is its base-4 digits, with place values 256, 64, 16, 4 and 1, each plus
        /// one. For example, 300 becomes 44 with code91 = 1, then 12 with code93 = 2, then 0 with
        /// code94 = 3, giving {2,1,3,4,1}. A negative input passes every loop unchanged and gives
        /// {1,1,1,1,1}.
        /// </summary>
        public int[] checkfile94(int magicnumber)
        {
            int[] timecode = new int[5];

            // The digit counters are fields, so they must be reset here or digits from the last
            // call would add up. After the call they still hold the raw digits from 0 to 3.
            code91 = 0;
            code92 = 0;
            code93 = 0;
            code94 = 0;
            code95 = 0;

            // Repeated subtraction of 720 works as modulo 720 for non-negative input; 1500, for
            // example, becomes 60.
            do
            {
                if (magicnumber > 719)
                {
                    magicnumber -= 720;
                }
            } while (magicnumber > 719);

            // Because the value is now below 720, this digit can only be 0, 1 or 2, so the first
            // symbol is never 4.
            do
            {
                if (magicnumber > 255)
                {
                    magicnumber -= 256;
                    code91++;
                }
            } while (magicnumber > 255);

            do
            {
                if (magicnumber > 63)
                {
                    magicnumber -= 64;
                    code92++;
                }
            } while (magicnumber > 63);

            do
            {
                if (magicnumber > 15)
                {
                    magicnumber -= 16;
                    code93++;
                }
            } while (magicnumber > 15);

            do
            {
                if (magicnumber > 3)
                {
                    magicnumber -= 4;
                    code94++;
                }
            } while (magicnumber > 3);

            // This last loop counts the remainder one by one. It can only be 0 to 3 here, so the
            // units digit stays in range.
            do
            {
                if (magicnumber > 0)
                {
                    magicnumber--;
                    code95++;
                }
            } while (magicnumber > 0);

            // Adding one moves each digit from 0–3 into 1–4, the range fileanswer and convertcode3
            // use.
            timecode[0] = (code91 + 1);
            timecode[1] = (code92 + 1);
            timecode[2] = (code93 + 1);
            timecode[3] = (code94 + 1);
            timecode[4] = (code95 + 1);

            return timecode;
        }



    }
}
