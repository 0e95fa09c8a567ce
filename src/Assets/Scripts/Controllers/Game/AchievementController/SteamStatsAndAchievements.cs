/*
 * Keeps the player's Steam stats and achievements in step with gameplay events. Once Steam is
 * running, OnEnable registers three Steam callbacks and Update requests the current stats.
 * OnUserStatsReceived then copies Steam's achievement flags and integer stats into local fields
 * and marks the data valid. From then on, each event passed to OnGameStateChange bumps one counter
 * and flags a store. Each Update compares the counters with the R_ thresholds and unlocks any
 * achievement that has reached its threshold, opening a playable character for five of them, then
 * writes the counters back to Steam. The flags m_bRequestedStats, m_bStatsValid and m_bStoreStats
 * carry this sequence between frames and callbacks.
 */
using UnityEngine;
using System;
using Steamworks;


namespace Assets.Scripts.Controllers.Game.AchievementController
{
	//
	// Purpose: Showing how to use the steam stat / achievement API's 
	//
    public class SteamStatsAndAchievements : MonoBehaviour
	{
        /// <summary>
        /// Events accepted by OnGameStateChange. Each value from PlayGame to
        /// CompleteLevelVanKiller, except CompleteAchievement, increments exactly one counter
        /// there. k_EClientGameActive, k_EClientGameWinner, k_EClientGameLoser and
        /// CompleteAchievement match no case, so they change no counter but still request a store.
        /// </summary>
        public enum EClientGameState
        {
            k_EClientGameActive,
            k_EClientGameWinner,
            k_EClientGameLoser,
            PlayGame,
            UseTrap,
            Kill,
            HideBody,
            PassLevelWithoutTraps,
            Kill5PeopleInRow,
            Kill10PeopleInRow,
            Kill15PeopleInRow,
            EscapeFromCop,
            Die,
            KillCallingCop,
            KillVegasThieves,
            CompleteGame,
            LoseLevelWith1Alive,
            CompleteAllAchievements,
            GetAssKickingForDance,
            KillStuned,
            KillWithHorse,
            CompleteLevelIn3Min,
            Kill10PeopleWithCar,
            Poison,
            CompleteLevelWithFBI,
            KillWithoutAlarm,
            EscapeCop5Times,
            /// <summary>
            /// CompleteLevelWithoutAlarm feeds totalCompleteLevelWithoutAlarm, which is saved under
            /// the stat name NumCompleteLevelWithoutFoundBody and unlocks
            /// ACH_COMPLETE_LEVEL_WITHOUT_FOUND_BODY.
            /// </summary>
            CompleteLevelWithoutAlarm,
            CompleteAchievement,
            CompleteLevelVanKiller,
        };

        //our achives
        public enum Achievement
        {
            /// <summary>
            /// The member names are sent verbatim through ToString as Steam API names in
            /// SetAchievement, GetAchievement and GetAchievementDisplayAttribute, so each must
            /// match an achievement API name registered for the app, and renaming a member breaks
            /// that link. There are 27 members, and m_Achievements holds one entry for each.
            /// </summary>
            ACH_START_PARTY_HARD,            
            ACH_PLAY_100_TIMES,
            ACH_KILL_1K_PEOPLE,
            ACH_USE_TRAPS_50_TIMES,
            ACH_HIDE_30_BODIES,
            ACH_PASS_LEVEL_WITHOUT_TRAPS,
            ACH_KILL_5_PEOPLE_IN_ROW,
            ACH_KILL_10_PEOPLE_IN_ROW,
            ACH_KILL_15_PEOPLE_IN_ROW,
            ACH_ESCAPE_FROM_COP,
            ACH_DIE_100_TIMES,
            ACH_KILL_CALLING_COP,
            ACH_KILL_VEGAS_THIEVES,
            ACH_COMPLETE_GAME,
            ACH_LOSE_LEVEL_1_ALIVE,
            ACH_COMPLETE_ALL_ACHIEVEMENTS,
            ACH_GET_ASS_KICKING_FOR_DANCE,
            ACH_KILL_30_STUNNED,
            ACH_KILL_50_WITH_HORSE,
            ACH_COMPLETE_LEVEL_IN_3_MIN,
            ACH_KILL_10_PEOPLE_WITH_CAR,
            ACH_POISON_100_PEOPLE,
            ACH_COMPLETE_LEVEL_WITH_FBI,
            ACH_KILL_20_PEOPLE_WITHOUT_ALARM,
            ACH_COMPLETE_LEVEL_WITHOUT_FOUND_BODY,
            ACH_ESCAPE_COP_5_TIMES,
            ACH_COMPLETE_VAN_KILLER_LEVEL
        };

        /// <summary>
        /// Local record of one achievement, pairing its identifier with display text and an earned
        /// flag that Update uses to decide whether the entry still needs checking.
        /// </summary>
        private class Achievement_t
        {
            public Achievement m_eAchievementID;
            /// <summary>
            /// Name and description start as the constructor's text and are replaced by Steam's
            /// name and desc display attributes whenever GetAchievement succeeds during a load.
            /// </summary>
            public string m_strName;
            public string m_strDescription;
            /// <summary>
            /// Written by GetAchievement's out parameter during each load and set by
            /// UnlockAchievement; once true, Update no longer evaluates this entry.
            /// </summary>
            public bool m_bAchieved;

            /// <summary>
            /// Creates an Achievement. You must also mirror the data provided here in https://partner.steamgames.com/apps/achievements/yourappid
            /// </summary>
            /// <param name="achievementID">The "API Name Progress Stat" used to uniquely identify the achievement.</param>
            /// <param name="name">The "Display Name" that will be shown to players in game and on the Steam Community.</param>
            /// <param name="desc">The "Description" that will be shown to players in game and on the Steam Community.</param>
            public Achievement_t(Achievement achievementID, string name, string desc)
            {
                m_eAchievementID = achievementID;
                m_strName = name;
                m_strDescription = desc;
                // Every entry starts unearned until a stats load overwrites the flag with Steam's
                // state.
                m_bAchieved = false;
            }
        }

