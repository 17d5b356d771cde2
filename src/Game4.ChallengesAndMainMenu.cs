/*
 * Holds the part of Game4 that drives the hub menu and its cross-game features: it fills the
 * five-entry answer table for a challenge level, steps a fade opacity, builds the menu text rows,
 * takes unlock codes from the on-screen keyboard, and loads, counts, erases and writes progress
 * for the four games and the challenges. The menu reads shared state (menuoption, areYouSure,
 * trial mode) and writes its rows into computerdraw. RequestText opens the keyboard and sets
 * startpause, and the GetText callback clears it once input has been handled. Progress lives in
 * five flag arrays (lockedlevels1 to 4 and lockedlevelsC) whose totals loadStats recounts and
 * eraseAllData zeroes, and the SaveToDevice writers turn that state into line-per-value text.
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
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game4 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Fills fileanswer[0..4] for one challenge level; every fixed table holds values from 1 to
        /// 4, and a level with no matching block (0, 25 to 49, above 50) leaves fileanswer exactly
        /// as it was.
        /// </summary>
        public void setupanswers5(int level)
        {
            // Blocks are independent ifs rather than else-ifs, so only the block whose number
            // equals level writes, and each block overwrites all five entries.
            if (level == 1)
            {
                fileanswer[0] = 1;
                fileanswer[1] = 3;
                fileanswer[2] = 4;
                fileanswer[3] = 2;
                fileanswer[4] = 1;




            }


            if (level == 2)
            {


                fileanswer[0] = 4;
                fileanswer[1] = 1;
                fileanswer[2] = 3;
                fileanswer[3] = 1;
                fileanswer[4] = 4;


            }

            if (level == 3)
            {
                fileanswer[0] = 1;
                fileanswer[1] = 3;
                fileanswer[2] = 2;
                fileanswer[3] = 1;
                fileanswer[4] = 4;




            }

            if (level == 4)
            {
                fileanswer[0] = 1;
                fileanswer[1] = 1;
                fileanswer[2] = 2;
                fileanswer[3] = 3;
                fileanswer[4] = 4;




            }

            if (level == 5)
            {
                fileanswer[0] = 3;
                fileanswer[1] = 3;
                fileanswer[2] = 4;
                fileanswer[3] = 2;
                fileanswer[4] = 1;




            }

            if (level == 6)
            {
                fileanswer[0] = 2;
                fileanswer[1] = 3;
                fileanswer[2] = 1;
                fileanswer[3] = 3;
                fileanswer[4] = 4;




            }

            if (level == 7)
            {
                fileanswer[0] = 4;
                fileanswer[1] = 2;
                fileanswer[2] = 1;
                fileanswer[3] = 3;
                fileanswer[4] = 3;




            }

            if (level == 8)
            {
                fileanswer[0] = 4;
                fileanswer[1] = 2;
                fileanswer[2] = 2;
                fileanswer[3] = 2;
                fileanswer[4] = 2;




            }

            if (level == 9)
            {
                fileanswer[0] = 1;
                fileanswer[1] = 3;
                fileanswer[2] = 3;
                fileanswer[3] = 1;
                fileanswer[4] = 2;




            }


            if (level == 10)
            {
                fileanswer[0] = 1;
                fileanswer[1] = 4;
                fileanswer[2] = 4;
                fileanswer[3] = 2;
                fileanswer[4] = 3;




            }

            if (level == 11)
            {
                fileanswer[0] = 3;
                fileanswer[1] = 4;
                fileanswer[2] = 2;
                fileanswer[3] = 2;
                fileanswer[4] = 1;




            }


            if (level == 12)
            {
                fileanswer[0] = 1;
                fileanswer[1] = 2;
                fileanswer[2] = 2;
                fileanswer[3] = 1;
                fileanswer[4] = 3;




            }

            if (level == 13)
            {
                fileanswer[0] = 3;
                fileanswer[1] = 1;
                fileanswer[2] = 4;
                fileanswer[3] = 4;
                fileanswer[4] = 2;




            }

            if (level == 14)
            {
                fileanswer[0] = 3;
                fileanswer[1] = 1;
                fileanswer[2] = 2;
                fileanswer[3] = 2;
                fileanswer[4] = 4;




            }


            if (level == 15)
            {
                fileanswer[0] = 3;
                fileanswer[1] = 4;
                fileanswer[2] = 3;
                fileanswer[3] = 1;
                fileanswer[4] = 2;




            }

            if (level == 16)
            {
                fileanswer[0] = 2;
                fileanswer[1] = 4;
                fileanswer[2] = 3;
                fileanswer[3] = 2;
                fileanswer[4] = 1;




            }

            if (level == 17)
            {
                fileanswer[0] = 1;
                fileanswer[1] = 2;
                fileanswer[2] = 3;
                fileanswer[3] = 1;
                fileanswer[4] = 3;




            }

            if (level == 18)
            {
                fileanswer[0] = 1;
                fileanswer[1] = 1;
                fileanswer[2] = 2;
                fileanswer[3] = 4;
                fileanswer[4] = 3;




            }


            if (level == 19)
            {
                fileanswer[0] = 3;
                fileanswer[1] = 2;
                fileanswer[2] = 2;
                fileanswer[3] = 3;
                fileanswer[4] = 4;




            }

            if (level == 20)
            {
                fileanswer[0] = 1;
                fileanswer[1] = 3;
                fileanswer[2] = 4;
                fileanswer[3] = 2;
                fileanswer[4] = 4;




            }


            // Levels 21 to 24 each set all five answers to 1, so any of those levels expects the
            // same input.
            if (level == 21)
            {


                fileanswer[0] = 1;
                fileanswer[1] = 1;
                fileanswer[2] = 1;
                fileanswer[3] = 1;
                fileanswer[4] = 1;




            }


            if (level == 22)
            {
                fileanswer[0] = 1;
                fileanswer[1] = 1;
                fileanswer[2] = 1;
                fileanswer[3] = 1;
                fileanswer[4] = 1;




            }

            if (level == 23)
            {
                fileanswer[0] = 1;
                fileanswer[1] = 1;
                fileanswer[2] = 1;
                fileanswer[3] = 1;
                fileanswer[4] = 1;




            }



            if (level == 24)
            {
                fileanswer[0] = 1;
                fileanswer[1] = 1;
                fileanswer[2] = 1;
                fileanswer[3] = 1;
                fileanswer[4] = 1;




            }




            // Level 50 has no fixed table and copies the first five values of currentrandom
            // instead, so currentrandom must be filled before this call for that level.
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
        /// Advances a fade by one step per call, moving opacity by 3 toward 255 when fading in and
        /// toward 0 when fading out; fading in takes priority while both flags are set.
        /// </summary>
        public void fade5()
        {

            // Starting from 0, 85 calls reach exactly 255 because 255 is a multiple of 3, and the
            // next call clears fadingIn.
            if (fadingIn == true)
            {
                if (opacity < 255)
                {
                    // The cast is needed because byte plus int yields an int in C#.
                    opacity = (byte)(opacity + 3);
                }
                else
                {
                    fadingIn = false;

                }
            }

            // Checked after the fade-in block, so on the call that clears fadingIn this block can
            // already run and drop opacity from 255 to 252 in the same call.
            if (fadingOut == true && fadingIn == false)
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
        /// Answers whether the gamer signed in on the given controller may buy content; no
        /// signed-in gamer on that index gives false before any privilege is read.
        /// </summary>
        public static bool CanPlayerBuyGame5(Microsoft.Xna.Framework.PlayerIndex player)
        {
            SignedInGamer gamer = Gamer.SignedInGamers[player];

            if (gamer == null)
                return false;

            return gamer.Privileges.AllowPurchaseContent;
        }



        /// <summary>
        /// Opens the guide's text entry for playerplayer and returns at once; the typed text
        /// arrives later in GetText.
        /// </summary>
        private void RequestText()
        {
            string title = "Code";
            string description = "Enter code from any Hack This Game";
            string defaulttext = "";
            stateObj = "GetText for Input PlayerOne";
            // Set before the keyboard opens so game code that checks startpause holds still while
            // the guide is up; GetText sets it back to false.
            startpause = true;
            Guide.BeginShowKeyboardInput(playerplayer, title,
                description, defaulttext, new AsyncCallback(GetText), stateObj);
        }



        /// <summary>
        /// Callback for the keyboard opened by RequestText: it ends the async call, compares the
        /// text with each game's code in turn and unlocks that game's levels on a match.
        /// </summary>
        private void GetText(IAsyncResult result)
        {
            string retstring;
            retstring = Guide.EndShowKeyboardInput(result);


            // A null result skips all code checks, but startpause is still cleared below.
            if (retstring != null)
            {

                // Codes are tried in order for games 2, 3 and 4 and only the first match is
                // applied, so one entry unlocks at most one game.
                if (retstring == setfinalcode2(gamer))
                {

                    // Sets the first 25 flags and writes total2 as 25 directly instead of
                    // recounting, then saves so the unlock persists.
                    for (int i = 0; i < 25; i++)
                    { lockedlevels2[i] = true; }
                    total2 = 25;
                    saveme2();

                }
                else if (retstring == setfinalcode3(gamer, true))
                {

                    for (int i = 0; i < 25; i++)
                    { lockedlevels3[i] = true; }
                    total3 = 25;
                    saveme3();

                }
                else if (retstring == setfinalcode4(gamer, true))
                {

                    for (int i = 0; i < 25; i++)
                    { lockedlevels4[i] = true; }
                    total4 = 25;
                    saveme4();

                }
            }
            // Runs whether or not a code matched, ending the pause that RequestText started.
            startpause = false;
        }


        /// <summary>
        /// Rebuilds the ten menu rows in computerdraw: the row whose number is menuoption gets a
        /// "-&gt; " prefix and every other row gets three spaces so the labels line up.
        /// </summary>
        public void setMainScreen()
        {
            tint = new Color(0, 255, 0);

            // Row n holds option n+1, so menuoption 1 maps to computerdraw[0].
            if (menuoption == 1)
                computerdraw[0] = "-> Hack This Game 1";
            else
                computerdraw[0] = "   Hack This Game 1";

            if (menuoption == 2)
                computerdraw[1] = "-> Hack This Game 2";
            else
                computerdraw[1] = "   Hack This Game 2";

            if (menuoption == 3)
                computerdraw[2] = "-> Hack This Game 3";
            else
                computerdraw[2] = "   Hack This Game 3";
            if (menuoption == 4)
                computerdraw[3] = "-> Hack This Game 4";
            else
                computerdraw[3] = "   Hack This Game 4";

            // In trial mode options 5 and 6 keep their normal labels until highlighted, and then
            // show "Locked In Trial" instead.
            if (Guide.IsTrialMode)
            {
                if (menuoption == 5)
                    computerdraw[4] = "-> Locked In Trial";
                else
                    computerdraw[4] = "   Challenges";

                if (menuoption == 6)
                    computerdraw[5] = "-> Locked In Trial";
                else
                    computerdraw[5] = "   Enter Codes";
            }
            else
            {
                if (menuoption == 5)
                    computerdraw[4] = "-> Challenges";
                else
                    computerdraw[4] = "   Challenges";

                if (menuoption == 6)
                    computerdraw[5] = "-> Enter Codes";
                else
                    computerdraw[5] = "   Enter Codes";
            }

            // Option 7 shows Purchase in trial mode; in the full game it shows Clear All Data, or
            // the yes/no prompt while areYouSure is set and the row is highlighted.
            if (menuoption == 7)
            {
                if (Guide.IsTrialMode)
                    computerdraw[6] = "-> Purchase";
                else
                {
                    if (areYouSure)
                        computerdraw[6] = "-> Sure? A: Yes B: No";
                    else
                        computerdraw[6] = "-> Clear All Data";
                }
            }
            else
            {
                if (Guide.IsTrialMode)
                    computerdraw[6] = "   Purchase";
                else
                    computerdraw[6] = "   Clear All Data";
            }
            // Rows 7 to 9 are blanked so earlier contents of those rows are not left in the menu.
            computerdraw[7] = "";
            computerdraw[8] = "";
            computerdraw[9] = "";

        }


        /// <summary>
        /// Loads saved progress for one game (1 to 5) or for all of them when level is 0, then
        /// recounts every total from the flag arrays.
        /// </summary>
        public void loadStats(int level)
        {

            // Each load sits in its own try with an empty catch, so a failed load leaves that
            // game's flags as they were and the remaining loads still run.
            if (level == 1 || level == 0)
            {
                try
                {
                    loadme1();
                }
                catch
                {
                }
            }

            if (level == 2 || level == 0)
            {
                try
                {
                    loadme2(2);
                }
                catch
                {
                }
            }

            if (level == 3 || level == 0)
            {
                try
                {
                    loadme3(2);
                }
                catch
                {
                }
            }

            if (level == 4 || level == 0)
            {
                try
                {
                    loadme4(2);

                }
                catch
                {
                }
            }


            if (level == 5 || level == 0)
            {
                try
                {
                    loadme5();
                }
                catch
                {
                }
            }

            // Set even when every load failed, since the catches swallow the errors.
            statsCollected = true;

            total1 = 0;
            total2 = 0;
            total3 = 0;
            total4 = 0;
            totalC = 0;

            // Recounts all five totals from the first 25 flags of each array whatever level was
            // loaded; for example five true flags among lockedlevels3[0..24] give total3 = 5.
            for (int i = 0; i < 25; i++)
            {
                if (lockedlevels1[i] == true)
                    total1++;
                if (lockedlevels2[i] == true)
                    total2++;
                if (lockedlevels3[i] == true)
                    total3++;
                if (lockedlevels4[i] == true)
                    total4++;
                if (lockedlevelsC[i] == true)
                    totalC++;
            }
        }



        /// <summary>
        /// Clears the first 25 flags of all five arrays, writes each game's save and zeroes the
        /// totals to match.
        /// </summary>
        public void eraseAllData()
        {
            for (int i = 0; i < 25; i++)
            {
                lockedlevels1[i] = false;
                lockedlevels2[i] = false;
                lockedlevels3[i] = false;
                lockedlevels4[i] = false;
                lockedlevelsC[i] = false;
            }

            // Each save has its own try, so a failure writing one game does not stop the others
            // from being written.
            try
            {
                saveme1();
            }
            catch
            {
            }

            try
            {
                saveme2();
            }
            catch
            {
            }

            try
            {
                saveme3();
            }
            catch
            {
            }

            try
            {
                saveme4();
            }
            catch
            {
            }

            try
            {
                saveme5();
            }
            catch
            {
            }
            // Totals are set to zero directly because every flag they count was just cleared.
            total1 = 0;
            total2 = 0;
            total3 = 0;
            total4 = 0;
            totalC = 0;
        }


        /// <summary>
        /// Handlers for the first save device: a cancelled selection is answered with Force, so
        /// EasyStorage shows the device selector again rather than going on with no device.
        /// </summary>
        static void ourSaveDevice_DeviceSelectCanceled1(object sender,
            SaveDeviceEventArgs e)
        {
            // Force is what makes the selector return instead of letting the game run without a
            // device.
            e.Response = SaveDeviceEventResponse.Force;
        }

        /// <summary>
        /// A disconnected device gets the same Force response, so a new device must be picked.
        /// </summary>
        static void ourSaveDevice_DeviceDisconnected1(object sender,
    SaveDeviceEventArgs e)
        {
            e.Response = SaveDeviceEventResponse.Force;
        }

        /// <summary>
        /// The sender is the device the player just selected, and it is cast to SaveDevice before
        /// being stored.
        /// </summary>
        static void ourSaveDevice_DeviceSelected1(object sender,
            EventArgs e)
        {
            // Store the device as a static variable so it can
            // be accessed from any screen
            Global.SaveDevice = (SaveDevice)sender;
        }

        /// <summary>
        /// Writes game 1 progress as text, one value per line: maxaccess first, then 30 flags from
        /// lockedlevels1[0] to [29], each written as True or False.
        /// </summary>
        private void SaveToDevice1(System.IO.Stream stream)
        {
            // Disposing the writer also closes the passed stream, so the caller must not use the
            // stream after this returns.
            using (StreamWriter writer = new StreamWriter(stream))
            {
                writer.WriteLine(maxaccess);
                // The loop runs 1 to 30 and subtracts one, so it reads indexes 0 to 29; any loader
                // must read the values back in this same order.
                for (int i = 1; i <= 30; i++)
                {
                    writer.WriteLine(lockedlevels1[i - 1]);


                }

            }
        }



        /// <summary>
        /// Same three device handlers as the first set, here for game 2's save: Force on cancel or
        /// disconnect, and the selected device stored in Global.SaveDevice.
        /// </summary>
        static void ourSaveDevice_DeviceSelectCanceled2(object sender,
            SaveDeviceEventArgs e)
        {
            e.Response = SaveDeviceEventResponse.Force;
        }

        static void ourSaveDevice_DeviceDisconnected2(object sender,
            SaveDeviceEventArgs e)
        {
            e.Response = SaveDeviceEventResponse.Force;
        }

        static void ourSaveDevice_DeviceSelected2(object sender,
            EventArgs e)
        {
            // Store the device as a static variable so it can
            // be accessed from any screen
            Global.SaveDevice = (SaveDevice)sender;
        }

        /// <summary>
        /// Writes game 2 progress: maxaccess, then lockedlevels2[0] to [25], one value per line.
        /// </summary>
        private void SaveToDevice2(System.IO.Stream stream)
        {
            using (StreamWriter writer = new StreamWriter(stream))
            {
                writer.WriteLine(maxaccess);
                // Writes 26 flags, one more than the 25 that loadStats counts and eraseAllData
                // clears, so index 25 is saved but never counted.
                for (int i = 1; i <= 26; i++)
                {
                    writer.WriteLine(lockedlevels2[i - 1]);


                }

            }
        }



        /// <summary>
        /// Device handlers for game 3's save, with the same Force responses and the same storing of
        /// the chosen device.
        /// </summary>
        static void ourSaveDevice_DeviceSelectCanceled3(object sender,
SaveDeviceEventArgs e)
        {
            e.Response = SaveDeviceEventResponse.Force;
        }

        static void ourSaveDevice_DeviceDisconnected3(object sender,
            SaveDeviceEventArgs e)
        {
            e.Response = SaveDeviceEventResponse.Force;
        }

        static void ourSaveDevice_DeviceSelected3(object sender,
            EventArgs e)
        {
            // Store the device as a static variable so it can
            // be accessed from any screen
            Global.SaveDevice = (SaveDevice)sender;
        }

        /// <summary>
        /// Writes game 3 progress: supercomputerhints, then maxaccess, then lockedlevels3[0] to
        /// [25].
        /// </summary>
        private void SaveToDevice3(System.IO.Stream stream)
        {
            using (StreamWriter writer = new StreamWriter(stream))
            {

                // supercomputerhints comes before maxaccess here, unlike the game 1 and 2 layouts,
                // so game 3's loader must expect one extra leading line.
                writer.WriteLine(supercomputerhints);
                writer.WriteLine(maxaccess);
                for (int i = 1; i <= 26; i++)
                {
                    writer.WriteLine(lockedlevels3[i - 1]);
                }
            }
        }


        /// <summary>
        /// Device handlers for game 4's save, with the same Force responses and the same storing of
        /// the chosen device.
        /// </summary>
        static void ourSaveDevice_DeviceSelectCanceled4(object sender,
            SaveDeviceEventArgs e)
        {
            e.Response = SaveDeviceEventResponse.Force;
        }

        static void ourSaveDevice_DeviceDisconnected4(object sender,
            SaveDeviceEventArgs e)
        {
            e.Response = SaveDeviceEventResponse.Force;
        }

        static void ourSaveDevice_DeviceSelected4(object sender,
            EventArgs e)
        {
            // Store the device as a static variable so it can
            // be accessed from any screen
            Global.SaveDevice = (SaveDevice)sender;
        }

        /// <summary>
        /// Writes game 4 progress in the same layout as game 3: supercomputerhints, maxaccess, then
        /// 26 flags from lockedlevels4.
        /// </summary>
        private void SaveToDevice4(System.IO.Stream stream)
        {
            using (StreamWriter writer = new StreamWriter(stream))
            {
                writer.WriteLine(supercomputerhints);
                writer.WriteLine(maxaccess);

                for (int i = 1; i <= 26; i++)
                {
                    writer.WriteLine(lockedlevels4[i - 1]);
                }
            }
        }



        /// <summary>
        /// Device handlers for the challenge save, with the same Force responses and the same
        /// storing of the chosen device.
        /// </summary>
        static void ourSaveDevice_DeviceSelectCanceled5(object sender,
            SaveDeviceEventArgs e)
        {
            e.Response = SaveDeviceEventResponse.Force;
        }

        static void ourSaveDevice_DeviceDisconnected5(object sender,
            SaveDeviceEventArgs e)
        {
            e.Response = SaveDeviceEventResponse.Force;
        }

        static void ourSaveDevice_DeviceSelected5(object sender,
            EventArgs e)
        {
            // Store the device as a static variable so it can
            // be accessed from any screen
            Global.SaveDevice = (SaveDevice)sender;
        }

        /// <summary>
        /// Writes challenge progress in game 1's layout: maxaccess, then 30 flags from
        /// lockedlevelsC[0] to [29].
        /// </summary>
        private void SaveToDevice5(System.IO.Stream stream)
        {
            using (StreamWriter writer = new StreamWriter(stream))
            {

                writer.WriteLine(maxaccess);
                // Like game 1, this reads indexes up to 29, while only the first 25 flags are
                // counted into totalC.
                for (int i = 1; i <= 30; i++)
                {
                    writer.WriteLine(lockedlevelsC[i - 1]);


                }

            }
        }



    }
}
