/*
 * Keeps one shared cache of 2D audio sources, keyed by Resources path, and plays, stops, fades and
 * re-levels them by channel. Each sound is named by a two-element string array holding a path and
 * a name. LoadAudio loads the clip and builds a GameObject with an AudioSource under the container
 * that Init creates, then stores it in _audioDict, which every other method reads. PlayAudio
 * reloads a missing or dead entry, sets its volume to a per-channel base times a user option, and
 * starts it; ChangeAudioVolume applies those levels again later. Track pickers map a level to a
 * key and, when the stream sound option is on, swap many tracks for entries of the second
 * playlist.
 */
using System.Collections.Generic;
using Assets.Scripts.Controllers.Engine;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Core.GameObjectManager;
using UnityEngine;

namespace Assets.Scripts.Controllers.Audio
{
	[AddComponentMenu("Scripts/AudioController/AudioController")]
	public class AudioController
	{
		/// <summary>
		/// Cache entry for one loaded sound: the GameObject that holds the AudioSource, the source
		/// itself, the key's path and name, and the channel it was loaded for, which later picks
		/// its base volume and decides whether StopAllEffectAudio touches it.
		/// </summary>
		public class AudioSammple
		{
			public GameObject ObjContainer;

			public AudioSource AudioSourceCom;

			/// <summary>
			/// Set by FadeOutChannel once a fade-out component is attached; nothing in this class
			/// clears it.
			/// </summary>
			public bool isFadingOut;

			public string Path = string.Empty;

			public string Name = string.Empty;

			public ChannelTypeE ChannelType = ChannelTypeE.Effects;

			/// <summary>
			/// Drops the source reference and destroys the container along with its AudioSource.
			/// The entry itself stays in _audioDict, so callers such as DestructAudio remove it
			/// from the cache as well.
			/// </summary>
			public void Detruct()
			{
				AudioSourceCom = null;
				Object.Destroy(ObjContainer);
			}
		}

		/// <summary>
		/// The channel picks which base volume field and which user option PlayAudio and
		/// ChangeAudioVolume multiply. Menu shares the music level, and Music and Menu are the only
		/// channels that StopAllEffectAudio skips and that still start in workshop mode.
		/// </summary>
		public enum ChannelTypeE
		{
			Menu = 0,
			Music = 1,
			Effects = 2,
			Ambients = 3,
			Weapons = 4,
			Cutscene = 5,
			CutsceneSfx = 6,
			CutsceneAmbient = 7,
			Chatter = 8,
			SpecVehicle = 9,
			Volume1 = 10
		}

		/// <summary>
		/// Created by the field initializer through the private constructor, so Instance returns
		/// this object from the first access; Init assigns _instance to the instance it runs on.
		/// </summary>
		public static AudioController _instance = new AudioController();

		/// <summary>
		/// Parent of every source LoadAudio creates; Init marks it DontDestroyOnLoad, and each
		/// child is marked too, so cached sources outlive scene loads.
		/// </summary>
		private static GameObject _audioContainer;

		private GameObject _audioListener;

		/// <summary>
		/// Set only by Init in play mode; SetFixedListenerParent forwards to it, so that call needs
		/// Init to have run while playing.
		/// </summary>
		private AudioFixedListener _fixedListenerComp;

		/// <summary>
		/// Guards Init so that objects are created and playlists are filled at most once.
		/// </summary>
		private bool isInit;

		public static int IsMusic = 1;

		public static int IsSound = 1;

		/// <summary>
		/// Keyed by key[0], the resource path, so one path has at most one entry; LoadAudio adds
		/// only after ContainsKey fails, which keeps Dictionary.Add from throwing on a duplicate.
		/// </summary>
		private Dictionary<string, AudioSammple> _audioDict = new Dictionary<string, AudioSammple>();

		/// <summary>
		/// Every sound key follows this layout: index 0 is the Resources path and cache key, and
		/// index 1 is the name given to the GameObject and matched by SetAudioVolume.
		/// </summary>
		public readonly string[] M_MAIN_MENU = new string[2] { "Audio/Music/MainTheme2", "MainTheme2" };

		public readonly string[] M_PSYCHO = new string[2] { "Audio/Music/PsychoFinal", "PsychoFinal" };

		public readonly string[] M_MAIN_THEME = new string[2] { "Audio/Music/DontStopParty", "DontStopParty" };

		public readonly string[] M_MAIN_THEME_BASS = new string[2] { "Audio/Music/DontStopParty_Bass", "DontStopPartyBass" };

		/// <summary>
		/// Shares its name with M_MAIN_THEME_BASS, so SetAudioVolume with that name changes only
		/// whichever of the two the cache enumerates first.
		/// </summary>
		public readonly string[] M_MAIN_THEME_BASS2 = new string[2] { "Audio/Music/DontStopParty_Bass2", "DontStopPartyBass" };

		public readonly string[] M_MAIN_THEME_BASS_ECHO = new string[2] { "Audio/Music/DontStopParty_BassEcho", "DontStopPartyBassEcho" };

		/// <summary>
		/// Same contents as M_MAIN_MENU, so both keys reach one cache entry; ChangeToDrmFree maps
		/// neither, because it compares array references.
		/// </summary>
		public readonly string[] M_MAIN_THEME2 = new string[2] { "Audio/Music/MainTheme2", "MainTheme2" };

		public readonly string[] M_IMPERIAL_MARCH = new string[2] { "Audio/Music/imperial_march", "imperial_march" };

		public readonly string[] M_THE_GOON_SQUAD = new string[2] { "Audio/Music/TheGoonSquad", "TheGoonSquad" };

		/// <summary>
		/// Same path and name as M_THE_GOON_SQUAD but a separate array; ChangeToDrmFree compares
		/// references, so only this array is swapped and only this one is placed in the first
		/// playlist.
		/// </summary>
		public readonly string[] M_THE_GOON_SQUAD_LEVEL = new string[2] { "Audio/Music/TheGoonSquad", "TheGoonSquad" };

		public readonly string[] M_RETRO_VIDEOGAME = new string[2] { "Audio/Music/RetroVideoGame", "RetroVideoGame" };

		public readonly string[] M_NEON_COBRA = new string[2] { "Audio/Music/NeonCobra", "NeonCobra" };

		public readonly string[] M_AFTERPARTY = new string[2] { "Audio/Music/Afterparty", "Afterparty" };

		public readonly string[] M_MY_FUTURE_BROKEN_HEART = new string[2] { "Audio/Music/MyFutureBrokenHeart", "MyFutureBrokenHeart" };

		public readonly string[] M_PAID_TO_PARTY = new string[2] { "Audio/Music/PaidToParty", "PaidToParty" };

		public readonly string[] M_PURE_DANCE = new string[2] { "Audio/Music/PureDance", "PureDance" };

		public readonly string[] M_IN_THE_LIGHT = new string[2] { "Audio/Music/IntheLights", "IntheLights" };

