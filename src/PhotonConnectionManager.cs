/*
 * MonoBehaviour that receives Photon room and connection callbacks by method name; most handlers
 * are empty and the others only log the event, so none of them changes connection or room state.
 */
using Assets.Scripts.Core.TaskManager;
using Assets.Scripts.Workshop.LevelManagement;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

public class PhotonConnectionManager : MonoBehaviour
{
    enum RoomConnectionStatusE
    {
        Disconnected, Disconnecting, Connecting, Connected
    }

    /// <summary>
    /// Public static, so any code can change the room size limit at run time.
    /// </summary>
    public static int MAX_PLAYERS_IN_ROOM = 2;

    RoomConnectionStatusE currentRoomStatus;
    private int currentLevel;

    private TaskExecutor taskManager = new TaskExecutor();

    public PhotonConnectionManager()
    {

    }

    public void Awake()
    {
    }

    public void StartLevel(int level)
    {
    }

    void RecreateRoom()
    {
    }

    void JoinRandomRoomByLevel()
    {

    }

    void CreateNewRoom()
    {
        RoomOptions options;
    }

    /// <summary>
    /// Coroutine that yields once per frame until PhotonNetwork reports no current room and a live
    /// connection, then logs; it keeps waiting as long as either condition fails.
    /// </summary>
    IEnumerator OnLeftRoom()
    {
        while (PhotonNetwork.room != null || !PhotonNetwork.connected)
        {
            yield return 0;
        }
        Debug.Log("OnLeftRoom");
    }

    public void QuitRoom()
    {
    }

    public void OnCreatedRoom()
    {
        Debug.Log("OnCreatedRoom");
    }

    public void OnJoinedRoom()
    {
    }

    public void OnConnectedToMaster()
    {
    }

    bool IsDisconnected()
    {
        // currentRoomStatus starts at Disconnected, the enum's first member and default value, so
        // this returns true until the field is assigned.
        return currentRoomStatus == RoomConnectionStatusE.Disconnected;
    }

    public void OnPhotonCreateRoomFailed()
    {
        Debug.Log(
            "OnPhotonCreateRoomFailed got called. This can happen if the room exists (even if not visible). Try another room name.");
    }

    public void OnPhotonJoinRoomFailed(object[] cause)
    {
        Debug.Log(
            "OnPhotonJoinRoomFailed got called. This can happen if the room is not existing or full or closed.");
    }

    public void OnPhotonRandomJoinFailed()
    {
    }

    public void OnDisconnectedFromPhoton()
    {
        Debug.Log("Disconnected from Photon.");
    }

    public void OnFailedToConnectToPhoton(object parameters)
    {
        // Logs the status passed by Photon together with the server address in use.
        Debug.Log("OnFailedToConnectToPhoton. StatusCode: " + parameters + " ServerAddress: " +
                  PhotonNetwork.ServerAddress);
    }
}
