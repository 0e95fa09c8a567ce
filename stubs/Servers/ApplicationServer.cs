// Stand-in for the game's application server (Config.ApplicationServer): a small HTTP server on loopback that keeps
// the streamer's Twitch session and answers the actions ServerRequest posts (the form fields action, qid, uid and
// data, a JSON object) with the reply envelope ServerRequest.CheckData verifies:
// {"response": "<reply JSON>", "sig": MD5 hex of reply + uid + secret key, "uid": uid}.
// The viewers and their commands come from Command, one line each (the program's standard input).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Servers
{
    public class ApplicationServer : IDisposable
    {
        // The points a viewer earns for a character's time on screen (addPointsToExistedUser) or a picked coin.
        const int Points = 10;

        static readonly string[] NameCommands = { "kill", "follow", "dance", "kick", "killrandom" };

        readonly TcpListener _listener;
        readonly string _key;
        readonly object _lock = new object();
        readonly System.Random _random = new System.Random();
        readonly List<string> _requests = new List<string>();
        // Viewers in the order they joined, with their points.
        readonly List<string> _viewers = new List<string>();
        readonly Dictionary<string, int> _points = new Dictionary<string, int>();
        readonly HashSet<string> _named = new HashSet<string>();
        readonly Dictionary<int, string> _coins = new Dictionary<int, string>();
        // Reply sections waiting for the game's next session update.
        JObject _pending = new JObject();
        string _sid;
        int _sessions;
        // The characters the game can still name (setMaxCharacterCount); -1 until it says.
        int _maxCharacters = -1;

        public ApplicationServer(int port, string secretKey)
        {
            _key = secretKey;
            _listener = Loopback.Listen(port, Accept);
            Url = "http://127.0.0.1:" + ((IPEndPoint)_listener.LocalEndpoint).Port + "/";
        }

        // The address to set as Config.ApplicationServer.
        public string Url { get; private set; }

        // Each request's action and uid is written here.
        public Action<string> Log = line => { };

        // The actions received so far, in order.
        public string[] Requests()
        {
            lock (_lock) return _requests.ToArray();
        }

        // A viewer's line: join NAME, say NAME TEXT, kill|follow|dance|kick|killrandom NAME, skin NAME SKIN,
        // move NAME TARGET, pick NAME CODE. Returns what it did.
        public string Command(string line)
        {
            var parts = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length < 2)
                return "usage: join|say|kill|follow|dance|kick|killrandom|skin|move|pick NAME [ARGUMENT]";
            var command = parts[0];
            var name = parts[1];
            var argument = parts.Length > 2 ? parts[2] : null;
            lock (_lock)
            {
                if (command == "join")
                {
                    AddViewer(name);
                    if (_named.Contains(name) || _maxCharacters == 0)
                        return name + " joined";
                    _named.Add(name);
                    if (_maxCharacters > 0)
                        _maxCharacters--;
                    Pend("givecharacter", name);
                    return name + " gets a character";
                }
                if (NameCommands.Contains(command))
                {
                    Pend(command, name);
                    return command + " " + name;
                }
                if (argument == null)
                    return command + " needs an argument";
                switch (command)
                {
                    case "say":
                        Pend("sayphrase", new JObject { { "name", name }, { "text", argument } });
                        return name + " says " + argument;
                    case "skin":
                        Pend("skin", new JObject { { "name", name }, { "skin", argument } });
                        return "skin " + name + " " + argument;
                    case "move":
                        Pend("movenpc", new JObject { { "name", name }, { "target", argument } });
                        return "move " + name + " " + argument;
                    case "pick":
                        var coin = _coins.FirstOrDefault(e => string.Equals(e.Value, argument, StringComparison.OrdinalIgnoreCase));
                        if (coin.Value == null)
                            return "no coin " + argument;
                        _coins.Remove(coin.Key);
                        AddViewer(name);
                        _points[name] += Points;
                        Pend("pointCoinList", new JObject { { "id", coin.Key }, { "code", coin.Value }, { "picked", true } });
                        return name + " picked coin " + coin.Key;
                }
            }
            return "unknown command " + command;
        }

        void AddViewer(string name)
        {
            if (_points.ContainsKey(name))
                return;
            _viewers.Add(name);
            _points[name] = 0;
        }

        void Pend(string section, JToken item)
        {
            if (_pending[section] == null)
                _pending[section] = new JArray();
            ((JArray)_pending[section]).Add(item);
        }

        void Accept(TcpClient client)
        {
            using (client)
            {
                try
                {
                    Handle(client.GetStream());
                }
                catch (IOException)
                {
                    // The client hung up.
                }
            }
        }

        // One HTTP/1.1 POST: the form in the body, the envelope in the reply; the connection closes after it.
        void Handle(NetworkStream stream)
        {
            var head = new StringBuilder();
            while (!head.ToString().EndsWith("\r\n\r\n"))
            {
                var b = stream.ReadByte();
                if (b < 0)
                    return;
                head.Append((char)b);
            }
            var length = 0;
            foreach (var header in head.ToString().Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries).Skip(1))
            {
                var colon = header.IndexOf(':');
                if (colon > 0 && header.Substring(0, colon).Trim().Equals("Content-Length", StringComparison.OrdinalIgnoreCase))
                    length = int.Parse(header.Substring(colon + 1).Trim());
            }
            var body = new byte[length];
            for (var read = 0; read < length; )
            {
                var n = stream.Read(body, read, length - read);
                if (n <= 0)
                    return;
                read += n;
            }
            var reply = Encoding.UTF8.GetBytes(Answer(ParseForm(Encoding.UTF8.GetString(body))));
            var status = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: application/json; charset=utf-8\r\nContent-Length: "
                + reply.Length + "\r\nConnection: close\r\n\r\n");
            stream.Write(status, 0, status.Length);
            stream.Write(reply, 0, reply.Length);
        }

        static Dictionary<string, string> ParseForm(string form)
        {
            var fields = new Dictionary<string, string>();
            foreach (var pair in form.Split('&'))
            {
                var eq = pair.IndexOf('=');
                if (eq > 0)
                    fields[Unescape(pair.Substring(0, eq))] = Unescape(pair.Substring(eq + 1));
            }
            return fields;
        }

        static string Unescape(string text)
        {
            return Uri.UnescapeDataString(text.Replace('+', ' '));
        }

        string Answer(Dictionary<string, string> form)
        {
            string action, uid, data;
            form.TryGetValue("action", out action);
            form.TryGetValue("uid", out uid);
            form.TryGetValue("data", out data);
            var request = data == null ? new JObject() : JObject.Parse(data);
            var reply = new JObject();
            lock (_lock)
            {
                _requests.Add(action);
                Log(action + " " + uid);
                if (action != "startTwitchSession" && (_sid == null || (string)request["sid"] != _sid))
                    reply["user_session_response"] = Result(false, "no session");
                else
                    Act(action, request, reply);
            }
            var text = reply.ToString(Formatting.None);
            return new JObject { { "response", text }, { "sig", Sign(text + uid) }, { "uid", uid } }.ToString(Formatting.None);
        }

        void Act(string action, JObject request, JObject reply)
        {
            switch (action)
            {
                case "startTwitchSession":
                    _sid = "session" + ++_sessions;
                    _pending = new JObject();
                    reply["connection"] = new JObject { { "state", "connected" }, { "sid", _sid } };
                    break;
                case "closeTwitchSession":
                    _sid = null;
                    reply["connection"] = new JObject { { "state", "disconnected" } };
                    break;
                case "updateTwitchSession":
                    foreach (var section in _pending.Properties())
                        reply[section.Name] = section.Value;
                    _pending = new JObject();
                    reply["users"] = Users();
                    break;
                case "addPointsToExistedUser":
                    var target = (string)request["targetUser"];
                    AddViewer(target);
                    _points[target] += Points;
                    reply["users"] = Users();
                    break;
                case "addPointsToUserList":
                    // The list comes as an object keyed by position.
                    foreach (var property in ((JObject)request["targetUserList"]).Properties())
                    {
                        AddViewer((string)property.Value);
                        _points[(string)property.Value] += (int)request["count"];
                    }
                    reply["users"] = Users();
                    break;
                case "setMaxCharacterCount":
                    _maxCharacters = (int)request["count"];
                    break;
                case "decreaseNamedCharacterCount":
                    _named.Remove((string)request["name"]);
                    break;
                case "generatePointCoinToPick":
                    var id = (int)request["pointCoinId"];
                    var code = new string(Enumerable.Range(0, 4).Select(i => "abcdefghijkmnpqrstuvwxyz23456789"[_random.Next(32)]).ToArray());
                    _coins[id] = code;
                    reply["pointCoinList"] = new JArray(new JObject { { "id", id }, { "code", code }, { "picked", false } });
                    break;
                default:
                    reply["response"] = Result(false, "unknown action " + action);
                    return;
            }
            reply["response"] = Result(true, null);
        }

        JArray Users()
        {
            return new JArray(_viewers.Select(e => new JObject { { "name", e }, { "points", _points[e] } }));
        }

        static JObject Result(bool ok, string error)
        {
            var result = new JObject { { "response_result", ok ? "true" : "false" } };
            if (error != null)
                result["response_error_data"] = error;
            return result;
        }

        string Sign(string text)
        {
            using (var md5 = MD5.Create())
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(text + _key)).Select(b => b.ToString("x2")));
        }

        // Stops listening: the game's next request fails as on a lost connection.
        public void Dispose()
        {
            _listener.Stop();
        }
    }
}