		public readonly string[] M_THE_NEW_VIBE = new string[2] { "Audio/Music/TheNewVibe", "TheNewVibe" };

		public readonly string[] M_COME_ON_BABY = new string[2] { "Audio/Music/ComeOnBaby", "ComeOnBaby" };

		public readonly string[] M_THE_WAY_TO_THE_TOP = new string[2] { "Audio/Music/TheWayToTheTop", "TheWayToTheTop" };

		public readonly string[] M_BACK_IN_FASHION = new string[2] { "Audio/Music/BackInFashion", "BackInFashion" };

		public readonly string[] M_BANG_BOOM = new string[2] { "Audio/Music/BangBoom", "BangBoom" };

		public readonly string[] M_ELECTRO_CIRCUIT = new string[2] { "Audio/Music/ElectroCircuit", "ElectroCircuit" };

		public readonly string[] M_GOT_IT_GOING_ON = new string[2] { "Audio/Music/GotItGoingOn", "GotItGoingOn" };

		public readonly string[] M_SCARY_SHADOWS = new string[2] { "Audio/Music/ScaryShadows", "ScaryShadows" };

		public readonly string[] M_TELE_BYTES = new string[2] { "Audio/Music/TeleBytes", "TeleBytes" };

		public readonly string[] M_HEX_FILES = new string[2] { "Audio/Music/TheHexFiles", "TheHexFiles" };

		public readonly string[] M_KICK_ASS = new string[2] { "Audio/Music/KickAss", "KickAss" };

		public readonly string[] M_BEAT_DREAMS = new string[2] { "Audio/Music/beat_dreams", "beat_dreams" };

		public readonly string[] M_I_SAID_WE_PARTY_TONIGHT = new string[2] { "Audio/Music/i_said_we_party_tonight", "i_said_we_party_tonight" };

		public readonly string[] M_WILD_OF_BASS = new string[2] { "Audio/Music/wild_of_bass", "wild_of_bass" };

		public readonly string[] M_DONT_STOP_PARTY = new string[2] { "Audio/Music/i_am_trouble", "i_am_trouble" };

		public readonly string[] M_SHINE_BRIGHT = new string[2] { "Audio/Music/shine_bright", "shine_bright" };

		public readonly string[] M_HEART_OF_THE_BEAT = new string[2] { "Audio/Music/heart_of_the_beat", "heart_of_the_beat" };

		public readonly string[] M_HE_KNOWS_YOURE_A_DANCER = new string[2] { "Audio/Music/he_knows_you're_a_dancer", "he_knows_you're_a_dancer" };

		public readonly string[] M_LUCKY = new string[2] { "Audio/Music/lucky", "lucky" };

		public readonly string[] M_KEEP_IT_GOING = new string[2] { "Audio/Music/keep_it_going", "keep_it_going" };

		public readonly string[] M_GOLDEN_TOMORROW = new string[2] { "Audio/Music/golden_tomorrow", "golden_tomorrow" };

		public readonly string[] M_E_MOTIONS = new string[2] { "Audio/Music/e-motions", "e-motions" };

		public readonly string[] M_WILD_MIND = new string[2] { "Audio/Music/wild_mind", "wild_mind" };

		public readonly string[] A_DEFAULT = new string[2] { string.Empty, string.Empty };

		public readonly string[] A_RANCH = new string[2] { "Audio/Ambients/amb_rancho", "amb_rancho" };

		public readonly string[] A_YACHT = new string[2] { "Audio/Ambients/amb_yacht", "amb_yacht" };

		public readonly string[] A_OPEN_AIR = new string[2] { "Audio/Ambients/amb_forest", "amb_forest" };

		public readonly string[] A_VEGAS = new string[2] { "Audio/Ambients/amb_vegas", "amb_vegas" };

		public readonly string[] A_SEA = new string[2] { "Audio/Ambients/sound_sea", "sound_sea" };

		public readonly string[] A_RAIN = new string[2] { "Audio/Ambients/rain", "rain" };

		public readonly string[] A_TORNADO = new string[2] { "Audio/Ambients/tornado", "tornado" };

		public readonly string[] S_EMPTY = new string[2] { string.Empty, string.Empty };

		public readonly string[] S_BROKEN_GLASS = new string[2] { "Audio/Sound/broken_glass", "broken_glass" };

		public readonly string[] S_DOOR_CLOSED = new string[2] { "Audio/Sound/door_close1", "door_close1" };

		public readonly string[] S_DOOR_OPEN = new string[2] { "Audio/Sound/door_open1", "door_open1" };

		public readonly string[] S_HEART = new string[2] { "Audio/Sound/heart", "heart" };

		public readonly string[] S_EXPLOSION = new string[2] { "Audio/Sound/explosion", "explosion" };

		public readonly string[] S_KNIFE1 = new string[2] { "Audio/Sound/knife1", "knife1" };

		public readonly string[] S_LETTERFALL = new string[2] { "Audio/Sound/letter_fall", "letter_fall" };

		public readonly string[] S_SCREAM = new string[2] { "Audio/Sound/scream", "scream" };

		public readonly string[] S_SHOWER = new string[2] { "Audio/Sound/shower", "shower" };

		public readonly string[] S_NPCHIT = new string[2] { "Audio/Sound/npcHit", "npcHit" };

		public readonly string[] S_SWITCH = new string[2] { "Audio/Sound/switch", "switch" };

		public readonly string[] S_WOMAN_SCREAM = new string[2] { "Audio/Sound/woman_scream", "woman_scream" };

		public readonly string[] S_EXPLOSION_1 = new string[2] { "Audio/Sound/explosion_medium", "explosion_medium" };

		public readonly string[] S_EXPLOSION_2 = new string[2] { "Audio/Sound/explosion_punchy_impact_03", "explosion_punchy_impact_03" };

		public readonly string[] S_EXPLOSION_3 = new string[2] { "Audio/Sound/explosion_single_large_09", "explosion_single_large_09" };

		public readonly string[] S_TREE_FALL = new string[2] { "Audio/Sound/tree", "tree" };

		public readonly string[] S_BOOCKSHELF_FALL = new string[2] { "Audio/Sound/closet", "closet" };

		public readonly string[] S_TREE_GLASS = new string[2] { "Audio/Sound/tree_glass", "tree_glass" };

		public readonly string[] S_BOX_COVER = new string[2] { "Audio/Sound/box_cover", "box_cover" };

		public readonly string[] S_BOMB_BEEP = new string[2] { "Audio/Sound/timer", "timer" };

		public readonly string[] S_HANDCUFFS = new string[2] { "Audio/Sound/handcuffs", "handcuffs" };

		public readonly string[] S_KNIFE_KILL = new string[2] { "Audio/Sound/knife_kill", "knife_kill" };

