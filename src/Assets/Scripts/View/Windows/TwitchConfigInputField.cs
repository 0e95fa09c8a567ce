/*
 * Keeps the chat integration settings in static fields while a settings form edits them through
 * the static Update methods. Save writes them to GameOptionsController and then persists the
 * options. Because the fields are static, every instance and caller shares one set of pending
 * values, and nothing reaches the options until Save is called.
 */
#region

using Assets.Scripts.Controllers.Game;

using System;
using UnityEngine;
using Assets.Scripts.Controllers.Engine;

#endregion

namespace Assets.Scripts.View.Windows
{ 
    public class TwitchConfigInputField : MonoBehaviour
    {
	    public static bool TwitchEnable;
	    public static bool TwitchEnableOfflineMode;
	    public static bool TwitchEnableServerMode;
	    public static string TwitchOAuth;
        public static string TwitchNickname;
        public static string TwitchChanel;
        public static bool TwitchChatEnable;
        public static bool TwitchPanelTop;
        
	    public void OnStart()
		{
		}
		public static void UpdateInputOauth(string value){
			TwitchOAuth = value;
		}

		public static void UpdateInputNickname(string value){
            TwitchNickname = value;
            // The nickname is also used as the channel, so the two match after this call.
            TwitchChanel= value;
        }

		public static void UpdateEnableTwitch(bool value){
			TwitchEnable = value;
		}

		public static void UpdateEnableTwitchOfflineMode(bool value){
			TwitchEnableOfflineMode = value;
		}

		public static void UpdateEnableTwitchServerMode(bool value){
			TwitchEnableServerMode = value;
		}

		public static void UpdateEnableTwitchChat(bool value){
			TwitchChatEnable = value;
		}

		public static void UpdateTwitchPanelTop(bool value){
			TwitchPanelTop = value;
		}

		public static void Save()
		{
			// The server-mode flag is stored through SetTwitchExpandedMode and the nickname is
			// saved in lower case; TwitchChanel is not written here.
			GameOptionsController.Instance.SetTwitchEnable(TwitchEnable);
			GameOptionsController.Instance.SetTwitchOfflineEnable(TwitchEnableOfflineMode);
			GameOptionsController.Instance.SetTwitchExpandedMode(TwitchEnableServerMode);
			GameOptionsController.Instance.SetTwitchChatEnable(TwitchChatEnable);
			GameOptionsController.Instance.TwitchOauth = TwitchOAuth;
			GameOptionsController.Instance.TwitchNickName = TwitchNickname.ToLower();
            GameOptionsController.Instance.SetTwitchPositionTop(TwitchPanelTop);
			GameOptionsController.Instance.SaveGameOptions();
        }
	
	public static void OpenGetOauthURL()
	{
	    // Opens the token page in the system browser through Application.OpenURL.
	    Application.OpenURL("http://twitchapps.com/tmi/");
	}
    }
}