        // Defining our achievements
        private Achievement_t[] m_Achievements = new Achievement_t[] {
            new Achievement_t(Achievement.ACH_START_PARTY_HARD, "Start Party Hard", "Start Party Hard"),
            new Achievement_t(Achievement.ACH_PLAY_100_TIMES, "Clubber", "Play Party Hard 100 times"),
            new Achievement_t(Achievement.ACH_KILL_1K_PEOPLE, "Butcher", "Kill 1000 people"),
            new Achievement_t(Achievement.ACH_USE_TRAPS_50_TIMES, "Wait, It Will Be Fun", "Use traps 50 times"),            
            new Achievement_t(Achievement.ACH_HIDE_30_BODIES, "Garbage Collector", "Hide body 30 times"),
            new Achievement_t(Achievement.ACH_PASS_LEVEL_WITHOUT_TRAPS, "Blind", "Pass level without traps 3 times"),
            new Achievement_t(Achievement.ACH_KILL_5_PEOPLE_IN_ROW, "", ""),
            new Achievement_t(Achievement.ACH_KILL_10_PEOPLE_IN_ROW, "", ""),
            new Achievement_t(Achievement.ACH_KILL_15_PEOPLE_IN_ROW, "", ""),
            new Achievement_t(Achievement.ACH_ESCAPE_FROM_COP, "", ""),
            new Achievement_t(Achievement.ACH_DIE_100_TIMES, "", ""),
            new Achievement_t(Achievement.ACH_KILL_CALLING_COP, "", ""),
            new Achievement_t(Achievement.ACH_KILL_VEGAS_THIEVES, "", ""),
            new Achievement_t(Achievement.ACH_COMPLETE_GAME, "", ""),
            new Achievement_t(Achievement.ACH_LOSE_LEVEL_1_ALIVE, "", ""),
            new Achievement_t(Achievement.ACH_COMPLETE_ALL_ACHIEVEMENTS, "", ""),
            new Achievement_t(Achievement.ACH_GET_ASS_KICKING_FOR_DANCE, "", ""),
            new Achievement_t(Achievement.ACH_KILL_30_STUNNED, "", ""),
            new Achievement_t(Achievement.ACH_KILL_50_WITH_HORSE, "", ""),
            new Achievement_t(Achievement.ACH_COMPLETE_LEVEL_IN_3_MIN, "", ""),
            new Achievement_t(Achievement.ACH_KILL_10_PEOPLE_WITH_CAR, "", ""),
            new Achievement_t(Achievement.ACH_POISON_100_PEOPLE, "", ""),
            new Achievement_t(Achievement.ACH_COMPLETE_LEVEL_WITH_FBI, "", ""),
            new Achievement_t(Achievement.ACH_KILL_20_PEOPLE_WITHOUT_ALARM, "", ""),
            new Achievement_t(Achievement.ACH_COMPLETE_LEVEL_WITHOUT_FOUND_BODY, "", ""),
            new Achievement_t(Achievement.ACH_ESCAPE_COP_5_TIMES, "", ""),
            new Achievement_t(Achievement.ACH_COMPLETE_VAN_KILLER_LEVEL, "", ""),
        };

        /// <summary>
        /// Unlock thresholds, compared with &gt;= against the matching counter in Update. A
        /// threshold of 1 means a single reported event unlocks the achievement; for example, one
        /// Kill5PeopleInRow event makes totalKill5InRow 1, which meets R_ACH_KILL_5_PEOPLE_IN_ROW.
        /// </summary>
        private static int R_ACH_START_PARTY_HARD = 1;
        private static int R_ACH_PLAY_100_TIMES = 100;
        private static int R_ACH_KILL_1K_PEOPLE = 1000;
        private static int R_ACH_USE_TRAPS_50_TIMES = 50;
        private static int R_ACH_HIDE_BODY_30_TIMES = 30;
        private static int R_ACH_PASS_LEVEL_WITHOUT_TRAPS = 3;
        private static int R_ACH_KILL_10_PEOPLE = 10;
        private static int R_ACH_KILL_15_PEOPLE = 15;
        private static int R_ACH_KILL_5_PEOPLE_IN_ROW = 1;
        private static int R_ACH_KILL_10_PEOPLE_IN_ROW = 1;
        private static int R_ACH_KILL_15_PEOPLE_IN_ROW = 1;
        private static int R_ACH_ESCAPE_FROM_COP = 1;
        private static int R_ACH_DIE_100_TIMES = 100;
        /// <summary>
        /// Unlike most single-event achievements, ACH_KILL_CALLING_COP needs 15 KillCallingCop
        /// events.
        /// </summary>
        private static int R_ACH_KILL_CALLING_COP = 15;
        private static int R_ACH_KILL_VEGAS_THIEVES = 1;
        private static int R_ACH_COMPLETE_GAME = 1;
        private static int R_ACH_LOSE_LEVEL_1_ALIVE = 1;
        /// <summary>
        /// 26 is the number of m_Achievements entries other than ACH_COMPLETE_ALL_ACHIEVEMENTS
        /// itself (27 in all). It is matched against totalCompleteAllAchievements, which rises by
        /// one per unlock.
        /// </summary>
        private static int R_ACH_COMPLETE_ALL_ACHIEVEMENTS = 26;
        private static int R_ACH_GET_ASS_KICKING_FOR_DANCE = 1;
        private static int R_ACH_KILL_30_STUNNED = 30;
        private static int R_ACH_KILL_50_WITH_HORSE = 50;
        private static int R_ACH_COMPLETE_LEVEL_IN_3_MIN = 1;
        private static int R_ACH_KILL_10_PEOPLE_WITH_CAR = 1;
        private static int R_ACH_POISON_100_PEOPLE = 100;
        private static int R_ACH_COMPLETE_LEVEL_WITH_FBI = 1;
        private static int R_ACH_KILL_20_PEOPLE_WITHOUT_ALARM = 1;
        private static int R_ACH_COMPLETE_LEVEL_WITHOUT_FOUND_BODY = 1;
        private static int R_ACH_ESCAPE_COP_5_TIMES = 1;
        private static int R_ACH_COMPLETE_LEVEL_VAN_KILLER = 1;


