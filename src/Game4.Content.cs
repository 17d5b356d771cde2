/*
 * Sets up per-round puzzle state and loads every texture, font and audio asset the game draws or
 * plays. InitializeGame clears five running totals. It then uses the value of GAMETYPE to fill the
 * answer, login and hint arrays for one of four game types, and hands off to that type's
 * getnexthint method. LoadContent runs through the XNA Game lifecycle and fills shared fields that
 * the rest of the partial class reads, creating the XACT engine before its banks and the sound
 * bank before any cue is fetched. Both methods assign into arrays such as login, myhint and
 * answerpicture, which must already be allocated or the first indexed write throws.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.IO;
using EasyStorage;
namespace HackThisGame
{
	/// <summary>
	/// This is the main type for your game
	/// </summary>
	public partial class Game4 : Game
	{

		/// <summary>
		/// Resets state for a new round of the current GAMETYPE. A value outside 1 to 4 only clears
		/// the totals and leaves every array as it was. Each branch ends by calling its own
		/// getnexthint method, so that call sees the arrays the branch has just filled.
		/// </summary>
		public void InitializeGame()
		{
			// All five counters restart at zero on every call, whatever the game type, so totals
			// do not carry over from an earlier round.
			total1 = 0;
			total2 = 0;
			total3 = 0;
			total4 = 0;
			totalC = 0;

			if(GAMETYPE == 1)
			{
				// Type 1 uses a fixed five-step answer sequence instead of a generated one; each
				// entry is a value from 1 to 4, the same range the type 2 loop below turns into
				// symbols.
				loginanswer[0] = 1;
				loginanswer[1] = 4;
				loginanswer[2] = 2;
				loginanswer[3] = 1;
				loginanswer[4] = 3;

				// Each login slot starts as two spaces, giving a blank placeholder of the same
				// width for all five entries.
				login[0] = "  ";
				login[1] = "  ";
				login[2] = "  ";
				login[3] = "  ";
				login[4] = "  ";
				getnexthint1();
			}

			else if(GAMETYPE == 2)
			{
				// Called before the loop below reads fileanswer, so any answers it produces are
				// the ones turned into login symbols.
				makeanswers2(0);

				// Hints fill indices 1 to 4, 6 to 9, 11 to 14, 16 to 19 and 21 to 24. Slots 0, 5,
				// 10, 15 and 20 are not set here and keep whatever they held before. Unlike types
				// 3 and 4, this branch does not touch myhint2.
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

				// Maps each of the five answer values to a display symbol: 1 to %, 2 to !, 3 to #,
				// 4 to @. For example, fileanswer {2,2,4,1,3} gives login {!,!,@,%,#}. A value
				// outside 1 to 4 matches no branch and leaves that login slot unchanged.
				for(int i = 0; i < 5; i++)
				{
					if(fileanswer[i] == 1)
						login[i] = "%";
					
					else if(fileanswer[i] == 2)
						login[i] = "!";
					
					else if(fileanswer[i] == 3)
						login[i] = "#";
					
					else if(fileanswer[i] == 4)
						login[i] = "@";
				}
				getnexthint2();
			}

			// This starts a separate if chain from the one above. GAMETYPE holds a single value,
			// so at most one of the four branches runs on any call.
			if(GAMETYPE == 3)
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

				// Every second-line hint this type uses is reset to an empty string, so nothing
				// from an earlier round shows through. The same skipped slots as in myhint are
				// left alone.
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
			else if(GAMETYPE == 4)
			{
				// Same index layout as the other types: four hints in each group of five, with
				// every fifth slot from 0 left unset.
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

				// As in type 3, second-line hints are emptied before getnexthint4 runs.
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
		}

		/// <summary>
		/// LoadContent will be called once per game and is the place to load
		/// all of your content.
		/// </summary>
		protected override void LoadContent()
		{
			// Load paths are asset names relative to the content root, so they carry no file
			// extension. The ContentManager caches assets by name, so loading the same name twice
			// returns the same object.
			check = Content.Load <Texture2D> ("pics/check");
			mainMenuOverlay = Content.Load<Texture2D>("pics/mainMenuOverlay");
			mainMenuOverlay2 = Content.Load<Texture2D>("pics/mainMenuOverlay2");
			progressBar = Content.Load<Texture2D>("pics/progressBar");
			// XACT audio is not loaded through the ContentManager, so these are file paths that
			// include the Content folder. The engine must exist before the wave bank and sound
			// bank, which are both constructed against it.
			audioEngine = new AudioEngine("Content\\Audio\\GameAudio.xgs");
			waveBank = new WaveBank(audioEngine, "Content\\Audio\\Wave Bank.xwb");
			soundBank = new SoundBank(audioEngine, "Content\\Audio\\Sound Bank.xsb");
			// Needs the graphics device, which is ready by the time LoadContent runs.
			spriteBatch = new SpriteBatch(GraphicsDevice);
			font = Content.Load<SpriteFont>("Font\\font");
			computerfont = Content.Load<SpriteFont>("Font\\computerfont");
			computerfont2 = Content.Load<SpriteFont>("Font\\computerfont2");
			Robotfont = Content.Load<SpriteFont>("Font\\Robotfont");
			Robotfont2 = Content.Load<SpriteFont>("Font\\Robotfont2");
			fontblock = Content.Load<SpriteFont>("Font\\fontblock");

			blackbar = Content.Load<Texture2D>("1/Effects/blackbar");
			linepic = Content.Load<Texture2D>("1/pics/line");
			dot = Content.Load <Texture2D> ("1/pics/dot");
			currentbackground = Content.Load<Texture2D>("1/Effects/Logo");
			Accessgranted = Content.Load<Texture2D>("1/pics/Accessgranted");
			Accessdenied = Content.Load<Texture2D>("1/pics/Accessdenied");
			tracing = Content.Load<Texture2D>("1/pics/tracing");
			lockpic = Content.Load<Texture2D>("1/pics/lock");
			buttonA = Content.Load<Texture2D>("1/Buttons/A");
			buttonB = Content.Load<Texture2D>("1/Buttons/B");
			buttonX = Content.Load<Texture2D>("1/Buttons/X");
			buttonY = Content.Load<Texture2D>("1/Buttons/Y");
			blank = Content.Load<Texture2D>("1/Buttons/blank");

			// All five answer picture slots start on the blank button texture, so blank must be
			// loaded before this point.
			answerpicture [0] = blank;
			answerpicture [1] = blank;
			answerpicture [2] = blank;
			answerpicture [3] = blank;
			answerpicture [4] = blank;

			// Covers the whole viewport as sized at load time; nothing here recomputes it later.
			viewportRect = new Rectangle (0, 0, graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height);

			redfinal = Content.Load <Texture2D> ("3/Effects/redfinal");

			// Indices 0 to 3 follow the A, B, X, Y order of the asset names; buttons2 has a fifth
			// entry at index 4.
			buttons [0] = Content.Load<Texture2D> ("2/pics/buttons/buttona");
			buttons [1] = Content.Load<Texture2D> ("2/pics/buttons/buttonb");
			buttons [2] = Content.Load<Texture2D> ("2/pics/buttons/buttonx");
			buttons [3] = Content.Load<Texture2D> ("2/pics/buttons/buttony");
			buttons2 [0] = Content.Load<Texture2D> ("2/pics/buttons/buttona2");
			buttons2 [1] = Content.Load<Texture2D> ("2/pics/buttons/buttonb2");
			buttons2 [2] = Content.Load<Texture2D> ("2/pics/buttons/buttonx2");
			buttons2 [3] = Content.Load<Texture2D> ("2/pics/buttons/buttony2");
			buttons2 [4] = Content.Load<Texture2D> ("2/pics/buttons/button2");

			computerfacenormal = Content.Load<Texture2D> ("3/pics/computerface/computerfacenormal");
			computerfaceangry = Content.Load<Texture2D> ("3/pics/computerface/computerfaceangry");
			computerfacetalking1 = Content.Load<Texture2D> ("3/pics/computerface/computerfacetalking1");
			computerfacetalking2 = Content.Load<Texture2D> ("3/pics/computerface/computerfacetalking2");
			// Loads the same asset as computerfacenormal. Because of name caching, both fields
			// refer to one texture until computerface is reassigned.
			computerface = Content.Load<Texture2D> ("3/pics/computerface/computerfacenormal");

			servera1 = Content.Load<Texture2D> ("2/pics/servers/servera1");
			servera2 = Content.Load<Texture2D> ("2/pics/servers/servera2");
			servera3 = Content.Load<Texture2D> ("2/pics/servers/servera3");
			servera4 = Content.Load<Texture2D> ("2/pics/servers/servera4");
			servera5 = Content.Load<Texture2D> ("2/pics/servers/servera5");
			servera6 = Content.Load<Texture2D> ("2/pics/servers/servera6");
			serverb1 = Content.Load<Texture2D> ("2/pics/servers/serverb1");
			serverb2 = Content.Load<Texture2D> ("2/pics/servers/serverb2");
			serverb3 = Content.Load<Texture2D> ("2/pics/servers/serverb3");
			serverb4 = Content.Load<Texture2D> ("2/pics/servers/serverb4");
			serverb5 = Content.Load<Texture2D> ("2/pics/servers/serverb5");
			serverb6 = Content.Load<Texture2D> ("2/pics/servers/serverb6");
			serverx1 = Content.Load<Texture2D> ("2/pics/servers/serverx1");
			serverx2 = Content.Load<Texture2D> ("2/pics/servers/serverx2");
			serverx3 = Content.Load<Texture2D> ("2/pics/servers/serverx3");
			serverx4 = Content.Load<Texture2D> ("2/pics/servers/serverx4");
			serverx5 = Content.Load<Texture2D> ("2/pics/servers/serverx5");
			serverx6 = Content.Load<Texture2D> ("2/pics/servers/serverx6");
			servery1 = Content.Load<Texture2D> ("2/pics/servers/servery1");
			servery2 = Content.Load<Texture2D> ("2/pics/servers/servery2");
			servery3 = Content.Load<Texture2D> ("2/pics/servers/servery3");
			servery4 = Content.Load<Texture2D> ("2/pics/servers/servery4");
			servery5 = Content.Load<Texture2D> ("2/pics/servers/servery5");
			servery6 = Content.Load<Texture2D> ("2/pics/servers/servery6");


			downloadbar = Content.Load<Texture2D> ("2/pics/servers/downloadbar");

			// Fetches a cue from the sound bank, which must already be built above; the cue is
			// stored in a field rather than played here.
			computertalk1 = soundBank.GetCue ("computertalkwin");
			file_4 = Content.Load<Texture2D> ("pics/files/file_4");
			file_4Top = Content.Load<Texture2D> ("pics/files/file_4Top");
			file_6 = Content.Load<Texture2D> ("pics/files/file_6");
			file_7 = Content.Load<Texture2D> ("pics/files/file_7");
			file_8 = Content.Load<Texture2D> ("pics/files/file_8");
			file_8Top = Content.Load<Texture2D> ("pics/files/file_8Top");
			file_9 = Content.Load<Texture2D> ("pics/files/file_9");
			file_11 = Content.Load<Texture2D> ("pics/files/file_11");
			file_13 = Content.Load<Texture2D> ("pics/files/file_13");
			file_13Top = Content.Load<Texture2D> ("pics/files/file_13Top");
			file_14 = Content.Load<Texture2D> ("pics/files/file_14");
			file_16 = Content.Load<Texture2D> ("pics/files/file_16");
			file_16Top = Content.Load<Texture2D> ("pics/files/file_16Top");
			file_17 = Content.Load<Texture2D> ("pics/files/file_17");
			file_19 = Content.Load<Texture2D> ("pics/files/file_19");
			file_21 = Content.Load<Texture2D> ("pics/files/file_21");
			file_21Top = Content.Load<Texture2D> ("pics/files/file_21Top");
			file_23 = Content.Load<Texture2D> ("pics/files/file_23");



			// Index 0 holds a space and indices 1 to 4 hold arrows for down, right, left and up.
			// Indexing Arrow with 0 therefore yields a blank character.
			Arrow[0] = ' ';
			Arrow[1] = '↓';
			Arrow[2] = '→';
			Arrow[3] = '←';
			Arrow[4] = '↑';
			// Box[0] and Box[1] load the same asset, so indices 1 to 7 line up with the numbered
			// box textures.
			Box[0] = Content.Load<Texture2D> ("pics/box1new");
			Box[1] = Content.Load<Texture2D> ("pics/box1new");
			Box[2] = Content.Load<Texture2D> ("pics/box2new");
			Box[3] = Content.Load<Texture2D> ("pics/box3new");
			Box[4] = Content.Load<Texture2D> ("pics/box4new");
			Box[5] = Content.Load<Texture2D> ("pics/box5new");
			Box[6] = Content.Load<Texture2D> ("pics/box6new");
			Box[7] = Content.Load<Texture2D> ("pics/box7new");

			server = Content.Load<Texture2D> ("3/pics/Server");
			warning = Content.Load<Texture2D> ("3/pics/warning");
			danger = Content.Load<Texture2D> ("3/pics/danger");
			nodanger = Content.Load<Texture2D> ("3/pics/nodanger");
			connected = Content.Load<Texture2D> ("3/pics/connected");
			globe = Content.Load<Texture2D> ("3/pics/globe");
			RobotLayout = Content.Load<Texture2D>("pics/RobotLayout");
			RobotLayout2 = Content.Load<Texture2D>("pics/RobotLayout2");
			// redfinal is reassigned here from a different path, so this texture is the one kept
			// after LoadContent, not the one loaded under 3/Effects earlier.
			redfinal = Content.Load <Texture2D> ("Effects/redfinal");
			m2ap = Content.Load<Texture2D>("2/pics/servers/map");
			c2ontrols = Content.Load<Texture2D>("2/pics/contols");
			c2ontrols2 = Content.Load<Texture2D>("2/pics/controls2");
			d2isplay = Content.Load<Texture2D>("2/pics/display");
			d2isplay1 = Content.Load<Texture2D>("2/pics/display1");
			// display2 and d2isplay2 load the same asset name and so share one cached texture.
			display2 = Content.Load<Texture2D>("2/pics/display2");
			d2isplay2 = Content.Load<Texture2D>("2/pics/display2");
			l2ayoutcomplete = Content.Load<Texture2D>("2/pics/layoutcomplete");
			background = Content.Load<Texture2D>("2/pics/background");
			f2ile1 = Content.Load<Texture2D>("2/pics/files/file1");
			f2ile2 = Content.Load<Texture2D>("2/pics/files/file2");
			f2ile3 = Content.Load<Texture2D>("2/pics/files/file3");
			f2ile11 = Content.Load<Texture2D>("2/pics/files/file11");
			f2ile13 = Content.Load<Texture2D>("2/pics/files/file13");
			f2ile6a = Content.Load<Texture2D>("2/pics/files/file6a");
			f2ile6b = Content.Load<Texture2D>("2/pics/files/file6b");
			f2ile6x = Content.Load<Texture2D>("2/pics/files/file6x");
			f2ile6y = Content.Load<Texture2D>("2/pics/files/file6y");
			f5iles2 = Content.Load<Texture2D>("5/pics/2");
			f5iles3 = Content.Load<Texture2D>("5/pics/3");
			f5iles4 = Content.Load<Texture2D>("5/pics/4");
			f5iles6 = Content.Load<Texture2D>("5/pics/6");
			f5iles7 = Content.Load<Texture2D>("5/pics/7");
			f5iles10 = Content.Load<Texture2D>("5/pics/10");
			f5iles13 = Content.Load<Texture2D>("5/pics/13");
			f5iles14 = Content.Load<Texture2D>("5/pics/14");
			f5iles15 = Content.Load<Texture2D>("5/pics/15");
			f5iles16 = Content.Load<Texture2D>("5/pics/16");
			f5iles17 = Content.Load<Texture2D>("5/pics/17");
			f5iles20 = Content.Load<Texture2D>("5/pics/20");
			f5iles62 = Content.Load<Texture2D>("5/pics/62");
			f5iles132 = Content.Load<Texture2D>("5/pics/132");
			// The c4, d4 and l4 textures come from the top-level pics folder. The c2, c3 and
			// unprefixed ones come from the numbered folders 2, 3 and 1.
			c4ontrols = Content.Load<Texture2D>("pics/contols");
			c4ontrols2 = Content.Load<Texture2D>("pics/controls2");
			d4isplay = Content.Load<Texture2D>("pics/display");
			d4isplay1 = Content.Load<Texture2D>("pics/display1");
			d4isplay2 = Content.Load<Texture2D>("pics/display2");
			l4ayoutcomplete = Content.Load<Texture2D>("pics/layoutcomplete");
			controls = Content.Load<Texture2D>("1/pics/contols");
			display = Content.Load<Texture2D>("1/pics/display");
			display1 = Content.Load<Texture2D>("1/pics/display1");
			layoutcomplete = Content.Load<Texture2D>("1/pics/layoutcomplete");
			map = Content.Load<Texture2D>("1/pics/map");
			l3ayoutcomplete = Content.Load<Texture2D>("3/pics/layoutcomplete");
			c3ontrols = Content.Load<Texture2D>("3/pics/contols");
			c3ontrols2 = Content.Load<Texture2D>("3/pics/controls2");
			d3isplay = Content.Load<Texture2D>("3/pics/display");
			d3isplay1 = Content.Load<Texture2D>("3/pics/display1");
			d3isplay2 = Content.Load<Texture2D>("3/pics/display2");
			supercomputerlayout = Content.Load<Texture2D>("3/pics/supercomputerlayout");
			f3ile2 = Content.Load<Texture2D>("3/pics/files/file2");
			f3ile3 = Content.Load<Texture2D>("3/pics/files/file3");
			f3ile4 = Content.Load<Texture2D>("3/pics/files/file4");
			f3ile42 = Content.Load<Texture2D>("3/pics/files/file42");
			f3ile6 = Content.Load<Texture2D>("3/pics/files/file6");
			f3ile62 = Content.Load<Texture2D>("3/pics/files/file62");
			f3ile7 = Content.Load<Texture2D>("3/pics/files/file7");
			f3ile72 = Content.Load<Texture2D>("3/pics/files/file72");
			// This is the last asset loaded. Any Load call whose asset is missing from the content
			// build throws, which stops LoadContent before the later fields are set.
			f3ile17 = Content.Load<Texture2D>("3/pics/files/file17");

		}

		/// <summary>
		/// UnloadContent will be called once per game and is the place to unload
		/// all content.
		/// </summary>
		protected override void UnloadContent()
		{
		}
	}
  }
