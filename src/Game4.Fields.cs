/*
 * Holds the shared state of a partial XNA game class and sets up the game. The fields cover
 * textures, fonts, audio, timers, puzzle answers, level locks and storage event handlers. The
 * constructor sets a 1280 by 720 back buffer and adds gamer services. Initialize resets the
 * running totals, fills the hint and answer arrays for the puzzle set chosen by GAMETYPE, then
 * calls the matching getnexthint method. It calls base.Initialize last, so everything above is
 * already set when XNA goes on to load content and components.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.IO;
using Microsoft.Xna.Framework.Media;
using EasyStorage;

namespace HackThisGame
{
    public partial class Game4 : Microsoft.Xna.Framework.Game
    {


        /// <summary>
        /// Shared starting value for the stats-loading countdown, so the field below and any reset
        /// of it begin from the same number (100).
        /// </summary>
        const int defaultStatLoadTime = 100;
        int timeForLoadingStats = defaultStatLoadTime;
        /// <summary>
        /// Selects which branch of Initialize runs. Only 1 to 4 are handled; with the starting
        /// value 0, or any other value, Initialize resets the totals and sets no hints or answers.
        /// </summary>
        int GAMETYPE = 0;




        Texture2D f5iles10, f5iles13, f5iles14, f5iles15, f5iles16, f5iles17, f5iles2, f5iles20, f5iles3, f5iles4, f5iles6, f5iles62, f5iles7, f5iles132,
            c4ontrols, c4ontrols2,
            d4isplay, d4isplay1, d4isplay2, l4ayoutcomplete,
            f3ile17, f3ile2, f3ile3, f3ile4, f3ile42, f3ile6, f3ile7, f3ile62, f3ile72,
           c3ontrols, c3ontrols2,
            d3isplay, d3isplay1, d3isplay2, l3ayoutcomplete,
            c2ontrols, c2ontrols2,
            d2isplay, d2isplay1, d2isplay2, l2ayoutcomplete,
            m2ap, progressBar, mainMenuOverlay, mainMenuOverlay2, check;

        /// <summary>
        /// These arrays have fixed lengths (10, 8, 4 and 5), so any index outside 0 to length minus
        /// 1 throws when used.
        /// </summary>
        Texture2D[] answerpicture = new Texture2D[10];
        Texture2D[] Box = new Texture2D[8];
        Texture2D[] buttons = new Texture2D[4];
        Texture2D[] buttons2 = new Texture2D[5];
        /// <summary>
        /// Running totals that Initialize sets back to zero each time it runs.
        /// </summary>
        int total1 = 0, total2 = 0, total3 = 0, total4 = 0, totalC = 0;

        Texture2D files2, files3, files4, files6, files7, files10, files13, files14, files15, files16, files17, files20, files62, files132;

        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        SpriteFont font;
        SpriteFont computerfont;
        SpriteFont computerfont2;
        SpriteFont fontblock;
        SpriteFont Robotfont, Robotfont2;


        int currentBoxPosition = 100;
        Texture2D buttonA, buttonB, buttonX, buttonY, blank, layoutcomplete, RobotLayout, RobotLayout2, Accessgranted, Accessdenied, background, tracing,
        currentbackground, linepic, dot, map, controls, controls2, display, display1, display2, lockpic, server, warning, danger, nodanger,
        connected, file_4, file_4Top, file_6, file_7, file_8, file_8Top, file_9, file_11, file_13, file_13Top, file_14, file_16, file_16Top, file_17, file_19, file_21, file_21Top, file_23, globe, yellowfinal, redfinal, greenfinal, bluefinal;




        //tracing

        bool playsound = false;

        /// <summary>
        /// Static, so every Game4 instance shares one generator rather than each keeping its own.
        /// </summary>
        static Random rand;

        bool startpause = false;
        object stateObj;

        AudioEngine audioEngine;
        WaveBank waveBank;
        SoundBank soundBank;
        Cue computertalk1;


        /// <summary>
        /// Opacity is a byte, limited to 0 to 255; unchecked byte arithmetic past either end wraps
        /// around instead of stopping.
        /// </summary>
        byte opacity;
        bool fadingOut;
        Rectangle viewportRect;
        Texture2D blackbar;

        Point CurrentRobotPosition = new Point(0, 0), CurrentRobotFinishPosition = new Point(0, 0);
        /// <summary>
        /// RobotMap and HintMap share the same 7 by 6 shape, so any index pair valid in one is
        /// valid in the other.
        /// </summary>
        int[,] RobotMap = new int[7, 6];
        int[,] HintMap = new int[7, 6];
        /// <summary>
        /// The movement list has 20 slots, and each of the four button arrays below has 4.
        /// </summary>
        int[] RobotMasterMovement = new int[20];
        int[] RobotButtonA = new int[4];
        int[] RobotButtonB = new int[4];
        int[] RobotButtonX = new int[4];
        int[] RobotButtonY = new int[4];
        /// <summary>
        /// Holds five characters; indexes 0 to 4 are valid.
        /// </summary>
        char[] Arrow = new char[5];

        int animatetime = 0;
        int blackbarY = -50;
        int blackbarwait = 0;
        int blackbartimer = 0;
        bool blackbarbool = false;
        int texttime = 0;
        int maxaccess = 0;
        int filenumber = 0;
        int computerrandom = 100;
        Texture2D supercomputerlayout, computerface, computerfacenormal, computerfaceangry, computerfacetalking1, computerfacetalking2, file2, file3, file4, file42, file6, file62, file7, file72, file17,
            servera1, servera2, servera3, servera4, servera5, servera6, serverb1, serverb2, serverb3, serverb4, serverb5, serverb6, serverx1, serverx2, serverx3, serverx4, serverx5, serverx6, servery1,
            servery2, servery3, servery4, servery5, servery6, f2ile1, f2ile2, f2ile3, f2ile11, f2ile13, f2ile6a, f2ile6b, f2ile6x, f2ile6y, downloadbar;


        //animation

        Point frameSize1 = new Point(100, 100);
        /// <summary>
        /// With a 100 by 100 frame and a 5 by 1 sheet, this describes five frames in one row, a 500
        /// by 100 pixel layout.
        /// </summary>
        Point currentFrame1 = new Point(0, 0);
        Point sheetSize1 = new Point(5, 1);
        bool animate1 = false;




        //maps
        bool supercomputerhints = false;
        /// <summary>
        /// A 2 by 2 grid of 1280 by 720 frames gives four frames. Each frame matches the back
        /// buffer size set in the constructor, and the grid as a whole is 2560 by 1440.
        /// </summary>
        Point frameSizebackground = new Point(1280, 720);
        Point currentFramebackground = new Point(0, 0);
        Point sheetSizebackground = new Point(2, 2);

        /// <summary>
        /// Same 2 by 2 layout of back-buffer-sized frames as the set above, with its own current
        /// frame.
        /// </summary>
        Point frameSizebackground1 = new Point(1280, 720);
        Point currentFramebackground1 = new Point(0, 0);
        Point sheetSizebackground1 = new Point(2, 2);

        /// <summary>
        /// A 5 by 5 grid of 400 by 400 frames gives 25 frames in a 2000 by 2000 layout.
        /// </summary>
        Point frameSizebackground2 = new Point(400, 400);
        Point currentFramebackground2 = new Point(0, 0);
        Point sheetSizebackground2 = new Point(5, 5);

        int supercomputerdisplay = 0;

        int backgroundtime = 0;
        int backgroundtime2 = 0;


        //extra

        int accesslevel = 0; //1 = fist level, 2 = second, etc

        /// <summary>
        /// Five entries, the same count as the login and code arrays below.
        /// </summary>
        int[] currentrandom = new int[5];

        bool tracerright = false;

        bool showstart = false;
        /// <summary>
        /// These five arrays each hold 100 entries, so any index from 0 to 99 is valid across all
        /// of them.
        /// </summary>
        float[] pointheight = new float[100];
        double[] pointangle = new double[100];
        double[] pointrealheight = new double[100];
        double[] pointfakeheight = new double[100];
        Vector2[] mypoint = new Vector2[100];
        /// <summary>
        /// Pure green, with full green and zero red and blue.
        /// </summary>
        Color tint = new Color(0, 255, 0);

        myrandom myrandom = new myrandom();
        /// <summary>
        /// Thirty entries each. Initialize fills only hint indexes 1 to 4, 6 to 9, 11 to 14, 16 to
        /// 19 and 21 to 24. Indexes 0, 5, 10, 15, 20 and 25 to 29 stay null unless set elsewhere.
        /// </summary>
        bool[] Levelunlocked = new bool[30];
        string[] myhint = new string[30];
        string[] myhint2 = new string[30];


        bool operationPending = false;
        int computertalktimer = 0;
        bool fadingIn = true;
        bool showlogo = true;
        int logotimer = 0;
        bool winservers = false;
        int timeframe = 0;
        int timeframewait = 150;


        //keysearching

        int player = 1;
        /// <summary>
        /// Starts as the first controller, matching player = 1 above.
        /// </summary>
        PlayerIndex playerplayer = PlayerIndex.One;

        int mynewrandom = 5000;

        KeyboardState keyState;
        KeyboardState lastkeyState;
        bool starttrace = false;
        int trialscreen = 1;
        int stopatnumber = 0;

        //level

        int winanimationtimer = 0;
        int level = 0;
        /// <summary>
        /// The login, code and answer arrays all hold five entries, one per position of a
        /// five-symbol sequence.
        /// </summary>
        string[] login = new string[5];
        int[] code = new int[5];
        int[] permanentcode = new int[5];


        /// <summary>
        /// Values 1 to 4 stand for %, !, # and @ in turn, as Initialize shows for GAMETYPE 1 and 2.
        /// </summary>
        int[] loginanswer = new int[5];

        int[] fileanswer = new int[5];
        /// <summary>
        /// Five lock arrays of 30 entries, the same length as Levelunlocked and the hint arrays.
        /// All start false.
        /// </summary>
        bool[] lockedlevels1 = new bool[30];
        bool[] lockedlevels2 = new bool[30];
        bool[] lockedlevels3 = new bool[30];
        bool[] lockedlevels4 = new bool[30];
        bool[] lockedlevelsC = new bool[30];

        bool winanimation = false;
        bool loseanimation = false;


        string finalcode = "";
        string[] computerdraw = new string[10];
        /// <summary>
        /// The label and the flag start in agreement, "Off" with false, and need to change together
        /// to stay that way.
        /// </summary>
        string turnonhint = "Off";
        bool turnonhintbool = false;


        /// <summary>
        /// Second hint toggle, kept with the same pairing of label and flag as the first.
        /// </summary>
        string turnonhint2 = "Off";
        bool turnonhintbool2 = false;

        string gamer = "gamertag";

        //keypad
        int gamestate = -1;
        /// <summary>
        /// Menu position starts at option 1, column 1.
        /// </summary>
        int menuoption = 1;
        int menucolum = 1;

        int texttimer = 0;
        int textcharacter = 1;
        int line = 1;

        bool showcorrect = false;
        bool showincorrect = false;

        int loadingbarlength = 0;

        int correctanimationtimer = 0;



        GamePadState currentState;




        /// <summary>
        /// Starts at -1, which is not a valid array index, so it needs a new value before it is
        /// used as one.
        /// </summary>
        int n = -1;

        int file6timer = 0;
        bool resetcode = true;
    
       
               /// <summary>
               /// Six five-entry arrays, in the same shape as the code arrays.
               /// </summary>
               int[] file241 = new int[5];
               int[] file242 = new int[5];
               int[] file243 = new int[5];
               int[] file244 = new int[5];
               int[] file245 = new int[5];
               int[] file23 = new int[5];

        int tempmin = 0;
        int tempsec = 0;

        int code91 = 0;
        int code92 = 0;
        int code93 = 0;
        int code94 = 0;
        int code95 = 0;
        /// <summary>
        /// Declared as decimal rather than an integer type, so it can hold fractional values
        /// without binary rounding.
        /// </summary>
        decimal datetimetemp = 0;

        int[] code9 = new int[5];
        int currentspeed = 50;
        bool isplaying = false;
        bool failedservers = false;

        int currentpoint = 0;

        bool buttonpressa = true;
        bool buttonpressb = true;
        int tracertimer = 100;
        int mapcounter = 0;
        int maptimer = 0;
        int warningtimerA = 0;
        int warningstageA = 0;
        int downloadedA = 0;
        int warningtimerB = 0;
        int warningstageB = 0;
        int downloadedB = 0;
        int warningtimerX = 0;
        int warningstageX = 0;
        int downloadedX = 0;
        int warningtimerY = 0;
        int warningstageY = 0;
        int downloadedY = 0;
        bool connectedtoserver = false;

        /// <summary>
        /// Each of the four servers (A, B, X and Y) starts with a time limit of 5000 and a warning
        /// limit of 1000. Each also has its own timer, stage and download count above.
        /// </summary>
        int maxtimeA = 5000;
        int maxwarningA = 1000;
        int maxtimeB = 5000;
        int maxwarningB = 1000;
        int maxtimeX = 5000;
        int maxwarningX = 1000;
        int maxtimeY = 5000;
        int maxwarningY = 1000;

        int Aserver = 0;
        int Bserver = 0;
        int Xserver = 0;
        int Yserver = 0;

       


        bool startbuttonpressatimer = false;
        int buttonpressatimer = 0;
        int[] file231 = new int[5];
        int[] file232 = new int[5];
        int[] file233 = new int[5];
        int[] file234 = new int[5];

        /// <summary>
        /// The start and end values hold 4 entries, while the other file24 arrays hold 5.
        /// </summary>
        int[] file24startvalue = new int[4];
        int[] file24endvalue = new int[4];
        int[] file24left = new int[5];
        int[] file24center = new int[5];
        int[] file24right = new int[5];
        int[] file24left2 = new int[5];
        int[] file24center2 = new int[5];
        int[] file24right2 = new int[5];
        int[] file24answer = new int[5];
        int[] file24answer2 = new int[5];
      
       
        bool failedmap = false;
        bool winmap = false;
        //saving

        bool statsCollected = false;
        bool areYouSure = false;
        bool trialmodeforfile3 = false;


        #region Save Events
        /// <summary>
        /// Five sets of three static handlers. Being static, each handler is shared by every Game4
        /// instance, not held per instance.
        /// </summary>
        static EventHandler<SaveDeviceEventArgs> saveCompatMig;
        static EventHandler<SaveDeviceEventArgs> saveComplete;
        static EventHandler<EventArgs> savedOperationPending;

        static EventHandler<SaveDeviceEventArgs> saveCompatMig2;
        static EventHandler<SaveDeviceEventArgs> saveComplete2;
        static EventHandler<EventArgs> savedOperationPending2;

        static EventHandler<SaveDeviceEventArgs> saveCompatMig3;
        static EventHandler<SaveDeviceEventArgs> saveComplete3;
        static EventHandler<EventArgs> savedOperationPending3;

        static EventHandler<SaveDeviceEventArgs> saveCompatMig4;
        static EventHandler<SaveDeviceEventArgs> saveComplete4;
        static EventHandler<EventArgs> savedOperationPending4;

        static EventHandler<SaveDeviceEventArgs> saveCompatMig5;
        static EventHandler<SaveDeviceEventArgs> saveComplete5;
        static EventHandler<EventArgs> savedOperationPending5;
        #endregion

        /// <summary>
        /// The GraphicsDeviceManager has to be created here, before Initialize, for XNA to create
        /// the device. The preferred width and height set next take effect when that device is
        /// created.
        /// </summary>
        public Game4()
        {
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";
            graphics.PreferredBackBufferWidth = 1280;
            graphics.PreferredBackBufferHeight = 720;
            
            // Adds the XNA gamer services component so gamer services are running alongside the
            // game.
            Components.Add(new GamerServicesComponent(this));

        }

        protected override void Initialize()
        {
            // The totals are cleared before the branch, so they start at zero whichever game type
            // runs.
            total1 = 0;
            total2 = 0;
            total3 = 0;
            total4 = 0;
            totalC = 0;


            if (GAMETYPE == 1)
            {
                // Each answer is a symbol code, with its symbol in the trailing comment. For
                // example, the sequence 1, 4, 2, 1, 3 reads % @ ! % #.
                loginanswer[0] = 1; //%
                loginanswer[1] = 4;//@
                loginanswer[2] = 2;//!
                loginanswer[3] = 1;//%
                loginanswer[4] = 3;//#

                // Each login slot starts as two spaces rather than null, so there is text to show
                // before any input.
                login[0] = "  ";
                login[1] = "  ";
                login[2] = "  ";
                login[3] = "  ";
                login[4] = "  ";


                getnexthint1();
            }
            else if (GAMETYPE == 2)
            {
                // The loop below reads fileanswer, so this call has to come first. Any fileanswer
                // entry left at 0, or outside 1 to 4, matches no branch and leaves that login slot
                // null.
                makeanswers2(0);
                myhint[1] = "Color";
                myhint[2] = "Blue + Yellow = ?";
                myhint[3] = "Music";
                myhint[4] = "Tint";

                myhint[6] = "Be Quick!";
                myhint[7] = "In Order";
                myhint[8] = "Tint";
                myhint[9] = "Time";

                myhint[11] = "Direction";
                myhint[12] = "Graph";
                myhint[13] = "Braille";
                myhint[14] = "Names";

                myhint[16] = "'Moo'";
                myhint[17] = "Compass";
                myhint[18] = "Element";
                myhint[19] = "Add";

                myhint[21] = "Phone";
                myhint[22] = "Suits";
                myhint[23] = "AddSub";
                myhint[24] = "X2";



                // Turns each numeric answer into its symbol using the same codes as the GAMETYPE 1
                // answers. For example, fileanswer values 2, 4, 1, 3, 1 give login values ! @ % #
                // %.
                for (int X = 0; X < 5; X++)
                {
                    if (fileanswer[X] == 1)
                        login[X] = "%";
                    else if (fileanswer[X] == 2)
                        login[X] = "!";
                    else if (fileanswer[X] == 3)
                        login[X] = "#";
                    else if (fileanswer[X] == 4)
                        login[X] = "@";
                }


                // Runs after the hints and login symbols are filled, so it sees them already set.
                getnexthint2();
            }
            else if (GAMETYPE == 3)
            {
                myhint[1] = "Follow the arrows";
                myhint[2] = "Mirror";
                myhint[3] = "Buttons = Direction";
                myhint[4] = "Play the Game!";

                myhint[6] = "'A' gets Silver Metal";
                myhint[7] = "Start with 1";
                myhint[8] = "A > X";
                myhint[9] = "Substitute Numbers";

                myhint[11] = "Cold = Bad";
                myhint[12] = "00 01 1011";
                myhint[13] = "Translate";
                myhint[14] = "B = AYY";

                myhint[16] = "Alphabet";
                myhint[17] = "Subtract";
                myhint[18] = "Vowels";
                myhint[19] = "Patterns";

                myhint[21] = "Missing Tint";
                myhint[22] = "Tint";
                myhint[23] = "Something Missing?";
                myhint[24] = "(? + ?) - (? + ?)";

                // For types 3 and 4 the second hint line is set to empty strings at the same
                // indexes. Under type 2 myhint2 is left null.
                myhint2[1] = "";
                myhint2[2] = "";
                myhint2[3] = "";
                myhint2[4] = "";

                myhint2[6] = "";
                myhint2[7] = "";
                myhint2[8] = "";
                myhint2[9] = "";

                myhint2[11] = "";
                myhint2[12] = "";
                myhint2[13] = "";
                myhint2[14] = "";

                myhint2[16] = "";
                myhint2[17] = "";
                myhint2[18] = "";
                myhint2[19] = "";

                myhint2[21] = "";
                myhint2[22] = "";
                myhint2[23] = "";
                myhint2[24] = "";

                getnexthint3();
            }
            else if (GAMETYPE == 4)
            {
                myhint[1] = "Small to Big";
                myhint[2] = "Rearrange";
                myhint[3] = "Follow the Arrows";
                myhint[4] = "Rotate Picture";

                myhint[6] = "Start with Y";
                myhint[7] = "Follow the Arrows 2";
                myhint[8] = "Graph";
                myhint[9] = "0, 1, 2, 3, 4...";

                myhint[11] = "Left to Right";
                myhint[12] = "Y after every B";
                myhint[13] = "Overlap";
                myhint[14] = "0 → 1";

                myhint[16] = "A = ↓";
                myhint[17] = "Continuous Path";
                myhint[18] = "0° or 180°";
                myhint[19] = "What's missing?";

                myhint[21] = "111 = White";
                myhint[22] = "← = Backspace";
                myhint[23] = "Overlap";
                myhint[24] = "Opposites Attract";

                myhint2[1] = "";
                myhint2[2] = "";
                myhint2[3] = "";
                myhint2[4] = "";

                myhint2[6] = "";
                myhint2[7] = "";
                myhint2[8] = "";
                myhint2[9] = "";

                myhint2[11] = "";
                myhint2[12] = "";
                myhint2[13] = "";
                myhint2[14] = "";

                myhint2[16] = "";
                myhint2[17] = "";
                myhint2[18] = "";
                myhint2[19] = "";

                myhint2[21] = "";
                myhint2[22] = "";
                myhint2[23] = "";
                myhint2[24] = "";

                getnexthint4();
            }



            // XNA's base Initialize initializes the added components and calls LoadContent.
            // Calling it last means the game-type state above is already set by then.
            base.Initialize();




        }
    }
}