        /// <summary>
        /// Number of achievements Steam reported as earned in the latest load. It is reset to zero
        /// at the start of each successful load and then used to raise totalCompleteAllAchievements
        /// when that stat is lower.
        /// </summary>
        private int totalAchevements = 0;        
        // Our GameID
        private CGameID m_GameID;

        // Did we get the stats from Steam?
        private bool m_bRequestedStats;
        /// <summary>
        /// Becomes true only in OnUserStatsReceived after an OK result for this app. Until then
        /// Update stops before its checks and OnGameStateChange drops events, so thresholds are
        /// never tested against unloaded zeros.
        /// </summary>
        private bool m_bStatsValid;

        // Should we store stats this frame?
        private bool m_bStoreStats;

        // Current Stat details        
        private float m_flGameFeetTraveled;
        private float m_ulTickCountGameStart;
        private double m_flGameDurationSeconds;        
        
        /// <summary>
        /// Local copies of the integer Steam stats. OnUserStatsReceived overwrites them with
        /// Steam's values and OnGameStateChange adds one per event. Update compares them with the
        /// thresholds and writes them back under the same stat names used when reading.
        /// </summary>
        private int totalGames = 0;
        private int totalUseTraps = 0;
        private int totalKills = 0;
        private int totalHideBodies = 0;
        private int totalPassedLevelWithoutTraps = 0;
        private int totalKill5InRow = 0;
        private int totalKill10InRow = 0;
        private int totalKill15InRow = 0;
        private int totalEscapeFromCop = 0;
        private int totalDie = 0;
        private int totalKillCollingCop = 0;
        private int totalKillVegasThieves = 0;
        private int totalCompleteGame = 0;
        private int totalLoseLevel1Alive = 0;
        private int totalCompleteAllAchievements = 0;
        private int totalAssKickingForDance = 0;
        private int totalKillStuned = 0;
        private int totalKillWithHorse = 0;
        private int totalCompleteLevelIn3Min = 0;
        private int totalKill10PeopleWithOneCar = 0;
        private int totalPoison = 0;
        private int totalCompleteLevelWithFBI = 0;
        private int totalKillWithoutAlarm = 0;
        private int totalEscapeFromCop5Times = 0;
        private int totalCompleteLevelWithoutAlarm = 0;
        private int totalCompleteLevelVanKiller = 0;

        /// <summary>
        /// Handles for the three Steam callbacks created in OnEnable; holding them in fields keeps
        /// the registrations referenced while this component exists.
        /// </summary>
        protected Callback<UserStatsReceived_t> m_UserStatsReceived;
		protected Callback<UserStatsStored_t> m_UserStatsStored;
		protected Callback<UserAchievementStored_t> m_UserAchievementStored;

        /// <summary>
        /// Public flag returned by IsInit; it starts false.
        /// </summary>
        public bool isInit = false;

		/// <summary>
		/// Registers the Steam callbacks and resets the request state each time the component is
		/// enabled. It returns early, registering nothing, when the options controller reports
		/// IsGOG or Steam is not initialized. Without the callbacks OnUserStatsReceived never runs,
		/// so m_bStatsValid stays false and all tracking stays inactive.
		/// </summary>
		private void OnEnable()
		{
            if (Controllers.Engine.GameOptionsController.Instance.IsGOG)
            {
                return;
            }

            Debug.Log("SteamStatsAndAchievements::OnEnable=" + SteamManager.Initialized);
			if (!SteamManager.Initialized)
				return;

            // Cache the GameID for use in the Callbacks
            m_GameID = new CGameID(SteamUtils.GetAppID());

            // Steam delivers results asynchronously. OnUserStatsReceived answers
            // RequestCurrentStats, OnUserStatsStored answers StoreStats, and OnAchievementStored
            // reports achievements written by StoreStats.
            m_UserStatsReceived = Callback<UserStatsReceived_t>.Create(OnUserStatsReceived);
            m_UserStatsStored = Callback<UserStatsStored_t>.Create(OnUserStatsStored);
            m_UserAchievementStored = Callback<UserAchievementStored_t>.Create(OnAchievementStored);

            // These need to be reset to get the stats upon an Assembly reload in the Editor.
            m_bRequestedStats = false;
            // With both flags false, the next Update issues a fresh RequestCurrentStats, and all
            // checks wait until its answer arrives.
            m_bStatsValid = false;
        }

