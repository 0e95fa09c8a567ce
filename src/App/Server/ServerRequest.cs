/*
 * Builds game-server requests, queues them and checks each reply. Each public static method names
 * a server action, attaches its parameters and a response callback, then hands the request to
 * SendRequest. SendRequest stamps the shared identity fields (uid, oauth, udid, sid) and a running
 * query id on it, then queues it on the TurnRequest created in Init. Init must run before any
 * request, or requests are dropped. Replies come back through the success callbacks, which all
 * pass the raw text to CheckData; it verifies a signature, stops on server-reported failures and
 * routes each known section of the reply to an AppData handler, while transport errors go to
 * ErrorResponse.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using App.Data;
using App.Errors;
using Assets.Scripts.Config;
using MiniJSON;
using UnityEngine;
using Hashtable = System.Collections.Hashtable;
using Object = System.Object;

namespace App.Server
{
	/// <summary>
	/// Singleton: the private constructor and static instance mean all state below is shared by
	/// every caller through Instance.
	/// </summary>
	public class ServerRequest
	{
		private static readonly ServerRequest instance = new ServerRequest();
		/// <summary>
		/// Cleared when a load-style request is queued and set back to true by LoginResponse,
		/// GetTemplatesResponse or FirstRequestResponse after the reply is checked, so callers can
		/// poll it to wait for that reply; UniversalResponse never touches it.
		/// </summary>
		public static bool CompleteLoadRequest = false;
		/// <summary>
		/// Set only by Init; until then SendRequest discards every request without calling its
		/// callback.
		/// </summary>
		private bool _isInit;
		/// <summary>
		/// Identity values added to every outgoing request; they start empty, and an empty _uid
		/// changes which key CheckData uses for the signature check.
		/// </summary>
		private string _uid = string.Empty, _oauth = string.Empty, _udid = string.Empty;
		private TurnRequest _turn;
		/// <summary>
		/// Sent as "sid"; keeps this default until SetSessionId replaces it.
		/// </summary>
		private string _sid="session_id";
		/// <summary>
		/// Query counter: each queued request gets the current value and it then goes up by one, so
		/// the first request carries Qid 0, the next 1, and so on; nothing here resets it.
		/// </summary>
		private int _qid;

		public static ServerRequest Instance
		{
			get { return instance; }
		}

		private ServerRequest() {}

        /// <summary>
        /// Must run before any request: it creates the TurnRequest bound to the configured
        /// application server, registers ErrorResponse for failed transfers and stores the device
        /// id. Calling it again replaces the queue object.
        /// </summary>
        public static void Init(string udid)
        {
            Instance._turn = new TurnRequest(Config.ApplicationServer);
            Instance._isInit = true;
            Instance._turn.SetErrorResponse(ErrorResponse);
            Instance._udid = udid;
        }

        /// <summary>
        /// Only sets fields that SendRequest reads when a request is queued, so it can run before
        /// or after Init.
        /// </summary>
        public static void InitUser(string uid, string oauth)
		{
			Instance._uid = uid;
			Instance._oauth = oauth;
            Debug.Log("InitUser: " + uid);

        }

		public void SetSessionId(string sid)
		{
			_sid = sid;
		}

		/// <summary>
		/// Every request passes through here. The four identity fields are added under fixed keys,
		/// then Qid and Uid are set on the request object itself. The counter is read before it is
		/// incremented, so Qid equals the number of requests queued before this one.
		/// </summary>
		private void SendRequest(Request request)
		{
			// Not initialized: the request is discarded silently, so its callback never runs and a
			// CompleteLoadRequest cleared by the caller stays false.
			if (!_isInit)
			{
				return;
			}
			request.AddData("uid", Instance._uid);
			request.AddData("oauth", Instance._oauth);
			request.AddData("udid", Instance._udid);
			request.AddData("sid", Instance._sid);
		    request.Qid = _qid;
		    request.Uid = _uid;

            _qid++;
            _turn.Add(request);
		}

		/// <summary>
		/// Sends an empty referrer and "0" as the referring user id. CompleteLoadRequest is cleared
		/// after queueing and set back by LoginResponse once the reply is checked.
		/// </summary>
		public static void Login()
		{
			var req = new Request("login", LoginResponse);
			req.AddData("referrer", string.Empty);
			req.AddData("ref_user_id", "0");
			Instance.SendRequest(req);
            CompleteLoadRequest = false;
		}

        /// <summary>
        /// The session and points actions from here to GeneratePointCoin all reuse LoginResponse,
        /// so each of them also clears CompleteLoadRequest and has it set again when its reply is
        /// checked.
        /// </summary>
        public static void StartTwitchSession()
        {
            Debug.Log("StartTwitchSession");
            var req = new Request("startTwitchSession", LoginResponse);
            Instance.SendRequest(req);
            CompleteLoadRequest = false;
        }

        public static void CloseTwitchSession()
        {
         
            var req = new Request("closeTwitchSession", LoginResponse);
            Instance.SendRequest(req);
            CompleteLoadRequest = false;
        }

        public static void UpdateTwitchSession()
        {
         
            var req = new Request("updateTwitchSession", LoginResponse);
            Instance.SendRequest(req);
            CompleteLoadRequest = false;
        }

        /// <summary>
        /// The user list goes out as the Hashtable it is given, alongside the count.
        /// </summary>
        public static void AddPointsToUserList(Hashtable userList,int count)
        {
            
            var req = new Request("addPointsToUserList", LoginResponse);
            req.AddData("targetUserList", userList);
            req.AddData("count", count);
            Instance.SendRequest(req);
            CompleteLoadRequest = false;
        }
        public static void AddPointsToExistedUser(string uid)
        {

            var req = new Request("addPointsToExistedUser", LoginResponse);
            req.AddData("targetUser", uid);

            Instance.SendRequest(req);
            CompleteLoadRequest = false;
        }
        public static void SetMaxCharacterCount(int count)
        {

            var req = new Request("setMaxCharacterCount", LoginResponse);
            req.AddData("count", count);
            Instance.SendRequest(req);
            CompleteLoadRequest = false;
        }
        public static void DecreaseNamedCharacterCount(string name)
        {
            var req = new Request("decreaseNamedCharacterCount", LoginResponse);
            req.AddData("name", name);
            Instance.SendRequest(req);
            CompleteLoadRequest = false;
        }
        public static void MakeBribe()
        {

            var req = new Request("makeBribe", LoginResponse);
            Instance.SendRequest(req);
            CompleteLoadRequest = false;
        }
        public static void GeneratePointCoin(int pointCoinId)
        {

            var req = new Request("generatePointCoinToPick", LoginResponse);
            req.AddData("pointCoinId", pointCoinId);
            Instance.SendRequest(req);
            CompleteLoadRequest = false;
        }


		/// <summary>
		/// GetTemplates and FirstRequest follow the same flag pattern as Login; their callbacks do
		/// the same work as LoginResponse.
		/// </summary>
		public static void GetTemplates()
		{
			var req = new Request("getTemplateList", GetTemplatesResponse);
			Instance.SendRequest(req);
			CompleteLoadRequest = false;
		}

        public static void FirstRequest()
        {
            var req = new Request("firstLoad", FirstRequestResponse);
            Instance.SendRequest(req);
            CompleteLoadRequest = false;
        }

		/// <summary>
		/// From here on requests use UniversalResponse, which checks the reply but leaves
		/// CompleteLoadRequest as it is.
		/// </summary>
		public static void BuyShopItem(int tid, int count)
		{
			var req = new Request("buyItem", UniversalResponse);
			req.AddData("lot_id", tid);
			req.AddData("count", count);
			Instance.SendRequest(req);
		}

        public static void UpdateCharacterArmor(Object armor)
        {
            var req = new Request("updateCharacterArmor", UniversalResponse);
            req.AddData("armor", armor);
            Instance.SendRequest(req);
        }

        public static void UpdateCharacterStats(int pointsAttack, int pointsDefense, int pointsStamina, int pointsEnergy)
        {
            var req = new Request("updateCharacterStats", UniversalResponse);
            req.AddData("attack_inc", pointsAttack);
            req.AddData("defense_inc", pointsDefense);
            req.AddData("stamina_inc", pointsStamina);
            req.AddData("energy_inc", pointsEnergy);
            Instance.SendRequest(req);
        }

        /// <summary>
        /// Skill ids are sent as a dictionary keyed by list position as text, e.g. the list [5, 9]
        /// becomes {"0": 5, "1": 9}; an empty list sends an empty dictionary.
        /// </summary>
        public static void LearnCharacterSkill(int characterId, List<int> skillIds)
        {
            var req = new Request("learnCharacterSkill", UniversalResponse);
            var skillsDict = new Dictionary<string, object>();
            int pos = 0;
            foreach (var skillId in skillIds)
            {
                skillsDict.Add(pos.ToString(),skillId);
                pos++;
            }
            req.AddData("character_guid", characterId);
            req.AddData("skill_ids", skillsDict);
            Instance.SendRequest(req);
        }

	    /// <summary>
	    /// The selected team goes under current_character_array and the two sides' state under
	    /// user_character_info and npc_character_info, keyed by int.
	    /// </summary>
	    public static void StartMissionCombat(int missionId, Dictionary<string, string> data,
	        Dictionary<int, object> characterHealth, Dictionary<int, object> enemiesHealth)
	    {
            var req = new Request("startNPCCombat", UniversalResponse);
            req.AddData("mission_id", missionId);
            req.AddData("current_character_array", data);
            req.AddData("user_character_info", characterHealth);
            req.AddData("npc_character_info", enemiesHealth);
            Instance.SendRequest(req);
	    }

	    /// <summary>
	    /// victory is encoded as 1 or 0, e.g. a win sends 1; damage and health go as string-keyed
	    /// dictionaries.
	    /// </summary>
	    public static void FinishMissionCombat(int missionId, bool isVictory, int time,
	        Dictionary<string, string> damage, Dictionary<string, string> health)
	    {
	        var req = new Request("finishNPCCombat", UniversalResponse);
	        req.AddData("mission_id", missionId);
	        req.AddData("victory", isVictory ? 1 : 0);
            req.AddData("combat_time", time);
	        req.AddData("character_damage_array", damage);
            req.AddData("character_health_array", health);
            Instance.SendRequest(req);
        }
        /// <summary>
        /// Also sends the invited friends map; SendBossCombatRequest and JoinBossCombat reuse the
        /// same friends key together with a combat id.
        /// </summary>
        public static void StartBossCombat(int missionId, Dictionary<string, string> characterArray,Dictionary<int, object> characterHealth, Dictionary<string, string> friends)
        {
            var req = new Request("startBossCombat", UniversalResponse);
            req.AddData("mission_id", missionId);
            req.AddData("current_character_array", characterArray);
            req.AddData("user_character_info", characterHealth);
            req.AddData("friends", friends);
            Instance.SendRequest(req);
        }
        public static void SendBossCombatRequest(int combatId, Dictionary<string, string> friends)
        {
            var req = new Request("sendBossCombatRequest", UniversalResponse);
            req.AddData("combat_id", combatId);
            req.AddData("friends", friends);
            Instance.SendRequest(req);
        }


        public static void JoinBossCombat(int missionId, int combatId, Dictionary<string, string> characterArray,
            Dictionary<int, object> characterHealth, Dictionary<string, string> friends)
        {
            var req = new Request("joinBossCombat", UniversalResponse);
            req.AddData("mission_id", missionId);
            req.AddData("combat_id", combatId);
            req.AddData("current_character_array", characterArray);
            req.AddData("user_character_info", characterHealth);
            req.AddData("friends", friends);
            Instance.SendRequest(req);
        }

        public static void ReturnBossCombat(int id)
        {
            var req = new Request("returnBossCombat", UniversalResponse);
            req.AddData("combat_id", id);
            Instance.SendRequest(req);   
        }

        public static void StartCombat(int pointId, int enemyUid, int enemyCharacterGuid)
        {
            var req = new Request("startCombat", UniversalResponse);
            req.AddData("point_id", pointId);
            req.AddData("enemy_uid", enemyUid);
            req.AddData("enemy_character_guid", enemyCharacterGuid);
            Instance.SendRequest(req);
        }

	     /// <summary>
	     /// Targets an enemy by string uid and, like mission combat, puts the enemy side under
	     /// npc_character_info.
	     /// </summary>
	     public static void StartPvpCombat(string enemyUid, Dictionary<string, string> data,
	        Dictionary<int, object> characterHealth, Dictionary<int, object> enemiesHealth)
	    {
            var req = new Request("startPVPCombat", UniversalResponse);
            req.AddData("enemy_uid", enemyUid);
            req.AddData("current_character_array", data);
            req.AddData("user_character_info", characterHealth);
            req.AddData("npc_character_info", enemiesHealth);
            Instance.SendRequest(req);
	    }

	    public static void FinishPvpCombat(bool isVictory, int time,
	        Dictionary<string, string> damage, Dictionary<string, string> health)
	    {
	        var req = new Request("finishPVPCombat", UniversalResponse);
	        req.AddData("victory", isVictory ? 1 : 0);
            req.AddData("combat_time", time);
	        req.AddData("character_damage_array", damage);
            req.AddData("character_health_array", health);
            Instance.SendRequest(req);
        }

        public static void CheckLastMessage(int lastId)
        {
            var req = new Request("checkLastMessage", UniversalResponse);
            req.AddData("last_message_id", lastId);
            Instance.SendRequest(req);
        }

        public static void CompleteTutorial()
        {
            var req = new Request("completeTutorial", UniversalResponse);
            Instance.SendRequest(req);
        }

        public static void CreateCharacter(int characterTid)
	    {
	        var req = new Request("createNewCharacter", UniversalResponse);
	        req.AddData("character_tid", characterTid);
	        Instance.SendRequest(req);
        }

        /// <summary>
        /// Only currency 1 maps to "gold"; any other value, e.g. 2 or 0, sends "donate".
        /// </summary>
        public static void BuyNewCharacter(int characterTid, int currency)
        {
            var req = new Request("buyNewCharacter", UniversalResponse);
            req.AddData("character_tid", characterTid);
            req.AddData("currency", currency == 1 ? "gold" : "donate");
            Instance.SendRequest(req);
        }

        public static void CheckCompleteQuest(int questId)
	    {
	        var req = new Request("checkCompleteQuest", UniversalResponse);
	        req.AddData("quest_tid", questId);
	        Instance.SendRequest(req);
        }

        public static void SetQuestShowed(int questId)
        {
            var req = new Request("updateQuestShow", UniversalResponse);
            req.AddData("quest_tid", questId);
            Instance.SendRequest(req);
        }

	    /// <summary>
	    /// Sends the trigger type and value as strings plus the integer amount to add.
	    /// </summary>
	    public static void UpdateUserTask(string type,string value,int addValue)
	    {
	        var req = new Request("updateUserTask", UniversalResponse);
            req.AddData("trigger_type", type);
            req.AddData("trigger_value", value);
            req.AddData("value", addValue);
	        Instance.SendRequest(req);
        }

        /// <summary>
        /// Sends the restartGame action with no parameters beyond the identity fields.
        /// </summary>
        public static void NullGame()
	    {
	        var req = new Request("restartGame", UniversalResponse);
	        Instance.SendRequest(req);
	    }

	    public static void SaveTeam(Dictionary<string, string> data)
	    {
	        var req = new Request("setCurrentCharacterArray", UniversalResponse);
	        req.AddData("current_character_array", data);
            Instance.SendRequest(req);
        }

	    public static void ResetSkills(int id)
	    {
	        var req = new Request("nullCharacterSkillPoints", UniversalResponse);
	        req.AddData("character_guid", id);
            Instance.SendRequest(req);
	    }

	    /// <summary>
	    /// The id goes under the generic key "value", as in AddCurrency below.
	    /// </summary>
	    public static void UpgradeBattleShip(int id)
	    {
	        var req = new Request("upgradeBattleship", UniversalResponse);
	        req.AddData("value", id);
            Instance.SendRequest(req);
	    }

        public static void UseItem(int tid, int count)
        {
            var req = new Request("useItem", UniversalResponse);
            req.AddData("item_tid", tid);
            req.AddData("count", count);
            Instance.SendRequest(req);
        }

        public static void AddCurrency(int id)
        {
            var req = new Request("bankPurchase", UniversalResponse);
            req.AddData("value", id);
            Instance.SendRequest(req);
        }

        public static void RechargeEnergy(int characterId)
        {
            var req = new Request("rechargeCharacter", UniversalResponse);
            req.AddData("character_guid", characterId);
            Instance.SendRequest(req);
        }

	    public static void SaveCombatStatus(Dictionary<int, object> userTeam, Dictionary<int, object> enemyTeam)
	    {
	        var req = new Request("saveHealthCharge", UniversalResponse);
            req.AddData("user_character_info", userTeam);
	        req.AddData("npc_character_info", enemyTeam);
            Instance.SendRequest(req);
	    }

        /// <summary>
        /// user_strike is sent as the strings "1" or "0", unlike the integer victory flag of the
        /// finish methods; the enemy side goes under boss_character_info.
        /// </summary>
        public static void AddStrike(Dictionary<int, int> damageArray, Dictionary<int, object> userTeam, Dictionary<int, object> enemyTeam, bool isUserAttack)
        {
            var req = new Request("addStrike", UniversalResponse);
            req.AddData("damage_array", damageArray);
            req.AddData("user_character_info", userTeam);
            req.AddData("boss_character_info", enemyTeam);
            req.AddData("user_strike", isUserAttack ? "1" : "0");
            Instance.SendRequest(req);
        }

        public static void CompleteBossCombat(int combatId)
        {
            var req = new Request("completeBossCombat", UniversalResponse);
            req.AddData("combat_id", combatId);
            Instance.SendRequest(req);
        }

        /// <summary>
        /// Carries the id of the last chat message the client has, together with the text.
        /// </summary>
        public static void SendChatMessage(int lastChatMessageId,string text)
        {
            var req = new Request("addMessage", UniversalResponse);
            req.AddData("last_chat_message_id", lastChatMessageId);
            req.AddData("message", text);
            Instance.SendRequest(req);
        }

        public static void RefreshBossCombat(int combatId, int lastId)
        {
            var req = new Request("refreshBossCombat", UniversalResponse);
            req.AddData("combat_id", combatId);
            req.AddData("last_chat_message_id", lastId);
            Instance.SendRequest(req);
        }

        public static void FacebookConnect(string uid, string name, string photo, string photoBig)
        {
            var req = new Request("facebookConnect", UniversalResponse);
            req.AddData("facebook_uid", uid);
            req.AddData("facebook_name", name);
            req.AddData("facebook_photo", photo);
            req.AddData("facebook_photo_big", photoBig);
            Instance.SendRequest(req);
        }

        /// <summary>
        /// The three load callbacks cast the reply to string, run CheckData and set
        /// CompleteLoadRequest only after it returns.
        /// </summary>
        private static void LoginResponse(Object obj)
		{
			CheckData((string)obj);
		    CompleteLoadRequest = true;
        }

		private static void GetTemplatesResponse(Object obj)
		{
			CheckData((string)obj);
		    CompleteLoadRequest = true;
		}

	    private static void FirstRequestResponse(Object obj)
	    {
	        CheckData((string)obj);
	        CompleteLoadRequest = true;
	    }

        /// <summary>
        /// Used by most gameplay requests: checks and dispatches the reply without touching
        /// CompleteLoadRequest.
        /// </summary>
        private static void UniversalResponse(Object obj)
        {
            CheckData((string)obj);
        }

		/// <summary>
		/// Registered in Init for failed transfers; the controller's pending callbacks are dropped
		/// without running and it returns to disconnected with no action.
		/// </summary>
		private static void ErrorResponse(Object obj)
		{
		    ServerInteractionController.Reset();
		}

		/// <summary>
		/// A reply is a JSON object whose "response" field holds a second JSON document as text,
		/// signed by "sig". cutdata is that inner document and stays null unless the outer object
		/// parses, has a response and its signature matches; a null cutdata ends in a fatal error
		/// with a fixed message.
		/// </summary>
		private static void CheckData(string serverData)
		{
			bool isValid = true;
			Dictionary<string, object> cutdata = null;
	        Dictionary<string, object> data = Json.Deserialize(serverData) as Dictionary<string, object>;

	        // A reply that is not a JSON object, or lacks "response", leaves isValid true but
	        // cutdata null, so it still reaches the fatal branch at the end.
	        if (data == null || !data.ContainsKey("response"))
	        {
	            isValid = true;
	        }
	        else
	        {
                cutdata = Json.Deserialize(data["response"].ToString()) as Dictionary<string, object>;
                // The signature key is the stored user id; while it is still empty, the uid
                // carried in the reply is used instead, and with neither the empty id is used.
                string verifyUid = instance._uid;
                if (instance._uid == string.Empty && data.ContainsKey("uid"))
                {
                    verifyUid = data["uid"].ToString();
                }
                // The signature is computed over the exact response text and compared as a string
                // with "sig"; any mismatch clears cutdata below.
                bool isInvalid = Protector.GetSignature(data["response"].ToString(), verifyUid) != data["sig"].ToString();
	            if (isInvalid)
	            {
	                isValid = false;
	            }
	        }

	        if (!isValid)
	        {
	            cutdata = null;
	        }

			// Order matters: the two result checks run first and return on failure, so no AppData
			// handler runs for a reply the server marked as failed.
			if (cutdata != null)
			{
				if (cutdata.ContainsKey("response") && cutdata["response"] != null)
				{
					var responseData = (cutdata["response"] as Dictionary<string, object>);

					// response_result is compared with the text "false"; any other value, or a
					// missing response sub-object, lets processing continue.
					if (responseData != null && (string) responseData["response_result"] == "false")
					{
						Error.Fatal((string)responseData["response_error_data"]);
						return;
					}
				}

                // The user session result is checked the same way, after the main response.
                if (cutdata.ContainsKey("user_session_response") && cutdata["user_session_response"] != null)
                {
                    var responseData = (cutdata["user_session_response"] as Dictionary<string, object>);

                    if (responseData != null && (string)responseData["response_result"] == "false")
                    {
                        Error.Fatal((string)responseData["response_error_data"]);
                        return;
                    }
                }

				// Each remaining key is optional and handled on its own, in this fixed order; a
				// key present with a null value is skipped. Several can arrive in one reply, e.g.
				// errors and users together call both handlers.
				if (cutdata.ContainsKey("errors") && cutdata["errors"] != null)
				{
					AppData.HandleErrors(cutdata["errors"]);
				}

		        if (cutdata.ContainsKey("connection") && cutdata["connection"] != null)
		        {
                    AppData.HandleConnectionStatus(cutdata["connection"]);
		        }

                if (cutdata.ContainsKey("users") && cutdata["users"] != null)
                {
                    AppData.UpdateUserList(cutdata["users"]);
                }

		        if (cutdata.ContainsKey("givecharacter") && cutdata["givecharacter"] != null)
		        {
		            AppData.GiveChar(cutdata["givecharacter"]);
		        }

		        if (cutdata.ContainsKey("sayphrase") && cutdata["sayphrase"] != null)
		        {
		            AppData.SayPhrase(cutdata["sayphrase"]);
		        }

		        if (cutdata.ContainsKey("kill") && cutdata["kill"] != null)
		        {
		            AppData.TryKill(cutdata["kill"]);
		        }

		        if (cutdata.ContainsKey("follow") && cutdata["follow"] != null)
		        {
		            AppData.Follow(cutdata["follow"]);
		        }

		        if (cutdata.ContainsKey("dance") && cutdata["dance"] != null)
		        {
		            AppData.Dance(cutdata["dance"]);
		        }

		        if (cutdata.ContainsKey("skin") && cutdata["skin"] != null)
		        {
		            AppData.ChangeNpcSkin(cutdata["skin"]);
		        }

                if (cutdata.ContainsKey("kick") && cutdata["kick"] != null)
		        {
		            AppData.TryKick(cutdata["kick"]);
		        }
                if (cutdata.ContainsKey("killrandom") && cutdata["killrandom"] != null)
                {
                    AppData.KillRandom(cutdata["killrandom"]);
                }
                if (cutdata.ContainsKey("bribe") && cutdata["bribe"] != null)
                {
                    AppData.UpdateBribeData(cutdata["bribe"]);
                }
                if (cutdata.ContainsKey("pointCoinList") && cutdata["pointCoinList"] != null)
                {
                    AppData.UpdatePointCoinListData(cutdata["pointCoinList"]);
                }
                if (cutdata.ContainsKey("movenpc") && cutdata["movenpc"] != null)
                {
                    AppData.MoveNpc(cutdata["movenpc"]);
                }

			}
			else
			{
				// Reached for replies that did not parse, lacked a response or failed the
				// signature check.
				Error.Fatal("Перезагрузитесь пожалуйста!");
			} 
		}
	}
}