		public readonly string[] S_MAN_SCREAM_2 = new string[2] { "Audio/Sound/man_scream_2", "man_scream_2" };

		public readonly string[] S_MAN_SCREAM_11 = new string[2] { "Audio/Sound/man_scream_11", "man_scream_11" };

		public readonly string[] S_MAN_SCREAM_15 = new string[2] { "Audio/Sound/man_scream_15", "man_scream_15" };

		public readonly string[] S_WOMAN_SCREAM_1 = new string[2] { "Audio/Sound/woman_scream_1", "woman_scream_1" };

		public readonly string[] S_WOMAN_SCREAM_3 = new string[2] { "Audio/Sound/woman_scream_3", "woman_scream_3" };

		public readonly string[] S_WOMAN_SCREAM_5 = new string[2] { "Audio/Sound/woman_scream_5", "woman_scream_5" };

		public readonly string[] S_POLICE_ARRIVE = new string[2] { "Audio/Sound/police_arrive", "police_arrive" };

		public readonly string[] S_RADIO_POLICE = new string[2] { "Audio/Sound/Radio_Police", "Radio_Police" };

		/// <summary>
		/// The default string comparer of _audioDict is case-sensitive, so this path and the one in
		/// S_RADIO_POLICE get separate cache entries.
		/// </summary>
		public readonly string[] S_POLICERADIO = new string[2] { "Audio/Sound/radio_police", "radio_police" };

		/// <summary>
		/// Same path as S_POLICE_ARRIVE, so both keys share one cache entry and one AudioSource;
		/// stopping either stops the other.
		/// </summary>
		public readonly string[] S_SIREN = new string[2] { "Audio/Sound/police_arrive", "police_arrive" };

		public readonly string[] S_GAS = new string[2] { "Audio/Sound/hiss_gas", "hiss_gas" };

		public readonly string[] S_BAR_BROKEN = new string[2] { "Audio/Sound/bar_broken", "bar_broken" };

		public readonly string[] S_CHAINSAW_KILL = new string[2] { "Audio/Sound/chainsaw_kill", "chainsaw_kill" };

		public readonly string[] S_PHONE = new string[2] { "Audio/Sound/dial_number", "dial_number" };

		public readonly string[] S_EXPLOSION_GAS = new string[2] { "Audio/Sound/explosion_gas", "explosion_gas" };

		public readonly string[] S_EXTINGUISHER = new string[2] { "Audio/Sound/extinguisher", "extinguisher" };

		public readonly string[] S_FIRE = new string[2] { "Audio/Sound/fire_burning", "fire_burning" };

		public readonly string[] S_GARAGE_DOOR = new string[2] { "Audio/Sound/garage", "garage" };

		public readonly string[] S_HORSE = new string[2] { "Audio/Sound/horse", "horse" };

		public readonly string[] S_KNIFE_ROPE = new string[2] { "Audio/Sound/knife_rope", "knife_rope" };

		public readonly string[] S_ROOF_FAN = new string[2] { "Audio/Sound/ventilator", "ventilator" };

		public readonly string[] S_TOILET_FALL = new string[2] { "Audio/Sound/toilet_fall", "toilet_fall" };

		public readonly string[] S_SHARK_ATTACK = new string[2] { "Audio/Sound/shark", "shark" };

		public readonly string[] S_ENTER_WATER = new string[2] { "Audio/Sound/went_water", "went_water" };

		public readonly string[] S_STARTER_CAR = new string[2] { "Audio/Sound/starter_car", "starter_car" };

		public readonly string[] S_SHOTGUN = new string[2] { "Audio/Sound/shotgun", "shotgun" };

		public readonly string[] S_PANDA = new string[2] { "Audio/Sound/panda", "panda" };

		public readonly string[] S_PALM_TREE = new string[2] { "Audio/Sound/palm_tree", "palm_tree" };

		public readonly string[] S_OLD_CAR_START = new string[2] { "Audio/Sound/old_car", "old_car" };

		public readonly string[] S_MOWER = new string[2] { "Audio/Sound/mower", "mower" };

		public readonly string[] S_MOTORCYCLE = new string[2] { "Audio/Sound/motorcycle", "motorcycle" };

		public readonly string[] S_MAN_FALL = new string[2] { "Audio/Sound/man_fall", "man_fall" };

		public readonly string[] S_WOMAN_FALL = new string[2] { "Audio/Sound/woman_fall", "woman_fall" };

		public readonly string[] S_HATCH_COVER = new string[2] { "Audio/Sound/luke_close", "luke_close" };

		public readonly string[] S_HATCH_FALL_BODY = new string[2] { "Audio/Sound/luke_body", "luke_body" };

		public readonly string[] S_LOGS_FALL = new string[2] { "Audio/Sound/log_fall", "log_fall" };

		public readonly string[] S_HELICOPTER = new string[2] { "Audio/Sound/helicopter", "helicopter" };

		public readonly string[] S_MOTOR_BOAT = new string[2] { "Audio/Sound/motor_boats", "motor_boats" };

		public readonly string[] S_GOLF_CART = new string[2] { "Audio/Sound/golf", "golf" };

		public readonly string[] S_GUI_CLICK = new string[2] { "Audio/Sound/click", "click" };

		public readonly string[] S_GUI_PAGE = new string[2] { "Audio/Sound/page", "page" };

		public readonly string[] S_CAR_STREET = new string[2] { "Audio/Sound/car_street_2", "car_street_2" };

		public readonly string[] S_BURNING_MAN = new string[2] { "Audio/Sound/burning_man", "burning_man" };

		public readonly string[] S_BURNING_WOMAN = new string[2] { "Audio/Sound/burning_woman", "burning_woman" };

		public readonly string[] S_BULL = new string[2] { "Audio/Sound/bull", "bull" };

		public readonly string[] S_AMBULANCE = new string[2] { "Audio/Sound/ambulance", "ambulance" };

		public readonly string[] S_ELECTRICITY = new string[2] { "Audio/Sound/electricity", "electricity" };

		public readonly string[] S_POISONED_BEER = new string[2] { "Audio/Sound/poisoned_beer", "poisoned_beer" };

		public readonly string[] S_MUSIC_COLUMB_EXPLOSION = new string[2] { "Audio/Sound/recorder", "recorder" };

		public readonly string[] S_USE_SAW = new string[2] { "Audio/Sound/use_saw", "use_saw" };

		public readonly string[] S_LIFT_DOOR = new string[2] { "Audio/Sound/lift_door", "lift_door" };

		public readonly string[] S_CABINET_BODY = new string[2] { "Audio/Sound/cabinet_body", "cabinet_body" };

		public readonly string[] S_FRIDGE = new string[2] { "Audio/Sound/fridge", "fridge" };

		public readonly string[] S_BOMB_EXPLOSION = new string[2] { "Audio/Sound/after_timer", "after_timer" };

		public readonly string[] S_BROKEN_WINDOW = new string[2] { "Audio/Sound/broken_window", "broken_window" };