		/// <summary>
		/// Runs every frame in three stages. First it makes sure stats have been requested. Once
		/// they are valid, it unlocks achievements whose counters reached their thresholds. Finally
		/// it pushes the counters to Steam if a store is pending. Because unlocking sets
		/// m_bStoreStats, a new unlock and its stats are sent in the same frame.
		/// </summary>
		private void Update()
		{
			if (!SteamManager.Initialized)
				return;
			
			// RequestCurrentStats is called each frame until it returns true; the stats themselves
			// arrive later through OnUserStatsReceived, not here.
			if (!m_bRequestedStats)
			{
				// Is Steam loaded? if no, can't get stats, done
				if (!SteamManager.Initialized)
				{
                    m_bRequestedStats = true;
					return;
				}
				
				// If yes, request our stats
				bool bSuccess = SteamUserStats.RequestCurrentStats();
				
				// This function should only return false if we weren't logged in, and we already checked that.
				// But handle it being false again anyway, just ask again later.
                m_bRequestedStats = bSuccess;
            }

			// Nothing below runs until the stats callback has loaded Steam's values.
			if (!m_bStatsValid)
				return;

            // Walks the entries in array order. An unlock inside this pass raises
            // totalCompleteAllAchievements at once, so ACH_COMPLETE_ALL_ACHIEVEMENTS can unlock in
            // the same pass; otherwise it is caught next frame. Example: if that counter is 25,
            // unlocking ACH_KILL_1K_PEOPLE (third entry) raises it to 26 before the sixteenth
            // entry, ACH_COMPLETE_ALL_ACHIEVEMENTS, is checked.
            foreach (Achievement_t ach in m_Achievements)
            {
                // Earned entries are skipped, so an entry is not unlocked or counted again while
                // its flag stays set.
                if (ach.m_bAchieved)
                {
                    continue;
                }
                // Every member of Achievement has a case here. A new member needs a case and an
                // entry in m_Achievements, or it is never unlocked.
                switch (ach.m_eAchievementID)
                {
                    case Achievement.ACH_START_PARTY_HARD:
                        // Any game played at all unlocks this one, so a count of 1 is enough.
                        if (totalGames != 0)
                        {
                            UnlockAchievement(ach);                            
                        }
                        break;
                    case Achievement.ACH_PLAY_100_TIMES:
                        if (totalGames >= R_ACH_PLAY_100_TIMES)
                        {
                            UnlockAchievement(ach);                            
                        }
                        break;
                    case Achievement.ACH_KILL_1K_PEOPLE:
                        if (totalKills >= R_ACH_KILL_1K_PEOPLE)
                        {
                            UnlockAchievement(ach);                            
                        }
                        break;
                    case Achievement.ACH_USE_TRAPS_50_TIMES:
                        if (totalUseTraps >= R_ACH_USE_TRAPS_50_TIMES)
                        {
                            UnlockAchievement(ach);                            
                        }
                        break;
                    case Achievement.ACH_HIDE_30_BODIES:
                        if (totalHideBodies >= R_ACH_HIDE_BODY_30_TIMES)
                        {
                            UnlockAchievement(ach);                            
                        }
                        break;
                    case Achievement.ACH_PASS_LEVEL_WITHOUT_TRAPS:
                        if (totalPassedLevelWithoutTraps >= R_ACH_PASS_LEVEL_WITHOUT_TRAPS)
                        {
                            UnlockAchievement(ach);                            
                        }
                        break;
                    case Achievement.ACH_KILL_5_PEOPLE_IN_ROW:
                        if (totalKill5InRow >= R_ACH_KILL_5_PEOPLE_IN_ROW)
                        {
                            UnlockAchievement(ach);                            
                        }
                        break;
                    case Achievement.ACH_KILL_10_PEOPLE_IN_ROW:
                        if (totalKill10InRow >= R_ACH_KILL_10_PEOPLE_IN_ROW)
                        {
                            UnlockAchievement(ach);                            
                        }
                        break;
                    case Achievement.ACH_KILL_15_PEOPLE_IN_ROW:
                        if (totalKill15InRow >= R_ACH_KILL_15_PEOPLE_IN_ROW)
                        {
                            UnlockAchievement(ach);
            // Five unlocks also open a playable character in the save data: Woodman here, then
            // Girl, Policeman, Ninja and Hellsing below. On later loads,
            // CheckOpenCharacterAndCompleteAchievement opens the same character if the save does
            // not have it yet.
            Controllers.Game.SaveGame.SaveGameController.Instance.GetSaveGameData().OpenCharacter(Npc.NpcStatusData.PlayerTypeE.Woodman);
                        }
                        break;
                    case Achievement.ACH_ESCAPE_FROM_COP:
                        if (totalEscapeFromCop >= R_ACH_ESCAPE_FROM_COP)
                        {
                            UnlockAchievement(ach);                            
                        }
                        break;
                    case Achievement.ACH_ESCAPE_COP_5_TIMES:
                        if (totalEscapeFromCop5Times >= R_ACH_ESCAPE_COP_5_TIMES)
                        {
                            UnlockAchievement(ach);
            Controllers.Game.SaveGame.SaveGameController.Instance.GetSaveGameData().OpenCharacter(Npc.NpcStatusData.PlayerTypeE.Girl);
                        }
                        break;
                    case Achievement.ACH_DIE_100_TIMES:
                        if (totalDie >= R_ACH_DIE_100_TIMES)
                        {
                            UnlockAchievement(ach);                            
                        }
                        break;
                    case Achievement.ACH_KILL_CALLING_COP:
                        if (totalKillCollingCop >= R_ACH_KILL_CALLING_COP)
                        {
                            UnlockAchievement(ach);                            
                        }
                        break;
                    case Achievement.ACH_KILL_VEGAS_THIEVES:
                        if (totalKillVegasThieves >= R_ACH_KILL_VEGAS_THIEVES)
                        {
                            UnlockAchievement(ach);                            
                        }
                        break;
                    case Achievement.ACH_COMPLETE_GAME:
                        if (totalCompleteGame >= R_ACH_COMPLETE_GAME)
                        {
                            UnlockAchievement(ach);
            Controllers.Game.SaveGame.SaveGameController.Instance.GetSaveGameData().OpenCharacter(Npc.NpcStatusData.PlayerTypeE.Policeman);
                        }
                        break;
                    case Achievement.ACH_LOSE_LEVEL_1_ALIVE:
                        if (totalLoseLevel1Alive >= R_ACH_LOSE_LEVEL_1_ALIVE)
                        {
                            UnlockAchievement(ach);                            
                        }
                        break;
                    case Achievement.ACH_COMPLETE_ALL_ACHIEVEMENTS:
                        // The counter is raised by UnlockAchievement's own CompleteAllAchievements
                        // event, and on load it is raised to at least the earned count.
                        if (totalCompleteAllAchievements >= R_ACH_COMPLETE_ALL_ACHIEVEMENTS)
                        {
                            UnlockAchievement(ach);                            
                        }
                        break;
                    case Achievement.ACH_GET_ASS_KICKING_FOR_DANCE:
                        if (totalAssKickingForDance >= R_ACH_GET_ASS_KICKING_FOR_DANCE)
                        {
                            UnlockAchievement(ach);                            
                        }
                        break;
                    case Achievement.ACH_KILL_30_STUNNED:
                        if (totalKillStuned >= R_ACH_KILL_30_STUNNED)
                        {
                            UnlockAchievement(ach);                            
                        }
                        break;
                    case Achievement.ACH_KILL_50_WITH_HORSE:
                        if (totalKillWithHorse >= R_ACH_KILL_50_WITH_HORSE)
                        {
                            UnlockAchievement(ach);                            
                        }
                        break;
                    case Achievement.ACH_COMPLETE_LEVEL_IN_3_MIN:
                        if (totalCompleteLevelIn3Min >= R_ACH_COMPLETE_LEVEL_IN_3_MIN)
                        {
                            UnlockAchievement(ach);                            
                        }
                        break;
                    case Achievement.ACH_KILL_10_PEOPLE_WITH_CAR:
                        if (totalKill10PeopleWithOneCar >= R_ACH_KILL_10_PEOPLE_WITH_CAR)
                        {
                            UnlockAchievement(ach);                            
                        }
                        break;
                    case Achievement.ACH_POISON_100_PEOPLE:
                        if (totalPoison >= R_ACH_POISON_100_PEOPLE)
                        {
                            UnlockAchievement(ach);                            
                        }
                        break;
                    case Achievement.ACH_COMPLETE_LEVEL_WITH_FBI:
                        if (totalCompleteLevelWithFBI >= R_ACH_COMPLETE_LEVEL_WITH_FBI)
                        {
                            UnlockAchievement(ach);                            
                        }
                        break;
                    case Achievement.ACH_KILL_20_PEOPLE_WITHOUT_ALARM:
                        if (totalKillWithoutAlarm >= R_ACH_KILL_20_PEOPLE_WITHOUT_ALARM)
                        {
                            UnlockAchievement(ach);
                        }
                        break;
                    case Achievement.ACH_COMPLETE_LEVEL_WITHOUT_FOUND_BODY:
                        if (totalCompleteLevelWithoutAlarm >= R_ACH_COMPLETE_LEVEL_WITHOUT_FOUND_BODY)
                        {
                            UnlockAchievement(ach);
            Controllers.Game.SaveGame.SaveGameController.Instance.GetSaveGameData().OpenCharacter(Npc.NpcStatusData.PlayerTypeE.Ninja);
                        }
                        break;
                    case Achievement.ACH_COMPLETE_VAN_KILLER_LEVEL:
                        if (totalCompleteLevelVanKiller >= R_ACH_COMPLETE_LEVEL_VAN_KILLER)
                        {
                            UnlockAchievement(ach);
            Controllers.Game.SaveGame.SaveGameController.Instance.GetSaveGameData().OpenCharacter(Npc.NpcStatusData.PlayerTypeE.Hellsing);
                        }
                        break;                    
                }
            }

			//store stats
			if (m_bStoreStats)
			{				
				// Writes the 26 counters under the same stat names that OnUserStatsReceived reads,
				// so a name that differs between the two places would load and save different
				// stats. SetStat only changes Steam's local copy; StoreStats below uploads it.
				SteamUserStats.SetStat("NumGames", totalGames);
                SteamUserStats.SetStat("NumKills", totalKills);
                SteamUserStats.SetStat("NumUseTraps", totalUseTraps);
                SteamUserStats.SetStat("NumHideBody", totalHideBodies);
                SteamUserStats.SetStat("NumPassLevelWithoutTraps", totalPassedLevelWithoutTraps);
                SteamUserStats.SetStat("NumKill5PeopleInRow", totalKill5InRow);
                SteamUserStats.SetStat("NumKill10PeopleInRow", totalKill10InRow);
                SteamUserStats.SetStat("NumKill15PeopleInRow", totalKill15InRow);
                SteamUserStats.SetStat("NumEscapeFromCop", totalEscapeFromCop);
                SteamUserStats.SetStat("NumDie", totalDie);
                SteamUserStats.SetStat("NumKillCallingCop", totalKillCollingCop);
                SteamUserStats.SetStat("NumKillVegasThieves", totalKillVegasThieves);
                SteamUserStats.SetStat("NumCompleteGame", totalCompleteGame);
                SteamUserStats.SetStat("NumLoseLevel1Alive", totalLoseLevel1Alive);
                SteamUserStats.SetStat("NumCompleteAllAchievements", totalCompleteAllAchievements);
                SteamUserStats.SetStat("NumGetAssKickForDance", totalAssKickingForDance);
                SteamUserStats.SetStat("NumKillStunned", totalKillStuned);
                SteamUserStats.SetStat("NumKillWithHorse", totalKillWithHorse);
                SteamUserStats.SetStat("NumCompleteLevelIn3Min", totalCompleteLevelIn3Min);
                SteamUserStats.SetStat("NumKill10PeopleWithCar", totalKill10PeopleWithOneCar);
                SteamUserStats.SetStat("NumPoisonPeople", totalPoison);
                SteamUserStats.SetStat("NumCompleteLevelWithFBI", totalCompleteLevelWithFBI);
                SteamUserStats.SetStat("NumKill20PeopleWithoutAlarm", totalKillWithoutAlarm);
                SteamUserStats.SetStat("NumCompleteLevelWithoutFoundBody", totalCompleteLevelWithoutAlarm);
                SteamUserStats.SetStat("NumEscapeCop5TimesInLevel", totalEscapeFromCop5Times);
                SteamUserStats.SetStat("NumCompleteVanKillerLevel", totalCompleteLevelVanKiller);

				// A true result only means the upload was sent; the server's verdict arrives later
				// through OnUserStatsStored.
				bool bSuccess = SteamUserStats.StoreStats();
				// If this failed, we never sent anything to the server, try
				// again later.
				m_bStoreStats = !bSuccess;
			}
		}

