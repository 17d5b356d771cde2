/*
 * Runs one frame of logic for a hub menu and five puzzle games, choosing a branch by GAMETYPE (0
 * is the hub, 1 to 5 the games) and, inside each branch, by gamestate (0 start screen, 1 game
 * menu, 2 file view, 3 file tree, 4 help, 5 controls, 6 minigame, 7 Top Secret menu, 8 reached
 * from 7, 100 hub menu). Each frame it first takes keyboard and pad snapshots, so keys act when
 * released and pad buttons act when pressed, while thumbsticks repeat under the timeframe
 * throttle. Screens are built by writing ten text rows into computerdraw. Shared fields such as
 * code, level, fileanswer, the animation flags and their timers carry state from frame to frame
 * and between the games. When startpause is set, all of this is skipped, but the audio engine and
 * the base update still run.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;

namespace HackThisGame
{
    public partial class Game4 : Game
    {
        /// <summary>
        /// Called once per frame by the XNA game loop. The order of steps matters. The input
        /// snapshots are taken first, then Start on the start screen is handled, then the
        /// controlling pad is read into currentState, and only then does the GAMETYPE branch run.
        /// Because of this order, every branch compares this frame's keyState and currentState with
        /// last frame's lastkeyState and previousState, and an edge test behaves the same way in
        /// every game.
        /// </summary>
        protected override void Update(GameTime gameTime)
        {
            // Shifts the keyboard snapshot before reading a new one. Every key test below needs
            // IsKeyUp now and IsKeyDown in lastkeyState, so a key acts once, on the frame it is
            // released. Without this shift, a held key would act on every frame or on none.
            lastkeyState = keyState;
            keyState = Keyboard.GetState();
            // Holds last frame's pad state for the controlling player, copied before currentState
            // is read again further down. Pad buttons act when they are Pressed now and were
            // Released here, so one press gives one action however long it is held.
            GamePadState previousState = currentState;
            // Uses only the milliseconds part (0 to 999) of the frame's elapsed TimeSpan. Every
            // timer in this method adds this value, so all the durations below are in
            // milliseconds.
            int elapsed = gameTime.ElapsedGameTime.Milliseconds;
            // While the hub menu is up (gamestate 100), setMainScreen runs at the start of every
            // frame, before any input is read. Several hub inputs below call it again in the same
            // frame.
            if (gamestate == 100)
            {
                setMainScreen();
            }
            // When startpause is true, none of this block runs: input, timers, fades and
            // animations are all frozen. The audio engine and base update at the end of the method
            // still run.
            if (!startpause)
            {
                // During the fade that follows the logo (gamestate -1), fade4 runs on each frame
                // that fadingIn is set. Once the logo is gone, the branch further down leaves
                // gamestate -1 on that same frame.
                if (gamestate == -1)
                {
                    if (fadingIn) fade4();
                }
                // Logo sequence. logotimer counts only while no fade-in is under way, so the 3000
                // ms hold starts after the logo has faded in. Past 3000 ms, fadingOut is raised.
                // Once neither fading flag is set, the logo is dropped and fadingIn is raised for
                // the next screen. fade4 is called on every frame while the logo shows.
                if (showlogo)
                {
                    // This test runs before logotimer moves, so the logo is dropped on the first
                    // frame that finds both fades finished with more than 3000 ms already counted.
                    if (!fadingIn && !fadingOut && logotimer > 3000)
                    {
                        showlogo = false;
                        fadingIn = true;
                    }
                    if (!fadingIn)
                    {
                        logotimer += elapsed;
                    }
                    if (logotimer > 3000 && !fadingOut)
                    {
                        fadingOut = true;
                    }
                    fade4();
                }
                else if (gamestate == -1)
                {
                    // The first frame after the logo with gamestate -1 moves to the start screen
                    // and resets file access for all five games. Entries 0 to 20 become false,
                    // then entry 0, the login file, is set true. A true entry is what lets the
                    // file tree open a file, so after this only the login can be opened. Entries
                    // above 20 are left as they were.
                    gamestate = 0;
                    for (int i = 0; i < 21; i++)
                    {
                        lockedlevels1[i] = false;
                        lockedlevels2[i] = false;
                        lockedlevels3[i] = false;
                        lockedlevels4[i] = false;
                        lockedlevelsC[i] = false;
                    }
                    lockedlevels1[0] = true;
                    lockedlevels2[0] = true;
                    lockedlevels3[0] = true;
                    lockedlevels4[0] = true;
                    lockedlevelsC[0] = true;
                }
                // Start on pad one, or holding Enter, takes the start screen to the hub menu. The
                // four pads are tested in order and each test needs gamestate 0. If two pads press
                // Start on the same frame, the lower-numbered pad wins and becomes the controlling
                // player. Enter is checked while held rather than on release, and only sets player
                // 1.
                if (GamePad.GetState(PlayerIndex.One).Buttons.Start == ButtonState.Pressed || keyState.IsKeyDown(Keys.Enter))
                {
                    if (gamestate == 0)
                    {
                        gamestate = 100;
                        player = 1;
                        setMainScreen();
                        soundBank.PlayCue("Welcome");
                        setsavedevice4();
                        // If reading the signed-in gamer's tag throws, the name falls back to
                        // "User". gamer is later passed to the setfinalcode methods, so the final
                        // codes shown in the Top Secret menus depend on this name.
                        try
                        {
                            gamer = Gamer.SignedInGamers[PlayerIndex.One].Gamertag;
                        }
                        catch
                        {
                            gamer = "User";
                        }
                    }
                }
                // Pads two to four repeat the same start steps. They differ only in the player
                // number they record and in calling the sound cue before setMainScreen. None of
                // them has a keyboard key.
                if (GamePad.GetState(PlayerIndex.Two).Buttons.Start == ButtonState.Pressed)
                {
                    if (gamestate == 0)
                    {
                        gamestate = 100;
                        player = 2;
                        soundBank.PlayCue("Welcome");
                        setMainScreen();
                        setsavedevice4();
                        try
                        {
                            gamer = Gamer.SignedInGamers[PlayerIndex.Two].Gamertag;
                        }
                        catch
                        {
                            gamer = "User";
                        }
                    }
                }
                if (GamePad.GetState(PlayerIndex.Three).Buttons.Start == ButtonState.Pressed)
                {
                    if (gamestate == 0)
                    {
                        gamestate = 100;
                        player = 3;
                        soundBank.PlayCue("Welcome");
                        setMainScreen();
                        setsavedevice4();
                        try
                        {
                            gamer = Gamer.SignedInGamers[PlayerIndex.Three].Gamertag;
                        }
                        catch
                        {
                            gamer = "User";
                        }
                    }
                }
                if (GamePad.GetState(PlayerIndex.Four).Buttons.Start == ButtonState.Pressed)
                {
                    if (gamestate == 0)
                    {
                        gamestate = 100;
                        player = 4;
                        soundBank.PlayCue("Welcome");
                        setMainScreen();
                        setsavedevice4();
                        try
                        {
                            gamer = Gamer.SignedInGamers[PlayerIndex.Four].Gamertag;
                        }
                        catch
                        {
                            gamer = "User";
                        }
                    }
                }
                // Maps the player number to the pad whose state drives the rest of the frame.
                // Before anyone presses Start, player matches none of these values, so
                // currentState keeps its old value and no pad edge can act. playerplayer is also
                // the pad used for thumbstick reads and marketplace calls.
                if (player == 1)
                {
                    currentState = GamePad.GetState(PlayerIndex.One);
                    playerplayer = PlayerIndex.One;
                }
                else if (player == 2)
                {
                    currentState = GamePad.GetState(PlayerIndex.Two);
                    playerplayer = PlayerIndex.Two;
                }
                else if (player == 3)
                {
                    currentState = GamePad.GetState(PlayerIndex.Three);
                    playerplayer = PlayerIndex.Three;
                }
                else if (player == 4)
                {
                    currentState = GamePad.GetState(PlayerIndex.Four);
                    playerplayer = PlayerIndex.Four;
                }
                if (GAMETYPE == 0)
                {
                    // Slides the hub highlight box 20 units per frame toward menuoption * 400 -
                    // 200. Example: going from option 2 (target 600) to option 3 (target 1000)
                    // takes 20 frames, about a third of a second at 60 frames per second.
                    if (currentBoxPosition > menuoption * 400 - 200) currentBoxPosition -= 20;
                    else if (currentBoxPosition < menuoption * 400 - 200) currentBoxPosition += 20;
                    // On the start screen the banner rows are rewritten on every frame. Row 8 asks
                    // for Start, which the pad checks above handle.
                    if (gamestate == 0)
                    {
                        computerdraw[0] = "             X X XXX XXX X X  XXX X X XXX XXX XXX  XXX XXX XXXXX XXX XXX";
                        computerdraw[1] = "             X X X X X   XX    X  X X X   X   X    X   X X X X X X   X";
                        computerdraw[2] = "             X X X X X   XX    X  X X X   X   X    X   X X X X X X   X";
                        computerdraw[3] = "             XXX XXX X   XX    X  XXX XXX XXX XXX  X X XXX X X X XXX XXX";
                        computerdraw[4] = "             X X X X X   X X   X  X X X     X X    X X X X X X X X     X";
                        computerdraw[5] = "             X X X X XXX X X   X  X X XXX XXX XXX  XXX X X X X X XXX XXX";
                        computerdraw[6] = "";
                        computerdraw[7] = "";
                        computerdraw[8] = "                                 Press Start To Begin";
                        computerdraw[9] = "";
                    }
                    // Black bar sweep. blackbarwait counts up, capped at 15000 ms. When it reaches
                    // mynewrandom, a bar starts. While the bar moves, blackbarY rises 15 on each
                    // frame where at least 2 ms passed, and the wait is held at 0. Example at 16
                    // ms frames: going from -50 to 800 covers 850 units, which is 57 steps, just
                    // under one second.
                    if (blackbarwait < 15000)
                    {
                        blackbarwait += elapsed;
                    }
                    if (blackbarwait >= mynewrandom)
                    {
                        blackbarbool = true;
                        blackbarwait = 0;
                    }
                    if (blackbarbool)
                    {
                        blackbartimer += elapsed;
                        if (blackbartimer >= 2)
                        {
                            blackbarY += 15;
                            blackbartimer = 0;
                            blackbarwait = 0;
                        }
                    }
                    // When the bar passes 800 it is parked at -50, and a new delay is drawn from
                    // getnewrandom4(3000, 12000). The next sweep starts once blackbarwait has
                    // counted up to that delay.
                    if (blackbarY >= 800)
                    {
                        blackbarbool = false;
                        blackbarY = -50;
                        mynewrandom = getnewrandom4(3000, 12000);
                    }
                    if (gamestate == 100)
                    {
                        // timeframe climbs to at most 500 ms and throttles menu moves. A move
                        // needs timeframe to be at least timeframewait and then sets it to zero,
                        // so a held thumbstick steps once per timeframewait and a key release is
                        // ignored if it comes too soon after a move.
                        if (timeframe < 500)
                        {
                            timeframe += elapsed;
                        }
                        // timeForLoadingStats counts down while positive. On the frame it reaches
                        // zero or just below (above -100), the hub is refreshed once and the value
                        // is parked at -500, so the refresh does not repeat. Example: from 300 at
                        // 16 ms frames, the 19th frame reaches -4 and triggers it.
                        if (timeForLoadingStats > 0)
                        {
                            timeForLoadingStats -= elapsed;
                        }
                        if (timeForLoadingStats <= 0 && timeForLoadingStats > -100)
                        {
                            timeForLoadingStats = -500;
                            setMainScreen();
                        }
                        // B, or releasing 2. The first press only cancels a pending erase
                        // confirmation. With nothing pending, it returns to the start screen and
                        // clears entered code through blankoutcode4(false). The click plays in
                        // both cases.
                        if ((keyState.IsKeyUp(Keys.D2) && lastkeyState.IsKeyDown(Keys.D2)) || (currentState.Buttons.B == ButtonState.Pressed && previousState.Buttons.B == ButtonState.Released))
                        {
                            if (areYouSure) areYouSure = false;
                            else
                            {
                                gamestate = 0;
                                blankoutcode4(false);
                            }
                            soundBank.PlayCue("cllick");
                        }
                        // Up acts on key release or while the left stick is held above 0.5,
                        // through the timeframe throttle. Moving up also clears areYouSure, so an
                        // erase prompt does not carry over to another option. setMainScreen runs
                        // even when the throttle blocked the move.
                        if ((keyState.IsKeyUp(Keys.Up) && lastkeyState.IsKeyDown(Keys.Up)) || GamePad.GetState(playerplayer).ThumbSticks.Left.Y > 0.5)
                        {
                            if (timeframe >= timeframewait)
                            {
                                timeframe = 0;
                                if (menuoption > 1)
                                {
                                    menuoption--;
                                    areYouSure = false;
                                    soundBank.PlayCue("cllick");
                                }
                            }
                            setMainScreen();
                        }
                        // Down stops at option 7, the last hub entry. Unlike Up, it leaves
                        // areYouSure alone. The confirmation is only ever set on option 7, which
                        // Down cannot leave.
                        if ((keyState.IsKeyUp(Keys.Down) && lastkeyState.IsKeyDown(Keys.Down)) || GamePad.GetState(playerplayer).ThumbSticks.Left.Y < -0.5)
                        {
                            if (timeframe >= timeframewait)
                            {
                                timeframe = 0;
                                if (menuoption < 7)
                                {
                                    menuoption++;
                                    soundBank.PlayCue("cllick");
                                }
                            }
                            setMainScreen();
                        }
                        // A, or releasing 1, acts on the highlighted hub option. Options 1 to 4
                        // set GAMETYPE to that game, enter its menu (gamestate 1) and call
                        // InitializeGame. menuoption is reset to 1 afterwards, so the game's own
                        // menu opens on its first entry.
                        if ((keyState.IsKeyUp(Keys.D1) && lastkeyState.IsKeyDown(Keys.D1)) || (currentState.Buttons.A == ButtonState.Pressed && previousState.Buttons.A == ButtonState.Released))
                        {
                            if (menuoption == 1)
                            {
                                GAMETYPE = 1;
                                gamestate = 1;
                                InitializeGame();
                                menuoption = 1;
                            }
                            else if (menuoption == 2)
                            {
                                GAMETYPE = 2;
                                gamestate = 1;
                                InitializeGame();
                                menuoption = 1;
                            }
                            else if (menuoption == 3)
                            {
                                GAMETYPE = 3;
                                gamestate = 1;
                                InitializeGame();
                                menuoption = 1;
                            }
                            else if (menuoption == 4)
                            {
                                GAMETYPE = 4;
                                gamestate = 1;
                                InitializeGame();
                                menuoption = 1;
                            }
                            else if (menuoption == 5)
                            {
                                // In trial mode option 5 only clicks. Otherwise it enters game 5
                                // and skips that game's menu, going straight to file 1 in the file
                                // view. The save is read only while operationPending is false, and
                                // both paths set it. If loadme5 throws, saveme5 writes a save
                                // instead.
                                if (Guide.IsTrialMode) soundBank.PlayCue("cllick");
                                else
                                {
                                    GAMETYPE = 5;
                                    InitializeGame();
                                    menuoption = 1;
                                    if (!operationPending)
                                    {
                                        try
                                        {
                                            loadme5();
                                            operationPending = true;
                                        }
                                        catch
                                        {
                                            saveme5();
                                            operationPending = true;
                                        }
                                    }
                                    level = 1;
                                    gamestate = 2;
                                    getnexthint5();
                                    soundBank.PlayCue("cllick");
                                }
                            }
                            else if (menuoption == 6)
                            {
                                // Option 6 calls RequestText, in the full version only. In trial
                                // mode it only clicks.
                                if (Guide.IsTrialMode) soundBank.PlayCue("cllick");
                                else RequestText();
                            }
                            else if (menuoption == 7 && Guide.IsTrialMode)
                            {
                                // In trial mode, option 7 opens the marketplace for the
                                // controlling pad when CanPlayerBuyGame1 allows it. Otherwise it
                                // shows a refusal on row 6.
                                if (CanPlayerBuyGame1(playerplayer))
                                {
                                    Guide.ShowMarketplace(playerplayer);
                                }
                                else computerdraw[6] = "Account can't purchase";
                            }
                            else if (menuoption == 7 && !Guide.IsTrialMode && !areYouSure)
                            {
                                // In the full version, option 7 needs two presses. The first sets
                                // areYouSure and shows the prompt on row 6. A second A on the same
                                // option calls eraseAllData. B or Up in between cancels it.
                                areYouSure = true;
                                computerdraw[6] = "-> Sure? A: Yes B: No";
                            }
                            else if (menuoption == 7)
                            {
                                areYouSure = false;
                                eraseAllData();
                            }
                        }
                        if ((keyState.IsKeyUp(Keys.D3) && lastkeyState.IsKeyDown(Keys.D3)) || (currentState.Buttons.Y == ButtonState.Pressed && previousState.Buttons.Y == ButtonState.Released))
                        {
                            // Y, or releasing 3, on the hub menu calls loadStats(0). The game
                            // screens pass their own game number when they return here.
                            loadStats(0);
                        }
                    }
                }
                else if (GAMETYPE == 1)
                {
                    // trialscreen is recomputed from trial mode on every frame until it reaches 3.
                    // In the full version it passes through 2 once: the text cursor (line,
                    // textcharacter, texttimer) restarts, fixed rows replace the screen, and it
                    // then stays at 3. In trial mode it is set back to 1 on every frame.
                    if (trialscreen != 3)
                    {
                        if (Guide.IsTrialMode) trialscreen = 1; else trialscreen = 2;
                    }
                    if (trialscreen == 2)
                    {
                        line = 1;
                        textcharacter = 1;
                        texttimer = 0;
                        trialscreen = 3;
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
                    // timeframe is capped at 500 ms here as well. It throttles menu and tree moves
                    // and file paging in this game.
                    if (timeframe < 500)
                    {
                        timeframe += elapsed;
                    }
                    // fade1 runs while fadingIn is set during gamestate -1 in this game.
                    if (gamestate == -1)
                    {
                        if (fadingIn) fade1();
                    }
                    // A, or releasing 1, in the game menu: it clicks, clears entered code, and
                    // reads the save if that has not been tried yet (a throwing loadme1 leads to
                    // saveme1). The menu entry then picks the screen: 1 file view, 2 file tree, 3
                    // controls (gamestate 5), 4 help (gamestate 4), 5 the tracer minigame.
                    if ((keyState.IsKeyUp(Keys.D1) && lastkeyState.IsKeyDown(Keys.D1)) || (currentState.Buttons.A == ButtonState.Pressed && previousState.Buttons.A == ButtonState.Released))
                    {
                        if (gamestate == 1)
                        {
                            soundBank.PlayCue("cllick");
                            blankoutcode1();
                            if (!operationPending)
                            {
                                try
                                {
                                    loadme1();
                                    operationPending = true;
                                }
                                catch
                                {
                                    saveme1();
                                    operationPending = true;
                                }
                            }
                            // Login opens the file view (gamestate 2) at the current value of
                            // level and calls getnexthint1 for it.
                            if (menuoption == 1)
                            {
                                gamestate = 2;
                                getnexthint1();
                            }
                            // The file tree opens with its cursor on row 1, column 1, which is the
                            // login cell.
                            if (menuoption == 2)
                            {
                                gamestate = 3;
                                menuoption = 1;
                                menucolum = 1;
                            }
                            if (menuoption == 4)
                            {
                                gamestate = 4;
                                line = 1;
                                textcharacter = 1;
                                texttimer = 0;
                            }
                            if (menuoption == 3)
                            {
                                gamestate = 5;
                                line = 1;
                                textcharacter = 1;
                                texttimer = 0;
                            }
                            if (menuoption == 5)
                            {
                                // The tracer launched from the menu uses stopatnumber 100 rather
                                // than a file number. It clears the failure and success flags,
                                // resets the map, text cursor and speed, and calls
                                // setupnewanswers1 and setupanswers1(50). Codes in the tracer are
                                // then judged by checkcode1(50).
                                stopatnumber = 100;
                                failedmap = false;
                                winmap = false;
                                gamestate = 6;
                                restartmap1();
                                setupmap1();
                                line = 1;
                                textcharacter = 1;
                                texttimer = 0;
                                currentspeed = 50;
                                setupnewanswers1();
                                setupanswers1(50);
                            }
                        }
                        else if (gamestate == 2 || gamestate == 6)
                        {
                            // In the file view or the tracer, A is handled in priority order:
                            // close the pause screen, restart a failed tracer, leave a won tracer,
                            // try a gated file, and only then enter button 1 into the code.
                            if (showstart)
                            {
                                soundBank.PlayCue("cllick");
                                showstart = false;
                            }
                            else if (gamestate == 6 && failedmap)
                            {
                                // Restarting a failed tracer repeats the menu's setup, but
                                // stopatnumber keeps its value, so a tracer launched from a file
                                // keeps that file's number.
                                soundBank.PlayCue("cllick");
                                failedmap = false;
                                winmap = false;
                                gamestate = 6;
                                restartmap1();
                                setupmap1();
                                line = 1;
                                textcharacter = 1;
                                texttimer = 0;
                                currentspeed = 50;
                                setupnewanswers1();
                                setupanswers1(50);
                            }
                            else if (gamestate == 6 && winmap)
                            {
                                // Leaving a won tracer goes back to the file view and starts the
                                // win animation there. That animation ends in runwin1 for the
                                // current level.
                                soundBank.PlayCue("cllick");
                                winmap = false;
                                gamestate = 2;
                                winanimationtimer = 0;
                                winanimation = true;
                            }
                            else if ((level == 5 || level == 10 || level == 15 || level == 20) && gamestate == 2)
                            {
                                // On files 5, 10, 15 and 20, A does not enter button 1. It
                                // completes the file only once maxaccess has reached the file
                                // number, and otherwise does nothing. Example: maxaccess 12 lets A
                                // finish files 5 and 10 but not 15.
                                if (maxaccess >= level)
                                {
                                    soundBank.PlayCue("cllick");
                                    winanimationtimer = 0;
                                    winanimation = true;
                                }
                            }
                            else if (!tracerright && !(level == 25 && gamestate == 2))
                            {
                                // Button 1 is refused once tracerright is set and on file 25 in
                                // the file view.
                                addtocode1(1);
                                soundBank.PlayCue("onekey");
                            }
                        }
                        else if (gamestate == 3)
                        {
                            // Turns the tree cursor into a file number. The grid has 7 rows and 3
                            // columns, counted down each column from 1. The four increments step
                            // over 5, 10, 15 and 20, and the final decrement makes row 1 of column
                            // 1 file 0, the login. Example: column 2, row 6 gives 13, then 14 (at
                            // least 6), then 15 (at least 11), then 14, matching the label File
                            // 14.
                            if (menucolum == 1)
                            {
                                filenumber = menuoption;
                            }
                            if (menucolum == 2)
                            {
                                filenumber = menuoption + 7;
                            }
                            if (menucolum == 3)
                            {
                                filenumber = menuoption + 14;
                            }
                            if (filenumber >= 6) filenumber++;
                            if (filenumber >= 11) filenumber++;
                            if (filenumber >= 16) filenumber++;
                            if (filenumber >= 21) filenumber++;
                            filenumber--;
                            if (lockedlevels1[filenumber])
                            {
                                // Opening a file from the tree sets level directly, so the login
                                // and hint flow for that file start from here.
                                level = filenumber;
                                gamestate = 2;
                                menuoption = 1;
                                menucolum = 1;
                                getnexthint1();
                            }
                            else
                            {
                                line = 8;
                                textcharacter = 1;
                                texttimer = 0;
                                computerdraw[7] = "File " + filenumber + " Access Denied";
                            }
                        }
                    }
                    // Start, or releasing Enter, toggles the pause screen (showstart) in the file
                    // view and the tracer. The A and B handlers check showstart first.
                    if ((keyState.IsKeyUp(Keys.Enter) && lastkeyState.IsKeyDown(Keys.Enter)) || (currentState.Buttons.Start == ButtonState.Pressed && previousState.Buttons.Start == ButtonState.Released))
                    {
                        if (gamestate == 2 || gamestate == 6)
                        {
                            soundBank.PlayCue("cllick");
                            showstart = !showstart;
                        }
                    }
                    if ((keyState.IsKeyUp(Keys.D2) && lastkeyState.IsKeyDown(Keys.D2)) || (currentState.Buttons.B == ButtonState.Pressed && previousState.Buttons.B == ButtonState.Released))
                    {
                        // B, or releasing 2, from the game menu returns to the hub. loadStats(1)
                        // runs first, and menuoption 1 keeps game 1 highlighted there. GAMETYPE 0
                        // hands the next frame to the hub branch.
                        if (gamestate == 1)
                        {
                            soundBank.PlayCue("cllick");
                            gamestate = 100;
                            menuoption = 1;
                            loadStats(1);
                            setMainScreen();
                            GAMETYPE = 0;
                            blankoutcode1();
                        }
                        else if (gamestate == 3 || gamestate == 4 || gamestate == 5)
                        {
                            // From the tree, help or controls, B goes back to the game menu with
                            // the cursor reset.
                            soundBank.PlayCue("cllick");
                            gamestate = 1;
                            menuoption = 1;
                            menucolum = 1;
                            blankoutcode1();
                        }
                        else if (gamestate == 2 || gamestate == 6)
                        {
                            // In play, B quits to the game menu from the pause screen or from a
                            // failed tracer, setting level to 0. The next Login therefore opens
                            // file 0. Otherwise B enters button 2, unless the tracer answer is
                            // right, the file is 25, or the tracer is won.
                            if (showstart)
                            {
                                soundBank.PlayCue("cllick");
                                showstart = false;
                                restartmap1();
                                menuoption = 1;
                                gamestate = 1;
                                level = 0;
                            }
                            else if (failedmap)
                            {
                                soundBank.PlayCue("cllick");
                                showstart = false;
                                failedmap = false;
                                restartmap1();
                                menuoption = 1;
                                gamestate = 1;
                                level = 0;
                            }
                            else if (!tracerright && !(level == 25 && gamestate == 2) && !winmap)
                            {
                                addtocode1(2);
                                soundBank.PlayCue("onekey");
                            }
                        }
                    }
                    if ((keyState.IsKeyUp(Keys.D4) && lastkeyState.IsKeyDown(Keys.D4)) || (currentState.Buttons.Y == ButtonState.Pressed && previousState.Buttons.Y == ButtonState.Released))
                    {
                        // Y, or releasing 4, on the game menu tries the marketplace for the
                        // controlling pad, showing a message on row 6 if CanPlayerBuyGame1
                        // refuses.
                        if (gamestate == 1)
                        {
                            if (CanPlayerBuyGame1(playerplayer))
                            {
                                Guide.ShowMarketplace(playerplayer);
                            }
                            else computerdraw[6] = "Please login to an account that can make purchases";
                        }
                        // In trial mode on file 3, Y also leads to the marketplace. Otherwise, in
                        // the file view or the tracer, Y enters button 4 under the same guards as
                        // button 2.
                        if (Guide.IsTrialMode && level == 3)
                        {
                            if (CanPlayerBuyGame1(playerplayer))
                            {
                                Guide.ShowMarketplace(playerplayer);
                            }
                            else computerdraw[6] = "Please login to an account that can make purchases";
                        }
                        else if ((gamestate == 2 || gamestate == 6) && !tracerright && !(level == 25 && gamestate == 2) && !winmap)
                        {
                            addtocode1(4);
                            soundBank.PlayCue("onekey");
                        }
                    }
                    // Banner rows for this game's start screen, rewritten on every frame while
                    // gamestate is 0.
                    if (gamestate == 0)
                    {
                        computerdraw[0] = "                 X X XXX XXX X X  XXX X X XXX XXX  XXX XXX XXXXX XXX";
                        computerdraw[1] = "                 X X X X X   XX    X  X X  X  X    X   X X X X X X  ";
                        computerdraw[2] = "                 X X X X X   XX    X  X X  X  X    X   X X X X X X  ";
                        computerdraw[3] = "                 XXX XXX X   XX    X  XXX  X  XXX  X X XXX X X X XXX";
                        computerdraw[4] = "                 X X X X X   X X   X  X X  X    X  X X X X X X X X  ";
                        computerdraw[5] = "                 X X X X XXX X X   X  X X XXX XXX  XXX X X X X X XXX";
                        computerdraw[6] = "";
                        computerdraw[7] = "";
                        computerdraw[8] = "                                Press Start To Begin";
                        computerdraw[9] = "";
                    }
                    // Game menu with five entries. The highlighted entry is marked with an arrow,
                    // and row 7 shows a purchase hint only in trial mode. Up and Down stay within
                    // entries 1 to 5 and use the timeframe throttle.
                    if (gamestate == 1)
                    {
                        computerdraw[0] = "Hack This Game";
                        computerdraw[1] = "";
                        if (menuoption == 1) computerdraw[2] = "-> Login"; else computerdraw[2] = "   Login";
                        if (menuoption == 2) computerdraw[3] = "-> FileTree"; else computerdraw[3] = "   FileTree";
                        if (menuoption == 3) computerdraw[4] = "-> Controls"; else computerdraw[4] = "   Controls";
                        if (menuoption == 4) computerdraw[5] = "-> Help"; else computerdraw[5] = "   Help";
                        if (menuoption == 5) computerdraw[6] = "-> Tracer"; else computerdraw[6] = "   Tracer";
                        if (Guide.IsTrialMode) computerdraw[7] = "Purchase: Press Y"; else computerdraw[7] = "";
                        computerdraw[8] = "";
                        computerdraw[9] = "";
                        if ((keyState.IsKeyUp(Keys.Up) && lastkeyState.IsKeyDown(Keys.Up)) || GamePad.GetState(playerplayer).ThumbSticks.Left.Y > 0.5)
                        {
                            if (timeframe >= timeframewait)
                            {
                                timeframe = 0;
                                if (menuoption > 1)
                                {
                                    menuoption--;
                                    soundBank.PlayCue("cllick");
                                }
                            }
                        }
                        if ((keyState.IsKeyUp(Keys.Down) && lastkeyState.IsKeyDown(Keys.Down)) || GamePad.GetState(playerplayer).ThumbSticks.Left.Y < -0.5)
                        {
                            if (timeframe >= timeframewait)
                            {
                                timeframe = 0;
                                if (menuoption < 5)
                                {
                                    menuoption++;
                                    soundBank.PlayCue("cllick");
                                }
                            }
                        }
                    }
                    // File tree: the highlighted cell in each row is marked with '>'. The labels
                    // skip files 5, 10, 15 and 20, matching the filenumber mapping used when A is
                    // pressed. Rows 8 and 9 are cleared, and row 7 keeps any Access Denied
                    // message.
                    if (gamestate == 3)
                    {
                        if (menuoption == 1 && menucolum == 1) computerdraw[0] = ">Login    File 8    File 17";
                        else if (menuoption == 1 && menucolum == 2) computerdraw[0] = " Login   >File 8    File 17";
                        else if (menuoption == 1 && menucolum == 3) computerdraw[0] = " Login    File 8   >File 17";
                        else computerdraw[0] = " Login    File 8    File 17";
                        if (menuoption == 2 && menucolum == 1) computerdraw[1] = ">File 1   File 9    File 18";
                        else if (menuoption == 2 && menucolum == 2) computerdraw[1] = " File 1  >File 9    File 18";
                        else if (menuoption == 2 && menucolum == 3) computerdraw[1] = " File 1   File 9   >File 18";
                        else computerdraw[1] = " File 1   File 9    File 18";
                        if (menuoption == 3 && menucolum == 1) computerdraw[2] = ">File 2   File 11   File 19";
                        else if (menuoption == 3 && menucolum == 2) computerdraw[2] = " File 2  >File 11   File 19";
                        else if (menuoption == 3 && menucolum == 3) computerdraw[2] = " File 2   File 11  >File 19";
                        else computerdraw[2] = " File 2   File 11   File 19";
                        if (menuoption == 4 && menucolum == 1) computerdraw[3] = ">File 3   File 12   File 21";
                        else if (menuoption == 4 && menucolum == 2) computerdraw[3] = " File 3  >File 12   File 21";
                        else if (menuoption == 4 && menucolum == 3) computerdraw[3] = " File 3   File 12  >File 21";
                        else computerdraw[3] = " File 3   File 12   File 21";
                        if (menuoption == 5 && menucolum == 1) computerdraw[4] = ">File 4   File 13   File 22";
                        else if (menuoption == 5 && menucolum == 2) computerdraw[4] = " File 4  >File 13   File 22";
                        else if (menuoption == 5 && menucolum == 3) computerdraw[4] = " File 4   File 13  >File 22";
                        else computerdraw[4] = " File 4   File 13   File 22";
                        if (menuoption == 6 && menucolum == 1) computerdraw[5] = ">File 6   File 14   File 23";
                        else if (menuoption == 6 && menucolum == 2) computerdraw[5] = " File 6  >File 14   File 23";
                        else if (menuoption == 6 && menucolum == 3) computerdraw[5] = " File 6   File 14  >File 23";
                        else computerdraw[5] = " File 6   File 14   File 23";
                        if (menuoption == 7 && menucolum == 1) computerdraw[6] = ">File 7   File 16   File 24";
                        else if (menuoption == 7 && menucolum == 2) computerdraw[6] = " File 7  >File 16   File 24";
                        else if (menuoption == 7 && menucolum == 3) computerdraw[6] = " File 7   File 16  >File 24";
                        else computerdraw[6] = " File 7   File 16   File 24";
                        computerdraw[8] = "";
                        computerdraw[9] = "";
                        // Up and Down move between the 7 rows, and Right and Left between the 3
                        // columns. Each uses the timeframe throttle and clicks only when the
                        // cursor actually moves.
                        if ((keyState.IsKeyUp(Keys.Up) && lastkeyState.IsKeyDown(Keys.Up)) || GamePad.GetState(playerplayer).ThumbSticks.Left.Y > 0.5)
                        {
                            if (timeframe >= timeframewait)
                            {
                                timeframe = 0;
                                if (menuoption > 1)
                                {
                                    menuoption--;
                                    soundBank.PlayCue("cllick");
                                }
                            }
                        }
                        if ((keyState.IsKeyUp(Keys.Down) && lastkeyState.IsKeyDown(Keys.Down)) || GamePad.GetState(playerplayer).ThumbSticks.Left.Y < -0.5)
                        {
                            if (timeframe >= timeframewait)
                            {
                                timeframe = 0;
                                if (menuoption < 7)
                                {
                                    menuoption++;
                                    soundBank.PlayCue("cllick");
                                }
                            }
                        }
                        if ((keyState.IsKeyUp(Keys.Right) && lastkeyState.IsKeyDown(Keys.Right)) || GamePad.GetState(playerplayer).ThumbSticks.Left.X > 0.5)
                        {
                            if (timeframe >= timeframewait)
                            {
                                timeframe = 0;
                                if (menucolum < 3)
                                {
                                    menucolum++;
                                    soundBank.PlayCue("cllick");
                                }
                            }
                        }
                        if ((keyState.IsKeyUp(Keys.Left) && lastkeyState.IsKeyDown(Keys.Left)) || GamePad.GetState(playerplayer).ThumbSticks.Left.X < -0.5)
                        {
                            if (timeframe >= timeframewait)
                            {
                                timeframe = 0;
                                if (menucolum > 1)
                                {
                                    menucolum--;
                                    soundBank.PlayCue("cllick");
                                }
                            }
                        }
                    }
                    // Help screen text. It also explains the O and X marks shown for login codes.
                    if (gamestate == 4)
                    {
                        computerdraw[0] = "Help Menu";
                        computerdraw[1] = "-------------------";
                        computerdraw[2] = "Every file is unlocked with a 5 button code";
                        computerdraw[3] = "Use the given hints to figure out the code";
                        computerdraw[4] = "";
                        computerdraw[5] = "Login error codes:";
                        computerdraw[6] = "O-Correct code";
                        computerdraw[7] = "X-Incorrect code";
                        computerdraw[8] = "";
                        computerdraw[9] = "";
                    }
                    // Controls screen. Only the title and a rule are written; the remaining rows
                    // are blank.
                    if (gamestate == 5)
                    {
                        computerdraw[0] = "Controls";
                        computerdraw[1] = "-------------------";
                        computerdraw[2] = "";
                        computerdraw[3] = "";
                        computerdraw[4] = "";
                        computerdraw[5] = "";
                        computerdraw[6] = "";
                        computerdraw[7] = "";
                        computerdraw[8] = "";
                        computerdraw[9] = "";
                    }
                    // Tracer minigame. X, or releasing 3, enters button 3 here, since this game's
                    // other X handling belongs to the file view. The same guards as for buttons 1
                    // and 2 apply.
                    if (gamestate == 6)
                    {
                        if ((keyState.IsKeyUp(Keys.D3) && lastkeyState.IsKeyDown(Keys.D3)) || (currentState.Buttons.X == ButtonState.Pressed && previousState.Buttons.X == ButtonState.Released))
                        {
                            if (!tracerright && !(level == 25 && gamestate == 2) && !winmap)
                            {
                                addtocode1(3);
                                soundBank.PlayCue("onekey");
                            }
                        }
                        if ((keyState.IsKeyUp(Keys.D0) && lastkeyState.IsKeyDown(Keys.D0)) || (currentState.Buttons.Back == ButtonState.Pressed && previousState.Buttons.Back == ButtonState.Released))
                        {
                            // Back, or releasing 0, clears the code being entered in the tracer.
                            blankoutcode1();
                        }
                        // animatetime counts up to at most 100 ms. Each time it passes 50 it
                        // resets, and while animate1 is set currentFrame1.X moves one step from 0
                        // to 4, after which the animation stops and returns to frame 0. At 16 ms
                        // frames each step takes four frames, so the whole run takes about a third
                        // of a second.
                        if (animatetime < 100)
                        {
                            animatetime += elapsed;
                        }
                        if (animatetime > 50)
                        {
                            animatetime = 0;
                            if (animate1)
                            {
                                if (currentFrame1.X < 4)
                                {
                                    currentFrame1.X++;
                                }
                                else
                                {
                                    animate1 = false;
                                    currentFrame1.X = 0;
                                }
                            }
                        }
                        // A complete code (the fifth slot filled) is judged against answer set 50.
                        // Before the trace starts, a right code starts it, draws new answers and
                        // plays the animation, while a wrong code is only cleared. Once tracing, a
                        // right code sets tracerright, which blocks further input, and a wrong one
                        // fails the map.
                        if (code[4] != 0)
                        {
                            if (!starttrace)
                            {
                                if (checkcode1(50))
                                {
                                    starttrace = true;
                                    tracerright = false;
                                    setupnewanswers1();
                                    setupanswers1(50);
                                    blankoutcode1();
                                    animate1 = true;
                                }
                                else
                                {
                                    blankoutcode1();
                                }
                            }
                            else
                            {
                                if (checkcode1(50))
                                {
                                    tracerright = true;
                                    blankoutcode1();
                                }
                                else
                                {
                                    failedmap = true;
                                    blankoutcode1();
                                }
                            }
                        }
                        // The failure and success screens are rewritten on every frame while their
                        // flag is set. The A and B handlers above read failedmap and winmap to
                        // restart, quit or continue.
                        if (failedmap)
                        {
                            computerdraw[0] = "";
                            computerdraw[1] = "";
                            computerdraw[2] = "";
                            computerdraw[3] = "";
                            computerdraw[4] = "";
                            computerdraw[5] = "";
                            computerdraw[6] = "               Failed: IP Traced";
                            computerdraw[7] = "               -----------------";
                            computerdraw[8] = "               Press A to Restart";
                            computerdraw[9] = "               Press B to Quit";
                        }
                        else if (winmap)
                        {
                            computerdraw[0] = "";
                            computerdraw[1] = "";
                            computerdraw[2] = "";
                            computerdraw[3] = "";
                            computerdraw[4] = "";
                            computerdraw[5] = "";
                            computerdraw[6] = "                 Aquired Access";
                            computerdraw[7] = "               ------------------";
                            computerdraw[8] = "                 A to Continue";
                            computerdraw[9] = "";
                        }
                    }
                    if (gamestate == 2)
                    {
                        // setupanswers1 runs for the current level on every frame in the file
                        // view. Level 0, the login, is skipped.
                        if (level > 0)
                        {
                            setupanswers1(level);
                        }
                        if ((keyState.IsKeyUp(Keys.D3) && lastkeyState.IsKeyDown(Keys.D3)) || (currentState.Buttons.X == ButtonState.Pressed && previousState.Buttons.X == ButtonState.Released))
                        {
                            // X on files 5, 10, 15 or 20 launches the tracer with stopatnumber set
                            // to the file number instead of entering a button. On other files X
                            // enters button 3, except on file 25.
                            if (level == 5 || level == 10 || level == 15 || level == 20)
                            {
                                stopatnumber = level;
                                failedmap = false;
                                winmap = false;
                                gamestate = 6;
                                restartmap1();
                                setupmap1();
                                line = 1;
                                textcharacter = 1;
                                texttimer = 0;
                                currentspeed = 50;
                                setupnewanswers1();
                                setupanswers1(50);
                            }
                            else if (!(level == 25 && gamestate == 2))
                            {
                                addtocode1(3);
                                soundBank.PlayCue("onekey");
                            }
                        }
                        // Back, or releasing 0, clears the code being entered in the file view.
                        if ((keyState.IsKeyUp(Keys.D0) && lastkeyState.IsKeyDown(Keys.D0)) || (currentState.Buttons.Back == ButtonState.Pressed && previousState.Buttons.Back == ButtonState.Released))
                        {
                            blankoutcode1();
                        }
                        // LB/RB, or releasing Left/Right, pages through the file text under the
                        // timeframe throttle. The click plays even when paging is held back by the
                        // correct-code display or the win animation.
                        if ((keyState.IsKeyUp(Keys.Left) && lastkeyState.IsKeyDown(Keys.Left)) || (currentState.Buttons.LeftShoulder == ButtonState.Pressed && previousState.Buttons.LeftShoulder == ButtonState.Released))
                        {
                            if (timeframe >= timeframewait)
                            {
                                soundBank.PlayCue("cllick");
                                timeframe = 0;
                                if (!showcorrect && !winanimation) previouspage1();
                            }
                        }
                        if ((keyState.IsKeyUp(Keys.Right) && lastkeyState.IsKeyDown(Keys.Right)) || (currentState.Buttons.RightShoulder == ButtonState.Pressed && previousState.Buttons.RightShoulder == ButtonState.Released))
                        {
                            if (timeframe >= timeframewait)
                            {
                                soundBank.PlayCue("cllick");
                                timeframe = 0;
                                if (!showcorrect && !winanimation) nextpage1();
                            }
                        }
                        // A complete code is checked against the current level. Right starts the
                        // win animation; wrong starts the short lose delay. The code is not
                        // cleared here, so the check runs again on later frames until something
                        // clears it.
                        if (code[4] != 0)
                        {
                            if (checkcode1(level))
                            {
                                showcorrect = true;
                                winanimation = true;
                            }
                            else
                            {
                                loseanimation = true;
                            }
                        }
                        // Win animation. The loading bar grows by 2 on each frame where more than
                        // 10 ms has built up, and the timer then resets. At 16 ms frames that is
                        // every frame, so 97 steps reach 193 in about 1.6 seconds. runwin1 then
                        // handles the level, and the flags and bar are reset.
                        if (winanimation)
                        {
                            // playsound makes sure the success cue plays once per animation
                            // instead of on every frame.
                            if (!playsound)
                            {
                                soundBank.PlayCue("success");
                                playsound = true;
                            }
                            winanimationtimer += elapsed;
                            if (winanimationtimer > 10)
                            {
                                winanimationtimer = 0;
                                loadingbarlength += 2;
                            }
                            if (loadingbarlength >= 193)
                            {
                                runwin1(level);
                                winanimationtimer = 0;
                                winanimation = false;
                                showcorrect = false;
                                showincorrect = false;
                                loadingbarlength = 0;
                            }
                        }
                        // Wrong-code notice: the buzzer plays once, and after 2000 ms the notice
                        // clears and playsound is reset so the next cue can play.
                        if (showincorrect)
                        {
                            if (!playsound)
                            {
                                soundBank.PlayCue("Buzzer");
                                playsound = true;
                            }
                            correctanimationtimer += elapsed;
                            if (correctanimationtimer >= 2000)
                            {
                                correctanimationtimer = 0;
                                showincorrect = false;
                                playsound = false;
                            }
                        }
                        if (loseanimation)
                        {
                            winanimationtimer += elapsed;
                            if (winanimationtimer >= 500)
                            {
                                blankoutcode1();
                                winanimationtimer = 0;
                                loseanimation = false;
                                if (level == 0)
                                {
                                    textcharacter = 1;
                                    line = 2;
                                    computerdraw[3] = "Error Code: " + login[0] + " " + login[1] + " " + login[2] + " " + login[3] + " " + login[4];
                                    showincorrect = true;
                                }
                                else
                                {
                                    textcharacter = 1;
                                    line = 9;
                                    showincorrect = true;
                                }
                            }
                        }
                        // Background sprite sheet of 2 by 2 frames, advanced every 100 ms in the
                        // order (0,0), (1,0), (0,1), (1,1) and back to (0,0). A full loop
                        // therefore takes at least 400 ms.
                        backgroundtime += elapsed;
                        if (backgroundtime > 100)
                        {
                            backgroundtime = 0;
                            if (currentFramebackground1.X < 1)
                            {
                                currentFramebackground1.X++;
                            }
                            else
                            {
                                currentFramebackground1.X = 0;
                                if (currentFramebackground1.Y < 1)
                                {
                                    currentFramebackground1.Y++;
                                }
                                else
                                {
                                    currentFramebackground1.Y = 0;
                                }
                            }
                        }
                    }
                }
                else if (GAMETYPE == 2)
                {
                    // trialscreen is handled as in game 1, but the single pass in the full version
                    // clears all ten rows instead of drawing.
                    if (trialscreen != 3)
                    {
                        if (Guide.IsTrialMode) trialscreen = 1; else trialscreen = 2;
                    }
                    if (trialscreen == 2)
                    {
                        line = 1;
                        textcharacter = 1;
                        texttimer = 0;
                        trialscreen = 3;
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
                    // timeframe, capped at 500 ms, throttles menu and tree moves and file paging
                    // in this game.
                    if (timeframe < 500)
                    {
                        timeframe += elapsed;
                    }
                    // Server minigame while a round runs. A, B, X and Y (or keys 1 to 4) are read
                    // while held, not as edges, and each feeds its own server. Holding adds 2 per
                    // frame to that server's download, up to 1000, if the server has fewer than 5
                    // completions and the round has not ended. Example: holding for 500 frames
                    // fills one download.
                    if (gamestate == 6 && starttrace)
                    {
                        if (currentState.Buttons.A == ButtonState.Pressed || keyState.IsKeyDown(Keys.D1))
                        {
                            // If A is held while server A's warning stage is 2, the round fails:
                            // the download resets, failedservers is set and the buzzer plays once.
                            // The failedservers test keeps the buzzer from repeating.
                            if (warningstageA != 2 && starttrace)
                            {
                                if (Aserver < 5 && !winservers && !failedservers)
                                {
                                    if (downloadedA < 1000) downloadedA += 2;
                                }
                            }
                            else if (warningstageA == 2 && starttrace)
                            {
                                if (!failedservers)
                                {
                                    downloadedA = 0;
                                    failedservers = true;
                                    soundBank.PlayCue("Buzzer");
                                }
                            }
                        }
                        if (currentState.Buttons.B == ButtonState.Pressed || keyState.IsKeyDown(Keys.D2))
                        {
                            // B, X and Y follow the same rule for their own server. Their plain
                            // else still needs starttrace, because the enclosing block only runs
                            // with starttrace set.
                            if (warningstageB != 2 && starttrace)
                            {
                                if (Bserver < 5 && !winservers && !failedservers)
                                {
                                    if (downloadedB < 1000) downloadedB += 2;
                                }
                            }
                            else if (!failedservers)
                            {
                                downloadedB = 0;
                                failedservers = true;
                                soundBank.PlayCue("Buzzer");
                            }
                        }
                        if (currentState.Buttons.X == ButtonState.Pressed || keyState.IsKeyDown(Keys.D3))
                        {
                            if (warningstageX != 2 && starttrace)
                            {
                                if (Xserver < 5 && !winservers && !failedservers)
                                {
                                    if (downloadedX < 1000) downloadedX += 2;
                                }
                            }
                            else if (!failedservers)
                            {
                                downloadedX = 0;
                                failedservers = true;
                                soundBank.PlayCue("Buzzer");
                            }
                        }
                        if (currentState.Buttons.Y == ButtonState.Pressed || keyState.IsKeyDown(Keys.D4))
                        {
                            if (warningstageY != 2 && starttrace)
                            {
                                if (Yserver < 5 && !winservers && !failedservers)
                                {
                                    if (downloadedY < 1000) downloadedY += 2;
                                }
                            }
                            else if (!failedservers)
                            {
                                downloadedY = 0;
                                failedservers = true;
                                soundBank.PlayCue("Buzzer");
                            }
                        }
                        // If any of the four is held during a live round, connectedtoserver is set
                        // and a click plays once per hold through isplaying. With none held, the
                        // connection drops and isplaying resets, so the next hold clicks again. If
                        // the round has ended, the release timer that clears buttonpressa is also
                        // started.
                        if (currentState.Buttons.A == ButtonState.Pressed || currentState.Buttons.B == ButtonState.Pressed || currentState.Buttons.X == ButtonState.Pressed || currentState.Buttons.Y == ButtonState.Pressed || keyState.IsKeyDown(Keys.D1) || keyState.IsKeyDown(Keys.D2) || keyState.IsKeyDown(Keys.D3) || keyState.IsKeyDown(Keys.D4))
                        {
                            if (!winservers && !failedservers)
                            {
                                connectedtoserver = true;
                                if (!isplaying)
                                {
                                    soundBank.PlayCue("cllick");
                                    isplaying = true;
                                }
                            }
                        }
                        else
                        {
                            if (winservers || failedservers)
                            {
                                startbuttonpressatimer = true;
                                buttonpressatimer = 0;
                            }
                            connectedtoserver = false;
                            isplaying = false;
                        }
                        // While nothing is held, every download drains 20 per frame, ten times the
                        // rate holding adds. The > 0 test stops draining once a value is at or
                        // below zero, so a value can end slightly negative, for example 6 becomes
                        // -14.
                        if (!connectedtoserver)
                        {
                            if (downloadedA > 0) downloadedA -= 20;
                            if (downloadedB > 0) downloadedB -= 20;
                            if (downloadedX > 0) downloadedX -= 20;
                            if (downloadedY > 0) downloadedY -= 20;
                        }
                    }
                    if ((keyState.IsKeyUp(Keys.D1) && lastkeyState.IsKeyDown(Keys.D1)) || (currentState.Buttons.A == ButtonState.Pressed && previousState.Buttons.A == ButtonState.Released))
                    {
                        // A in this game's menu clicks and clears code. The save is read only in
                        // the full version, but operationPending is set in trial mode too, so no
                        // later A press tries a read while it stays set.
                        if (gamestate == 1)
                        {
                            soundBank.PlayCue("cllick");
                            blankoutcode2();
                            if (!operationPending)
                            {
                                try
                                {
                                    if (!Guide.IsTrialMode) loadme2(2);
                                    operationPending = true;
                                }
                                catch
                                {
                                    saveme2();
                                    operationPending = true;
                                }
                            }
                            // Login opens the file view and calls getnexthint2. The file tree also
                            // clears row 7, so an old Access Denied line does not show.
                            if (menuoption == 1)
                            {
                                gamestate = 2;
                                getnexthint2();
                            }
                            if (menuoption == 2)
                            {
                                gamestate = 3;
                                menuoption = 1;
                                menucolum = 1;
                                computerdraw[7] = "";
                            }
                            if (menuoption == 4)
                            {
                                gamestate = 4;
                                line = 1;
                                textcharacter = 1;
                                texttimer = 0;
                            }
                            if (menuoption == 3)
                            {
                                gamestate = 5;
                                line = 1;
                                textcharacter = 1;
                                texttimer = 0;
                            }
                            // Servers (entry 5) is full-version only; in trial mode the buzzer
                            // plays. It clears starttrace so that the round waits for A, and
                            // stopatnumber 100 means only a full access level of 20 ends a round
                            // started from the menu.
                            if (menuoption == 5 && !Guide.IsTrialMode)
                            {
                                starttrace = false;
                                stopatnumber = 100;
                                failedservers = false;
                                winservers = false;
                                gamestate = 6;
                                restartservers2();
                                line = 1;
                                textcharacter = 1;
                                texttimer = 0;
                                currentspeed = 50;
                                setupnewanswers2();
                                setupanswers2(50);
                            }
                            else if (menuoption == 5 && Guide.IsTrialMode) soundBank.PlayCue("Buzzer");
                            if (menuoption == 6 && !Guide.IsTrialMode)
                            {
                                // Top Secret (entry 6) is also full-version only. Entering it
                                // computes finalcode from the gamer name through setfinalcode2 and
                                // puts the cursor on its first entry.
                                gamestate = 7;
                                menuoption = 1;
                                finalcode = setfinalcode2(gamer);
                            }
                            else if (menuoption == 6 && Guide.IsTrialMode) soundBank.PlayCue("Buzzer");
                        }
                        else if (gamestate == 2 || gamestate == 6)
                        {
                            // In play, A first closes the pause screen, then starts a waiting
                            // server round. After a failure or a win, A acts only while
                            // buttonpressa is false. This block clears it 100 ms after all four
                            // buttons are released once the round has ended.
                            if (showstart)
                            {
                                soundBank.PlayCue("cllick");
                                showstart = false;
                            }
                            else if (gamestate == 6 && !starttrace)
                            {
                                starttrace = true;
                            }
                            else if (gamestate == 6 && failedservers && !buttonpressa)
                            {
                                // Restarting a failed round repeats the menu's setup but keeps
                                // stopatnumber, so a round launched from a file still ends at that
                                // file's number.
                                soundBank.PlayCue("cllick");
                                failedservers = false;
                                winservers = false;
                                gamestate = 6;
                                restartservers2();
                                line = 1;
                                textcharacter = 1;
                                texttimer = 0;
                                currentspeed = 50;
                                setupnewanswers2();
                                setupanswers2(50);
                            }
                            else if (gamestate == 6 && winservers && !buttonpressa)
                            {
                                // Leaving a won round goes to the file view if a file launched it
                                // (level above 0), otherwise to the game menu. It starts the win
                                // animation, clears code and blanks the screen apart from row 1.
                                soundBank.PlayCue("cllick");
                                winservers = false;
                                if (level > 0) gamestate = 2; else gamestate = 1;
                                winanimationtimer = 0;
                                winanimation = true;
                                blankoutcode2();
                                computerdraw[0] = "";
                                computerdraw[1] = "retrieving next file...";
                                computerdraw[2] = "";
                                computerdraw[3] = "";
                                computerdraw[4] = "";
                                computerdraw[5] = "";
                                computerdraw[6] = "";
                                computerdraw[7] = "";
                                computerdraw[8] = "";
                                computerdraw[9] = "";
                            }
                            else if ((level == 5 || level == 10 || level == 15 || level == 20) && gamestate == 2)
                            {
                                // Files 5, 10, 15 and 20 complete on A only once maxaccess has
                                // reached the file number. Example: maxaccess 10 finishes files 5
                                // and 10 with one press each.
                                if (maxaccess >= level)
                                {
                                    soundBank.PlayCue("cllick");
                                    winanimationtimer = 0;
                                    winanimation = true;
                                }
                            }
                            else if (gamestate != 6 && !(level == 25 && gamestate == 2) && !(Guide.IsTrialMode && level >= 3))
                            {
                                // Button 1 is refused in the minigame, on file 25, and in trial
                                // mode on files 3 and above.
                                addtocode2(1);
                                soundBank.PlayCue("onekey");
                            }
                        }
                        else if (gamestate == 3)
                        {
                            // The file tree click plays before the access check. The mapping to
                            // file numbers is the same 7 by 3 mapping as in game 1, but access is
                            // read from lockedlevels2.
                            soundBank.PlayCue("cllick");
                            if (menucolum == 1)
                            {
                                filenumber = menuoption;
                            }
                            if (menucolum == 2)
                            {
                                filenumber = menuoption + 7;
                            }
                            if (menucolum == 3)
                            {
                                filenumber = menuoption + 14;
                            }
                            if (filenumber >= 6) filenumber++;
                            if (filenumber >= 11) filenumber++;
                            if (filenumber >= 16) filenumber++;
                            if (filenumber >= 21) filenumber++;
                            filenumber--;
                            if (lockedlevels2[filenumber])
                            {
                                level = filenumber;
                                gamestate = 2;
                                menuoption = 1;
                                menucolum = 1;
                                getnexthint2();
                            }
                            else
                            {
                                line = 8;
                                textcharacter = 1;
                                texttimer = 0;
                                computerdraw[7] = "File " + filenumber + " Access Denied";
                            }
                        }
                        else if (gamestate == 7)
                        {
                            // In the Top Secret menu, A on entry 1 toggles hints for files up to
                            // maxaccess, but only once maxaccess is above 0. turnonhint holds the
                            // On/Off text shown in the menu.
                            soundBank.PlayCue("cllick");
                            if (menuoption == 1 && maxaccess > 0)
                            {
                                if (!turnonhintbool)
                                {
                                    turnonhint = "On";
                                    turnonhintbool = true;
                                }
                                else
                                {
                                    turnonhint = "Off";
                                    turnonhintbool = false;
                                }
                            }
                        }
                    }
                    // Start toggles pause in play. In the Top Secret menu on entry 2, once
                    // lockedlevels2[25] is true, it opens gamestate 8 and recomputes finalcode
                    // from the gamer name.
                    if ((keyState.IsKeyUp(Keys.Enter) && lastkeyState.IsKeyDown(Keys.Enter)) || (currentState.Buttons.Start == ButtonState.Pressed && previousState.Buttons.Start == ButtonState.Released))
                    {
                        if (gamestate == 2 || gamestate == 6)
                        {
                            soundBank.PlayCue("cllick");
                            showstart = !showstart;
                        }
                        else if (gamestate == 7 && menuoption == 2 && lockedlevels2[25])
                        {
                            gamestate = 8;
                            finalcode = setfinalcode2(gamer);
                        }
                    }
                    if ((keyState.IsKeyUp(Keys.D2) && lastkeyState.IsKeyDown(Keys.D2)) || (currentState.Buttons.B == ButtonState.Pressed && previousState.Buttons.B == ButtonState.Released))
                    {
                        // B from the game menu returns to the hub after loadStats(2). menuoption 2
                        // keeps game 2 highlighted there.
                        if (gamestate == 1)
                        {
                            soundBank.PlayCue("cllick");
                            gamestate = 100;
                            menuoption = 2;
                            loadStats(2);
                            setMainScreen();
                            GAMETYPE = 0;
                            blankoutcode2();
                        }
                        else if (gamestate == 3)
                        {
                            // From the tree, help or controls, B goes back to the menu and clears
                            // row 6, where purchase and access messages are written.
                            soundBank.PlayCue("cllick");
                            gamestate = 1;
                            menuoption = 1;
                            menucolum = 1;
                            computerdraw[6] = "";
                            blankoutcode2();
                        }
                        else if (gamestate == 4 || gamestate == 5)
                        {
                            soundBank.PlayCue("cllick");
                            gamestate = 1;
                            menuoption = 1;
                            menucolum = 1;
                            blankoutcode2();
                            computerdraw[6] = "";
                        }
                        else if (gamestate == 2 || gamestate == 6)
                        {
                            // In play, B quits to the menu from pause or a failed round, resetting
                            // the servers and setting level to 0. Otherwise it enters button 2
                            // under the usual guards, which also refuse it after a win.
                            if (showstart)
                            {
                                soundBank.PlayCue("cllick");
                                showstart = false;
                                restartservers2();
                                menuoption = 1;
                                gamestate = 1;
                                level = 0;
                                computerdraw[6] = "";
                            }
                            else if (failedservers)
                            {
                                soundBank.PlayCue("cllick");
                                showstart = false;
                                failedservers = false;
                                restartservers2();
                                menuoption = 1;
                                gamestate = 1;
                                level = 0;
                                computerdraw[6] = "";
                            }
                            else if (!tracerright && !(level == 25 && gamestate == 2) && !winservers && !(Guide.IsTrialMode && level >= 3))
                            {
                                addtocode2(2);
                                soundBank.PlayCue("onekey");
                            }
                        }
                        else if (gamestate == 7)
                        {
                            // From Top Secret, B returns to the game menu. From the final-code
                            // screen (gamestate 8), it returns to Top Secret and restarts the text
                            // cursor.
                            soundBank.PlayCue("cllick");
                            gamestate = 1;
                            menuoption = 1;
                            menucolum = 1;
                            blankoutcode2();
                        }
                        else if (gamestate == 8)
                        {
                            soundBank.PlayCue("cllick");
                            gamestate = 7;
                            menuoption = 1;
                            menucolum = 1;
                            blankoutcode2();
                            line = 1;
                            textcharacter = 1;
                            texttimer = 0;
                        }
                    }
                    if ((keyState.IsKeyUp(Keys.D4) && lastkeyState.IsKeyDown(Keys.D4)) || (currentState.Buttons.Y == ButtonState.Pressed && previousState.Buttons.Y == ButtonState.Released))
                    {
                        // Y in the trial menu tries the marketplace through CanPlayerBuyGame2. On
                        // file 3 in trial mode it does the same and explains a refusal on rows 6
                        // and 7. Otherwise, in the file view, Y enters button 4.
                        if (Guide.IsTrialMode && gamestate == 1)
                        {
                            if (CanPlayerBuyGame2(playerplayer))
                            {
                                Guide.ShowMarketplace(playerplayer);
                            }
                            else
                            {
                                computerdraw[6] = "This account cannot purchase";
                            }
                        }
                        if (Guide.IsTrialMode && level == 3)
                        {
                            if (CanPlayerBuyGame2(playerplayer))
                            {
                                Guide.ShowMarketplace(playerplayer);
                            }
                            else
                            {
                                computerdraw[6] = "Please login to an account";
                                computerdraw[7] = "that can make purchases";
                            }
                        }
                        else if (gamestate == 2)
                        {
                            if (!tracerright && !(level == 25 && gamestate == 2) && !winservers && !(Guide.IsTrialMode && level >= 3))
                            {
                                addtocode2(4);
                                soundBank.PlayCue("onekey");
                            }
                        }
                    }
                    // D-pad Left, or releasing the A key, sets a blue tint. On files 4 and 8 each
                    // tint also rewrites some text rows, so the file's message changes with the
                    // tint. Rows that a tint does not list keep their earlier text.
                    if ((keyState.IsKeyUp(Keys.A) && lastkeyState.IsKeyDown(Keys.A)) || (currentState.DPad.Left == ButtonState.Pressed && previousState.DPad.Left == ButtonState.Released))
                    {
                        tint = new Color(0, 0, 255);
                        if (level == 4)
                        {
                            computerdraw[0] = "         ";
                            computerdraw[1] = "    ";
                            computerdraw[2] = "               X  ";
                            computerdraw[3] = "     |__          ";
                        }
                        if (level == 8)
                        {
                            computerdraw[1] = "          B        ";
                            computerdraw[5] = "        X Y A B X";
                        }
                    }
                    // D-pad Right, or releasing D, sets a red tint and redraws the tint-specific
                    // rows of files 4 and 8. Colors are given as red, green and blue bytes.
                    if ((keyState.IsKeyUp(Keys.D) && lastkeyState.IsKeyDown(Keys.D)) || (currentState.DPad.Right == ButtonState.Pressed && previousState.DPad.Right == ButtonState.Released))
                    {
                        tint = new Color(255, 0, 0);
                        if (level == 4)
                        {
                            computerdraw[0] = "               __";
                            computerdraw[1] = "                 |";
                            computerdraw[2] = "       B          ";
                            computerdraw[3] = " ";
                            computerdraw[4] = "          ";
                        }
                        if (level == 8)
                        {
                            computerdraw[1] = "              X    ";
                            computerdraw[5] = "        X Y A B X";
                        }
                    }
                    // D-pad Up, or releasing W, sets a yellow tint (full red and green), with its
                    // own rows for files 4 and 8.
                    if ((keyState.IsKeyUp(Keys.W) && lastkeyState.IsKeyDown(Keys.W)) || (currentState.DPad.Up == ButtonState.Pressed && previousState.DPad.Up == ButtonState.Released))
                    {
                        tint = new Color(255, 255, 0);
                        if (level == 4)
                        {
                            computerdraw[0] = "         ";
                            computerdraw[1] = "    ";
                            computerdraw[2] = "           Y Y    ";
                            computerdraw[3] = "               __|";
                        }
                        if (level == 8)
                        {
                            computerdraw[1] = "      A            ";
                            computerdraw[5] = "        X Y A B X";
                        }
                    }
                    // D-pad Down, or releasing S, sets a green tint, with its own rows for files 4
                    // and 8.
                    if ((keyState.IsKeyUp(Keys.S) && lastkeyState.IsKeyDown(Keys.S)) || (currentState.DPad.Down == ButtonState.Pressed && previousState.DPad.Down == ButtonState.Released))
                    {
                        tint = new Color(0, 255, 0);
                        if (level == 4)
                        {
                            computerdraw[0] = "      __         ";
                            computerdraw[1] = "     |            ";
                            computerdraw[2] = "         A        ";
                            computerdraw[3] = " ";
                            computerdraw[4] = "          ";
                        }
                        if (level == 8)
                        {
                            computerdraw[1] = "                  Y";
                            computerdraw[5] = "        X Y A B X";
                        }
                    }
                    // Banner rows for this game's start screen, with row 8 asking for Start.
                    if (gamestate == 0)
                    {
                        computerdraw[0] = "             X X XXX XXX X X  XXX X X XXX XXX  XXX XXX XXXXX XXX  XXX";
                        computerdraw[1] = "             X X X X X   XX    X  X X  X  X    X   X X X X X X      X";
                        computerdraw[2] = "             X X X X X   XX    X  X X  X  X    X   X X X X X X      X";
                        computerdraw[3] = "             XXX XXX X   XX    X  XXX  X  XXX  X X XXX X X X XXX  XXX";
                        computerdraw[4] = "             X X X X X   X X   X  X X  X    X  X X X X X X X X    X  ";
                        computerdraw[5] = "             X X X X XXX X X   X  X X XXX XXX  XXX X X X X X XXX  XXX";
                        computerdraw[6] = "";
                        computerdraw[7] = "";
                        computerdraw[8] = "                              Press Start To Begin";
                        computerdraw[9] = "";
                    }
                    // Game menu with six entries. Row 6 is cleared only in the full version, so a
                    // purchase message written there by Y stays visible in trial mode. Row 7 shows
                    // either the purchase hint or the game name.
                    if (gamestate == 1)
                    {
                        if (menuoption == 1) computerdraw[0] = "-> Login"; else computerdraw[0] = "   Login";
                        if (menuoption == 2) computerdraw[1] = "-> FileTree"; else computerdraw[1] = "   FileTree";
                        if (menuoption == 3) computerdraw[2] = "-> Controls"; else computerdraw[2] = "   Controls";
                        if (menuoption == 4) computerdraw[3] = "-> Help"; else computerdraw[3] = "   Help";
                        if (menuoption == 5) computerdraw[4] = "-> Servers"; else computerdraw[4] = "   Servers";
                        if (menuoption == 6) computerdraw[5] = "-> Top Secret!"; else computerdraw[5] = "   Top Secret!";
                        if (!Guide.IsTrialMode) computerdraw[6] = "";
                        if (Guide.IsTrialMode) computerdraw[7] = "Purchase: Press Y"; else computerdraw[7] = "Hack This Game 2";
                        computerdraw[8] = "";
                        computerdraw[9] = "";
                        if ((keyState.IsKeyUp(Keys.Up) && lastkeyState.IsKeyDown(Keys.Up)) || GamePad.GetState(playerplayer).ThumbSticks.Left.Y > 0.5)
                        {
                            if (timeframe >= timeframewait)
                            {
                                timeframe = 0;
                                if (menuoption > 1)
                                {
                                    menuoption--;
                                    soundBank.PlayCue("cllick");
                                }
                            }
                        }
                        if ((keyState.IsKeyUp(Keys.Down) && lastkeyState.IsKeyDown(Keys.Down)) || GamePad.GetState(playerplayer).ThumbSticks.Left.Y < -0.5)
                        {
                            if (timeframe >= timeframewait)
                            {
                                timeframe = 0;
                                if (menuoption < 6)
                                {
                                    menuoption++;
                                    soundBank.PlayCue("cllick");
                                }
                            }
                        }
                    }
                    // File tree drawing and cursor moves, the same as in game 1: 7 rows, 3
                    // columns, with a throttled click on each real move.
                    if (gamestate == 3)
                    {
                        if (menuoption == 1 && menucolum == 1) computerdraw[0] = ">Login    File 8    File 17";
                        else if (menuoption == 1 && menucolum == 2) computerdraw[0] = " Login   >File 8    File 17";
                        else if (menuoption == 1 && menucolum == 3) computerdraw[0] = " Login    File 8   >File 17";
                        else computerdraw[0] = " Login    File 8    File 17";
                        if (menuoption == 2 && menucolum == 1) computerdraw[1] = ">File 1   File 9    File 18";
                        else if (menuoption == 2 && menucolum == 2) computerdraw[1] = " File 1  >File 9    File 18";
                        else if (menuoption == 2 && menucolum == 3) computerdraw[1] = " File 1   File 9   >File 18";
                        else computerdraw[1] = " File 1   File 9    File 18";
                        if (menuoption == 3 && menucolum == 1) computerdraw[2] = ">File 2   File 11   File 19";
                        else if (menuoption == 3 && menucolum == 2) computerdraw[2] = " File 2  >File 11   File 19";
                        else if (menuoption == 3 && menucolum == 3) computerdraw[2] = " File 2   File 11  >File 19";
                        else computerdraw[2] = " File 2   File 11   File 19";
                        if (menuoption == 4 && menucolum == 1) computerdraw[3] = ">File 3   File 12   File 21";
                        else if (menuoption == 4 && menucolum == 2) computerdraw[3] = " File 3  >File 12   File 21";
                        else if (menuoption == 4 && menucolum == 3) computerdraw[3] = " File 3   File 12  >File 21";
                        else computerdraw[3] = " File 3   File 12   File 21";
                        if (menuoption == 5 && menucolum == 1) computerdraw[4] = ">File 4   File 13   File 22";
                        else if (menuoption == 5 && menucolum == 2) computerdraw[4] = " File 4  >File 13   File 22";
                        else if (menuoption == 5 && menucolum == 3) computerdraw[4] = " File 4   File 13  >File 22";
                        else computerdraw[4] = " File 4   File 13   File 22";
                        if (menuoption == 6 && menucolum == 1) computerdraw[5] = ">File 6   File 14   File 23";
                        else if (menuoption == 6 && menucolum == 2) computerdraw[5] = " File 6  >File 14   File 23";
                        else if (menuoption == 6 && menucolum == 3) computerdraw[5] = " File 6   File 14  >File 23";
                        else computerdraw[5] = " File 6   File 14   File 23";
                        if (menuoption == 7 && menucolum == 1) computerdraw[6] = ">File 7   File 16   File 24";
                        else if (menuoption == 7 && menucolum == 2) computerdraw[6] = " File 7  >File 16   File 24";
                        else if (menuoption == 7 && menucolum == 3) computerdraw[6] = " File 7   File 16  >File 24";
                        else computerdraw[6] = " File 7   File 16   File 24";
                        computerdraw[8] = "";
                        computerdraw[9] = "";
                        if ((keyState.IsKeyUp(Keys.Up) && lastkeyState.IsKeyDown(Keys.Up)) || GamePad.GetState(playerplayer).ThumbSticks.Left.Y > 0.5)
                        {
                            if (timeframe >= timeframewait)
                            {
                                timeframe = 0;
                                if (menuoption > 1)
                                {
                                    menuoption--;
                                    soundBank.PlayCue("cllick");
                                }
                            }
                        }
                        if ((keyState.IsKeyUp(Keys.Down) && lastkeyState.IsKeyDown(Keys.Down)) || GamePad.GetState(playerplayer).ThumbSticks.Left.Y < -0.5)
                        {
                            if (timeframe >= timeframewait)
                            {
                                timeframe = 0;
                                if (menuoption < 7)
                                {
                                    menuoption++;
                                    soundBank.PlayCue("cllick");
                                }
                            }
                        }
                        if ((keyState.IsKeyUp(Keys.Right) && lastkeyState.IsKeyDown(Keys.Right)) || GamePad.GetState(playerplayer).ThumbSticks.Left.X > 0.5)
                        {
                            if (timeframe >= timeframewait)
                            {
                                timeframe = 0;
                                if (menucolum < 3)
                                {
                                    menucolum++;
                                    soundBank.PlayCue("cllick");
                                }
                            }
                        }
                        if ((keyState.IsKeyUp(Keys.Left) && lastkeyState.IsKeyDown(Keys.Left)) || GamePad.GetState(playerplayer).ThumbSticks.Left.X < -0.5)
                        {
                            if (timeframe >= timeframewait)
                            {
                                timeframe = 0;
                                if (menucolum > 1)
                                {
                                    menucolum--;
                                    soundBank.PlayCue("cllick");
                                }
                            }
                        }
                    }
                    // Help text for this game, which mentions the tint controls above.
                    if (gamestate == 4)
                    {
                        computerdraw[0] = "Help Menu";
                        computerdraw[1] = "-------------------";
                        computerdraw[2] = "-Every file is unlocked with a 5 button code";
                        computerdraw[3] = "-Figure out the code using the file's message";
                        computerdraw[4] = "-Use the D-Pad to change the screen tint";
                        computerdraw[5] = "";
                        computerdraw[6] = "-Unlock hints by playing the first Hack This Game";
                        computerdraw[7] = "";
                        computerdraw[8] = "";
                        computerdraw[9] = "";
                    }
                    // Controls screen; every row except the title is blank.
                    if (gamestate == 5)
                    {
                        computerdraw[0] = "Controls";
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
                    if (gamestate == 6)
                    {
                        // In the server round, X, or releasing 3, enters button 3 unless
                        // tracerright is set or the round is won.
                        if ((keyState.IsKeyUp(Keys.D3) && lastkeyState.IsKeyDown(Keys.D3)) || (currentState.Buttons.X == ButtonState.Pressed && previousState.Buttons.X == ButtonState.Released))
                        {
                            if (!tracerright && !(level == 25 && gamestate == 2) && !winservers)
                            {
                                addtocode2(3);
                                soundBank.PlayCue("onekey");
                            }
                        }
                        if ((keyState.IsKeyUp(Keys.D0) && lastkeyState.IsKeyDown(Keys.D0)) || (currentState.Buttons.Back == ButtonState.Pressed && previousState.Buttons.Back == ButtonState.Released))
                        {
                            blankoutcode2();
                        }
                        // Same five-step currentFrame1 animation as in game 1: a step every time
                        // animatetime passes 50 ms, while animate1 is set.
                        if (animatetime < 100)
                        {
                            animatetime += elapsed;
                        }
                        if (animatetime > 50)
                        {
                            animatetime = 0;
                            if (animate1)
                            {
                                if (currentFrame1.X < 4)
                                {
                                    currentFrame1.X++;
                                }
                                else
                                {
                                    animate1 = false;
                                    currentFrame1.X = 0;
                                }
                            }
                        }
                        // The failure and success screens are rewritten on every frame. The A
                        // handler restarts or leaves based on these flags once buttonpressa is
                        // false.
                        if (failedservers)
                        {
                            computerdraw[0] = "";
                            computerdraw[1] = "";
                            computerdraw[2] = "";
                            computerdraw[3] = "";
                            computerdraw[4] = "";
                            computerdraw[5] = "";
                            computerdraw[6] = "               Failed: Discovered";
                            computerdraw[7] = "               -----------------";
                            computerdraw[8] = "               Press A to Restart";
                            computerdraw[9] = "               Press B to Quit";
                        }
                        else if (winservers)
                        {
                            computerdraw[0] = "";
                            computerdraw[1] = "";
                            computerdraw[2] = "";
                            computerdraw[3] = "";
                            computerdraw[4] = "";
                            computerdraw[5] = "";
                            computerdraw[6] = "                 Aquired Access";
                            computerdraw[7] = "               ------------------";
                            computerdraw[8] = "                 A to Continue";
                            computerdraw[9] = "";
                        }
                    }
                    // Top Secret menu with two entries. Entry 1 shows the hint toggle once
                    // maxaccess is above 0, or how to unlock it. Entry 2 shows finalcode once
                    // lockedlevels2[25] is true. Rows 6 and 7 explain the highlighted entry, and
                    // Up and Down stay within entries 1 and 2.
                    if (gamestate == 7)
                    {
                        computerdraw[0] = "Hack This Game";
                        computerdraw[1] = "";
                        if (menuoption == 1)
                        {
                            if (maxaccess > 0)
                            {
                                computerdraw[2] = "-> Hints Files 1 - " + maxaccess + ": " + turnonhint;
                                computerdraw[6] = "Press A to turn hints on";
                                computerdraw[7] = "for Files 1 - " + maxaccess;
                            }
                            else
                            {
                                computerdraw[2] = "-> Top Secret File 1";
                                computerdraw[6] = "Play the server game";
                                computerdraw[7] = "  to unlock hints";
                            }
                        }
                        else
                        {
                            if (maxaccess > 0)
                            {
                                computerdraw[2] = "   Hints Files 1 - " + maxaccess + ": " + turnonhint;
                            }
                            else computerdraw[2] = "   Top Secret File 1";
                        }
                        if (menuoption == 2)
                        {
                            if (lockedlevels2[25])
                            {
                                computerdraw[3] = "-> Final Code: " + finalcode;
                                computerdraw[6] = "";
                                computerdraw[7] = "";
                            }
                            else
                            {
                                computerdraw[3] = "-> Top Secret File 2";
                                computerdraw[6] = " Hack the last file";
                                computerdraw[7] = "to unlock final code";
                            }
                        }
                        else
                        {
                            if (lockedlevels2[25]) computerdraw[3] = "   Final Code"; else computerdraw[3] = "   Top Secret File 2";
                        }
                        computerdraw[4] = "";
                        computerdraw[5] = "";
                        computerdraw[8] = "";
                        computerdraw[9] = "";
                        if ((keyState.IsKeyUp(Keys.Up) && lastkeyState.IsKeyDown(Keys.Up)) || GamePad.GetState(playerplayer).ThumbSticks.Left.Y > 0.5)
                        {
                            if (timeframe >= timeframewait)
                            {
                                timeframe = 0;
                                if (menuoption > 1)
                                {
                                    menuoption--;
                                    soundBank.PlayCue("cllick");
                                }
                            }
                        }
                        if ((keyState.IsKeyUp(Keys.Down) && lastkeyState.IsKeyDown(Keys.Down)) || GamePad.GetState(playerplayer).ThumbSticks.Left.Y < -0.5)
                        {
                            if (timeframe >= timeframewait)
                            {
                                timeframe = 0;
                                if (menuoption < 2)
                                {
                                    menuoption++;
                                    soundBank.PlayCue("cllick");
                                }
                            }
                        }
                    }
                    if (gamestate == 2)
                    {
                        // setupanswers2 runs for the current file on every frame in the file view,
                        // skipping the login.
                        if (level > 0)
                        {
                            setupanswers2(level);
                        }
                        if ((keyState.IsKeyUp(Keys.D3) && lastkeyState.IsKeyDown(Keys.D3)) || (currentState.Buttons.X == ButtonState.Pressed && previousState.Buttons.X == ButtonState.Released))
                        {
                            // X on files 5, 10, 15 or 20 launches a server round that ends when
                            // maxaccess reaches the file number. On other files X enters button 3
                            // under the usual guards.
                            if (level == 5 || level == 10 || level == 15 || level == 20)
                            {
                                stopatnumber = level;
                                failedservers = false;
                                winservers = false;
                                gamestate = 6;
                                restartservers2();
                                line = 1;
                                textcharacter = 1;
                                texttimer = 0;
                                currentspeed = 50;
                                setupnewanswers2();
                                setupanswers2(50);
                            }
                            else if (!(level == 25 && gamestate == 2) && !(Guide.IsTrialMode && level >= 3))
                            {
                                addtocode2(3);
                                soundBank.PlayCue("onekey");
                            }
                        }
                        if ((keyState.IsKeyUp(Keys.D0) && lastkeyState.IsKeyDown(Keys.D0)) || (currentState.Buttons.Back == ButtonState.Pressed && previousState.Buttons.Back == ButtonState.Released))
                        {
                            blankoutcode2();
                        }
                        // Paging with LB/RB or Left/Right works as in game 1 and is blocked during
                        // the correct-code display and the win animation.
                        if ((keyState.IsKeyUp(Keys.Left) && lastkeyState.IsKeyDown(Keys.Left)) || (currentState.Buttons.LeftShoulder == ButtonState.Pressed && previousState.Buttons.LeftShoulder == ButtonState.Released))
                        {
                            if (timeframe >= timeframewait)
                            {
                                soundBank.PlayCue("cllick");
                                timeframe = 0;
                                if (!showcorrect && !winanimation) previouspage2();
                            }
                        }
                        if ((keyState.IsKeyUp(Keys.Right) && lastkeyState.IsKeyDown(Keys.Right)) || (currentState.Buttons.RightShoulder == ButtonState.Pressed && previousState.Buttons.RightShoulder == ButtonState.Released))
                        {
                            if (timeframe >= timeframewait)
                            {
                                soundBank.PlayCue("cllick");
                                timeframe = 0;
                                if (!showcorrect && !winanimation) nextpage2();
                            }
                        }
                        // A right code also loads pictures through getpictures2 and zeroes all
                        // five slots. With code[4] back at 0, the check does not run again while
                        // the animation plays.
                        if (code[4] != 0)
                        {
                            if (checkcode2(level))
                            {
                                showcorrect = true;
                                winanimation = true;
                                getpictures2();
                                code[0] = 0;
                                code[1] = 0;
                                code[2] = 0;
                                code[3] = 0;
                                code[4] = 0;
                            }
                            else
                            {
                                loseanimation = true;
                            }
                        }
                        // Win animation: the bar reaches 193 after 97 steps of 2, about 1.6
                        // seconds at 16 ms frames, and then runwin2 handles the level.
                        if (winanimation)
                        {
                            if (!playsound)
                            {
                                soundBank.PlayCue("success");
                                playsound = true;
                            }
                            winanimationtimer += elapsed;
                            if (winanimationtimer > 10)
                            {
                                winanimationtimer = 0;
                                loadingbarlength += 2;
                            }
                            if (loadingbarlength >= 193)
                            {
                                runwin2(level);
                                winanimationtimer = 0;
                                winanimation = false;
                                showcorrect = false;
                                showincorrect = false;
                                loadingbarlength = 0;
                            }
                        }
                        // When the buzzer plays, resetcode is also set, which makes files 23 and
                        // 24 draw a new random puzzle further down. Each wrong attempt therefore
                        // faces a fresh puzzle.
                        if (showincorrect)
                        {
                            if (!playsound)
                            {
                                soundBank.PlayCue("Buzzer");
                                playsound = true;
                                resetcode = true;
                            }
                            correctanimationtimer += elapsed;
                            if (correctanimationtimer >= 2000)
                            {
                                correctanimationtimer = 0;
                                showincorrect = false;
                                playsound = false;
                            }
                        }
                        if (loseanimation)
                        {
                            winanimationtimer += elapsed;
                            if (winanimationtimer >= 500)
                            {
                                blankoutcode2();
                                winanimationtimer = 0;
                                loseanimation = false;
                                // On the login, a wrong code shows the password: makeanswers2(0)
                                // fills fileanswer, and each value from 1 to 4 is shown as one of
                                // four symbols on row 3. Example: answers 2, 4, 1, 1, 3 read as !
                                // @ % % #.
                                if (level == 0)
                                {
                                    textcharacter = 1;
                                    line = 2;
                                    makeanswers2(0);
                                    for (int i = 0; i < 5; i++)
                                    {
                                        if (fileanswer[i] == 1) login[i] = "%";
                                        else if (fileanswer[i] == 2) login[i] = "!";
                                        else if (fileanswer[i] == 3) login[i] = "#";
                                        else if (fileanswer[i] == 4) login[i] = "@";
                                    }
                                    computerdraw[3] = "Password: " + login[0] + " " + login[1] + " " + login[2] + " " + login[3] + " " + login[4];
                                    showincorrect = true;
                                }
                                else
                                {
                                    textcharacter = 1;
                                    line = 9;
                                    showincorrect = true;
                                }
                            }
                        }
                        // The file view background uses currentFramebackground on a 2 by 2 sheet,
                        // stepping every 100 ms.
                        backgroundtime += elapsed;
                        if (backgroundtime > 100)
                        {
                            backgroundtime = 0;
                            if (currentFramebackground.X < 1)
                            {
                                currentFramebackground.X++;
                            }
                            else
                            {
                                currentFramebackground.X = 0;
                                if (currentFramebackground.Y < 1)
                                {
                                    currentFramebackground.Y++;
                                }
                                else
                                {
                                    currentFramebackground.Y = 0;
                                }
                            }
                        }
                    }
                    else if (gamestate == 6 && starttrace && !failedservers && !winservers)
                    {
                        // Live round only. A new best accesslevel is copied to maxaccess and saved
                        // at once. The round is won when maxaccess reaches stopatnumber, or when
                        // accesslevel reaches 20, which is 4 servers times 5 completions. Example:
                        // from file 10, stopatnumber is 10, so access 10 wins; from the menu it is
                        // 100, so only 20 wins.
                        if (accesslevel > maxaccess)
                        {
                            maxaccess = accesslevel;
                            saveme2();
                            operationPending = true;
                        }
                        if (maxaccess >= stopatnumber)
                        {
                            winservers = true;
                            soundBank.PlayCue("success");
                        }
                        if (accesslevel >= 20)
                        {
                            winservers = true;
                            soundBank.PlayCue("success");
                        }
                        // Each server has a warning cycle. Say maxtimeA is 4000 and maxwarningA is
                        // 1500: stage 0 lasts to 4000 ms, stage 1 to 5500, and stage 2, where
                        // holding A fails the round, to 6500. After that the timer and stage reset
                        // and getmaxtimes2(1) picks new times.
                        warningtimerA += elapsed;
                        warningtimerB += elapsed;
                        warningtimerX += elapsed;
                        warningtimerY += elapsed;
                        if (warningtimerA > maxtimeA + maxwarningA + 1000)
                        {
                            warningtimerA = 0;
                            warningstageA = 0;
                            getmaxtimes2(1);
                        }
                        else if (warningtimerA > maxtimeA + maxwarningA) warningstageA = 2;
                        else if (warningtimerA > maxtimeA) warningstageA = 1;
                        if (warningtimerB > maxtimeB + maxwarningB + 1000)
                        {
                            warningtimerB = 0;
                            warningstageB = 0;
                            getmaxtimes2(2);
                        }
                        else if (warningtimerB > maxtimeB + maxwarningB) warningstageB = 2;
                        else if (warningtimerB > maxtimeB) warningstageB = 1;
                        if (warningtimerX > maxtimeX + maxwarningX + 1000)
                        {
                            warningtimerX = 0;
                            warningstageX = 0;
                            getmaxtimes2(3);
                        }
                        else if (warningtimerX > maxtimeX + maxwarningX) warningstageX = 2;
                        else if (warningtimerX > maxtimeX) warningstageX = 1;
                        if (warningtimerY > maxtimeY + maxwarningY + 1000)
                        {
                            warningtimerY = 0;
                            warningstageY = 0;
                            getmaxtimes2(4);
                        }
                        else if (warningtimerY > maxtimeY + maxwarningY) warningstageY = 2;
                        else if (warningtimerY > maxtimeY) warningstageY = 1;
                        // A download that reaches 1000 resets. If its server has fewer than 5
                        // completions, the server count and accesslevel each rise by one and a
                        // chime plays. The win checks above then read the new accesslevel on the
                        // next frame.
                        if (downloadedA >= 1000)
                        {
                            downloadedA = 0;
                            if (Aserver < 5)
                            {
                                accesslevel++;
                                Aserver++;
                                soundBank.PlayCue("buttonchime");
                            }
                        }
                        if (downloadedB >= 1000)
                        {
                            downloadedB = 0;
                            if (Bserver < 5)
                            {
                                accesslevel++;
                                Bserver++;
                                soundBank.PlayCue("buttonchime");
                            }
                        }
                        if (downloadedX >= 1000)
                        {
                            downloadedX = 0;
                            if (Xserver < 5)
                            {
                                accesslevel++;
                                Xserver++;
                                soundBank.PlayCue("buttonchime");
                            }
                        }
                        if (downloadedY >= 1000)
                        {
                            downloadedY = 0;
                            if (Yserver < 5)
                            {
                                accesslevel++;
                                Yserver++;
                                soundBank.PlayCue("buttonchime");
                            }
                        }
                    }
                    // A second background, a 5 by 5 sheet, advances every 140 ms in every
                    // gamestate of this game. At 16 ms frames each step takes 144 ms, so a loop of
                    // 25 frames takes about 3.6 seconds.
                    backgroundtime2 += elapsed;
                    if (backgroundtime2 > 140)
                    {
                        backgroundtime2 = 0;
                        if (currentFramebackground1.X < 4)
                        {
                            currentFramebackground1.X++;
                        }
                        else
                        {
                            currentFramebackground1.X = 0;
                            if (currentFramebackground1.Y < 4)
                            {
                                currentFramebackground1.Y++;
                            }
                            else
                            {
                                currentFramebackground1.Y = 0;
                            }
                        }
                    }
                    // File 6 runs on a 12 second cycle. For the first 2 seconds n keeps -1, then
                    // it takes the values 0 to 4 for 2 seconds each. At 12 seconds,
                    // makeanswers2(6) draws new answers and the cycle restarts with n at -1.
                    if (level == 6)
                    {
                        file6timer += elapsed;
                        if (file6timer >= 2000 && file6timer < 4000) n = 0;
                        else if (file6timer >= 4000 && file6timer < 6000) n = 1;
                        else if (file6timer >= 6000 && file6timer < 8000) n = 2;
                        else if (file6timer >= 8000 && file6timer < 10000) n = 3;
                        else if (file6timer >= 10000 && file6timer < 12000) n = 4;
                        else if (file6timer <= 0 || file6timer >= 12000)
                        {
                            makeanswers2(6);
                            file6timer = 0;
                            n = -1;
                        }
                    }
                    if (level == 9)
                    {
                        // File 9's answer follows the clock. The local time in minutes since
                        // midnight goes through checkfile92, and fileanswer is pointed at that
                        // result. Example: at 14:05 the input is 845. tempsec and tempmin form a
                        // separate counter from entering the file, and tempmin wraps to 0 when it
                        // passes 11.
                        datetimetemp += elapsed;
                        tempsec += elapsed;
                        if (tempsec / 1000 >= 60)
                        {
                            tempsec = 0;
                            tempmin++;
                        }
                        code9 = checkfile92(DateTime.Now.Hour * 60 + DateTime.Now.Minute);
                        fileanswer = code9;
                        checkfile92(tempmin * 60 + tempsec / 1000);
                        if (tempmin > 11)
                        {
                            tempmin = 0;
                        }
                    }
                    if (level == 23)
                    {
                        // File 23 puzzle. On resetcode, each of the five positions gets a from 1
                        // to 4, b from 3 to 6 and d from 1 to 4, and c steps by 1 from its current
                        // value until a - b + c = d. Example: a 2, b 5, d 3 needs c = 6.
                        // fileanswer then refers to the same array as file234, so the answers are
                        // the d values.
                        if (rand == null) rand = new Random();
                        if (resetcode)
                        {
                            for (int i = 0; i < 5; i++)
                            {
                                file231[i] = rand.Next(4) + 1;
                                file232[i] = rand.Next(4) + 3;
                                file234[i] = rand.Next(4) + 1;
                                do
                                {
                                    if (file231[i] - file232[i] + file233[i] < file234[i]) file233[i]++;
                                    else if (file231[i] - file232[i] + file233[i] > file234[i]) file233[i]--;
                                } while (file231[i] - file232[i] + file233[i] != file234[i]);
                            }
                            fileanswer = file234;
                            getnexthint2();
                            resetcode = false;
                        }
                    }
                    if (level == 24)
                    {
                        // File 24 puzzle. Four start values from 0 to 249 and their doubles go
                        // through checkfile92 into the left, center, right and answer pairs. The
                        // answer is the converted double of the fourth value. Example: a fourth
                        // start of 120 gives checkfile92(240). rand is created on first use.
                        if (rand == null) rand = new Random();
                        if (resetcode)
                        {
                            for (int i = 0; i < 4; i++)
                            {
                                file24startvalue[i] = rand.Next(250);
                                file24endvalue[i] = file24startvalue[i] * 2;
                            }
                            file24left = checkfile92(file24startvalue[0]);
                            file24left2 = checkfile92(file24endvalue[0]);
                            file24center = checkfile92(file24startvalue[1]);
                            file24center2 = checkfile92(file24endvalue[1]);
                            file24right = checkfile92(file24startvalue[2]);
                            file24right2 = checkfile92(file24endvalue[2]);
                            file24answer = checkfile92(file24startvalue[3]);
                            file24answer2 = checkfile92(file24endvalue[3]);
                            fileanswer = file24answer2;
                            resetcode = false;
                        }
                    }
                    // Release timer: once armed at the end of a round, buttonpressa is cleared
                    // after 100 ms with no button held. A on the result screen then works.
                    if (startbuttonpressatimer)
                    {
                        buttonpressatimer += elapsed;
                        if (buttonpressatimer > 100)
                        {
                            buttonpressa = false;
                        }
                    }
                }
                else if (GAMETYPE == 3)
                {
                    // trialscreen is handled as in game 2: a single clearing pass in the full
                    // version, and 1 on every frame in trial mode.
                    if (trialscreen != 3)
                    {
                        if (Guide.IsTrialMode) trialscreen = 1; else trialscreen = 2;
                    }
                    if (trialscreen == 2)
                    {
                        line = 1;
                        textcharacter = 1;
                        texttimer = 0;
                        trialscreen = 3;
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
                    if (timeframe < 500)
                    {
                        timeframe += elapsed;
                    }
                    // Black bar sweep, timed the same way as on the hub, but the next delay is
                    // drawn from getnewrandom3(3000, 12000).
                    if (blackbarwait < 15000)
                    {
                        blackbarwait += elapsed;
                    }
                    if (blackbarwait >= mynewrandom)
                    {
                        blackbarbool = true;
                        blackbarwait = 0;
                    }
                    if (blackbarbool)
                    {
                        blackbartimer += elapsed;
                        if (blackbartimer >= 2)
                        {
                            blackbarY += 15;
                            blackbartimer = 0;
                            blackbarwait = 0;
                        }
                    }
                    if (blackbarY >= 800)
                    {
                        blackbarbool = false;
                        blackbarY = -50;
                        mynewrandom = getnewrandom3(3000, 12000);
                    }
                    if ((keyState.IsKeyUp(Keys.D1) && lastkeyState.IsKeyDown(Keys.D1)) || (currentState.Buttons.A == ButtonState.Pressed && previousState.Buttons.A == ButtonState.Released))
                    {
                        // A in the game menu clicks, clears code through blankoutcode3(false), and
                        // reads the save as in game 2, skipping loadme3 in trial mode.
                        if (gamestate == 1)
                        {
                            soundBank.PlayCue("cllick");
                            blankoutcode3(false);
                            if (!operationPending)
                            {
                                try
                                {
                                    if (!Guide.IsTrialMode) loadme3(2);
                                    operationPending = true;
                                }
                                catch
                                {
                                    saveme3();
                                    operationPending = true;
                                }
                            }
                            // Login also runs setupanswers3 and makeanswers3(0) and writes the
                            // password on row 3 as arrows, one for each answer value: 1 down, 2
                            // right, 3 left, 4 up.
                            if (menuoption == 1)
                            {
                                gamestate = 2;
                                getnexthint3();
                                setupanswers3(level);
                                makeanswers3(0);
                                for (int i = 0; i < 5; i++)
                                {
                                    if (fileanswer[i] == 1) login[i] = "↓";
                                    else if (fileanswer[i] == 2) login[i] = "→";
                                    else if (fileanswer[i] == 3) login[i] = "←";
                                    else if (fileanswer[i] == 4) login[i] = "↑";
                                }
                                computerdraw[3] = "Password: " + login[0] + " " + login[1] + " " + login[2] + " " + login[3] + " " + login[4];
                            }
                            if (menuoption == 2)
                            {
                                gamestate = 3;
                                menuoption = 1;
                                menucolum = 1;
                                computerdraw[7] = "";
                            }
                            if (menuoption == 4)
                            {
                                gamestate = 4;
                                line = 1;
                                textcharacter = 1;
                                texttimer = 0;
                            }
                            if (menuoption == 3)
                            {
                                gamestate = 5;
                                line = 1;
                                textcharacter = 1;
                                texttimer = 0;
                            }
                            if (menuoption == 5 && !Guide.IsTrialMode)
                            {
                                // Supercomputer (entry 5), full version only. It sets accesslevel
                                // to 0, clears winservers, prepares answer set 50 and leaves
                                // starttrace false, so the first A starts the round.
                                starttrace = false;
                                stopatnumber = 100;
                                winservers = false;
                                gamestate = 6;
                                restartservers3();
                                line = 1;
                                textcharacter = 1;
                                texttimer = 0;
                                accesslevel = 0;
                                setupnewanswers3();
                                setupanswers3(50);
                            }
                            else if (menuoption == 5 && Guide.IsTrialMode) soundBank.PlayCue("Buzzer");
                            if (menuoption == 6 && !Guide.IsTrialMode)
                            {
                                // Top Secret (entry 6), full version only. It computes finalcode
                                // through setfinalcode3 with the gamer name.
                                gamestate = 7;
                                menuoption = 1;
                                finalcode = setfinalcode3(gamer, true);
                            }
                            else if (menuoption == 6 && Guide.IsTrialMode) soundBank.PlayCue("Buzzer");
                        }
                        else if (gamestate == 2 || gamestate == 6)
                        {
                            // In play, A closes pause first, then starts a waiting round and
                            // restarts its text. When supercomputerdisplay is 2, it restarts the
                            // round directly in a running state with new answers.
                            if (showstart)
                            {
                                soundBank.PlayCue("cllick");
                                showstart = false;
                            }
                            else if (gamestate == 6 && !starttrace)
                            {
                                starttrace = true;
                                line = 1;
                                textcharacter = 1;
                                texttimer = 0;
                            }
                            else if (gamestate == 6 && supercomputerdisplay == 2)
                            {
                                soundBank.PlayCue("cllick");
                                winservers = false;
                                gamestate = 6;
                                restartservers3();
                                starttrace = true;
                                supercomputerdisplay = 0;
                                line = 1;
                                textcharacter = 1;
                                texttimer = 0;
                                setupnewanswers3();
                                setupanswers3(50);
                            }
                            else if (gamestate == 6 && winservers)
                            {
                                // Leaving a won round returns to the file view (or the menu for
                                // level 0). The win animation starts only for files 5, 10, 15 and
                                // 20. The face turns angry and the screen is blanked apart from
                                // row 1.
                                soundBank.PlayCue("cllick");
                                winservers = false;
                                if (level > 0) gamestate = 2; else gamestate = 1;
                                if (level == 5 || level == 10 || level == 15 || level == 20)
                                {
                                    winanimationtimer = 0;
                                    winanimation = true;
                                }
                                computerface = computerfaceangry;
                                blankoutcode3(false);
                                computerdraw[0] = "";
                                computerdraw[1] = "retrieving next file...";
                                computerdraw[2] = "";
                                computerdraw[3] = "";
                                computerdraw[4] = "";
                                computerdraw[5] = "";
                                computerdraw[6] = "";
                                computerdraw[7] = "";
                                computerdraw[8] = "";
                                computerdraw[9] = "";
                            }
                            else if ((level == 5 || level == 10 || level == 15 || level == 20) && gamestate == 2)
                            {
                                // A finishes files 5, 10, 15 and 20 once maxaccess has reached the
                                // file number, with the angry face during the animation.
                                if (maxaccess >= level)
                                {
                                    soundBank.PlayCue("cllick");
                                    winanimationtimer = 0;
                                    winanimation = true;
                                    computerface = computerfaceangry;
                                }
                            }
                            else if (gamestate == 6)
                            {
                                // During a round (gamestate 6), A enters button 1 with no further
                                // guard. In the file view, file 25 and trial files from 3 on are
                                // refused.
                                addtocode3(1);
                                soundBank.PlayCue("onekey");
                            }
                            else if (!(level == 25 && gamestate == 2) && !(Guide.IsTrialMode && level >= 3))
                            {
                                addtocode3(1);
                                soundBank.PlayCue("onekey");
                            }
                        }
                        else if (gamestate == 3)
                        {
                            // Choosing the login cell calls makeanswers3(0) before the access
                            // check, and opening file 12 calls makeanswers3(12). Both start with
                            // fresh answers whenever they are opened from the tree.
                            soundBank.PlayCue("cllick");
                            if (menucolum == 1)
                            {
                                filenumber = menuoption;
                            }
                            if (menucolum == 2)
                            {
                                filenumber = menuoption + 7;
                            }
                            if (menucolum == 3)
                            {
                                filenumber = menuoption + 14;
                            }
                            if (filenumber >= 6) filenumber++;
                            if (filenumber >= 11) filenumber++;
                            if (filenumber >= 16) filenumber++;
                            if (filenumber >= 21) filenumber++;
                            filenumber--;
                            if (filenumber == 0) makeanswers3(0);
                            if (lockedlevels3[filenumber])
                            {
                                level = filenumber;
                                gamestate = 2;
                                menuoption = 1;
                                menucolum = 1;
                                if (level == 12) makeanswers3(12);
                                getnexthint3();
                            }
                            else
                            {
                                line = 8;
                                textcharacter = 1;
                                texttimer = 0;
                                computerdraw[7] = "File " + filenumber + " Access Denied";
                            }
                        }
                        else if (gamestate == 7)
                        {
                            // Top Secret entry 1 toggles supercomputer hints once
                            // supercomputerhints is true, and calls RequestText3 otherwise. Entry
                            // 2 toggles file hints once maxaccess is above 0.
                            soundBank.PlayCue("cllick");
                            if (menuoption == 1)
                            {
                                if (supercomputerhints)
                                {
                                    if (!turnonhintbool2)
                                    {
                                        turnonhint2 = "On";
                                        turnonhintbool2 = true;
                                    }
                                    else
                                    {
                                        turnonhint2 = "Off";
                                        turnonhintbool2 = false;
                                    }
                                }
                                else
                                {
                                    RequestText3();
                                }
                            }
                            else if (menuoption == 2)
                            {
                                if (maxaccess > 0)
                                {
                                    if (!turnonhintbool)
                                    {
                                        turnonhint = "On";
                                        turnonhintbool = true;
                                    }
                                    else
                                    {
                                        turnonhint = "Off";
                                        turnonhintbool = false;
                                    }
                                }
                            }
                        }
                    }
                    // Start toggles pause in play. In the Top Secret menu on entry 3, once
                    // lockedlevels3[25] is true, it opens gamestate 8 with a fresh finalcode.
                    if ((keyState.IsKeyUp(Keys.Enter) && lastkeyState.IsKeyDown(Keys.Enter)) || (currentState.Buttons.Start == ButtonState.Pressed && previousState.Buttons.Start == ButtonState.Released))
                    {
                        if (gamestate == 2 || gamestate == 6)
                        {
                            soundBank.PlayCue("cllick");
                            showstart = !showstart;
                        }
                        else if (gamestate == 7 && menuoption == 3 && lockedlevels3[25])
                        {
                            gamestate = 8;
                            finalcode = setfinalcode3(gamer, true);
                        }
                    }
                    if ((keyState.IsKeyUp(Keys.D2) && lastkeyState.IsKeyDown(Keys.D2)) || (currentState.Buttons.B == ButtonState.Pressed && previousState.Buttons.B == ButtonState.Released))
                    {
                        if (gamestate == 1)
                        {
                            // B from the game menu returns to the hub after loadStats(3), with
                            // menuoption 3 keeping game 3 highlighted.
                            soundBank.PlayCue("cllick");
                            gamestate = 100;
                            menuoption = 3;
                            loadStats(3);
                            setMainScreen();
                            GAMETYPE = 0;
                            blankoutcode3(false);
                        }
                        else if (gamestate == 3)
                        {
                            soundBank.PlayCue("cllick");
                            gamestate = 1;
                            menuoption = 1;
                            menucolum = 1;
                            computerdraw[6] = "";
                            blankoutcode3(false);
                        }
                        else if (gamestate == 4 || gamestate == 5)
                        {
                            soundBank.PlayCue("cllick");
                            gamestate = 1;
                            menuoption = 1;
                            menucolum = 1;
                            blankoutcode3(false);
                            computerdraw[6] = "";
                        }
                        else if (gamestate == 2 || gamestate == 6)
                        {
                            // In play, B quits to the menu from pause. Otherwise it enters button
                            // 2, but only in the file view or in a round that has started and not
                            // been won, and not on trial files from 3 on.
                            if (showstart)
                            {
                                soundBank.PlayCue("cllick");
                                showstart = false;
                                restartservers3();
                                menuoption = 1;
                                gamestate = 1;
                                level = 0;
                                computerdraw[6] = "";
                            }
                            else if (!(level == 25 && gamestate == 2) && !winservers && ((starttrace && gamestate == 6) || gamestate == 2) && !(Guide.IsTrialMode && level >= 3))
                            {
                                addtocode3(2);
                                soundBank.PlayCue("onekey");
                            }
                        }
                        else if (gamestate == 7)
                        {
                            // From Top Secret, B goes back to the menu. From the final-code
                            // screen, it goes back to Top Secret with the text restarted.
                            soundBank.PlayCue("cllick");
                            gamestate = 1;
                            menuoption = 1;
                            menucolum = 1;
                            blankoutcode3(false);
                        }
                        else if (gamestate == 8)
                        {
                            soundBank.PlayCue("cllick");
                            gamestate = 7;
                            menuoption = 1;
                            menucolum = 1;
                            blankoutcode3(false);
                            line = 1;
                            textcharacter = 1;
                            texttimer = 0;
                        }
                    }
                    if ((keyState.IsKeyUp(Keys.D4) && lastkeyState.IsKeyDown(Keys.D4)) || (currentState.Buttons.Y == ButtonState.Pressed && previousState.Buttons.Y == ButtonState.Released))
                    {
                        // Y in the trial menu or on trial file 3 tries the marketplace through
                        // CanPlayerBuyGame3. Otherwise, in play, Y enters button 4 under the same
                        // guards as B.
                        if (Guide.IsTrialMode && gamestate == 1)
                        {
                            if (CanPlayerBuyGame3(playerplayer))
                            {
                                Guide.ShowMarketplace(playerplayer);
                            }
                            else
                            {
                                computerdraw[6] = "This account cannot purchase";
                            }
                        }
                        if (Guide.IsTrialMode && level == 3)
                        {
                            if (CanPlayerBuyGame3(playerplayer))
                            {
                                Guide.ShowMarketplace(playerplayer);
                            }
                            else
                            {
                                computerdraw[6] = "Please login to an account";
                                computerdraw[7] = "that can make purchases";
                            }
                        }
                        else if (gamestate == 2 || gamestate == 6)
                        {
                            if (!tracerright && !(level == 25 && gamestate == 2) && !winservers && ((starttrace && gamestate == 6) || gamestate == 2) && !(Guide.IsTrialMode && level >= 3))
                            {
                                addtocode3(4);
                                soundBank.PlayCue("onekey");
                            }
                        }
                    }
                    if ((keyState.IsKeyUp(Keys.A) && lastkeyState.IsKeyDown(Keys.A)) || (currentState.DPad.Left == ButtonState.Pressed && previousState.DPad.Left == ButtonState.Released))
                    {
                        // Blue tint. On file 21 each tint shows a different five-button line on
                        // row 2. On file 22, row 2 stays the same and row 5 changes with the tint.
                        // Both files blank all their other rows.
                        tint = new Color(0, 0, 255);
                        if (level == 21)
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
                        if (level == 22)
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
                    }
                    if ((keyState.IsKeyUp(Keys.D) && lastkeyState.IsKeyDown(Keys.D)) || (currentState.DPad.Right == ButtonState.Pressed && previousState.DPad.Right == ButtonState.Released))
                    {
                        // Red tint, with its own row 2 for file 21 and its own row 5 for file 22.
                        tint = new Color(255, 0, 0);
                        if (level == 21)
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
                        if (level == 22)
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
                    }
                    if ((keyState.IsKeyUp(Keys.W) && lastkeyState.IsKeyDown(Keys.W)) || (currentState.DPad.Up == ButtonState.Pressed && previousState.DPad.Up == ButtonState.Released))
                    {
                        tint = new Color(255, 255, 0);
                        // Yellow tint. On file 17 it looks at the first empty code slot. If that
                        // slot's answer is 4, the slot number is written on row 1. Example: with
                        // two buttons entered, code[2] is 0, so an answer of 4 there shows "3".
                        if (level == 17)
                        {
                            if (code[0] == 0)
                            {
                                if (fileanswer[0] == 4) computerdraw[1] = "1";
                            }
                            else if (code[1] == 0)
                            {
                                if (fileanswer[1] == 4) computerdraw[1] = "2";
                            }
                            else if (code[2] == 0)
                            {
                                if (fileanswer[2] == 4) computerdraw[1] = "3";
                            }
                            else if (code[3] == 0)
                            {
                                if (fileanswer[3] == 4) computerdraw[1] = "4";
                            }
                            else if (code[4] == 0)
                            {
                                if (fileanswer[4] == 4) computerdraw[1] = "5";
                            }
                        }
                        if (level == 21)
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
                        if (level == 22)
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
                    if ((keyState.IsKeyUp(Keys.S) && lastkeyState.IsKeyDown(Keys.S)) || (currentState.DPad.Down == ButtonState.Pressed && previousState.DPad.Down == ButtonState.Released))
                    {
                        // Green tint, with its own rows for files 21 and 22.
                        tint = new Color(0, 255, 0);
                        if (level == 21)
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
                        if (level == 22)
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
                    }
                    // Banner rows for this game's start screen.
                    if (gamestate == 0)
                    {
                        computerdraw[0] = "             X X XXX XXX X X  XXX X X XXX XXX  XXX XXX XXXXX XXX  XXX";
                        computerdraw[1] = "             X X X X X   XX    X  X X  X  X    X   X X X X X X      X";
                        computerdraw[2] = "             X X X X X   XX    X  X X  X  X    X   X X X X X X      X";
                        computerdraw[3] = "             XXX XXX X   XX    X  XXX  X  XXX  X X XXX X X X XXX  XXX";
                        computerdraw[4] = "             X X X X X   X X   X  X X  X    X  X X X X X X X X      X";
                        computerdraw[5] = "             X X X X XXX X X   X  X X XXX XXX  XXX X X X X X XXX  XXX";
                        computerdraw[6] = "";
                        computerdraw[7] = "";
                        computerdraw[8] = "                              Press Start To Begin";
                        computerdraw[9] = "";
                    }
                    // Game menu with six entries. Row 6 is cleared only in the full version; row 7
                    // shows the purchase hint or the game name. Moves stay within entries 1 to 6.
                    if (gamestate == 1)
                    {
                        if (menuoption == 1) computerdraw[0] = "-> Login"; else computerdraw[0] = "   Login";
                        if (menuoption == 2) computerdraw[1] = "-> FileTree"; else computerdraw[1] = "   FileTree";
                        if (menuoption == 3) computerdraw[2] = "-> Controls"; else computerdraw[2] = "   Controls";
                        if (menuoption == 4) computerdraw[3] = "-> Help"; else computerdraw[3] = "   Help";
                        if (menuoption == 5) computerdraw[4] = "-> Supercomputer"; else computerdraw[4] = "   Supercomputer";
                        if (menuoption == 6) computerdraw[5] = "-> Top Secret!"; else computerdraw[5] = "   Top Secret!";
                        if (!Guide.IsTrialMode) computerdraw[6] = "";
                        if (Guide.IsTrialMode) computerdraw[7] = "Purchase: Press Y"; else computerdraw[7] = "Hack This Game 3";
                        computerdraw[8] = "";
                        computerdraw[9] = "";
                        if ((keyState.IsKeyUp(Keys.Up) && lastkeyState.IsKeyDown(Keys.Up)) || GamePad.GetState(playerplayer).ThumbSticks.Left.Y > 0.5)
                        {
                            if (timeframe >= timeframewait)
                            {
                                timeframe = 0;
                                if (menuoption > 1)
                                {
                                    menuoption--;
                                    soundBank.PlayCue("cllick");
                                }
                            }
                        }
                        if ((keyState.IsKeyUp(Keys.Down) && lastkeyState.IsKeyDown(Keys.Down)) || GamePad.GetState(playerplayer).ThumbSticks.Left.Y < -0.5)
                        {
                            if (timeframe >= timeframewait)
                            {
                                timeframe = 0;
                                if (menuoption < 6)
                                {
                                    menuoption++;
                                    soundBank.PlayCue("cllick");
                                }
                            }
                        }
                    }
                    // File tree drawing and moves, with the same layout and throttle as in the
                    // other games.
                    if (gamestate == 3)
                    {
                        if (menuoption == 1 && menucolum == 1) computerdraw[0] = ">Login    File 8    File 17";
                        else if (menuoption == 1 && menucolum == 2) computerdraw[0] = " Login   >File 8    File 17";
                        else if (menuoption == 1 && menucolum == 3) computerdraw[0] = " Login    File 8   >File 17";
                        else computerdraw[0] = " Login    File 8    File 17";
                        if (menuoption == 2 && menucolum == 1) computerdraw[1] = ">File 1   File 9    File 18";
                        else if (menuoption == 2 && menucolum == 2) computerdraw[1] = " File 1  >File 9    File 18";
                        else if (menuoption == 2 && menucolum == 3) computerdraw[1] = " File 1   File 9   >File 18";
                        else computerdraw[1] = " File 1   File 9    File 18";
                        if (menuoption == 3 && menucolum == 1) computerdraw[2] = ">File 2   File 11   File 19";
                        else if (menuoption == 3 && menucolum == 2) computerdraw[2] = " File 2  >File 11   File 19";
                        else if (menuoption == 3 && menucolum == 3) computerdraw[2] = " File 2   File 11  >File 19";
                        else computerdraw[2] = " File 2   File 11   File 19";
                        if (menuoption == 4 && menucolum == 1) computerdraw[3] = ">File 3   File 12   File 21";
                        else if (menuoption == 4 && menucolum == 2) computerdraw[3] = " File 3  >File 12   File 21";
                        else if (menuoption == 4 && menucolum == 3) computerdraw[3] = " File 3   File 12  >File 21";
                        else computerdraw[3] = " File 3   File 12   File 21";
                        if (menuoption == 5 && menucolum == 1) computerdraw[4] = ">File 4   File 13   File 22";
                        else if (menuoption == 5 && menucolum == 2) computerdraw[4] = " File 4  >File 13   File 22";
                        else if (menuoption == 5 && menucolum == 3) computerdraw[4] = " File 4   File 13  >File 22";
                        else computerdraw[4] = " File 4   File 13   File 22";
                        if (menuoption == 6 && menucolum == 1) computerdraw[5] = ">File 6   File 14   File 23";
                        else if (menuoption == 6 && menucolum == 2) computerdraw[5] = " File 6  >File 14   File 23";
                        else if (menuoption == 6 && menucolum == 3) computerdraw[5] = " File 6   File 14  >File 23";
                        else computerdraw[5] = " File 6   File 14   File 23";
                        if (menuoption == 7 && menucolum == 1) computerdraw[6] = ">File 7   File 16   File 24";
                        else if (menuoption == 7 && menucolum == 2) computerdraw[6] = " File 7  >File 16   File 24";
                        else if (menuoption == 7 && menucolum == 3) computerdraw[6] = " File 7   File 16  >File 24";
                        else computerdraw[6] = " File 7   File 16   File 24";
                        computerdraw[8] = "";
                        computerdraw[9] = "";
                        if ((keyState.IsKeyUp(Keys.Up) && lastkeyState.IsKeyDown(Keys.Up)) || GamePad.GetState(playerplayer).ThumbSticks.Left.Y > 0.5)
                        {
                            if (timeframe >= timeframewait)
                            {
                                timeframe = 0;
                                if (menuoption > 1)
                                {
                                    menuoption--;
                                    soundBank.PlayCue("cllick");
                                }
                            }
                        }
                        if ((keyState.IsKeyUp(Keys.Down) && lastkeyState.IsKeyDown(Keys.Down)) || GamePad.GetState(playerplayer).ThumbSticks.Left.Y < -0.5)
                        {
                            if (timeframe >= timeframewait)
                            {
                                timeframe = 0;
                                if (menuoption < 7)
                                {
                                    menuoption++;
                                    soundBank.PlayCue("cllick");
                                }
                            }
                        }
                        if ((keyState.IsKeyUp(Keys.Right) && lastkeyState.IsKeyDown(Keys.Right)) || GamePad.GetState(playerplayer).ThumbSticks.Left.X > 0.5)
                        {
                            if (timeframe >= timeframewait)
                            {
                                timeframe = 0;
                                if (menucolum < 3)
                                {
                                    menucolum++;
                                    soundBank.PlayCue("cllick");
                                }
                            }
                        }
                        if ((keyState.IsKeyUp(Keys.Left) && lastkeyState.IsKeyDown(Keys.Left)) || GamePad.GetState(playerplayer).ThumbSticks.Left.X < -0.5)
                        {
                            if (timeframe >= timeframewait)
                            {
                                timeframe = 0;
                                if (menucolum > 1)
                                {
                                    menucolum--;
                                    soundBank.PlayCue("cllick");
                                }
                            }
                        }
                    }
                    // Help text; it says hints come from the previous game.
                    if (gamestate == 4)
                    {
                        computerdraw[0] = "Help Menu";
                        computerdraw[1] = "-------------------";
                        computerdraw[2] = "-Every file is unlocked with a 5 button code";
                        computerdraw[3] = "-Figure out the code using the file's message";
                        computerdraw[4] = "-Use the D-Pad to change the screen tint";
                        computerdraw[5] = "";
                        computerdraw[6] = "-Unlock hints by playing Hack This Game 2";
                        computerdraw[7] = "";
                        computerdraw[8] = "";
                        computerdraw[9] = "";
                    }
                    // Controls screen with only a title.
                    if (gamestate == 5)
                    {
                        computerdraw[0] = "Controls";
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
                    if (gamestate == 6)
                    {
                        // In a round, Back clears code through blankoutcode3(true). The menu and
                        // tree paths call it with false.
                        if ((keyState.IsKeyUp(Keys.D0) && lastkeyState.IsKeyDown(Keys.D0)) || (currentState.Buttons.Back == ButtonState.Pressed && previousState.Buttons.Back == ButtonState.Released))
                        {
                            blankoutcode3(true);
                        }
                        // Same currentFrame1 step animation as in the other games, advancing while
                        // animate1 is set.
                        if (animatetime < 100)
                        {
                            animatetime += elapsed;
                        }
                        if (animatetime > 50)
                        {
                            animatetime = 0;
                            if (animate1)
                            {
                                if (currentFrame1.X < 4)
                                {
                                    currentFrame1.X++;
                                }
                                else
                                {
                                    animate1 = false;
                                    currentFrame1.X = 0;
                                }
                            }
                        }
                        else if (winservers)
                        {
                            computerdraw[0] = "";
                            computerdraw[1] = "";
                            computerdraw[2] = "Aquired Access";
                            computerdraw[3] = "";
                            computerdraw[4] = "";
                            computerdraw[5] = "Current Access Level: " + maxaccess;
                            computerdraw[6] = "";
                            computerdraw[7] = "";
                            computerdraw[8] = "Press A to Continue";
                            computerdraw[9] = "";
                        }
                    }
                    // Top Secret menu with three entries: supercomputer hints, file hints and the
                    // final code. Rows 6 and 7 explain the highlighted entry. Up and Down stay
                    // within entries 1 to 3.
                    if (gamestate == 7)
                    {
                        computerdraw[0] = "Hack This Game";
                        computerdraw[1] = "";
                        if (menuoption == 1)
                        {
                            if (supercomputerhints)
                            {
                                computerdraw[2] = "-> Supercomputer Hints: " + turnonhint2;
                                computerdraw[6] = "Press A to turn hints on";
                                computerdraw[7] = "for supercomputer";
                            }
                            else
                            {
                                computerdraw[2] = "-> Top Secret File 1";
                                computerdraw[6] = "Enter Hack This Game 2 final";
                                computerdraw[7] = "code for supercomputer hints";
                            }
                        }
                        else
                        {
                            if (supercomputerhints)
                            {
                                computerdraw[2] = "   Supercomputer Hints: " + turnonhint2;
                            }
                            else computerdraw[2] = "   Top Secret File 1";
                        }
                        if (menuoption == 2)
                        {
                            if (maxaccess > 0)
                            {
                                computerdraw[3] = "-> Hint Files 1 - " + maxaccess + ": " + turnonhint;
                                computerdraw[6] = "Press A to turn hints on";
                                computerdraw[7] = "for Files 1 - " + maxaccess;
                            }
                            else
                            {
                                computerdraw[3] = "-> Top Secret File 2";
                                computerdraw[6] = "Outsmart the supercomputer";
                                computerdraw[7] = "    for file hints";
                            }
                        }
                        else
                        {
                            if (maxaccess > 0)
                            {
                                computerdraw[3] = "   Hint Files 1 - " + maxaccess + ": " + turnonhint;
                            }
                            else computerdraw[3] = "   Top Secret File 2";
                        }
                        if (menuoption == 3)
                        {
                            if (lockedlevels3[25])
                            {
                                computerdraw[4] = "-> Final Code: " + finalcode;
                                computerdraw[6] = "";
                                computerdraw[7] = "";
                            }
                            else
                            {
                                computerdraw[4] = "-> Top Secret File 3";
                                computerdraw[6] = " Hack the last file";
                                computerdraw[7] = "to unlock final code";
                            }
                        }
                        else
                        {
                            if (lockedlevels3[25]) computerdraw[4] = "   Final Code"; else computerdraw[4] = "   Top Secret File 3";
                        }
                        computerdraw[5] = "";
                        computerdraw[8] = "";
                        computerdraw[9] = "";
                        if ((keyState.IsKeyUp(Keys.Up) && lastkeyState.IsKeyDown(Keys.Up)) || GamePad.GetState(playerplayer).ThumbSticks.Left.Y > 0.5)
                        {
                            if (timeframe >= timeframewait)
                            {
                                timeframe = 0;
                                if (menuoption > 1)
                                {
                                    menuoption--;
                                    soundBank.PlayCue("cllick");
                                }
                            }
                        }
                        if ((keyState.IsKeyUp(Keys.Down) && lastkeyState.IsKeyDown(Keys.Down)) || GamePad.GetState(playerplayer).ThumbSticks.Left.Y < -0.5)
                        {
                            if (timeframe >= timeframewait)
                            {
                                timeframe = 0;
                                if (menuoption < 3)
                                {
                                    menuoption++;
                                    soundBank.PlayCue("cllick");
                                }
                            }
                        }
                    }
                    if (gamestate == 2 || gamestate == 6)
                    {
                        // Shared block for the file view and the round. setupanswers3 runs for the
                        // current level on every frame when it is above 0.
                        if (level > 0)
                        {
                            setupanswers3(level);
                        }
                        if ((keyState.IsKeyUp(Keys.D3) && lastkeyState.IsKeyDown(Keys.D3)) || (currentState.Buttons.X == ButtonState.Pressed && previousState.Buttons.X == ButtonState.Released))
                        {
                            // X on files 5, 10, 15 or 20 in the file view launches a round that
                            // starts accesslevel five below the file. Example: file 15 starts at
                            // 10 and sets stopatnumber to 15. Otherwise X enters button 3 under
                            // the usual guards.
                            if ((level == 5 || level == 10 || level == 15 || level == 20) && gamestate == 2)
                            {
                                stopatnumber = level;
                                accesslevel = level - 5;
                                winservers = false;
                                gamestate = 6;
                                restartservers3();
                                line = 1;
                                textcharacter = 1;
                                texttimer = 0;
                                setupnewanswers3();
                                setupanswers3(50);
                            }
                            else if (!(level == 25 && gamestate == 2) && ((starttrace && gamestate == 6) || gamestate == 2) && !(Guide.IsTrialMode && level >= 3))
                            {
                                addtocode3(3);
                                soundBank.PlayCue("onekey");
                            }
                        }
                        if ((keyState.IsKeyUp(Keys.D0) && lastkeyState.IsKeyDown(Keys.D0)) || (currentState.Buttons.Back == ButtonState.Pressed && previousState.Buttons.Back == ButtonState.Released))
                        {
                            // Back clears the entered code with the true flag in both the file
                            // view and the round.
                            blankoutcode3(true);
                        }
                        if (gamestate == 2)
                        {
                            // Paging is allowed only in the file view and is blocked while a
                            // correct code or the win animation is showing.
                            if ((keyState.IsKeyUp(Keys.Left) && lastkeyState.IsKeyDown(Keys.Left)) || (currentState.Buttons.LeftShoulder == ButtonState.Pressed && previousState.Buttons.LeftShoulder == ButtonState.Released))
                            {
                                if (timeframe >= timeframewait)
                                {
                                    soundBank.PlayCue("cllick");
                                    timeframe = 0;
                                    if (!showcorrect && !winanimation) previouspage3();
                                }
                            }
                            if ((keyState.IsKeyUp(Keys.Right) && lastkeyState.IsKeyDown(Keys.Right)) || (currentState.Buttons.RightShoulder == ButtonState.Pressed && previousState.Buttons.RightShoulder == ButtonState.Released))
                            {
                                if (timeframe >= timeframewait)
                                {
                                    soundBank.PlayCue("cllick");
                                    timeframe = 0;
                                    if (!showcorrect && !winanimation) nextpage3();
                                }
                            }
                        }
                        // A complete code is checked with checkcode3 for the current level, in
                        // rounds as well as in files. A right code sets the angry face, loads
                        // pictures and zeroes the slots, so the check does not run again next
                        // frame.
                        if (code[4] != 0)
                        {
                            if (checkcode3(level))
                            {
                                showcorrect = true;
                                winanimation = true;
                                computerface = computerfaceangry;
                                getpictures3();
                                code[0] = 0;
                                code[1] = 0;
                                code[2] = 0;
                                code[3] = 0;
                                code[4] = 0;
                            }
                            else
                            {
                                loseanimation = true;
                            }
                        }
                        // Win animation: 97 steps of 2 reach 193, then runwin3 handles the level
                        // and the face returns to normal.
                        if (winanimation)
                        {
                            if (!playsound)
                            {
                                soundBank.PlayCue("success");
                                playsound = true;
                            }
                            winanimationtimer += elapsed;
                            if (winanimationtimer > 10)
                            {
                                winanimationtimer = 0;
                                loadingbarlength += 2;
                            }
                            if (loadingbarlength >= 193)
                            {
                                runwin3(level);
                                winanimationtimer = 0;
                                winanimation = false;
                                showcorrect = false;
                                showincorrect = false;
                                computerface = computerfacenormal;
                                loadingbarlength = 0;
                            }
                        }
                        // The buzzer frame also sets resetcode, so files 23 and 24 draw a new
                        // puzzle after each wrong attempt.
                        if (showincorrect)
                        {
                            if (!playsound)
                            {
                                soundBank.PlayCue("Buzzer");
                                playsound = true;
                                resetcode = true;
                            }
                            correctanimationtimer += elapsed;
                            if (correctanimationtimer >= 2000)
                            {
                                correctanimationtimer = 0;
                                showincorrect = false;
                                playsound = false;
                            }
                        }
                        // Lose delay: after 500 ms the code is cleared and supercomputerdisplay is
                        // set to 1. File 12 draws new answers and a new hint after each miss. On
                        // the login, a new password is drawn and shown as arrows on row 3.
                        if (loseanimation)
                        {
                            winanimationtimer += elapsed;
                            if (winanimationtimer >= 500)
                            {
                                blankoutcode3(false);
                                winanimationtimer = 0;
                                loseanimation = false;
                                supercomputerdisplay = 1;
                                if (level == 12)
                                {
                                    makeanswers3(12);
                                    getnexthint3();
                                }
                                if (level == 0)
                                {
                                    textcharacter = 1;
                                    line = 2;
                                    makeanswers3(0);
                                    for (int i = 0; i < 5; i++)
                                    {
                                        if (fileanswer[i] == 1) login[i] = "↓";
                                        else if (fileanswer[i] == 2) login[i] = "→";
                                        else if (fileanswer[i] == 3) login[i] = "←";
                                        else if (fileanswer[i] == 4) login[i] = "↑";
                                    }
                                    computerdraw[3] = "Password: " + login[0] + " " + login[1] + " " + login[2] + " " + login[3] + " " + login[4];
                                    showincorrect = true;
                                }
                                else
                                {
                                    textcharacter = 1;
                                    line = 9;
                                    showincorrect = true;
                                }
                            }
                        }
                        // The file view background uses a 2 by 2 sheet stepping every 100 ms, as
                        // in game 2.
                        backgroundtime += elapsed;
                        if (backgroundtime > 100)
                        {
                            backgroundtime = 0;
                            if (currentFramebackground.X < 1)
                            {
                                currentFramebackground.X++;
                            }
                            else
                            {
                                currentFramebackground.X = 0;
                                if (currentFramebackground.Y < 1)
                                {
                                    currentFramebackground.Y++;
                                }
                                else
                                {
                                    currentFramebackground.Y = 0;
                                }
                            }
                        }
                    }
                    // A 5 by 5 background runs in every gamestate of this game, stepping every 140
                    // ms.
                    backgroundtime2 += elapsed;
                    if (backgroundtime2 > 140)
                    {
                        backgroundtime2 = 0;
                        if (currentFramebackground1.X < 4)
                        {
                            currentFramebackground1.X++;
                        }
                        else
                        {
                            currentFramebackground1.X = 0;
                            if (currentFramebackground1.Y < 4)
                            {
                                currentFramebackground1.Y++;
                            }
                            else
                            {
                                currentFramebackground1.Y = 0;
                            }
                        }
                    }
                    // File 6 timing as in game 2: n is -1 for 2 seconds, then 0 to 4 for 2 seconds
                    // each, but no new answers are drawn when the cycle restarts.
                    if (level == 6)
                    {
                        file6timer += elapsed;
                        if (file6timer >= 2000 && file6timer < 4000) n = 0;
                        else if (file6timer >= 4000 && file6timer < 6000) n = 1;
                        else if (file6timer >= 6000 && file6timer < 8000) n = 2;
                        else if (file6timer >= 8000 && file6timer < 10000) n = 3;
                        else if (file6timer >= 10000 && file6timer < 12000) n = 4;
                        else if (file6timer <= 0 || file6timer >= 12000)
                        {
                            file6timer = 0;
                            n = -1;
                        }
                    }
                    if (level == 23)
                    {
                        // File 23 in this game. On resetcode it draws five answers from 1 to 4 and
                        // five decoys in file23. Every 200 ms each decoy steps 1, 2, 3, 4, 1,
                        // skipping the answer value, and the second test catches a wrap onto the
                        // answer. Example: answer 1 with decoy 4 goes to 5, wraps to 1, then moves
                        // to 2.
                        if (resetcode)
                        {
                            for (int i = 0; i < 5; i++)
                            {
                                fileanswer[i] = rand.Next(4) + 1;
                            }
                            file23[0] = rand.Next(4) + 1;
                            file23[1] = rand.Next(4) + 1;
                            file23[2] = rand.Next(4) + 1;
                            file23[3] = rand.Next(4) + 1;
                            file23[4] = rand.Next(4) + 1;
                            resetcode = false;
                        }
                        // datetimetemp is a decimal, hence the m suffixes. It drives the 200 ms
                        // decoy step.
                        datetimetemp += elapsed;
                        if (datetimetemp >= 200m)
                        {
                            datetimetemp = 0m;
                            for (int i = 0; i < 5; i++)
                            {
                                file23[i]++;
                                if (file23[i] > 4) file23[i] = 1;
                                else if (file23[i] == fileanswer[i]) file23[i] += 1;
                                if (file23[i] > 4) file23[i] = 1;
                                else if (file23[i] == fileanswer[i]) file23[i] += 1;
                            }
                        }
                    }
                    if (level == 24)
                    {
                        // File 24 puzzle. a and b run from 3 to 6, e from 1 to 4, and c and d
                        // start at 9. The loop lowers c, then d, by 1 each pass until a + b - (c +
                        // d) = e. Example: a 4, b 5, e 2 stops at c 3, d 4. The needed sum lies
                        // between 2 and 11, so the loop always reaches it.
                        if (rand == null) rand = new Random();
                        if (resetcode)
                        {
                            for (int i = 0; i < 5; i++)
                            {
                                file241[i] = rand.Next(4) + 3;
                                file242[i] = rand.Next(4) + 3;
                                file243[i] = 9;
                                file244[i] = 9;
                                file245[i] = rand.Next(4) + 1;
                                do
                                {
                                    if (file241[i] + file242[i] - (file243[i] + file244[i]) != file245[i])
                                    {
                                        if (file243[i] > 1) file243[i] -= 1;
                                    }
                                    if (file241[i] + file242[i] - (file243[i] + file244[i]) != file245[i])
                                    {
                                        if (file244[i] > 1) file244[i] -= 1;
                                    }
                                } while (file241[i] + file242[i] - (file243[i] + file244[i]) != file245[i]);
                            }
                            fileanswer = file245;
                            getnexthint3();
                            resetcode = false;
                        }
                    }
                    if (gamestate == 2 || gamestate == 6)
                    {
                        // While the file text is still being typed (line below 11), the face
                        // changes every 100 to 200 ms, chosen randomly from getnewrandom3 between
                        // two talking faces and the normal one. Once typing ends, the face rests
                        // on normal unless the win animation is running.
                        if (line < 11)
                        {
                            computertalktimer += elapsed;
                            if (computertalktimer > computerrandom)
                            {
                                computertalktimer = 0;
                                computerrandom = getnewrandom3(100, 200);
                                int face = getnewrandom3(1, 4);
                                if (face == 1) computerface = computerfacetalking2;
                                else if (face == 2) computerface = computerfacetalking1;
                                else computerface = computerfacenormal;
                            }
                        }
                        else if (!winanimation)
                        {
                            computerface = computerfacenormal;
                        }
                    }
                }
                else if (GAMETYPE == 4)
                {
                    // trialscreen is handled as in games 2 and 3.
                    if (trialscreen != 3)
                    {
                        if (Guide.IsTrialMode) trialscreen = 1; else trialscreen = 2;
                    }
                    if (trialscreen == 2)
                    {
                        line = 1;
                        textcharacter = 1;
                        texttimer = 0;
                        trialscreen = 3;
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
                    if (timeframe < 500)
                    {
                        timeframe += elapsed;
                    }
                    if ((keyState.IsKeyUp(Keys.D1) && lastkeyState.IsKeyDown(Keys.D1)) || (currentState.Buttons.A == ButtonState.Pressed && previousState.Buttons.A == ButtonState.Released))
                    {
                        // A in the game menu clicks, clears code and reads the save once, skipping
                        // loadme4 in trial mode.
                        if (gamestate == 1)
                        {
                            soundBank.PlayCue("cllick");
                            blankoutcode4(false);
                            if (!operationPending)
                            {
                                try
                                {
                                    if (!Guide.IsTrialMode) loadme4(2);
                                    operationPending = true;
                                }
                                catch
                                {
                                    saveme4();
                                    operationPending = true;
                                }
                            }
                            // Login runs setupanswers4 and makeanswers4(0) and fills login with a
                            // color word for each answer value: 1 Green, 2 Red, 3 Blue, 4 Yellow.
                            if (menuoption == 1)
                            {
                                gamestate = 2;
                                getnexthint4();
                                setupanswers4(level);
                                makeanswers4(0);
                                for (int i = 0; i < 5; i++)
                                {
                                    if (fileanswer[i] == 1) login[i] = "Green ";
                                    else if (fileanswer[i] == 2) login[i] = "Red ";
                                    else if (fileanswer[i] == 3) login[i] = "Blue ";
                                    else if (fileanswer[i] == 4) login[i] = "Yellow ";
                                }
                            }
                            if (menuoption == 2)
                            {
                                gamestate = 3;
                                menuoption = 1;
                                menucolum = 1;
                                computerdraw[7] = "";
                            }
                            if (menuoption == 4)
                            {
                                gamestate = 4;
                                line = 1;
                                textcharacter = 1;
                                texttimer = 0;
                            }
                            if (menuoption == 3)
                            {
                                gamestate = 5;
                                line = 1;
                                textcharacter = 1;
                                texttimer = 0;
                            }
                            if (menuoption == 5 && !Guide.IsTrialMode)
                            {
                                // Robot (entry 5), full version only. It sets accesslevel to 0 and
                                // resets through restartservers4, leaving starttrace false so that
                                // A starts it. Top Secret (entry 6) computes finalcode through
                                // setfinalcode4.
                                starttrace = false;
                                stopatnumber = 100;
                                winservers = false;
                                accesslevel = 0;
                                gamestate = 6;
                                restartservers4();
                                line = 1;
                                textcharacter = 1;
                                texttimer = 0;
                            }
                            else if (menuoption == 5 && Guide.IsTrialMode) soundBank.PlayCue("Buzzer");
                            if (menuoption == 6 && !Guide.IsTrialMode)
                            {
                                gamestate = 7;
                                menuoption = 1;
                                finalcode = setfinalcode4(gamer, true);
                            }
                            else if (menuoption == 6 && Guide.IsTrialMode) soundBank.PlayCue("Buzzer");
                        }
                        else if (gamestate == 2 || gamestate == 6)
                        {
                            // In play, A follows game 3's order: close pause, start a waiting
                            // round, restart when supercomputerdisplay is 2, leave a won round, or
                            // finish a gated file. A code button is entered only when no lose
                            // delay is running, but the key sound plays either way.
                            if (showstart)
                            {
                                soundBank.PlayCue("cllick");
                                showstart = false;
                            }
                            else if (gamestate == 6 && !starttrace)
                            {
                                starttrace = true;
                                line = 1;
                                textcharacter = 1;
                                texttimer = 0;
                            }
                            else if (gamestate == 6 && supercomputerdisplay == 2)
                            {
                                soundBank.PlayCue("cllick");
                                winservers = false;
                                gamestate = 6;
                                restartservers4();
                                starttrace = true;
                                supercomputerdisplay = 0;
                                line = 1;
                                textcharacter = 1;
                                texttimer = 0;
                            }
                            else if (gamestate == 6 && winservers)
                            {
                                soundBank.PlayCue("cllick");
                                winservers = false;
                                if (level > 0) gamestate = 2; else gamestate = 1;
                                if (level == 5 || level == 10 || level == 15 || level == 20)
                                {
                                    winanimationtimer = 0;
                                    winanimation = true;
                                }
                                blankoutcode4(false);
                                computerdraw[0] = "";
                                computerdraw[1] = "retrieving next file...";
                                computerdraw[2] = "";
                                computerdraw[3] = "";
                                computerdraw[4] = "";
                                computerdraw[5] = "";
                                computerdraw[6] = "";
                                computerdraw[7] = "";
                                computerdraw[8] = "";
                                computerdraw[9] = "";
                            }
                            else if ((level == 5 || level == 10 || level == 15 || level == 20) && gamestate == 2)
                            {
                                if (maxaccess >= level)
                                {
                                    soundBank.PlayCue("cllick");
                                    winanimationtimer = 0;
                                    winanimation = true;
                                }
                            }
                            else if (gamestate == 6)
                            {
                                if (!loseanimation) addtocode4(1);
                                soundBank.PlayCue("onekey");
                            }
                            else if (!(level == 25 && gamestate == 2) && !(Guide.IsTrialMode && level >= 3))
                            {
                                if (!loseanimation) addtocode4(1);
                                soundBank.PlayCue("onekey");
                            }
                        }
                        else if (gamestate == 3)
                        {
                            // File tree as in game 3: the login cell calls makeanswers4(0) before
                            // the access check, opening file 12 calls makeanswers4(12), and access
                            // comes from lockedlevels4.
                            soundBank.PlayCue("cllick");
                            if (menucolum == 1)
                            {
                                filenumber = menuoption;
                            }
                            if (menucolum == 2)
                            {
                                filenumber = menuoption + 7;
                            }
                            if (menucolum == 3)
                            {
                                filenumber = menuoption + 14;
                            }
                            if (filenumber >= 6) filenumber++;
                            if (filenumber >= 11) filenumber++;
                            if (filenumber >= 16) filenumber++;
                            if (filenumber >= 21) filenumber++;
                            filenumber--;
                            if (filenumber == 0) makeanswers4(0);
                            if (lockedlevels4[filenumber])
                            {
                                level = filenumber;
                                gamestate = 2;
                                menuoption = 1;
                                menucolum = 1;
                                if (level == 12) makeanswers4(12);
                                getnexthint4();
                            }
                            else
                            {
                                line = 8;
                                textcharacter = 1;
                                texttimer = 0;
                                computerdraw[7] = "File " + filenumber + " Access Denied";
                            }
                        }
                        else if (gamestate == 7)
                        {
                            // Top Secret entry 1 toggles Robot hints once supercomputerhints is
                            // true, and calls RequestText4 otherwise. Entry 2 toggles file hints
                            // once maxaccess is above 0.
                            soundBank.PlayCue("cllick");
                            if (menuoption == 1)
                            {
                                if (supercomputerhints)
                                {
                                    if (!turnonhintbool2)
                                    {
                                        turnonhint2 = "On";
                                        turnonhintbool2 = true;
                                    }
                                    else
                                    {
                                        turnonhint2 = "Off";
                                        turnonhintbool2 = false;
                                    }
                                }
                                else
                                {
                                    RequestText4();
                                }
                            }
                            else if (menuoption == 2)
                            {
                                if (maxaccess > 0)
                                {
                                    if (!turnonhintbool)
                                    {
                                        turnonhint = "On";
                                        turnonhintbool = true;
                                    }
                                    else
                                    {
                                        turnonhint = "Off";
                                        turnonhintbool = false;
                                    }
                                }
                            }
                        }
                    }
                    // Start toggles pause in play. On Top Secret entry 3, once lockedlevels4[25]
                    // is true, it opens the final-code screen with a fresh finalcode.
                    if ((keyState.IsKeyUp(Keys.Enter) && lastkeyState.IsKeyDown(Keys.Enter)) || (currentState.Buttons.Start == ButtonState.Pressed && previousState.Buttons.Start == ButtonState.Released))
                    {
                        if (gamestate == 2 || gamestate == 6)
                        {
                            soundBank.PlayCue("cllick");
                            showstart = !showstart;
                        }
                        else if (gamestate == 7 && menuoption == 3 && lockedlevels4[25])
                        {
                            gamestate = 8;
                            finalcode = setfinalcode4(gamer, true);
                        }
                    }
                    if ((keyState.IsKeyUp(Keys.D2) && lastkeyState.IsKeyDown(Keys.D2)) || (currentState.Buttons.B == ButtonState.Pressed && previousState.Buttons.B == ButtonState.Released))
                    {
                        if (gamestate == 1)
                        {
                            // B from the game menu returns to the hub after loadStats(4), with
                            // menuoption 4 keeping game 4 highlighted.
                            soundBank.PlayCue("cllick");
                            gamestate = 100;
                            loadStats(4);
                            menuoption = 4;
                            setMainScreen();
                            GAMETYPE = 0;
                            blankoutcode4(false);
                        }
                        else if (gamestate == 3)
                        {
                            soundBank.PlayCue("cllick");
                            gamestate = 1;
                            menuoption = 1;
                            menucolum = 1;
                            computerdraw[6] = "";
                            blankoutcode4(false);
                        }
                        else if (gamestate == 4 || gamestate == 5)
                        {
                            soundBank.PlayCue("cllick");
                            gamestate = 1;
                            menuoption = 1;
                            menucolum = 1;
                            blankoutcode4(false);
                            computerdraw[6] = "";
                        }
                        else if (gamestate == 2 || gamestate == 6)
                        {
                            // In play, B quits from pause. Otherwise it enters button 2 in the
                            // file view or a started round, skipping the entry during a lose
                            // delay.
                            if (showstart)
                            {
                                soundBank.PlayCue("cllick");
                                showstart = false;
                                restartservers4();
                                menuoption = 1;
                                gamestate = 1;
                                level = 0;
                                computerdraw[6] = "";
                            }
                            else if (!(level == 25 && gamestate == 2) && !winservers && ((starttrace && gamestate == 6) || gamestate == 2) && !(Guide.IsTrialMode && level >= 3))
                            {
                                if (!loseanimation) addtocode4(2);
                                soundBank.PlayCue("onekey");
                            }
                        }
                        else if (gamestate == 7)
                        {
                            soundBank.PlayCue("cllick");
                            gamestate = 1;
                            menuoption = 1;
                            menucolum = 1;
                            blankoutcode4(false);
                        }
                        else if (gamestate == 8)
                        {
                            soundBank.PlayCue("cllick");
                            gamestate = 7;
                            menuoption = 1;
                            menucolum = 1;
                            blankoutcode4(false);
                            line = 1;
                            textcharacter = 1;
                            texttimer = 0;
                        }
                    }
                    if ((keyState.IsKeyUp(Keys.D4) && lastkeyState.IsKeyDown(Keys.D4)) || (currentState.Buttons.Y == ButtonState.Pressed && previousState.Buttons.Y == ButtonState.Released))
                    {
                        // Y on the trial menu or trial file 3 tries the marketplace through
                        // CanPlayerBuyGame4. Otherwise Y enters button 4 in play under the same
                        // guards as B.
                        if (Guide.IsTrialMode && gamestate == 1)
                        {
                            if (CanPlayerBuyGame4(playerplayer))
                            {
                                Guide.ShowMarketplace(playerplayer);
                            }
                            else
                            {
                                computerdraw[6] = "This account cannot purchase";
                            }
                        }
                        if (Guide.IsTrialMode && level == 3)
                        {
                            if (CanPlayerBuyGame4(playerplayer))
                            {
                                Guide.ShowMarketplace(playerplayer);
                            }
                            else
                            {
                                computerdraw[6] = "Please login to an account";
                                computerdraw[7] = "that can make purchases";
                            }
                        }
                        else if (gamestate == 2 || gamestate == 6)
                        {
                            if (!tracerright && !(level == 25 && gamestate == 2) && !winservers && ((starttrace && gamestate == 6) || gamestate == 2) && !(Guide.IsTrialMode && level >= 3))
                            {
                                if (!loseanimation) addtocode4(4);
                                soundBank.PlayCue("onekey");
                            }
                        }
                    }
                    if ((keyState.IsKeyUp(Keys.A) && lastkeyState.IsKeyDown(Keys.A)) || (currentState.DPad.Left == ButtonState.Pressed && previousState.DPad.Left == ButtonState.Released))
                    {
                        // Tints in this game rewrite files 21 and 22 exactly as in game 3. Each
                        // D-pad direction or WASD key release sets one tint color.
                        tint = new Color(0, 0, 255);
                        if (level == 21)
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
                        if (level == 22)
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
                    }
                    if ((keyState.IsKeyUp(Keys.D) && lastkeyState.IsKeyDown(Keys.D)) || (currentState.DPad.Right == ButtonState.Pressed && previousState.DPad.Right == ButtonState.Released))
                    {
                        tint = new Color(255, 0, 0);
                        if (level == 21)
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
                        if (level == 22)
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
                    }
                    if ((keyState.IsKeyUp(Keys.W) && lastkeyState.IsKeyDown(Keys.W)) || (currentState.DPad.Up == ButtonState.Pressed && previousState.DPad.Up == ButtonState.Released))
                    {
                        tint = new Color(255, 255, 0);
                        // File 17 yellow-tint check, as in game 3: if the first empty slot's
                        // answer is 4, that slot's number is written on row 1.
                        if (level == 17)
                        {
                            if (code[0] == 0)
                            {
                                if (fileanswer[0] == 4) computerdraw[1] = "1";
                            }
                            else if (code[1] == 0)
                            {
                                if (fileanswer[1] == 4) computerdraw[1] = "2";
                            }
                            else if (code[2] == 0)
                            {
                                if (fileanswer[2] == 4) computerdraw[1] = "3";
                            }
                            else if (code[3] == 0)
                            {
                                if (fileanswer[3] == 4) computerdraw[1] = "4";
                            }
                            else if (code[4] == 0)
                            {
                                if (fileanswer[4] == 4) computerdraw[1] = "5";
                            }
                        }
                        if (level == 21)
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
                        if (level == 22)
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
                    if ((keyState.IsKeyUp(Keys.S) && lastkeyState.IsKeyDown(Keys.S)) || (currentState.DPad.Down == ButtonState.Pressed && previousState.DPad.Down == ButtonState.Released))
                    {
                        tint = new Color(0, 255, 0);
                        if (level == 21)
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
                        if (level == 22)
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
                    }
                    // Game menu with six entries, including Robot. Moves stay within entries 1 to
                    // 6.
                    if (gamestate == 1)
                    {
                        if (menuoption == 1) computerdraw[0] = "-> Login"; else computerdraw[0] = "   Login";
                        if (menuoption == 2) computerdraw[1] = "-> FileTree"; else computerdraw[1] = "   FileTree";
                        if (menuoption == 3) computerdraw[2] = "-> Controls"; else computerdraw[2] = "   Controls";
                        if (menuoption == 4) computerdraw[3] = "-> Help"; else computerdraw[3] = "   Help";
                        if (menuoption == 5) computerdraw[4] = "-> Robot"; else computerdraw[4] = "   Robot";
                        if (menuoption == 6) computerdraw[5] = "-> Top Secret!"; else computerdraw[5] = "   Top Secret!";
                        if (!Guide.IsTrialMode) computerdraw[6] = "";
                        if (Guide.IsTrialMode) computerdraw[7] = "Purchase: Press Y"; else computerdraw[7] = "Hack This Game 4";
                        computerdraw[8] = "";
                        computerdraw[9] = "";
                        if ((keyState.IsKeyUp(Keys.Up) && lastkeyState.IsKeyDown(Keys.Up)) || GamePad.GetState(playerplayer).ThumbSticks.Left.Y > 0.5)
                        {
                            if (timeframe >= timeframewait)
                            {
                                timeframe = 0;
                                if (menuoption > 1)
                                {
                                    menuoption--;
                                    soundBank.PlayCue("cllick");
                                }
                            }
                        }
                        if ((keyState.IsKeyUp(Keys.Down) && lastkeyState.IsKeyDown(Keys.Down)) || GamePad.GetState(playerplayer).ThumbSticks.Left.Y < -0.5)
                        {
                            if (timeframe >= timeframewait)
                            {
                                timeframe = 0;
                                if (menuoption < 6)
                                {
                                    menuoption++;
                                    soundBank.PlayCue("cllick");
                                }
                            }
                        }
                    }
                    // File tree drawing and throttled cursor moves over 7 rows and 3 columns.
                    if (gamestate == 3)
                    {
                        if (menuoption == 1 && menucolum == 1) computerdraw[0] = ">Login    File 8    File 17";
                        else if (menuoption == 1 && menucolum == 2) computerdraw[0] = " Login   >File 8    File 17";
                        else if (menuoption == 1 && menucolum == 3) computerdraw[0] = " Login    File 8   >File 17";
                        else computerdraw[0] = " Login    File 8    File 17";
                        if (menuoption == 2 && menucolum == 1) computerdraw[1] = ">File 1   File 9    File 18";
                        else if (menuoption == 2 && menucolum == 2) computerdraw[1] = " File 1  >File 9    File 18";
                        else if (menuoption == 2 && menucolum == 3) computerdraw[1] = " File 1   File 9   >File 18";
                        else computerdraw[1] = " File 1   File 9    File 18";
                        if (menuoption == 3 && menucolum == 1) computerdraw[2] = ">File 2   File 11   File 19";
                        else if (menuoption == 3 && menucolum == 2) computerdraw[2] = " File 2  >File 11   File 19";
                        else if (menuoption == 3 && menucolum == 3) computerdraw[2] = " File 2   File 11  >File 19";
                        else computerdraw[2] = " File 2   File 11   File 19";
                        if (menuoption == 4 && menucolum == 1) computerdraw[3] = ">File 3   File 12   File 21";
                        else if (menuoption == 4 && menucolum == 2) computerdraw[3] = " File 3  >File 12   File 21";
                        else if (menuoption == 4 && menucolum == 3) computerdraw[3] = " File 3   File 12  >File 21";
                        else computerdraw[3] = " File 3   File 12   File 21";
                        if (menuoption == 5 && menucolum == 1) computerdraw[4] = ">File 4   File 13   File 22";
                        else if (menuoption == 5 && menucolum == 2) computerdraw[4] = " File 4  >File 13   File 22";
                        else if (menuoption == 5 && menucolum == 3) computerdraw[4] = " File 4   File 13  >File 22";
                        else computerdraw[4] = " File 4   File 13   File 22";
                        if (menuoption == 6 && menucolum == 1) computerdraw[5] = ">File 6   File 14   File 23";
                        else if (menuoption == 6 && menucolum == 2) computerdraw[5] = " File 6  >File 14   File 23";
                        else if (menuoption == 6 && menucolum == 3) computerdraw[5] = " File 6   File 14  >File 23";
                        else computerdraw[5] = " File 6   File 14   File 23";
                        if (menuoption == 7 && menucolum == 1) computerdraw[6] = ">File 7   File 16   File 24";
                        else if (menuoption == 7 && menucolum == 2) computerdraw[6] = " File 7  >File 16   File 24";
                        else if (menuoption == 7 && menucolum == 3) computerdraw[6] = " File 7   File 16  >File 24";
                        else computerdraw[6] = " File 7   File 16   File 24";
                        computerdraw[8] = "";
                        computerdraw[9] = "";
                        if ((keyState.IsKeyUp(Keys.Up) && lastkeyState.IsKeyDown(Keys.Up)) || GamePad.GetState(playerplayer).ThumbSticks.Left.Y > 0.5)
                        {
                            if (timeframe >= timeframewait)
                            {
                                timeframe = 0;
                                if (menuoption > 1)
                                {
                                    menuoption--;
                                    soundBank.PlayCue("cllick");
                                }
                            }
                        }
                        if ((keyState.IsKeyUp(Keys.Down) && lastkeyState.IsKeyDown(Keys.Down)) || GamePad.GetState(playerplayer).ThumbSticks.Left.Y < -0.5)
                        {
                            if (timeframe >= timeframewait)
                            {
                                timeframe = 0;
                                if (menuoption < 7)
                                {
                                    menuoption++;
                                    soundBank.PlayCue("cllick");
                                }
                            }
                        }
                        if ((keyState.IsKeyUp(Keys.Right) && lastkeyState.IsKeyDown(Keys.Right)) || GamePad.GetState(playerplayer).ThumbSticks.Left.X > 0.5)
                        {
                            if (timeframe >= timeframewait)
                            {
                                timeframe = 0;
                                if (menucolum < 3)
                                {
                                    menucolum++;
                                    soundBank.PlayCue("cllick");
                                }
                            }
                        }
                        if ((keyState.IsKeyUp(Keys.Left) && lastkeyState.IsKeyDown(Keys.Left)) || GamePad.GetState(playerplayer).ThumbSticks.Left.X < -0.5)
                        {
                            if (timeframe >= timeframewait)
                            {
                                timeframe = 0;
                                if (menucolum > 1)
                                {
                                    menucolum--;
                                    soundBank.PlayCue("cllick");
                                }
                            }
                        }
                    }
                    // Help text that points to the Robot minigame for raising access.
                    if (gamestate == 4)
                    {
                        computerdraw[0] = "Help Menu";
                        computerdraw[1] = "-------------------";
                        computerdraw[2] = "-Every file is unlocked with a 5 button code";
                        computerdraw[3] = "-Figure out the code using each file's message";
                        computerdraw[4] = "-Play the Robot minigame to increase your";
                        computerdraw[5] = " access level";
                        computerdraw[6] = "";
                        computerdraw[7] = "";
                        computerdraw[8] = "";
                        computerdraw[9] = "";
                    }
                    // Controls screen with only a title.
                    if (gamestate == 5)
                    {
                        computerdraw[0] = "Controls";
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
                    if (gamestate == 6)
                    {
                        // In the robot round, Back clears the entered code.
                        if ((keyState.IsKeyUp(Keys.D0) && lastkeyState.IsKeyDown(Keys.D0)) || (currentState.Buttons.Back == ButtonState.Pressed && previousState.Buttons.Back == ButtonState.Released))
                        {
                            blankoutcode4(true);
                        }
                        // Same five-step currentFrame1 animation as the other minigames.
                        if (animatetime < 100)
                        {
                            animatetime += elapsed;
                        }
                        if (animatetime > 50)
                        {
                            animatetime = 0;
                            if (animate1)
                            {
                                if (currentFrame1.X < 4)
                                {
                                    currentFrame1.X++;
                                }
                                else
                                {
                                    animate1 = false;
                                    currentFrame1.X = 0;
                                }
                            }
                        }
                        else if (winservers)
                        {
                            computerdraw[0] = "";
                            computerdraw[1] = "";
                            computerdraw[2] = "                Aquired Access";
                            computerdraw[3] = "";
                            computerdraw[4] = "";
                            computerdraw[5] = "              Current Access: " + maxaccess;
                            computerdraw[6] = "";
                            computerdraw[7] = "";
                            computerdraw[8] = "              Press A to Continue";
                            computerdraw[9] = "";
                        }
                    }
                    // Top Secret menu with three entries: Robot hints, file hints and the final
                    // code. Rows 6 and 7 explain the highlighted entry.
                    if (gamestate == 7)
                    {
                        computerdraw[0] = "Hack This Game";
                        computerdraw[1] = "";
                        if (menuoption == 1)
                        {
                            if (supercomputerhints)
                            {
                                computerdraw[2] = "-> Robot Hints: " + turnonhint2;
                                computerdraw[6] = "Press A to turn hints on";
                                computerdraw[7] = "for Robot";
                            }
                            else
                            {
                                computerdraw[2] = "-> Top Secret File 1";
                                computerdraw[6] = "Enter Hack This Game 3 final";
                                computerdraw[7] = "code for Robot hints";
                            }
                        }
                        else
                        {
                            if (supercomputerhints)
                            {
                                computerdraw[2] = "   Robot Hints: " + turnonhint2;
                            }
                            else computerdraw[2] = "   Top Secret File 1";
                        }
                        if (menuoption == 2)
                        {
                            if (maxaccess > 0)
                            {
                                computerdraw[3] = "-> Hint Files 1 - " + maxaccess + ": " + turnonhint;
                                computerdraw[6] = "Press A to turn hints on";
                                computerdraw[7] = "for Files 1 - " + maxaccess;
                            }
                            else
                            {
                                computerdraw[3] = "-> Top Secret File 2";
                                computerdraw[6] = "Upgrade your access level";
                                computerdraw[7] = "    for file hints";
                            }
                        }
                        else
                        {
                            if (maxaccess > 0)
                            {
                                computerdraw[3] = "   Hint Files 1 - " + maxaccess + ": " + turnonhint;
                            }
                            else computerdraw[3] = "   Top Secret File 2";
                        }
                        if (menuoption == 3)
                        {
                            if (lockedlevels4[25])
                            {
                                computerdraw[4] = "-> Final Code: " + finalcode;
                                computerdraw[6] = "";
                                computerdraw[7] = "";
                            }
                            else
                            {
                                computerdraw[4] = "-> Top Secret File 3";
                                computerdraw[6] = " Hack the last file";
                                computerdraw[7] = "to unlock final code";
                            }
                        }
                        else
                        {
                            if (lockedlevels4[25]) computerdraw[4] = "   Final Code"; else computerdraw[4] = "   Top Secret File 3";
                        }
                        computerdraw[5] = "";
                        computerdraw[8] = "";
                        computerdraw[9] = "";
                        if ((keyState.IsKeyUp(Keys.Up) && lastkeyState.IsKeyDown(Keys.Up)) || GamePad.GetState(playerplayer).ThumbSticks.Left.Y > 0.5)
                        {
                            if (timeframe >= timeframewait)
                            {
                                timeframe = 0;
                                if (menuoption > 1)
                                {
                                    menuoption--;
                                    soundBank.PlayCue("cllick");
                                }
                            }
                        }
                        if ((keyState.IsKeyUp(Keys.Down) && lastkeyState.IsKeyDown(Keys.Down)) || GamePad.GetState(playerplayer).ThumbSticks.Left.Y < -0.5)
                        {
                            if (timeframe >= timeframewait)
                            {
                                timeframe = 0;
                                if (menuoption < 3)
                                {
                                    menuoption++;
                                    soundBank.PlayCue("cllick");
                                }
                            }
                        }
                    }
                    if (gamestate == 2 || gamestate == 6)
                    {
                        // Shared block for the file view and the robot round. setupanswers4 runs
                        // for the current level on every frame when it is above 0.
                        if (level > 0)
                        {
                            setupanswers4(level);
                        }
                        if ((keyState.IsKeyUp(Keys.D3) && lastkeyState.IsKeyDown(Keys.D3)) || (currentState.Buttons.X == ButtonState.Pressed && previousState.Buttons.X == ButtonState.Released))
                        {
                            // X on files 5, 10, 15 or 20 launches the robot round with accesslevel
                            // five below the file and stopatnumber at the file. Example: file 20
                            // starts at 15. Otherwise X enters button 3 unless the lose delay is
                            // running.
                            if ((level == 5 || level == 10 || level == 15 || level == 20) && gamestate == 2)
                            {
                                stopatnumber = level;
                                accesslevel = level - 5;
                                winservers = false;
                                gamestate = 6;
                                restartservers4();
                                line = 1;
                                textcharacter = 1;
                                texttimer = 0;
                            }
                            else if (!(level == 25 && gamestate == 2) && ((starttrace && gamestate == 6) || gamestate == 2) && !(Guide.IsTrialMode && level >= 3))
                            {
                                if (!loseanimation) addtocode4(3);
                                soundBank.PlayCue("onekey");
                            }
                        }
                        if ((keyState.IsKeyUp(Keys.D0) && lastkeyState.IsKeyDown(Keys.D0)) || (currentState.Buttons.Back == ButtonState.Pressed && previousState.Buttons.Back == ButtonState.Released))
                        {
                            // Back clears the code and, in the robot round, also returns the robot
                            // map to its start through restartRobotmap4.
                            blankoutcode4(true);
                            if (gamestate == 6) restartRobotmap4();
                        }
                        if (gamestate == 2)
                        {
                            // Paging applies only in the file view, as in game 3.
                            if ((keyState.IsKeyUp(Keys.Left) && lastkeyState.IsKeyDown(Keys.Left)) || (currentState.Buttons.LeftShoulder == ButtonState.Pressed && previousState.Buttons.LeftShoulder == ButtonState.Released))
                            {
                                if (timeframe >= timeframewait)
                                {
                                    soundBank.PlayCue("cllick");
                                    timeframe = 0;
                                    if (!showcorrect && !winanimation) previouspage4();
                                }
                            }
                            if ((keyState.IsKeyUp(Keys.Right) && lastkeyState.IsKeyDown(Keys.Right)) || (currentState.Buttons.RightShoulder == ButtonState.Pressed && previousState.Buttons.RightShoulder == ButtonState.Released))
                            {
                                if (timeframe >= timeframewait)
                                {
                                    soundBank.PlayCue("cllick");
                                    timeframe = 0;
                                    if (!showcorrect && !winanimation) nextpage4();
                                }
                            }
                        }
                        if (code[4] != 0)
                        {
                            // In the file view, checkcode4 alone decides a complete code. In the
                            // robot round the robot's position decides first: on
                            // CurrentRobotFinishPosition the win animation starts, anywhere else
                            // the lose delay. checkcode4 is then still consulted, and if it passes
                            // it also wins and clears the slots.
                            if (gamestate == 2)
                            {
                                if (checkcode4(level))
                                {
                                    showcorrect = true;
                                    winanimation = true;
                                    getpictures4();
                                    code[0] = 0;
                                    code[1] = 0;
                                    code[2] = 0;
                                    code[3] = 0;
                                    code[4] = 0;
                                }
                                else if (gamestate != 6)
                                {
                                    loseanimation = true;
                                }
                            }
                            else
                            {
                                if (gamestate == 6)
                                {
                                    if (CurrentRobotPosition == CurrentRobotFinishPosition)
                                    {
                                        showcorrect = true;
                                        winanimation = true;
                                    }
                                    else loseanimation = true;
                                }
                                if (checkcode4(level))
                                {
                                    showcorrect = true;
                                    winanimation = true;
                                    getpictures4();
                                    code[0] = 0;
                                    code[1] = 0;
                                    code[2] = 0;
                                    code[3] = 0;
                                    code[4] = 0;
                                }
                                else if (gamestate != 6)
                                {
                                    loseanimation = true;
                                }
                            }
                        }
                        // Win animation: after 97 steps of 2 the bar reaches 193, runwin4 handles
                        // the level, and the robot map is reset for the next round.
                        if (winanimation)
                        {
                            if (!playsound)
                            {
                                soundBank.PlayCue("success");
                                playsound = true;
                            }
                            winanimationtimer += elapsed;
                            if (winanimationtimer > 10)
                            {
                                winanimationtimer = 0;
                                loadingbarlength += 2;
                            }
                            if (loadingbarlength >= 193)
                            {
                                runwin4(level);
                                restartRobotmap4();
                                winanimationtimer = 0;
                                winanimation = false;
                                showcorrect = false;
                                showincorrect = false;
                                loadingbarlength = 0;
                            }
                        }
                        // The buzzer frame sets resetcode, so files 23 and 24 draw a new puzzle
                        // after a wrong code.
                        if (showincorrect)
                        {
                            if (!playsound)
                            {
                                soundBank.PlayCue("Buzzer");
                                playsound = true;
                                resetcode = true;
                            }
                            correctanimationtimer += elapsed;
                            if (correctanimationtimer >= 2000)
                            {
                                correctanimationtimer = 0;
                                showincorrect = false;
                                playsound = false;
                            }
                        }
                        if (loseanimation)
                        {
                            winanimationtimer += elapsed;
                            if (winanimationtimer >= 500)
                            {
                                blankoutcode4(false);
                                winanimationtimer = 0;
                                loseanimation = false;
                                supercomputerdisplay = 1;
                                restartRobotmap4();
                                if (level == 12)
                                {
                                    makeanswers4(12);
                                    getnexthint4();
                                }
                                if (level == 0)
                                {
                                    textcharacter = 1;
                                    line = 2;
                                    makeanswers4(0);
                                    for (int i = 0; i < 5; i++)
                                    {
                                        if (fileanswer[i] == 1) login[i] = "↓";
                                        else if (fileanswer[i] == 2) login[i] = "→";
                                        else if (fileanswer[i] == 3) login[i] = "←";
                                        else if (fileanswer[i] == 4) login[i] = "↑";
                                    }
                                    showincorrect = true;
                                }
                                else
                                {
                                    textcharacter = 1;
                                    line = 9;
                                    showincorrect = true;
                                }
                            }
                        }
                        // The file view background uses the same 2 by 2 sheet stepping every 100
                        // ms.
                        backgroundtime += elapsed;
                        if (backgroundtime > 100)
                        {
                            backgroundtime = 0;
                            if (currentFramebackground.X < 1)
                            {
                                currentFramebackground.X++;
                            }
                            else
                            {
                                currentFramebackground.X = 0;
                                if (currentFramebackground.Y < 1)
                                {
                                    currentFramebackground.Y++;
                                }
                                else
                                {
                                    currentFramebackground.Y = 0;
                                }
                            }
                        }
                    }
                    // The 5 by 5 background runs in every gamestate, stepping every 140 ms.
                    backgroundtime2 += elapsed;
                    if (backgroundtime2 > 140)
                    {
                        backgroundtime2 = 0;
                        if (currentFramebackground1.X < 4)
                        {
                            currentFramebackground1.X++;
                        }
                        else
                        {
                            currentFramebackground1.X = 0;
                            if (currentFramebackground1.Y < 4)
                            {
                                currentFramebackground1.Y++;
                            }
                            else
                            {
                                currentFramebackground1.Y = 0;
                            }
                        }
                    }
                    // File 6 timing: n is -1 for 2 seconds, then 0 to 4 for 2 seconds each,
                    // restarting at 12 seconds.
                    if (level == 6)
                    {
                        file6timer += elapsed;
                        if (file6timer >= 2000 && file6timer < 4000) n = 0;
                        else if (file6timer >= 4000 && file6timer < 6000) n = 1;
                        else if (file6timer >= 6000 && file6timer < 8000) n = 2;
                        else if (file6timer >= 8000 && file6timer < 10000) n = 3;
                        else if (file6timer >= 10000 && file6timer < 12000) n = 4;
                        else if (file6timer <= 0 || file6timer >= 12000)
                        {
                            file6timer = 0;
                            n = -1;
                        }
                    }
                    if (level == 23)
                    {
                        // File 23 decoys work as in game 3: new random answers and decoys on
                        // resetcode, and every 200 ms each decoy steps through 1 to 4, never
                        // resting on the answer's value.
                        if (resetcode)
                        {
                            for (int i = 0; i < 5; i++)
                            {
                                fileanswer[i] = rand.Next(4) + 1;
                            }
                            file23[0] = rand.Next(4) + 1;
                            file23[1] = rand.Next(4) + 1;
                            file23[2] = rand.Next(4) + 1;
                            file23[3] = rand.Next(4) + 1;
                            file23[4] = rand.Next(4) + 1;
                            resetcode = false;
                        }
                        datetimetemp += elapsed;
                        if (datetimetemp >= 200m)
                        {
                            datetimetemp = 0m;
                            for (int i = 0; i < 5; i++)
                            {
                                file23[i]++;
                                if (file23[i] > 4) file23[i] = 1;
                                else if (file23[i] == fileanswer[i]) file23[i] += 1;
                                if (file23[i] > 4) file23[i] = 1;
                                else if (file23[i] == fileanswer[i]) file23[i] += 1;
                            }
                        }
                    }
                    if (level == 24)
                    {
                        // File 24 puzzle as in game 3: c and d come down from 9 until a + b - (c +
                        // d) equals the random e from 1 to 4, and fileanswer then refers to
                        // file245.
                        if (rand == null) rand = new Random();
                        if (resetcode)
                        {
                            for (int i = 0; i < 5; i++)
                            {
                                file241[i] = rand.Next(4) + 3;
                                file242[i] = rand.Next(4) + 3;
                                file243[i] = 9;
                                file244[i] = 9;
                                file245[i] = rand.Next(4) + 1;
                                do
                                {
                                    if (file241[i] + file242[i] - (file243[i] + file244[i]) != file245[i])
                                    {
                                        if (file243[i] > 1) file243[i] -= 1;
                                    }
                                    if (file241[i] + file242[i] - (file243[i] + file244[i]) != file245[i])
                                    {
                                        if (file244[i] > 1) file244[i] -= 1;
                                    }
                                } while (file241[i] + file242[i] - (file243[i] + file244[i]) != file245[i]);
                            }
                            fileanswer = file245;
                            getnexthint4();
                            resetcode = false;
                        }
                    }
                }
                else if (GAMETYPE == 5)
                {
                    // trialscreen is handled as in the other games, with a single clearing pass in
                    // the full version.
                    if (trialscreen != 3)
                    {
                        if (Guide.IsTrialMode) trialscreen = 1; else trialscreen = 2;
                    }
                    if (trialscreen == 2)
                    {
                        line = 1;
                        textcharacter = 1;
                        texttimer = 0;
                        trialscreen = 3;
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
                    if (timeframe < 500)
                    {
                        timeframe += elapsed;
                    }
                    // fade1 runs while fadingIn is set during gamestate -1 in this game.
                    if (gamestate == -1)
                    {
                        if (fadingIn) fade1();
                    }
                    // On file 1 all ten rows are blanked on every frame, so text written elsewhere
                    // for that file does not stay on screen.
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
                    if ((keyState.IsKeyUp(Keys.D1) && lastkeyState.IsKeyDown(Keys.D1)) || (currentState.Buttons.A == ButtonState.Pressed && previousState.Buttons.A == ButtonState.Released))
                    {
                        // A in the game menu clicks, clears code and reads the save through
                        // loadme5 once, writing one with saveme5 if the read throws. The entries
                        // map to screens as in game 1.
                        if (gamestate == 1)
                        {
                            soundBank.PlayCue("cllick");
                            blankoutcode5();
                            if (!operationPending)
                            {
                                try
                                {
                                    loadme5();
                                    operationPending = true;
                                }
                                catch
                                {
                                    saveme5();
                                    operationPending = true;
                                }
                            }
                            if (menuoption == 1)
                            {
                                gamestate = 2;
                                getnexthint5();
                            }
                            if (menuoption == 2)
                            {
                                gamestate = 3;
                                menuoption = 1;
                                menucolum = 1;
                            }
                            if (menuoption == 4)
                            {
                                gamestate = 4;
                                line = 1;
                                textcharacter = 1;
                                texttimer = 0;
                            }
                            if (menuoption == 3)
                            {
                                gamestate = 5;
                                line = 1;
                                textcharacter = 1;
                                texttimer = 0;
                            }
                            if (menuoption == 5)
                            {
                                // The tracer launched from the menu uses stopatnumber 100 and
                                // prepares answer set 50 through setupnewanswers5 and
                                // setupanswers5.
                                stopatnumber = 100;
                                failedmap = false;
                                winmap = false;
                                gamestate = 6;
                                restartmap5();
                                setupmap5();
                                line = 1;
                                textcharacter = 1;
                                texttimer = 0;
                                currentspeed = 50;
                                setupnewanswers5();
                                setupanswers5(50);
                            }
                        }
                        else if (gamestate == 2 || gamestate == 6)
                        {
                            // In play, A closes pause, restarts a failed tracer, leaves a won one
                            // with the win animation, or enters button 1 unless tracerright is set
                            // or the file is 25.
                            if (showstart)
                            {
                                soundBank.PlayCue("cllick");
                                showstart = false;
                            }
                            else if (gamestate == 6 && failedmap)
                            {
                                soundBank.PlayCue("cllick");
                                failedmap = false;
                                winmap = false;
                                gamestate = 6;
                                restartmap5();
                                setupmap5();
                                line = 1;
                                textcharacter = 1;
                                texttimer = 0;
                                currentspeed = 50;
                                setupnewanswers5();
                                setupanswers5(50);
                            }
                            else if (gamestate == 6 && winmap)
                            {
                                soundBank.PlayCue("cllick");
                                winmap = false;
                                gamestate = 2;
                                winanimationtimer = 0;
                                winanimation = true;
                            }
                            else if (!tracerright && !(level == 25 && gamestate == 2))
                            {
                                addtocode5(1);
                                soundBank.PlayCue("onekey");
                            }
                        }
                        else if (gamestate == 3)
                        {
                            // File tree mapping as in game 1. This game reads access from
                            // lockedlevels1, the same array game 1 uses, so files opened in either
                            // game are open in both.
                            if (menucolum == 1)
                            {
                                filenumber = menuoption;
                            }
                            if (menucolum == 2)
                            {
                                filenumber = menuoption + 7;
                            }
                            if (menucolum == 3)
                            {
                                filenumber = menuoption + 14;
                            }
                            if (filenumber >= 6) filenumber++;
                            if (filenumber >= 11) filenumber++;
                            if (filenumber >= 16) filenumber++;
                            if (filenumber >= 21) filenumber++;
                            filenumber--;
                            if (lockedlevels1[filenumber])
                            {
                                level = filenumber;
                                gamestate = 2;
                                menuoption = 1;
                                menucolum = 1;
                                getnexthint5();
                            }
                            else
                            {
                                line = 8;
                                textcharacter = 1;
                                texttimer = 0;
                                computerdraw[7] = "File " + filenumber + " Access Denied";
                            }
                        }
                    }
                    // Start toggles pause in the file view and the tracer.
                    if ((keyState.IsKeyUp(Keys.Enter) && lastkeyState.IsKeyDown(Keys.Enter)) || (currentState.Buttons.Start == ButtonState.Pressed && previousState.Buttons.Start == ButtonState.Released))
                    {
                        if (gamestate == 2 || gamestate == 6)
                        {
                            soundBank.PlayCue("cllick");
                            showstart = !showstart;
                        }
                    }
                    if ((keyState.IsKeyUp(Keys.D2) && lastkeyState.IsKeyDown(Keys.D2)) || (currentState.Buttons.B == ButtonState.Pressed && previousState.Buttons.B == ButtonState.Released))
                    {
                        if (gamestate == 1)
                        {
                            // B from the game menu returns to the hub after loadStats(5), with
                            // menuoption 5 keeping this game highlighted.
                            soundBank.PlayCue("cllick");
                            gamestate = 100;
                            loadStats(5);
                            menuoption = 5;
                            setMainScreen();
                            GAMETYPE = 0;
                            blankoutcode5();
                        }
                        else if (gamestate == 3 || gamestate == 4 || gamestate == 5)
                        {
                            soundBank.PlayCue("cllick");
                            gamestate = 1;
                            menuoption = 1;
                            menucolum = 1;
                            blankoutcode5();
                        }
                        else if (gamestate == 2 || gamestate == 6)
                        {
                            if (showstart)
                            {
                                // In this game, quitting from the pause screen goes straight to
                                // the hub rather than to the game menu, with level 0 and the code
                                // cleared. A failed tracer still returns to the game menu.
                                soundBank.PlayCue("cllick");
                                showstart = false;
                                level = 0;
                                soundBank.PlayCue("cllick");
                                gamestate = 100;
                                menuoption = 5;
                                loadStats(5);
                                setMainScreen();
                                GAMETYPE = 0;
                                blankoutcode5();
                            }
                            else if (failedmap)
                            {
                                soundBank.PlayCue("cllick");
                                showstart = false;
                                failedmap = false;
                                restartmap5();
                                menuoption = 1;
                                gamestate = 1;
                                level = 0;
                            }
                            else if (!tracerright && !(level == 25 && gamestate == 2) && !winmap)
                            {
                                addtocode5(2);
                                soundBank.PlayCue("onekey");
                            }
                        }
                    }
                    if ((keyState.IsKeyUp(Keys.D4) && lastkeyState.IsKeyDown(Keys.D4)) || (currentState.Buttons.Y == ButtonState.Pressed && previousState.Buttons.Y == ButtonState.Released))
                    {
                        // Y on the game menu tries the marketplace through CanPlayerBuyGame1.
                        // Trial file 3 does the same. Otherwise Y enters button 4 in play under
                        // the usual guards.
                        if (gamestate == 1)
                        {
                            if (CanPlayerBuyGame1(playerplayer))
                            {
                                Guide.ShowMarketplace(playerplayer);
                            }
                            else computerdraw[6] = "Please login to an account that can make purchases";
                        }
                        if (Guide.IsTrialMode && level == 3)
                        {
                            if (CanPlayerBuyGame1(playerplayer))
                            {
                                Guide.ShowMarketplace(playerplayer);
                            }
                            else computerdraw[6] = "Please login to an account that can make purchases";
                        }
                        else if ((gamestate == 2 || gamestate == 6) && !tracerright && !(level == 25 && gamestate == 2) && !winmap)
                        {
                            addtocode5(4);
                            soundBank.PlayCue("onekey");
                        }
                    }
                    // Banner rows for this game's start screen.
                    if (gamestate == 0)
                    {
                        computerdraw[0] = "                 X X XXX XXX X X  XXX X X XXX XXX  XXX XXX XXXXX XXX";
                        computerdraw[1] = "                 X X X X X   XX    X  X X  X  X    X   X X X X X X  ";
                        computerdraw[2] = "                 X X X X X   XX    X  X X  X  X    X   X X X X X X  ";
                        computerdraw[3] = "                 XXX XXX X   XX    X  XXX  X  XXX  X X XXX X X X XXX";
                        computerdraw[4] = "                 X X X X X   X X   X  X X  X    X  X X X X X X X X  ";
                        computerdraw[5] = "                 X X X X XXX X X   X  X X XXX XXX  XXX X X X X X XXX";
                        computerdraw[6] = "";
                        computerdraw[7] = "";
                        computerdraw[8] = "                                Press Start To Begin";
                        computerdraw[9] = "";
                    }
                    // Game menu with five entries and a purchase hint in trial mode. Moves stay
                    // within entries 1 to 5.
                    if (gamestate == 1)
                    {
                        computerdraw[0] = "Hack This Game";
                        computerdraw[1] = "";
                        if (menuoption == 1) computerdraw[2] = "-> Login"; else computerdraw[2] = "   Login";
                        if (menuoption == 2) computerdraw[3] = "-> FileTree"; else computerdraw[3] = "   FileTree";
                        if (menuoption == 3) computerdraw[4] = "-> Controls"; else computerdraw[4] = "   Controls";
                        if (menuoption == 4) computerdraw[5] = "-> Help"; else computerdraw[5] = "   Help";
                        if (menuoption == 5) computerdraw[6] = "-> Tracer"; else computerdraw[6] = "   Tracer";
                        if (Guide.IsTrialMode) computerdraw[7] = "Purchase: Press Y"; else computerdraw[7] = "";
                        computerdraw[8] = "";
                        computerdraw[9] = "";
                        if ((keyState.IsKeyUp(Keys.Up) && lastkeyState.IsKeyDown(Keys.Up)) || GamePad.GetState(playerplayer).ThumbSticks.Left.Y > 0.5)
                        {
                            if (timeframe >= timeframewait)
                            {
                                timeframe = 0;
                                if (menuoption > 1)
                                {
                                    menuoption--;
                                    soundBank.PlayCue("cllick");
                                }
                            }
                        }
                        if ((keyState.IsKeyUp(Keys.Down) && lastkeyState.IsKeyDown(Keys.Down)) || GamePad.GetState(playerplayer).ThumbSticks.Left.Y < -0.5)
                        {
                            if (timeframe >= timeframewait)
                            {
                                timeframe = 0;
                                if (menuoption < 5)
                                {
                                    menuoption++;
                                    soundBank.PlayCue("cllick");
                                }
                            }
                        }
                    }
                    // File tree drawing and throttled cursor moves, the same as in the other
                    // games.
                    if (gamestate == 3)
                    {
                        if (menuoption == 1 && menucolum == 1) computerdraw[0] = ">Login    File 8    File 17";
                        else if (menuoption == 1 && menucolum == 2) computerdraw[0] = " Login   >File 8    File 17";
                        else if (menuoption == 1 && menucolum == 3) computerdraw[0] = " Login    File 8   >File 17";
                        else computerdraw[0] = " Login    File 8    File 17";
                        if (menuoption == 2 && menucolum == 1) computerdraw[1] = ">File 1   File 9    File 18";
                        else if (menuoption == 2 && menucolum == 2) computerdraw[1] = " File 1  >File 9    File 18";
                        else if (menuoption == 2 && menucolum == 3) computerdraw[1] = " File 1   File 9   >File 18";
                        else computerdraw[1] = " File 1   File 9    File 18";
                        if (menuoption == 3 && menucolum == 1) computerdraw[2] = ">File 2   File 11   File 19";
                        else if (menuoption == 3 && menucolum == 2) computerdraw[2] = " File 2  >File 11   File 19";
                        else if (menuoption == 3 && menucolum == 3) computerdraw[2] = " File 2   File 11  >File 19";
                        else computerdraw[2] = " File 2   File 11   File 19";
                        if (menuoption == 4 && menucolum == 1) computerdraw[3] = ">File 3   File 12   File 21";
                        else if (menuoption == 4 && menucolum == 2) computerdraw[3] = " File 3  >File 12   File 21";
                        else if (menuoption == 4 && menucolum == 3) computerdraw[3] = " File 3   File 12  >File 21";
                        else computerdraw[3] = " File 3   File 12   File 21";
                        if (menuoption == 5 && menucolum == 1) computerdraw[4] = ">File 4   File 13   File 22";
                        else if (menuoption == 5 && menucolum == 2) computerdraw[4] = " File 4  >File 13   File 22";
                        else if (menuoption == 5 && menucolum == 3) computerdraw[4] = " File 4   File 13  >File 22";
                        else computerdraw[4] = " File 4   File 13   File 22";
                        if (menuoption == 6 && menucolum == 1) computerdraw[5] = ">File 6   File 14   File 23";
                        else if (menuoption == 6 && menucolum == 2) computerdraw[5] = " File 6  >File 14   File 23";
                        else if (menuoption == 6 && menucolum == 3) computerdraw[5] = " File 6   File 14  >File 23";
                        else computerdraw[5] = " File 6   File 14   File 23";
                        if (menuoption == 7 && menucolum == 1) computerdraw[6] = ">File 7   File 16   File 24";
                        else if (menuoption == 7 && menucolum == 2) computerdraw[6] = " File 7  >File 16   File 24";
                        else if (menuoption == 7 && menucolum == 3) computerdraw[6] = " File 7   File 16  >File 24";
                        else computerdraw[6] = " File 7   File 16   File 24";
                        computerdraw[8] = "";
                        computerdraw[9] = "";
                        if ((keyState.IsKeyUp(Keys.Up) && lastkeyState.IsKeyDown(Keys.Up)) || GamePad.GetState(playerplayer).ThumbSticks.Left.Y > 0.5)
                        {
                            if (timeframe >= timeframewait)
                            {
                                timeframe = 0;
                                if (menuoption > 1)
                                {
                                    menuoption--;
                                    soundBank.PlayCue("cllick");
                                }
                            }
                        }
                        if ((keyState.IsKeyUp(Keys.Down) && lastkeyState.IsKeyDown(Keys.Down)) || GamePad.GetState(playerplayer).ThumbSticks.Left.Y < -0.5)
                        {
                            if (timeframe >= timeframewait)
                            {
                                timeframe = 0;
                                if (menuoption < 7)
                                {
                                    menuoption++;
                                    soundBank.PlayCue("cllick");
                                }
                            }
                        }
                        if ((keyState.IsKeyUp(Keys.Right) && lastkeyState.IsKeyDown(Keys.Right)) || GamePad.GetState(playerplayer).ThumbSticks.Left.X > 0.5)
                        {
                            if (timeframe >= timeframewait)
                            {
                                timeframe = 0;
                                if (menucolum < 3)
                                {
                                    menucolum++;
                                    soundBank.PlayCue("cllick");
                                }
                            }
                        }
                        if ((keyState.IsKeyUp(Keys.Left) && lastkeyState.IsKeyDown(Keys.Left)) || GamePad.GetState(playerplayer).ThumbSticks.Left.X < -0.5)
                        {
                            if (timeframe >= timeframewait)
                            {
                                timeframe = 0;
                                if (menucolum > 1)
                                {
                                    menucolum--;
                                    soundBank.PlayCue("cllick");
                                }
                            }
                        }
                    }
                    // Help text, the same as in game 1, including the O and X login marks.
                    if (gamestate == 4)
                    {
                        computerdraw[0] = "Help Menu";
                        computerdraw[1] = "-------------------";
                        computerdraw[2] = "Every file is unlocked with a 5 button code";
                        computerdraw[3] = "Use the given hints to figure out the code";
                        computerdraw[4] = "";
                        computerdraw[5] = "Login error codes:";
                        computerdraw[6] = "O-Correct code";
                        computerdraw[7] = "X-Incorrect code";
                        computerdraw[8] = "";
                        computerdraw[9] = "";
                    }
                    // Controls screen with a title and a rule.
                    if (gamestate == 5)
                    {
                        computerdraw[0] = "Controls";
                        computerdraw[1] = "-------------------";
                        computerdraw[2] = "";
                        computerdraw[3] = "";
                        computerdraw[4] = "";
                        computerdraw[5] = "";
                        computerdraw[6] = "";
                        computerdraw[7] = "";
                        computerdraw[8] = "";
                        computerdraw[9] = "";
                    }
                    if (gamestate == 6)
                    {
                        // In the tracer, X enters button 3 under the usual guards, and Back clears
                        // the code.
                        if ((keyState.IsKeyUp(Keys.D3) && lastkeyState.IsKeyDown(Keys.D3)) || (currentState.Buttons.X == ButtonState.Pressed && previousState.Buttons.X == ButtonState.Released))
                        {
                            if (!tracerright && !(level == 25 && gamestate == 2) && !winmap)
                            {
                                addtocode5(3);
                                soundBank.PlayCue("onekey");
                            }
                        }
                        if ((keyState.IsKeyUp(Keys.D0) && lastkeyState.IsKeyDown(Keys.D0)) || (currentState.Buttons.Back == ButtonState.Pressed && previousState.Buttons.Back == ButtonState.Released))
                        {
                            blankoutcode5();
                        }
                        // Same five-step currentFrame1 animation while animate1 is set.
                        if (animatetime < 100)
                        {
                            animatetime += elapsed;
                        }
                        if (animatetime > 50)
                        {
                            animatetime = 0;
                            if (animate1)
                            {
                                if (currentFrame1.X < 4)
                                {
                                    currentFrame1.X++;
                                }
                                else
                                {
                                    animate1 = false;
                                    currentFrame1.X = 0;
                                }
                            }
                        }
                        // A complete code in the tracer is judged by checkcode1(50). Before
                        // tracing, a right code starts the trace with new answers from
                        // setupnewanswers5 and setupanswers5. During tracing, a right code sets
                        // tracerright and a wrong one fails the map.
                        if (code[4] != 0)
                        {
                            if (!starttrace)
                            {
                                if (checkcode1(50))
                                {
                                    starttrace = true;
                                    tracerright = false;
                                    setupnewanswers5();
                                    setupanswers5(50);
                                    blankoutcode5();
                                    animate1 = true;
                                }
                                else
                                {
                                    blankoutcode1();
                                }
                            }
                            else
                            {
                                if (checkcode1(50))
                                {
                                    tracerright = true;
                                    blankoutcode5();
                                }
                                else
                                {
                                    failedmap = true;
                                    blankoutcode1();
                                }
                            }
                        }
                        // The failure and success screens are rewritten on every frame while their
                        // flag is set.
                        if (failedmap)
                        {
                            computerdraw[0] = "";
                            computerdraw[1] = "";
                            computerdraw[2] = "";
                            computerdraw[3] = "";
                            computerdraw[4] = "";
                            computerdraw[5] = "";
                            computerdraw[6] = "               Failed: IP Traced";
                            computerdraw[7] = "               -----------------";
                            computerdraw[8] = "               Press A to Restart";
                            computerdraw[9] = "               Press B to Quit";
                        }
                        else if (winmap)
                        {
                            computerdraw[0] = "";
                            computerdraw[1] = "";
                            computerdraw[2] = "";
                            computerdraw[3] = "";
                            computerdraw[4] = "";
                            computerdraw[5] = "";
                            computerdraw[6] = "                 Aquired Access";
                            computerdraw[7] = "               ------------------";
                            computerdraw[8] = "                 A to Continue";
                            computerdraw[9] = "";
                        }
                    }
                    if (gamestate == 2)
                    {
                        // File view. setupanswers5 runs for the current level on every frame. X
                        // enters button 3 on every file but 25; no file in this game launches the
                        // tracer through X.
                        if (level > 0)
                        {
                            setupanswers5(level);
                        }
                        if ((keyState.IsKeyUp(Keys.D3) && lastkeyState.IsKeyDown(Keys.D3)) || (currentState.Buttons.X == ButtonState.Pressed && previousState.Buttons.X == ButtonState.Released))
                        {
                            if (!(level == 25 && gamestate == 2))
                            {
                                addtocode5(3);
                                soundBank.PlayCue("onekey");
                            }
                        }
                        if ((keyState.IsKeyUp(Keys.D0) && lastkeyState.IsKeyDown(Keys.D0)) || (currentState.Buttons.Back == ButtonState.Pressed && previousState.Buttons.Back == ButtonState.Released))
                        {
                            blankoutcode5();
                        }
                        // Paging through previouspage5 and nextpage5, throttled, and blocked
                        // during the correct-code display and the win animation.
                        if ((keyState.IsKeyUp(Keys.Left) && lastkeyState.IsKeyDown(Keys.Left)) || (currentState.Buttons.LeftShoulder == ButtonState.Pressed && previousState.Buttons.LeftShoulder == ButtonState.Released))
                        {
                            if (timeframe >= timeframewait)
                            {
                                soundBank.PlayCue("cllick");
                                timeframe = 0;
                                if (!showcorrect && !winanimation) previouspage5();
                            }
                        }
                        if ((keyState.IsKeyUp(Keys.Right) && lastkeyState.IsKeyDown(Keys.Right)) || (currentState.Buttons.RightShoulder == ButtonState.Pressed && previousState.Buttons.RightShoulder == ButtonState.Released))
                        {
                            if (timeframe >= timeframewait)
                            {
                                soundBank.PlayCue("cllick");
                                timeframe = 0;
                                if (!showcorrect && !winanimation) nextpage5();
                            }
                        }
                        // A complete code is checked with checkcode1 against the current level.
                        // Right starts the win animation; wrong starts the lose delay.
                        if (code[4] != 0)
                        {
                            if (checkcode1(level))
                            {
                                showcorrect = true;
                                winanimation = true;
                            }
                            else
                            {
                                loseanimation = true;
                            }
                        }
                        // Win animation: 97 steps of 2 reach 193, about 1.6 seconds at 16 ms
                        // frames, and then runwin5 handles the level.
                        if (winanimation)
                        {
                            if (!playsound)
                            {
                                soundBank.PlayCue("success");
                                playsound = true;
                            }
                            winanimationtimer += elapsed;
                            if (winanimationtimer > 10)
                            {
                                winanimationtimer = 0;
                                loadingbarlength += 2;
                            }
                            if (loadingbarlength >= 193)
                            {
                                runwin5(level);
                                winanimationtimer = 0;
                                winanimation = false;
                                showcorrect = false;
                                showincorrect = false;
                                loadingbarlength = 0;
                            }
                        }
                        // Wrong-code notice: the buzzer plays once, and after 2000 ms the notice
                        // clears and playsound is reset.
                        if (showincorrect)
                        {
                            if (!playsound)
                            {
                                soundBank.PlayCue("Buzzer");
                                playsound = true;
                            }
                            correctanimationtimer += elapsed;
                            if (correctanimationtimer >= 2000)
                            {
                                correctanimationtimer = 0;
                                showincorrect = false;
                                playsound = false;
                            }
                        }
                        if (loseanimation)
                        {
                            winanimationtimer += elapsed;
                            if (winanimationtimer >= 500)
                            {
                                blankoutcode5();
                                winanimationtimer = 0;
                                loseanimation = false;
                                if (level == 0)
                                {
                                    textcharacter = 1;
                                    line = 2;
                                    computerdraw[3] = "Error Code: " + login[0] + " " + login[1] + " " + login[2] + " " + login[3] + " " + login[4];
                                    showincorrect = true;
                                }
                                else
                                {
                                    textcharacter = 1;
                                    line = 9;
                                    showincorrect = true;
                                }
                            }
                        }
                        // The background here is a 2 by 2 sheet on currentFramebackground1,
                        // stepping every 140 ms, so a loop of four frames takes at least 560 ms.
                        backgroundtime += elapsed;
                        if (backgroundtime > 140)
                        {
                            backgroundtime = 0;
                            if (currentFramebackground1.X < 1)
                            {
                                currentFramebackground1.X++;
                            }
                            else
                            {
                                currentFramebackground1.X = 0;
                                if (currentFramebackground1.Y < 1)
                                {
                                    currentFramebackground1.Y++;
                                }
                                else
                                {
                                    currentFramebackground1.Y = 0;
                                }
                            }
                        }
                    }
                }
            }
            // Runs on every frame, paused or not, so XACT audio keeps being serviced. base.Update
            // lets the framework update its own game components.
            audioEngine.Update();
            base.Update(gameTime);
        }
    }
}