		public readonly string[] S_CHAINSAW = new string[2] { "Audio/Sound/chainsaw", "chainsaw" };

		public readonly string[] S_TAKE_BODY = new string[2] { "Audio/Sound/take_body", "take_body" };

		public readonly string[] S_PUT_BODY = new string[2] { "Audio/Sound/put_body", "put_body" };

		public readonly string[] S_HAMMER = new string[2] { "Audio/Sound/hammer", "hammer" };

		public readonly string[] S_RUSTLE_FABRIC = new string[2] { "Audio/Sound/rustle_fabric", "rustle_fabric" };

		public readonly string[] S_CLOCK_SIGNAL = new string[2] { "Audio/Sound/clock_signal", "clock_signal" };

		public readonly string[] S_LOUD_DOOR = new string[2] { "Audio/Sound/loud_door", "loud_door" };

		public readonly string[] S_BRAKE_CAR = new string[2] { "Audio/Sound/brake_car", "brake_car" };

		public readonly string[] S_HIT_CAR = new string[2] { "Audio/Sound/hit_car", "hit_car" };

		public readonly string[] S_IRON_COVER = new string[2] { "Audio/Sound/iron_cover", "iron_cover" };

		public readonly string[] S_FLASHING_SIGN = new string[2] { "Audio/Sound/flashing_sign", "flashing_sign" };

		public readonly string[] S_BATON_HIT = new string[2] { "Audio/Sound/bit_hit", "bit_hit" };

		public readonly string[] S_SWORD_HIT = new string[2] { "Audio/Sound/sword_hit", "sword_hit" };

		public readonly string[] S_BULL_SCREAM = new string[2] { "Audio/Sound/bull_scream", "bull_scream" };

		public readonly string[] S_BULL_STEP = new string[2] { "Audio/Sound/bull_step", "bull_step" };

		public readonly string[] S_WALK_WATER = new string[2] { "Audio/Sound/walk_water", "walk_water" };

		public readonly string[] S_GIRL_SAYS_1 = new string[2] { "Audio/Sound/girl_says_1", "girl_says_1" };

		public readonly string[] S_GIRL_SAYS_2 = new string[2] { "Audio/Sound/girl_says_2", "girl_says_2" };

		public readonly string[] S_GIRL_SAYS_3 = new string[2] { "Audio/Sound/girl_says_3", "girl_says_3" };

		public readonly string[] S_BIKER_1 = new string[2] { "Audio/Sound/biker_1", "biker_1" };

		public readonly string[] S_BIKER_2 = new string[2] { "Audio/Sound/biker_2", "biker_2" };

		public readonly string[] S_BIKER_3 = new string[2] { "Audio/Sound/biker_3", "biker_3" };

		public readonly string[] S_BIKER_4 = new string[2] { "Audio/Sound/biker_4", "biker_4" };

		public readonly string[] S_BOY_1 = new string[2] { "Audio/Sound/boy_1", "boy_1" };

		public readonly string[] S_BOY_2 = new string[2] { "Audio/Sound/boy_2", "boy_2" };

		public readonly string[] S_BOY_3 = new string[2] { "Audio/Sound/boy_3", "boy_3" };

		public readonly string[] S_COWBOY_1 = new string[2] { "Audio/Sound/cowboy_1", "cowboy_1" };

		public readonly string[] S_COWBOY_2 = new string[2] { "Audio/Sound/cowboy_2", "cowboy_2" };

		public readonly string[] S_COWBOY_3 = new string[2] { "Audio/Sound/cowboy_3", "cowboy_3" };

		public readonly string[] S_DARING_1 = new string[2] { "Audio/Sound/daring_1", "daring_1" };

		public readonly string[] S_DARING_2 = new string[2] { "Audio/Sound/daring_2", "daring_2" };

		public readonly string[] S_DARING_3 = new string[2] { "Audio/Sound/daring_3", "daring_3" };

		public readonly string[] S_DARING_4 = new string[2] { "Audio/Sound/daring_4", "daring_4" };

		public readonly string[] S_GIRL_1 = new string[2] { "Audio/Sound/girl_1", "girl_1" };

		public readonly string[] S_GIRL_2 = new string[2] { "Audio/Sound/girl_2", "girl_2" };

		public readonly string[] S_GIRL_BOY_1 = new string[2] { "Audio/Sound/girl_boy_1", "girl_boy_1" };

		public readonly string[] S_GIRL_BOY_2 = new string[2] { "Audio/Sound/girl_boy_2", "girl_boy_2" };

		public readonly string[] S_VERY_DRUNK_1 = new string[2] { "Audio/Sound/very_drunk_1", "very_drunk_1" };

		public readonly string[] S_VERY_DRUNK_2 = new string[2] { "Audio/Sound/very_drunk_2", "very_drunk_2" };

		public readonly string[] S_VERY_DRUNK_3 = new string[2] { "Audio/Sound/very_drunk_3", "very_drunk_3" };

		public readonly string[] S_CURSING_PEOPLE_1 = new string[2] { "Audio/Sound/cursing_people_1", "cursing_people_1" };

		public readonly string[] S_CURSING_PEOPLE_2 = new string[2] { "Audio/Sound/cursing_people_2", "cursing_people_2" };

		public readonly string[] S_CURSING_PEOPLE_3 = new string[2] { "Audio/Sound/cursing_people_3", "cursing_people_3" };

		public readonly string[] S_CURSING_PEOPLE_4 = new string[2] { "Audio/Sound/cursing_people_4", "cursing_people_4" };

		public readonly string[] S_CURSING_WOMAN_1 = new string[2] { "Audio/Sound/cursing_woman_1", "cursing_woman_1" };

		public readonly string[] S_CURSING_WOMAN_2 = new string[2] { "Audio/Sound/cursing_woman_2", "cursing_woman_2" };

		public readonly string[] S_CURSING_WOMAN_3 = new string[2] { "Audio/Sound/cursing_woman_3", "cursing_woman_3" };

		public readonly string[] S_CURSING_WOMAN_4 = new string[2] { "Audio/Sound/cursing_woman_4", "cursing_woman_4" };

		public readonly string[] S_BEAR_TRAP = new string[2] { "Audio/Sound/bear_trap", "bear_trap" };

		public readonly string[] S_LASER_BEAM = new string[2] { "Audio/Sound/laser_beam", "laser_beam" };

		public readonly string[] S_STEAM_HISS = new string[2] { "Audio/Sound/steam_hiss", "steam_hiss" };

		public readonly string[] S_TANK_FIRE = new string[2] { "Audio/Sound/tank_fire", "tank_fire" };

		public readonly string[] S_TENTACLE = new string[2] { "Audio/Sound/tentacle", "tentacle" };

		public readonly string[] S_TRACTOR = new string[2] { "Audio/Sound/tractor", "tractor" };