		//-----------------------------------------------------------------------------
		// Purpose: Accumulate distance traveled
		//-----------------------------------------------------------------------------
		public void AddDistanceTraveled(float flDistance)
		{
			// Adds to the running distance; no bound or sign check is applied, so a negative value
			// lowers the total.
			m_flGameFeetTraveled += flDistance;
		}
		//-----------------------------------------------------------------------------
		// Purpose: Game state has changed
		//-----------------------------------------------------------------------------
		public void OnGameStateChange(EClientGameState eNewState)
		{
			Debug.Log("OnGameStateChange valid=" + m_bStatsValid + " eNewState=" + eNewState);
			// Events that arrive before Steam's values are loaded are dropped, since
			// OnUserStatsReceived would overwrite any count made earlier.
			if (!m_bStatsValid)
				return;

            // Each case raises exactly one counter by one; thresholds are checked later, in the
            // next Update.
            switch (eNewState)
            {
                case EClientGameState.PlayGame:
                    totalGames++;
                    
                    break;
                case EClientGameState.Kill:
                    totalKills++;
                    break;
                case EClientGameState.UseTrap:
                    totalUseTraps++;
                    break;
                case EClientGameState.HideBody:
                    totalHideBodies++;
                    break;
                case EClientGameState.PassLevelWithoutTraps:
                    totalPassedLevelWithoutTraps++;
                    break;
                case EClientGameState.Kill5PeopleInRow:
                    totalKill5InRow++;
                    break;
                case EClientGameState.Kill10PeopleInRow:
                    totalKill10InRow++;
                    break;
                case EClientGameState.Kill15PeopleInRow:
                    totalKill15InRow++;
                    break;
                case EClientGameState.EscapeFromCop:
                    totalEscapeFromCop++;
                    break;
                case EClientGameState.Die:
                    totalDie++;
                    break;
                case EClientGameState.KillCallingCop:
                    totalKillCollingCop++;
                    break;
                case EClientGameState.KillVegasThieves:
                    totalKillVegasThieves++;                    
                    break;
                case EClientGameState.CompleteGame:
                    totalCompleteGame++;                    
                    break;
                case EClientGameState.LoseLevelWith1Alive:
                    totalLoseLevel1Alive++;
                    break;
                case EClientGameState.CompleteAllAchievements:
                    totalCompleteAllAchievements++;
                    break;
                case EClientGameState.GetAssKickingForDance:
                    totalAssKickingForDance++;
                    break;
                case EClientGameState.KillStuned:
                    totalKillStuned++;
                    break;
                case EClientGameState.KillWithHorse:
                    totalKillWithHorse++;
                    break;
                case EClientGameState.CompleteLevelIn3Min:
                    totalCompleteLevelIn3Min++;
                    break;
                case EClientGameState.Kill10PeopleWithCar:
                    totalKill10PeopleWithOneCar++;
                    break;
                case EClientGameState.Poison:
                    totalPoison++;                    
                    break;
                case EClientGameState.CompleteLevelWithFBI:
                    totalCompleteLevelWithFBI++;                    
                    break;
                case EClientGameState.KillWithoutAlarm:
                    totalKillWithoutAlarm++;                    
                    break;
                case EClientGameState.CompleteLevelWithoutAlarm:
                    totalCompleteLevelWithoutAlarm++;
                    break;
                case EClientGameState.EscapeCop5Times:
                    totalEscapeFromCop5Times++;                    
                    break;
                case EClientGameState.CompleteLevelVanKiller:
                    totalCompleteLevelVanKiller++;
                    break;
            }

            // Set for every event that passes the validity check, including ones with no matching
            // case, so the next Update uploads all counters.
            m_bStoreStats = true;			
		}

