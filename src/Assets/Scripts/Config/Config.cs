/*
 * Holds the game's run-wide settings as mutable static fields and a few constants. Other classes
 * here write these fields at startup: ConfigDefines.Init sets the platform and device id,
 * ConfigScript.Start sets the versions, and DebugConfigScript.Start sets the debug toggles. The
 * same classes read them back for store pages, version checks and the settings XML lookup. Store
 * is the central switch, deciding the rate URL, the mobile flag and the update page.
 */
namespace Assets.Scripts.Config
{
    public static class Config
    {
        public enum PlatformType
        {
            NoDefine,
            iOs,
            Android,
            Standalone,
            Web
        }

        public enum StoreType
        {
            IOS,
            GooglePlay,
            Amazon,
            WebVk,
            WebKong
        }

        public static string GetCurrentStoreName()
        {
            return GetStoreName(Store);
        }

        /// <summary>
        /// Upper-cases the enum name, so GooglePlay gives "GOOGLEPLAY" and WebKong gives "WEBKONG".
        /// </summary>
        public static string GetStoreName(StoreType store)
        {
            return store.ToString().ToUpper();
        }

       /// <summary>
       /// Only GooglePlay, Amazon and WebKong have rate URLs. IOS and WebVk get an empty string,
       /// and all three URL fields start empty.
       /// </summary>
       public static string GetRateUrl()
       {
           if (Store == StoreType.GooglePlay)
           {
               return RateUrlGooglePlay;
           }
           if (Store == StoreType.Amazon)
           {
               return RateUrlAmazon;
           }
           if (Store == StoreType.WebKong)
           {
               return RateKong;
           }
           return string.Empty;
       }

       /// <summary>
       /// IOS, GooglePlay and Amazon count as mobile, while WebVk and WebKong do not. Platform is
       /// not consulted here.
       /// </summary>
       public static bool IsMobileStore()
       {
          return Store == StoreType.IOS || Store == StoreType.GooglePlay || Store == StoreType.Amazon;
       }

        /// <summary>
        /// Starts as NoDefine. ConfigDefines.Init changes it to Standalone and sets IsLocal to
        /// false.
        /// </summary>
        public static PlatformType Platform = PlatformType.NoDefine;
        public static string DeviceId = string.Empty;
        public static bool IsLocal = true;
        public static bool GzipServerResponse = false;
        /// <summary>
        /// ConfigScript.Start overwrites both from its BundleVersion field. SettingsXmlSelector
        /// splits BundleVersion on '.', so the default "1" reads as 1.0.0.
        /// </summary>
        public static string Version = "-";
        public static string BundleVersion = "1";

        /// <summary>
        /// SettingsPath stays empty until SettingsXmlSelector finds a file that parses. A non-empty
        /// FuseBoxSettingsPath is tried before SettingsPathAllowed.
        /// </summary>
        public static string SettingsPath = string.Empty;
        public static string FuseBoxSettingsPath = string.Empty;
        /// <summary>
        /// SettingsXmlSelector turns each non-empty entry into two versioned file names and tries
        /// them in this order.
        /// </summary>
        public static string[] SettingsPathAllowed = new[]
        {
            "http://203.0.113.10/steel_giants_v2/xml_no/settings.xml",
            "http://203.0.113.10/steel_giants_v2/xml_no/settings.xml",
            "http://203.0.113.10/steel_giants_v2/xml/settings.xml"
        };

        public static string BalancerPath = string.Empty;
        public static string FilePath = string.Empty;
        public static string TemplatesPath = string.Empty;
        public static string ApplicationServer = "http://app1.gamestudio.example/party_hard_irc_server.php";
        /// <summary>
        /// Twitch's chat server (IRC over TCP), where TwitchIRC joins the streamer's channel.
        /// </summary>
        public static string TwitchChatServer = "irc.chat.twitch.tv";
        public static int TwitchChatPort = 6667;
        public static string ErrorLogServer = string.Empty;

        public static string ApplicationId = "APPLICATION_ID_PLACEHOLDER";
        public static string SecretKey = "SECRET_KEY_PLACEHOLDER";

        public static string RandomValue = "RANDOM_VALUE_PLACEHOLDER";

        public const bool RetinaDebug = false;

        public static bool DebugMode = true;

        public static int DefaultSleepTimeout = 0;
        public static bool IsLogError = true;
        public const bool IsReleaseVersion = false;

        public static string TrailerVideo = "trailer.mp4";

        public static string LoadVideo = "load.mp4";

        public static bool DebugHideDialog = false;

        /// <summary>
        /// The build is made for GOG Galaxy rather than Steam.
        /// </summary>
        public static bool IsGOG = false;

        /// <summary>
        /// DebugConfigScript copies OpenLevels, OpenCharacters, TraceTriggers and DebugMode from
        /// its inspector fields on Start.
        /// </summary>
        public static bool OpenLevels = false;
        public static bool OpenCharacters = false;
        public static bool OpenHangar = false;
        public static bool OpenFriends = false;
        public static bool OpenTournament = false;
        public static bool OpenAllMissions = false;
        public static bool OpenBank = false;
        public static bool SkillsNoCooldown = false;
        public static bool SkillsNoDamage = false;
        public static bool TraceTriggers = false;
        public const int PriceResetSkills = 0;

        public static bool CanResetGame = false;
        public static bool FuseBoxStatistic = false;
        public static bool OpenChartboost = false;
        public static int WorldOpenLaboratoryMission = 0;

        /// <summary>
        /// Defaults to WebKong. That default makes GetRateUrl return RateKong, IsMobileStore return
        /// false, and the update page resolve to GamePageKong.
        /// </summary>
        public static StoreType Store = StoreType.WebKong;
        public static string RateUrlGooglePlay = string.Empty;
        public static string RateUrlAmazon = string.Empty;
        public static string RateKong = string.Empty;

        public static string ForumPath = "http://forum.publisher.example";

        /// <summary>
        /// ConfigDefines.CheckMinAssemblyVersion treats the build as outdated only when
        /// AssemblyVersion is below MinAssemblyVersion. Both start at 0.
        /// </summary>
        public static int AssemblyVersion = 0;
        public static int MinAssemblyVersion = 0;

        /// <summary>
        /// ConfigDefines.GotoStoreFromUpdate picks one of these by Store. WebVk has no page of its
        /// own.
        /// </summary>
        public static string GamePageIos = string.Empty;
        public static string GamePageGoogleplay = string.Empty;
        public static string GamePageAmazon = string.Empty;
        public static string GamePageKong = string.Empty;
        public static bool DebugFuseboxPath = false;

        public const int FFPS = 60;

        public const int TIME_RESTORE_ENERGY = 96;

        public const int ENERGY_ITEM_TID = 10007;

        public const int CompleteMissionReward = 10;

        public const int MaxWaitInitInAppPurchases = 25;
    }
}