		public readonly string[] S_CAR_DOOR_ENGINE_START = new string[2] { "Audio/Sound/car-door-close-engine-start", "car-door-close-engine-start" };

		public readonly string[] S_MACHINE_GUN = new string[2] { "Audio/Sound/machine-gun", "machine-gun" };

		public readonly string[] S_GENERATOR = new string[2] { "Audio/Sound/generator", "generator" };

		private List<string> _channelsList = new List<string>();

		/// <summary>
		/// Per-channel base levels. PlayAudio multiplies one of these by the matching option value
		/// and divides by 100; for example, Effects with SoundVolume 0.1 and a sound option of 80
		/// gives 0.1 * 80 / 100 = 0.08.
		/// </summary>
		public float Volume1 = 1f;

		public float MusicVolume = 0.5f;

		public float CutsceneVolume = 1f;

		public float CutsceneSfxVolume = 0.2f;

		public float CutsceneAmbientVolume = 0.75f;

		public float SoundVolume = 0.1f;

		public float SpecVehicleVolume = 0.3f;

		public float AmbientVolume = 0.5f;

		public float WeaponVolume = 0.5f;

		public float ChatterVolume = 0.05f;

		/// <summary>
		/// Filled only by Init; GetCurrentPlayerList returns one of these two lists depending on
		/// the stream sound option, so before Init it returns an empty list.
		/// </summary>
		private List<string[]> originalSoundtrackList = new List<string[]>();

		private List<string[]> drmFreeList = new List<string[]>();

		private AudioController()
		{
		}

		public static AudioController Instance
		{
			get
			{
				return _instance;
			}
		}

		/// <summary>
		/// Must run before sources are created: LoadAudio parents new containers under
		/// _audioContainer, and SetFixedListenerParent uses the listener that is built here.
		/// </summary>
		public void Init()
		{
			if (!isInit)
			{
				// Outside play mode no scene objects are made, but the flag and the playlists are
				// still set, so a later call in play mode will not create them.
				if (Application.isPlaying)
				{
					_audioContainer = new GameObject();
					_audioContainer.name = "AudioController";
					Object.DontDestroyOnLoad(_audioContainer.gameObject);
					_audioListener = new GameObject();
					_audioListener.name = "FixedListener";
					_fixedListenerComp = _audioListener.AddComponent<AudioFixedListener>();
					Object.DontDestroyOnLoad(_audioListener.gameObject);
				}
				_instance = this;
				isInit = true;
				// The playlists are filled only behind isInit, so repeat calls do not add
				// duplicate entries.
				originalSoundtrackList.Add(M_MAIN_THEME);
				originalSoundtrackList.Add(M_THE_GOON_SQUAD_LEVEL);
				originalSoundtrackList.Add(M_RETRO_VIDEOGAME);
				originalSoundtrackList.Add(M_NEON_COBRA);
				originalSoundtrackList.Add(M_AFTERPARTY);
				originalSoundtrackList.Add(M_MY_FUTURE_BROKEN_HEART);
				originalSoundtrackList.Add(M_PAID_TO_PARTY);
				originalSoundtrackList.Add(M_PURE_DANCE);
				originalSoundtrackList.Add(M_IN_THE_LIGHT);
				originalSoundtrackList.Add(M_THE_NEW_VIBE);
				originalSoundtrackList.Add(M_COME_ON_BABY);
				originalSoundtrackList.Add(M_THE_WAY_TO_THE_TOP);
				originalSoundtrackList.Add(M_BACK_IN_FASHION);
				originalSoundtrackList.Add(M_BANG_BOOM);
				originalSoundtrackList.Add(M_ELECTRO_CIRCUIT);
				originalSoundtrackList.Add(M_GOT_IT_GOING_ON);
				originalSoundtrackList.Add(M_SCARY_SHADOWS);
				originalSoundtrackList.Add(M_TELE_BYTES);
				originalSoundtrackList.Add(M_HEX_FILES);
				originalSoundtrackList.Add(M_KICK_ASS);
				drmFreeList.Add(M_BEAT_DREAMS);
				drmFreeList.Add(M_I_SAID_WE_PARTY_TONIGHT);
				drmFreeList.Add(M_WILD_OF_BASS);
				drmFreeList.Add(M_DONT_STOP_PARTY);
				drmFreeList.Add(M_SHINE_BRIGHT);
				drmFreeList.Add(M_HEART_OF_THE_BEAT);
				drmFreeList.Add(M_HE_KNOWS_YOURE_A_DANCER);
				drmFreeList.Add(M_LUCKY);
				drmFreeList.Add(M_KEEP_IT_GOING);
				drmFreeList.Add(M_GOLDEN_TOMORROW);
				drmFreeList.Add(M_E_MOTIONS);
				drmFreeList.Add(M_WILD_MIND);
			}
		}

		public static GameObject GetAudioContainer()
		{
			return _audioContainer;
		}

		/// <summary>
		/// Returns a new entry only on a cache miss with a clip found under key[0]; a key that is
		/// null or shorter than two elements yields null.
		/// </summary>
		public static AudioSammple LoadAudio(string[] key, ChannelTypeE channel)
		{
			string name = string.Empty;
			string path = string.Empty;
			if (key == null || key.Length < 2)
			{
				return null;
			}
			if (key.Length >= 2)
			{
				name = key[1];
				path = key[0];
			}
			// A path that is already cached also yields null rather than the existing entry, so
			// callers that want an existing entry read _audioDict directly, and PlayAudio removes
			// the stale entry first.
			if (!Instance._audioDict.ContainsKey(path))
			{
				AudioClip clip = Resources.Load(path) as AudioClip;
				// When no clip loads, nothing is cached, so the next call for this path tries
				// Resources.Load again.
				if (clip != null)
				{
					GameObject container = new GameObject(name);
					AudioSource source = container.AddComponent<AudioSource>();
					GOManager.SetParent(_audioContainer, container, true);
					Object.DontDestroyOnLoad(container.gameObject);
					source.clip = clip;
					AudioSammple audioSammple = new AudioSammple();
					audioSammple.ChannelType = channel;
					audioSammple.Name = name;
					audioSammple.Path = path;
					audioSammple.AudioSourceCom = source;
					// Spatial blend 0 makes the source fully 2D, so its position and the distances
					// set by SetSoundProps do not change how loud it plays.
					audioSammple.AudioSourceCom.spatialBlend = 0f;
					audioSammple.ObjContainer = container;
					Instance._audioDict.Add(path, audioSammple);
					return audioSammple;
				}
			}
			return null;
		}

		public void SetFixedListenerParent(GameObject parent)
		{
			_fixedListenerComp.InitParent(parent);
		}