        //-----------------------------------------------------------------------------
        // Purpose: Unlock this achievement
        //-----------------------------------------------------------------------------
        private void UnlockAchievement(Achievement_t achievement)
        {
            Debug.Log("UnlockAchievement " + achievement.m_eAchievementID.ToString());
            // Set before the Steam call, so Update skips this entry from now on whatever
            // SetAchievement does.
            achievement.m_bAchieved = true;

            // mark it down
            SteamUserStats.SetAchievement(achievement.m_eAchievementID.ToString());
            // Routed through OnGameStateChange so that every unlock, including
            // ACH_COMPLETE_ALL_ACHIEVEMENTS itself, raises totalCompleteAllAchievements, the
            // counter behind that achievement.
            OnGameStateChange(EClientGameState.CompleteAllAchievements);

            // Reports the achievement to the analytics controller under its enum name.
            GameAnalyticsController.CompleteAchievementEvent(achievement.m_eAchievementID.ToString());

            // Store stats end of frame
            m_bStoreStats = true;
        }

		//-----------------------------------------------------------------------------
		// Purpose: We have stats data from Steam. It is authoritative, so update
		//			our data with those results now.
		//-----------------------------------------------------------------------------
		private void OnUserStatsReceived(UserStatsReceived_t pCallback)
		{
            // Called by Steam with the answer to RequestCurrentStats, and directly by
            // OnUserStatsStored with a made-up OK result. In both cases Steam's values replace the
            // local earned flags and counters.
            Debug.Log("OnUserStatsReceived" + SteamManager.Initialized);
			if (!SteamManager.Initialized)
				return;

			// we may get callbacks for other games' stats arriving, ignore them
			if ((ulong)m_GameID == pCallback.m_nGameID)
			{
				// Only an OK result loads data. Any other result leaves m_bStatsValid as it was,
				// so an earlier valid load stays in effect, and with no valid load yet Update
				// keeps waiting.
				if (EResult.k_EResultOK == pCallback.m_eResult)
				{
					// From here on Update runs its threshold checks and OnGameStateChange counts
					// events.
					m_bStatsValid = true;

					// load achievements
					totalAchevements = 0;
					// Refreshes each entry from Steam. When GetAchievement returns false, which
					// the warning below links to an achievement not registered for the app, the
					// display text, the count and the character check are skipped for that entry.
					foreach (Achievement_t ach in m_Achievements)
					{
						// The out argument writes Steam's earned state straight into the entry,
						// replacing any local flag.
						bool ret = SteamUserStats.GetAchievement(ach.m_eAchievementID.ToString(), out ach.m_bAchieved);
						if (ret)
						{
                            // Replaces the constructor's text, including the empty placeholders,
                            // with the name and description Steam holds for the achievement.
                            ach.m_strName = SteamUserStats.GetAchievementDisplayAttribute(ach.m_eAchievementID.ToString(), "name");
                            ach.m_strDescription = SteamUserStats.GetAchievementDisplayAttribute(ach.m_eAchievementID.ToString(), "desc");
                            if (ach.m_bAchieved)
                            {
                                // Counted afresh on each load, so a reload through
                                // OnUserStatsStored does not add them again.
                                totalAchevements++;                                
                            }                            
                            // Opens the matching character in the save data for achievements
                            // earned on an earlier run, covering saves that do not have that
                            // character yet.
                            CheckOpenCharacterAndCompleteAchievement(ach);
						}
						else
						{
							Debug.LogWarning("SteamUserStats.GetAchievement failed for Achievement " + ach.m_eAchievementID + "\nIs it registered in the Steam Partner site?");
						}
					}                    

                    // Reads every counter back from Steam, replacing any local increments that the
                    // server has not yet accepted.
                    SteamUserStats.GetStat("NumGames", out totalGames);
                    SteamUserStats.GetStat("NumKills", out totalKills);
                    SteamUserStats.GetStat("NumUseTraps", out totalUseTraps);
                    SteamUserStats.GetStat("NumHideBody", out totalHideBodies);
                    SteamUserStats.GetStat("NumPassLevelWithoutTraps", out totalPassedLevelWithoutTraps);
                    SteamUserStats.GetStat("NumKill5PeopleInRow", out totalKill5InRow);
                    SteamUserStats.GetStat("NumKill10PeopleInRow", out totalKill10InRow);
                    SteamUserStats.GetStat("NumKill15PeopleInRow", out totalKill15InRow);
                    SteamUserStats.GetStat("NumEscapeFromCop", out totalEscapeFromCop);
                    SteamUserStats.GetStat("NumDie", out totalDie);
                    SteamUserStats.GetStat("NumKillCallingCop", out totalKillCollingCop);
                    SteamUserStats.GetStat("NumKillVegasThieves", out totalKillVegasThieves);
                    SteamUserStats.GetStat("NumCompleteGame", out totalCompleteGame);
                    SteamUserStats.GetStat("NumLoseLevel1Alive", out totalLoseLevel1Alive);
                    SteamUserStats.GetStat("NumCompleteAllAchievements", out totalCompleteAllAchievements);
                    SteamUserStats.GetStat("NumGetAssKickForDance", out totalAssKickingForDance);
                    SteamUserStats.GetStat("NumKillStunned", out totalKillStuned);
                    SteamUserStats.GetStat("NumKillWithHorse", out totalKillWithHorse);
                    SteamUserStats.GetStat("NumCompleteLevelIn3Min", out totalCompleteLevelIn3Min);
                    SteamUserStats.GetStat("NumKill10PeopleWithCar", out totalKill10PeopleWithOneCar);
                    SteamUserStats.GetStat("NumPoisonPeople", out totalPoison);
                    SteamUserStats.GetStat("NumCompleteLevelWithFBI", out totalCompleteLevelWithFBI);
                    SteamUserStats.GetStat("NumKill20PeopleWithoutAlarm", out totalKillWithoutAlarm);
                    SteamUserStats.GetStat("NumCompleteLevelWithoutFoundBody", out totalCompleteLevelWithoutAlarm);
                    SteamUserStats.GetStat("NumEscapeCop5TimesInLevel", out totalEscapeFromCop5Times);
                    SteamUserStats.GetStat("NumCompleteVanKillerLevel", out totalCompleteLevelVanKiller);                    

                    // Keeps the unlock counter at least equal to the number of achievements Steam
                    // reports as earned. Example: a stat of 20 with 22 earned sets the counter to
                    // 22 and flags a store, so Update uploads it next frame. A counter already
                    // above the earned count is left as is.
                    if (totalCompleteAllAchievements < totalAchevements)
                    {
                        totalCompleteAllAchievements = totalAchevements;
                        m_bStoreStats = true;
                    }
                    // Tells the AchievementController that Steam data is loaded. This runs on
                    // every successful load, including the reload after an InvalidParam store.
                    AchievementController.Instance.SetInitAchievements = true;
				}
				else
				{
					// Update issues no new request after a failed result, because
					// m_bRequestedStats is already true; only re-enabling the component resets it.
					Debug.Log("RequestStats - failed, " + pCallback.m_eResult);
				}
			}
		}

