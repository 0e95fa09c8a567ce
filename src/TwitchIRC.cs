using System.IO;
using System.Net.Sockets;
using System.Text;
using Assets.Scripts.Config;
using Assets.Scripts.Controllers.Engine;
using Assets.Scripts.Controllers.Game.Twitch;
using UnityEngine;

/// <summary>
/// The level's Twitch chat client. Init connects to the chat server (Config.TwitchChatServer and
/// TwitchChatPort), logs in with the options' nickname and OAuth token and joins the nickname's
/// channel; SendMessage says a line there; each viewer's line goes to
/// TwitchInteractionController.AddCommand. sock is the latest connection, closed when the server
/// ends it.
/// </summary>
public class TwitchIRC : MonoBehaviour
{
    public static TcpClient sock;

    private TcpClient _tcp;
    private NetworkStream _stream;
    private string _channel;
    private readonly byte[] _buffer = new byte[4096];
    private readonly Decoder _decoder = Encoding.UTF8.GetDecoder();
    private readonly StringBuilder _received = new StringBuilder();

    public void Init()
    {
        Close();
        _tcp = sock = new TcpClient();
        try
        {
            _tcp.Connect(Config.TwitchChatServer, Config.TwitchChatPort);
        }
        catch (SocketException ex)
        {
            Debug.Log("TwitchIRC: " + ex.Message);
            return;
        }
        _stream = _tcp.GetStream();
        _received.Length = 0;
        var options = GameOptionsController.Instance;
        _channel = "#" + options.TwitchNickName;
        Send("PASS " + options.TwitchOauth);
        Send("NICK " + options.TwitchNickName);
        Send("JOIN " + _channel);
    }

    /// <summary>
    /// Says the text in the channel; nothing is sent while there is no connection.
    /// </summary>
    public new void SendMessage(string chatText)
    {
        Send("PRIVMSG " + _channel + " :" + chatText);
    }

    private void Send(string line)
    {
        if (_stream == null)
            return;
        var bytes = Encoding.UTF8.GetBytes(line + "\r\n");
        try
        {
            _stream.Write(bytes, 0, bytes.Length);
        }
        catch (IOException)
        {
            Close();
        }
    }

    /// <summary>
    /// Handles the lines the server has sent since the last frame.
    /// </summary>
    private void Update()
    {
        while (_stream != null && _tcp.Client.Poll(0, SelectMode.SelectRead))
        {
            int count;
            try
            {
                count = _stream.Read(_buffer, 0, _buffer.Length);
            }
            catch (IOException)
            {
                count = 0;
            }
            if (count == 0)
            {
                Close();
                return;
            }
            var chars = new char[_decoder.GetCharCount(_buffer, 0, count)];
            _decoder.GetChars(_buffer, 0, count, chars, 0);
            _received.Append(chars);
            var text = _received.ToString();
            int end;
            while ((end = text.IndexOf('\n')) >= 0)
            {
                Receive(text.Substring(0, end).TrimEnd('\r'));
                text = text.Substring(end + 1);
            }
            _received.Length = 0;
            _received.Append(text);
        }
    }

    /// <summary>
    /// Answers the server's PING; a chat line ":nick!user@host PRIVMSG #channel :text" is a
    /// viewer's command.
    /// </summary>
    private void Receive(string line)
    {
        if (line.StartsWith("PING "))
        {
            Send("PONG " + line.Substring(5));
            return;
        }
        var parts = line.Split(new[] { ' ' }, 4);
        if (parts.Length == 4 && parts[1] == "PRIVMSG" && parts[3].StartsWith(":"))
        {
            var nick = parts[0].TrimStart(':').Split('!')[0];
            TwitchInteractionController.Instance.AddCommand(nick, parts[3].Substring(1));
        }
    }

    private void Close()
    {
        if (_tcp == null)
            return;
        _stream = null;
        _tcp.Close();
    }

    private void OnDestroy()
    {
        Close();
    }
}