		/// <summary>
		/// Stops every cached source before destroying the containers, then empties the cache, so
		/// every later PlayAudio loads its clip again.
		/// </summary>
		public void ResetController()
		{
			StopAllAudio();
			foreach (KeyValuePair<string, AudioSammple> item in _audioDict)
			{
				Object.Destroy(item.Value.ObjContainer);
			}
			_audioDict.Clear();
		}

		/// <summary>
		/// Plays a one-shot clip through Unity's temporary PlayClipAtPoint object without touching
		/// the cache. The clip is loaded on each call, and the sound cannot be reached by the stop,
		/// pause or volume methods, which only walk _audioDict.
		/// </summary>
		public void PlayInstantAudio(string[] key, Vector3 pos, float volume)
		{
			AudioClip clip = Resources.Load(key[0]) as AudioClip;
			AudioSource.PlayClipAtPoint(clip, pos, volume);
		}

		/// <summary>
		/// Looks the key up by path, reloads it if it is missing or its source is gone, then sets
		/// volume, spatial blend, optional fade-in and loop before playing. The audioChannel
		/// argument picks the volume even for an existing entry, while the entry keeps the channel
		/// it was loaded with.
		/// </summary>
		public void PlayAudio(string[] key, ChannelTypeE audioChannel, bool loop = true, bool fadeIn = false, bool ignorePlaying = false)
		{
			AudioSammple value = null;
			_audioDict.TryGetValue(key[0], out value);
			if (value == null)
			{
				_audioDict.TryGetValue(key[0], out value);
			}
			// A cached entry whose source is gone (its container destroyed with the object that
			// SetSoundProps put it under) counts as missing and is dropped, so LoadAudio loads the
			// clip again.
			if (value == null || value.AudioSourceCom == null)
			{
				// The stale entry is removed before LoadAudio, because LoadAudio returns null for
				// any path that is still in the cache.
				_audioDict.Remove(key[0]);
				value = LoadAudio(key, audioChannel);
				if (value == null || value.AudioSourceCom == null)
				{
					return;
				}
			}
			// A source that is already playing is left alone, so repeated calls do not restart
			// looping music; passing ignorePlaying restarts it, since AudioSource.Play starts from
			// the beginning.
			if (value.AudioSourceCom.isPlaying && !ignorePlaying)
			{
				return;
			}
			// Music and Menu use the music option, for example 0.5 * 60 / 100 = 0.3; Cutscene uses
			// the voiceover option, and every other listed channel uses the sound option.
			if (audioChannel == ChannelTypeE.Music || audioChannel == ChannelTypeE.Menu)
			{
				value.AudioSourceCom.volume = MusicVolume * GameOptionsController.Instance.GetMusicVolume() / 100f;
			}
			else if (audioChannel == ChannelTypeE.Volume1)
			{
				value.AudioSourceCom.volume = Volume1 * GameOptionsController.Instance.GetSoundVolume() / 100f;
			}
			else if (audioChannel == ChannelTypeE.Cutscene)
			{
				value.AudioSourceCom.volume = CutsceneVolume * GameOptionsController.Instance.GetVoiceoverVolume() / 100f;
			}
			else if (audioChannel == ChannelTypeE.CutsceneSfx)
			{
				value.AudioSourceCom.volume = CutsceneSfxVolume * GameOptionsController.Instance.GetSoundVolume() / 100f;
			}
			else if (audioChannel == ChannelTypeE.CutsceneAmbient)
			{
				value.AudioSourceCom.volume = CutsceneAmbientVolume * GameOptionsController.Instance.GetSoundVolume() / 100f;
			}
			else if (audioChannel == ChannelTypeE.Effects)
			{
				value.AudioSourceCom.volume = SoundVolume * GameOptionsController.Instance.GetSoundVolume() / 100f;
			}
			else if (audioChannel == ChannelTypeE.SpecVehicle)
			{
				value.AudioSourceCom.volume = SpecVehicleVolume * GameOptionsController.Instance.GetSoundVolume() / 100f;
			}
			else if (audioChannel == ChannelTypeE.Chatter)
			{
				value.AudioSourceCom.volume = ChatterVolume * GameOptionsController.Instance.GetSoundVolume() / 100f;
			}
			else if (audioChannel == ChannelTypeE.Ambients)
			{
				value.AudioSourceCom.volume = AmbientVolume * GameOptionsController.Instance.GetSoundVolume() / 100f;
			}
			else if (audioChannel == ChannelTypeE.Weapons)
			{
				value.AudioSourceCom.volume = WeaponVolume * GameOptionsController.Instance.GetSoundVolume() / 100f;
			}
			value.AudioSourceCom.spatialBlend = 0f;
			// Volume starts at 0 and an AudioFadeIn component on the container raises it in steps
			// of 0.02. The entry is cached by now, so FadeInChannel finds it without swapping the
			// key.
			if (fadeIn)
			{
				value.AudioSourceCom.volume = 0f;
				FadeInChannel(key, 0.02f);
			}
			value.AudioSourceCom.loop = loop;
			// In workshop mode, sources on non-music channels get their volume and loop set but
			// are never started; music and menu tracks still play.
			if (GameController.Instance.IsWorkshop && audioChannel != ChannelTypeE.Music && audioChannel != ChannelTypeE.Menu)
			{
				return;
			}
			value.AudioSourceCom.Play();
		}

		/// <summary>
		/// Positions and configures a source that is already cached; it does nothing for a key that
		/// has not been loaded yet, so it belongs after PlayAudio or LoadAudio.
		/// </summary>
		public void SetSoundProps(string[] key, Vector3 pos, float radius, float fadeoutDist, GameObject parent = null)
		{
			AudioSammple value = null;
			_audioDict.TryGetValue(key[0], out value);
			if (value != null && value.ObjContainer != null && value.ObjContainer.transform != null)
			{
				value.ObjContainer.transform.position = pos;
				value.AudioSourceCom.dopplerLevel = 0f;
				value.AudioSourceCom.maxDistance = radius;
				value.AudioSourceCom.spatialBlend = 0f;
				value.AudioSourceCom.minDistance = fadeoutDist;
				if (parent != null)
				{
					// Reparenting ties the container's life to the parent object: destroying that
					// parent destroys the source, which is the dead-entry case that PlayAudio
					// reloads.
					value.ObjContainer.transform.parent = parent.transform;
				}
			}
		}

		/// <summary>
		/// Looks the key up as given, without the alternative-track swap done by StopAudio and the
		/// fade methods; any exception is logged and swallowed.
		/// </summary>
		public void PauseAudio(string[] key)
		{
			try
			{
				AudioSammple value = null;
				_audioDict.TryGetValue(key[0], out value);
				if (value != null)
				{
					value.AudioSourceCom.Pause();
				}
			}
			catch (System.Exception ex)
			{
				Debug.Log(ex);
			}
		}

		/// <summary>
		/// Matches on Name, the key's second element, and changes only the first match found,
		/// because the loop breaks after one hit.
		/// </summary>
		public void SetAudioVolume(float volume, string channel)
		{
			foreach (AudioSammple value in _audioDict.Values)
			{
				if (value.Name == channel)
				{
					value.AudioSourceCom.volume = volume;
					break;
				}
			}
		}