		//-----------------------------------------------------------------------------
		// Purpose: Our stats data was stored!
		//-----------------------------------------------------------------------------
		private void OnUserStatsStored(UserStatsStored_t pCallback)
		{
			// we may get callbacks for other games' stats arriving, ignore them
			if ((ulong)m_GameID == pCallback.m_nGameID)
			{
				// A successful store needs no local action. Result codes other than OK and
				// InvalidParam are ignored, and since m_bStoreStats was cleared when StoreStats
				// returned true, nothing is resent until another event or unlock sets it.
				if (EResult.k_EResultOK == pCallback.m_eResult)
				{
				}
				else if (EResult.k_EResultInvalidParam == pCallback.m_eResult)
				{
					// One or more stats we set broke a constraint. They've been reverted,
					// and we should re-iterate the values now to keep in sync.
					// Fake up a callback here so that we re-load the values.
                    UserStatsReceived_t callback = new UserStatsReceived_t();
                    // The made-up callback carries this app's ID and an OK result, so
                    // OnUserStatsReceived passes both of its checks and reloads everything,
                    // including the earned flags and totalAchevements.
                    callback.m_eResult = EResult.k_EResultOK;
                    callback.m_nGameID = (ulong)m_GameID;
					OnUserStatsReceived(callback);
				}
			}
		}

