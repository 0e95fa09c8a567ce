// Stand-in for Twitch's chat server (IRC over TCP): a small IRC server on loopback. A client logs in with PASS and
// NICK, joins a channel with JOIN #channel and says a line there with PRIVMSG #channel :text, which reaches the
// channel's other members as ":nick!nick@nick.tmi.twitch.tv PRIVMSG #channel :text"; PING is answered with PONG.
// The game connects as the streamer; a viewer connects with any line client (nc 127.0.0.1 PORT) and types the same
// commands.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Servers
{
    public class ChatServer : IDisposable
    {
        class Client
        {
            public TcpClient Tcp;
            public StreamWriter Writer;
            public string Nick = "*";
            public readonly HashSet<string> Channels = new HashSet<string>();
        }

        readonly TcpListener _listener;
        readonly object _lock = new object();
        readonly List<Client> _clients = new List<Client>();
        readonly List<string> _lines = new List<string>();

        public ChatServer(int port)
        {
            _listener = Loopback.Listen(port, Accept);
            Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
        }

        // The port to set as Config.TwitchChatPort (the host is 127.0.0.1).
        public int Port { get; private set; }

        // Each line a client sends is written here as "nick: line" (a PASS line without its token).
        public Action<string> Log = line => { };

        // The lines received so far, as Log writes them.
        public string[] Lines()
        {
            lock (_lock) return _lines.ToArray();
        }

        // Closes every client's connection, as a lost connection would; the server goes on listening.
        public void DropClients()
        {
            lock (_lock)
            {
                foreach (var client in _clients)
                    client.Tcp.Close();
                _clients.Clear();
            }
        }

        void Accept(TcpClient tcp)
        {
            var client = new Client { Tcp = tcp, Writer = new StreamWriter(tcp.GetStream(), new UTF8Encoding(false)) { NewLine = "\r\n", AutoFlush = true } };
            lock (_lock)
                _clients.Add(client);
            new Thread(() => Read(client)) { IsBackground = true }.Start();
        }

        void Read(Client client)
        {
            try
            {
                var reader = new StreamReader(client.Tcp.GetStream(), Encoding.UTF8);
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    lock (_lock)
                        Handle(client, line);
                }
            }
            catch (Exception)
            {
                // The client hung up.
            }
            lock (_lock)
                _clients.Remove(client);
            client.Tcp.Close();
        }

        void Handle(Client client, string line)
        {
            var parts = line.Split(new[] { ' ' }, 2);
            var command = parts[0].ToUpperInvariant();
            var argument = parts.Length > 1 ? parts[1] : string.Empty;
            var logged = client.Nick + ": " + (command == "PASS" ? "PASS ***" : line);
            _lines.Add(logged);
            Log(logged);
            switch (command)
            {
                case "NICK":
                    client.Nick = argument.Trim().ToLowerInvariant();
                    Send(client, ":tmi.twitch.tv 001 " + client.Nick + " :Welcome, GLHF!");
                    break;
                case "JOIN":
                    var channel = argument.Trim().ToLowerInvariant();
                    client.Channels.Add(channel);
                    Send(client, ":" + Prefix(client) + " JOIN " + channel);
                    break;
                case "PART":
                    client.Channels.Remove(argument.Trim().ToLowerInvariant());
                    break;
                case "PING":
                    Send(client, "PONG " + argument);
                    break;
                case "PRIVMSG":
                    var target = argument.Split(' ')[0].ToLowerInvariant();
                    foreach (var member in _clients.Where(e => e != client && e.Channels.Contains(target)))
                        Send(member, ":" + Prefix(client) + " PRIVMSG " + argument);
                    break;
            }
        }

        static string Prefix(Client client)
        {
            return client.Nick + "!" + client.Nick + "@" + client.Nick + ".tmi.twitch.tv";
        }

        static void Send(Client client, string line)
        {
            try
            {
                client.Writer.WriteLine(line);
            }
            catch (Exception)
            {
                // The client hung up.
            }
        }

        // Stops listening and closes every connection.
        public void Dispose()
        {
            _listener.Stop();
            DropClients();
        }
    }
}
