// Stand-in for Photon Unity Networking (PUN 1): no game server is rebuilt and nothing connects, so
// the client is never connected, in no room, and has no server address.
public static class PhotonNetwork
{
    public static Room room
    {
        get { return null; }
    }

    public static bool connected
    {
        get { return false; }
    }

    public static string ServerAddress
    {
        get { return string.Empty; }
    }
}

public class Room
{
}

public class RoomOptions
{
}