		//-----------------------------------------------------------------------------
		// Purpose: An achievement was stored
		//-----------------------------------------------------------------------------
		private void OnAchievementStored(UserAchievementStored_t pCallback)
		{
			// we may get callbacks for other games' stats arriving, ignore them
			if ((ulong)m_GameID == pCallback.m_nGameID)
			{
				// Steam marks a full unlock with a zero maximum progress. A nonzero maximum is a
				// progress notification, logged with its current and maximum values.
				if (0 == pCallback.m_nMaxProgress)
				{
					Debug.Log("Achievement '" + pCallback.m_rgchAchievementName + "' unlocked!");
				}
				else
				{
					Debug.Log("Achievement '" + pCallback.m_rgchAchievementName + "' progress callback, (" + pCallback.m_nCurProgress + "," + pCallback.m_nMaxProgress + ")");
				}
			}
		}

        //-----------------------------------------------------------------------------
        // Purpose: Display the user's stats and achievements
        //-----------------------------------------------------------------------------
        public void Render()
        {
            // Draws only a notice when Steam is not initialized, and nothing otherwise. GUILayout
            // calls are valid only during Unity's OnGUI pass, so this must be called from there.
            if (!SteamManager.Initialized)
            {
                GUILayout.Label("Steamworks not Initialized");
                return;
            }
        }

        /// <summary>
        /// Returns the isInit field; callers can also read it directly, since it is public.
        /// </summary>
        public bool IsInit()
        {
            return isInit;
        }

        /// <summary>
        /// Acts only on achievements already flagged as earned, and only five of them map to a
        /// character. A character is opened only when save data exists and it is not open yet, so
        /// running this on every load never opens one twice.
        /// </summary>
        private void CheckOpenCharacterAndCompleteAchievement(Achievement_t ach)
        {
            // Unearned achievements change nothing here; their character is opened by Update at
            // the moment of unlock.
            if (!ach.m_bAchieved)
            {
                return;
            }
            switch (ach.m_eAchievementID)
            {
                case Achievement.ACH_COMPLETE_GAME:
                    // GetSaveGameData is reached only when SaveGameDataExists returns true, and
                    // OpenCharacter only when the character is not yet open; the four cases below
                    // follow the same pattern.
                    if (Controllers.Game.SaveGame.SaveGameController.Instance.SaveGameDataExists() &&
                        !Controllers.Game.SaveGame.SaveGameController.Instance.GetSaveGameData().IsOpenCharacter(Npc.NpcStatusData.PlayerTypeE.Policeman))
                    {
                        Controllers.Game.SaveGame.SaveGameController.Instance.GetSaveGameData().OpenCharacter(Npc.NpcStatusData.PlayerTypeE.Policeman);
                    }
                    break;
                case Achievement.ACH_COMPLETE_LEVEL_WITHOUT_FOUND_BODY:
                    if (Controllers.Game.SaveGame.SaveGameController.Instance.SaveGameDataExists() &&
                        !Controllers.Game.SaveGame.SaveGameController.Instance.GetSaveGameData().IsOpenCharacter(Npc.NpcStatusData.PlayerTypeE.Ninja))
                    {
                        Controllers.Game.SaveGame.SaveGameController.Instance.GetSaveGameData().OpenCharacter(Npc.NpcStatusData.PlayerTypeE.Ninja);
                    }
                    break;
                case Achievement.ACH_ESCAPE_COP_5_TIMES:
                    if (Controllers.Game.SaveGame.SaveGameController.Instance.SaveGameDataExists() &&
                        !Controllers.Game.SaveGame.SaveGameController.Instance.GetSaveGameData().IsOpenCharacter(Npc.NpcStatusData.PlayerTypeE.Girl))
                    {
                        Controllers.Game.SaveGame.SaveGameController.Instance.GetSaveGameData().OpenCharacter(Npc.NpcStatusData.PlayerTypeE.Girl);
                    }
                    break;
                case Achievement.ACH_KILL_15_PEOPLE_IN_ROW:
                    if (Controllers.Game.SaveGame.SaveGameController.Instance.SaveGameDataExists() &&
                        !Controllers.Game.SaveGame.SaveGameController.Instance.GetSaveGameData().IsOpenCharacter(Npc.NpcStatusData.PlayerTypeE.Woodman))
                    {
                        Controllers.Game.SaveGame.SaveGameController.Instance.GetSaveGameData().OpenCharacter(Npc.NpcStatusData.PlayerTypeE.Woodman);
                    }
                    break;
                case Achievement.ACH_COMPLETE_VAN_KILLER_LEVEL:
                    if (Controllers.Game.SaveGame.SaveGameController.Instance.SaveGameDataExists() &&
                        !Controllers.Game.SaveGame.SaveGameController.Instance.GetSaveGameData().IsOpenCharacter(Npc.NpcStatusData.PlayerTypeE.Hellsing))
                    {
                        Controllers.Game.SaveGame.SaveGameController.Instance.GetSaveGameData().OpenCharacter(Npc.NpcStatusData.PlayerTypeE.Hellsing);
                    }
                    break;
            }
        }
	}
}