		/// <summary>
		/// Sets the raw volume on every entry loaded with this channel; the user option is not
		/// applied here, and ChangeAudioVolume can later overwrite the value.
		/// </summary>
		public void SetAudioVolumeAll(ChannelTypeE audioChannel, float volume)
		{
			foreach (AudioSammple value in _audioDict.Values)
			{
				if (value.ChannelType == audioChannel)
				{
					value.AudioSourceCom.volume = volume;
				}
			}
		}

		/// <summary>
		/// A null key returns at once. Any exception from the stop is caught and logged.
		/// </summary>
		public void StopAudio(string[] key)
		{
			if (key == null)
			{
				return;
			}
			// When the path is not cached, the key passes through ChangeToDrmFree, so a request
			// for an original track can stop the substitute that GetMusicAcordingLevel actually
			// played.
			if (!_audioDict.ContainsKey(key[0]))
			{
				key = ChangeToDrmFree(key);
			}
			try
			{
				AudioSammple value = null;
				_audioDict.TryGetValue(key[0], out value);
				if (value != null)
				{
					value.AudioSourceCom.Stop();
				}
			}
			catch (System.Exception ex)
			{
				Debug.Log(ex);
			}
		}

		/// <summary>
		/// Entries whose source has been destroyed are skipped by the null check; an exception
		/// partway through the loop stops the walk and is only logged.
		/// </summary>
		public void StopAllAudio()
		{
			try
			{
				foreach (AudioSammple value in _audioDict.Values)
				{
					if (value.AudioSourceCom != null)
					{
						value.AudioSourceCom.Stop();
					}
				}
			}
			catch (System.Exception ex)
			{
				Debug.Log(ex);
			}
		}

		/// <summary>
		/// Stops every cached source except those loaded on the Music or Menu channel, so
		/// background music keeps running.
		/// </summary>
		public void StopAllEffectAudio()
		{
			try
			{
				foreach (AudioSammple value in _audioDict.Values)
				{
					if (value.AudioSourceCom != null && value.ChannelType != ChannelTypeE.Music && value.ChannelType != ChannelTypeE.Menu)
					{
						value.AudioSourceCom.Stop();
					}
				}
			}
			catch (System.Exception ex)
			{
				Debug.Log(ex);
			}
		}

		/// <summary>
		/// Stops the source, then fades it out or pauses it, all while the entry is still cached so
		/// FadeOutChannel can find it by key. Afterwards it destroys the container and removes the
		/// entry, so a later PlayAudio loads the clip again.
		/// </summary>
		public void DestructAudio(string[] key, bool fadeOut = false)
		{
			AudioSammple value = null;
			_audioDict.TryGetValue(key[0], out value);
			if (value != null)
			{
				value.AudioSourceCom.Stop();
				if (fadeOut)
				{
					FadeOutChannel(key, true);
				}
				else
				{
					value.AudioSourceCom.Pause();
				}
			}
			if (value != null)
			{
				value.Detruct();
				_audioDict.Remove(key[0]);
			}
		}

		/// <summary>
		/// Attaches an AudioFadeIn component to the container, passing it the source, the name and
		/// the step size; the component does the fading itself.
		/// </summary>
		public void FadeInChannel(string[] key, float changeOn = 0.02f)
		{
			if (!_audioDict.ContainsKey(key[0]))
			{
				key = ChangeToDrmFree(key);
			}
			AudioSammple value = null;
			_audioDict.TryGetValue(key[0], out value);
			if (value != null)
			{
				value.ObjContainer.AddComponent<AudioFadeIn>().SetProppertiesFadeIn(value.AudioSourceCom, value.Name, changeOn);
			}
		}

		/// <summary>
		/// Attaches an AudioFadeOut component with a default step of 0.04 and marks the entry as
		/// fading. An uncached key first goes through ChangeToDrmFree, as it does in StopAudio.
		/// </summary>
		public void FadeOutChannel(string[] key, bool destruct = false, float changeOn = 0.04f)
		{
			if (!_audioDict.ContainsKey(key[0]))
			{
				key = ChangeToDrmFree(key);
			}
			AudioSammple value = null;
			_audioDict.TryGetValue(key[0], out value);
			if (value != null)
			{
				value.ObjContainer.AddComponent<AudioFadeOut>().SetProppertiesFadeOut(value.AudioSourceCom, value.Name, changeOn);
				value.isFadingOut = true;
			}
		}

		/// <summary>
		/// Applies the same per-channel formula as PlayAudio, but uses the channel stored in each
		/// entry. Entries on the Volume1, CutsceneSfx and CutsceneAmbient channels are not in this
		/// chain and keep their current volume.
		/// </summary>
		public void ChangeAudioVolume()
		{
			foreach (AudioSammple value in _audioDict.Values)
			{
				if (value.ChannelType == ChannelTypeE.Music || value.ChannelType == ChannelTypeE.Menu)
				{
					value.AudioSourceCom.volume = MusicVolume * GameOptionsController.Instance.GetMusicVolume() / 100f;
				}
				else if (value.ChannelType == ChannelTypeE.Cutscene)
				{
					value.AudioSourceCom.volume = CutsceneVolume * GameOptionsController.Instance.GetVoiceoverVolume() / 100f;
				}
				else if (value.ChannelType == ChannelTypeE.Effects)
				{
					value.AudioSourceCom.volume = SoundVolume * GameOptionsController.Instance.GetSoundVolume() / 100f;
				}
				else if (value.ChannelType == ChannelTypeE.SpecVehicle)
				{
					value.AudioSourceCom.volume = SpecVehicleVolume * GameOptionsController.Instance.GetSoundVolume() / 100f;
				}
				else if (value.ChannelType == ChannelTypeE.Chatter)
				{
					value.AudioSourceCom.volume = ChatterVolume * GameOptionsController.Instance.GetSoundVolume() / 100f;
				}
				else if (value.ChannelType == ChannelTypeE.Ambients)
				{
					value.AudioSourceCom.volume = AmbientVolume * GameOptionsController.Instance.GetSoundVolume() / 100f;
				}
				else if (value.ChannelType == ChannelTypeE.Weapons)
				{
					value.AudioSourceCom.volume = WeaponVolume * GameOptionsController.Instance.GetSoundVolume() / 100f;
				}
			}
		}

