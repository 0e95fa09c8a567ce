/*
 * Runs the connection to the game server as a small state machine driven by FrameCreator ticks.
 * Other code requests a change with ChangeConnectionAction; Update, registered by Init, carries it
 * out by calling Connect or Disconnect and queuing a one-shot callback that sets the next action.
 * ChangeConnectionState records the actual state and runs the queued callbacks once it reaches
 * Connected or Disconected. While the action is Update, each tick refreshes the user list.
 */
using System;
using System.Collections.Generic;
using App.Server;
using Assets.Scripts.Config;
using Assets.Scripts.Controllers.Engine;
using Assets.Scripts.Controllers.Game;
using Assets.Scripts.Core.FrameManager;
using UnityEngine;

public class ServerInteractionController
{
	public static ServerInteractionController Instance = new ServerInteractionController();
    private List<Action> onConnectAction = new List<Action>();
    private List<Action> onDisconnectAction = new List<Action>();
	private ServerConnectionActionE connectionAction;
	private ServerConnectionStateE connectionState;
	private bool isInit;

	public static void Init()
	{
	    if (Instance.isInit)
	    {
	        return;
	    }
	    Instance.isInit = true;
	    FrameCreator.AddNormal(Update);
	}

    public static void Destruct()
    {
        FrameCreator.RemoveNormal(Update);
        Instance.isInit = false;
    }

    public enum ServerConnectionStateE
	{
		Disconected = 0,
		Disconecting = 1,
		Connected = 2,
		Connecting = 3,
	}

	public enum ServerConnectionActionE
	{
		Default = 0,
		Update = 1,
		Connect = 2,
		Disconect = 3,
		Reconnect = 4,
	}

	/// <summary>
	/// The action is reset to Default before connecting or disconnecting, so each request runs
	/// once; the queued callback later advances it, e.g. Connect leads to Update once the state
	/// becomes Connected.
	/// </summary>
	private static void Update()
	{
		if (!Instance.isInit)
		{
			return;
		}

		if (Instance.connectionAction == ServerConnectionActionE.Connect)
		{
			Instance.connectionAction = ServerConnectionActionE.Default;
			SetOnConnectAction(() =>
			{
				ChangeConnectionAction(ServerConnectionActionE.Update);
			});
			Connect();
		}
		if (Instance.connectionAction == ServerConnectionActionE.Disconect)
		{
			Instance.connectionAction = ServerConnectionActionE.Default;
			SetOnDisconnectAction(() =>
			{
				ChangeConnectionAction(ServerConnectionActionE.Default);
			});
			Disconnect();
		}
		// When connected, this disconnects first and, once disconnected, queues the Update
		// callback and switches to Connect for a later tick. Otherwise the action stays Reconnect,
		// so this branch repeats each tick, adding another callback, until one changes the action;
		// Connect itself does nothing unless the state is Disconected.
		if (Instance.connectionAction == ServerConnectionActionE.Reconnect)
		{
			if (IsConnected())
			{
				Instance.connectionAction = ServerConnectionActionE.Default;
				SetOnDisconnectAction(() =>
				{
					SetOnConnectAction(() =>
					{
						ChangeConnectionAction(ServerConnectionActionE.Update);
					});
					ChangeConnectionAction(ServerConnectionActionE.Connect);
				});
				Disconnect();
				return;
			}
			SetOnConnectAction(() =>
			{
				ChangeConnectionAction(ServerConnectionActionE.Update);
			});
			Connect();
		}
		if (Instance.connectionAction == ServerConnectionActionE.Update)
		{
			UpdateInfo();
		}
	}

	/// <summary>
	/// Starts only from Disconected and moves to Connecting; the Steam id becomes the device id and
	/// the Twitch nickname and token become the credentials before the session request is queued.
	/// </summary>
	private static void Connect()
	{
		if (Instance.connectionState != ServerConnectionStateE.Disconected)
		{
			return;
		}
		Instance.connectionState = ServerConnectionStateE.Connecting;
		ServerRequest.Init(Steamworks.SteamUser.GetSteamID().ToString());
		ServerRequest.InitUser(GameOptionsController.Instance.TwitchNickName, GameOptionsController.Instance.TwitchOauth);
		ServerRequest.StartTwitchSession();
	}

	private static void Disconnect()
	{
		if (Instance.connectionState != ServerConnectionStateE.Connected)
		{
			return;
		}
		Instance.connectionState = ServerConnectionStateE.Disconecting;
		ServerRequest.CloseTwitchSession();
	}

	private static void UpdateInfo()
	{
		GameController.Instance.updateUserListController.UpdateUserList();
	}

	public static void ChangeConnectionState(ServerConnectionStateE newState)
	{
		Instance.connectionState = newState;
		RunActionsOnChangeState();
	}

	public static void ChangeConnectionAction(ServerConnectionActionE newAction)
	{
		Instance.connectionAction = newAction;
	}

	public static void SetOnConnectAction(Action act)
	{
	    Instance.onConnectAction.Add(act);
	}
    public static void SetOnDisconnectAction(Action act)
	{
        Instance.onDisconnectAction.Add(act);
	}

	public static bool IsConnected()
	{
		return Instance.connectionState == ServerConnectionStateE.Connected;
	}

    /// <summary>
    /// Callbacks run in the order they were added and the list is then cleared, so each fires once;
    /// Connecting and Disconecting run none.
    /// </summary>
    private static void RunActionsOnChangeState()
	{
		if (Instance.connectionState == ServerConnectionStateE.Connected)
		{
            if (Instance.onConnectAction.Count > 0)
            {
                Instance.onConnectAction.ForEach(e => e());
                Instance.onConnectAction.Clear();
            }
		}
        else if (Instance.connectionState == ServerConnectionStateE.Disconected)
        {
            if (Instance.onDisconnectAction != null)
            {
                Instance.onDisconnectAction.ForEach(e => e());
                Instance.onDisconnectAction.Clear();
            }
        }
	}

    /// <summary>
    /// Clears pending callbacks without running them and returns to Disconected with no action.
    /// </summary>
    public static void Reset()
    {
        Instance.onConnectAction.Clear();
        Instance.onDisconnectAction.Clear();
        Instance.connectionState = ServerConnectionStateE.Disconected;
        Instance.connectionAction = ServerConnectionActionE.Default;
    }
}