		/// <summary>
		/// Picks a track key for a level number and then passes it through ChangeToDrmFree. For
		/// example, level 4 picks M_NEON_COBRA, and with the stream sound option on it returns
		/// M_HE_KNOWS_YOURE_A_DANCER.
		/// </summary>
		public string[] GetMusicAcordingLevel(int levelNum)
		{
			string[] track = M_BEAT_DREAMS;
			// Numbers above 600 are replaced by Random.Range(0, 20), whose upper bound is
			// excluded, so the switch then sees a value from 0 to 19.
			if (levelNum > 600)
			{
				levelNum = Random.Range(0, 20);
			}
			// Numbers with no case of their own, such as 13, 19 and anything from 26 to 600, reach
			// the default and get M_MAIN_THEME.
			switch (levelNum)
			{
			case 0:
				track = M_MAIN_THEME;
				break;
			case 1:
				track = M_MAIN_THEME;
				break;
			case 2:
				track = M_THE_GOON_SQUAD_LEVEL;
				break;
			case 3:
				track = M_RETRO_VIDEOGAME;
				break;
			case 4:
				track = M_NEON_COBRA;
				break;
			case 5:
				track = M_COME_ON_BABY;
				break;
			case 6:
				track = M_MY_FUTURE_BROKEN_HEART;
				break;
			case 7:
				track = M_PAID_TO_PARTY;
				break;
			case 8:
				track = M_PURE_DANCE;
				break;
			case 9:
				track = M_IN_THE_LIGHT;
				break;
			case 10:
				track = M_THE_NEW_VIBE;
				break;
			case 11:
				track = M_AFTERPARTY;
				break;
			case 12:
				track = M_MAIN_THEME;
				break;
			case 14:
				track = M_MAIN_THEME;
				break;
			case 15:
				track = M_NEON_COBRA;
				break;
			case 16:
				track = M_PURE_DANCE;
				break;
			case 17:
				track = M_RETRO_VIDEOGAME;
				break;
			case 18:
				track = M_COME_ON_BABY;
				break;
			case 20:
				track = M_THE_NEW_VIBE;
				break;
			case 21:
				track = M_THE_WAY_TO_THE_TOP;
				break;
			case 22:
				track = M_GOT_IT_GOING_ON;
				break;
			case 23:
				track = M_BANG_BOOM;
				break;
			case 24:
				track = M_ELECTRO_CIRCUIT;
				break;
			// Level 25 depends on the player's progress flags: the roof flag wins over the
			// first-floor flag, and with neither flag set the ambient rain key is returned in
			// place of a music track.
			case 25:
				if (ItemsScenarioManager.HighScrapperPlayerReachedRoof)
				{
					track = M_HEX_FILES;
				}
				else if (ItemsScenarioManager.HighScrapperPlayerReachedFloor1)
				{
					track = M_BACK_IN_FASHION;
				}
				else
				{
					track = A_RAIN;
				}
				break;
			default:
				track = M_MAIN_THEME;
				break;
			}
			Debug.Log("GetMusicAcordingLevel" + track);
			return ChangeToDrmFree(track);
		}

		public bool GetDrmFree()
		{
			return GameOptionsController.Instance.StreamSoundModeEnable();
		}

		/// <summary>
		/// Maps a track array to its counterpart in the second playlist when the stream sound
		/// option is on. When the option is off, the input comes back unchanged either way, and the
		/// random draw decides only whether the debug line is logged.
		/// </summary>
		private string[] ChangeToDrmFree(string[] input)
		{
			if (!GetDrmFree() && Random.value >= 0.5f)
			{
				return input;
			}
			if (GetDrmFree())
			{
				// The == on arrays compares references, so only these exact field instances map; a
				// key with equal contents, or one not listed here, such as M_KICK_ASS or A_RAIN,
				// is returned as it is.
				if (input == M_MAIN_THEME)
				{
					return M_DONT_STOP_PARTY;
				}
				if (input == M_THE_GOON_SQUAD_LEVEL)
				{
					return M_E_MOTIONS;
				}
				if (input == M_RETRO_VIDEOGAME)
				{
					return M_GOLDEN_TOMORROW;
				}
				if (input == M_NEON_COBRA)
				{
					return M_HE_KNOWS_YOURE_A_DANCER;
				}
				if (input == M_COME_ON_BABY)
				{
					return M_WILD_OF_BASS;
				}
				if (input == M_MY_FUTURE_BROKEN_HEART)
				{
					return M_HEART_OF_THE_BEAT;
				}
				if (input == M_PAID_TO_PARTY)
				{
					return M_LUCKY;
				}
				if (input == M_PURE_DANCE)
				{
					return M_KEEP_IT_GOING;
				}
				if (input == M_IN_THE_LIGHT)
				{
					return M_SHINE_BRIGHT;
				}
				if (input == M_THE_NEW_VIBE)
				{
					return M_WILD_MIND;
				}
				if (input == M_AFTERPARTY)
				{
					return M_I_SAID_WE_PARTY_TONIGHT;
				}
				if (input == M_THE_WAY_TO_THE_TOP)
				{
					return M_BEAT_DREAMS;
				}
			}
			Debug.Log("!! ChangeToDrmFree input" + input[0] + " " + input[1]);
			return input;
		}

		private bool LoadDrmStat()
		{
			return GameOptionsController.Instance.StreamSoundModeEnable();
		}

		/// <summary>
		/// Maps the current LevelManager level to an ambient key; levels with no listed ambience,
		/// and any level not named here, get A_DEFAULT.
		/// </summary>
		public string[] GetAmbientAcordingLevel()
		{
			string[] ambient = new string[2] { string.Empty, string.Empty };
			switch (LevelManager.Level)
			{
			case LevelManager.Levels.Lvl01:
				ambient = A_DEFAULT;
				break;
			case LevelManager.Levels.Lvl03Rancho:
				ambient = A_RANCH;
				break;
			case LevelManager.Levels.Lvl05Vegas:
				ambient = A_VEGAS;
				break;
			case LevelManager.Levels.Lvl02Roof:
				ambient = A_DEFAULT;
				break;
			case LevelManager.Levels.DevLvl06Yacht:
				ambient = A_YACHT;
				break;
			case LevelManager.Levels.DevLvl07Miami:
				ambient = A_SEA;
				break;
			case LevelManager.Levels.Lvl04SawmillP:
				ambient = A_OPEN_AIR;
				break;
			case LevelManager.Levels.Lvl02Neon:
				ambient = A_DEFAULT;
				break;
			case LevelManager.Levels.DLC2SkyScrapper:
				ambient = A_RAIN;
				break;
			default:
				ambient = A_DEFAULT;
				break;
			}
			return ambient;
		}

		/// <summary>
		/// Returns the stored list object itself, so a caller that changes the list changes the
		/// playlist the controller holds. Both lists stay empty until Init has run.
		/// </summary>
		public static List<string[]> GetCurrentPlayerList()
		{
			Debug.Log("GameOptionsController.Instance.StreamSoundModeEnable()" + GameOptionsController.Instance.StreamSoundModeEnable());
			if (GameOptionsController.Instance.StreamSoundModeEnable())
			{
				return Instance.drmFreeList;
			}
			return Instance.originalSoundtrackList;
		}
	}
}
