// The stand-in servers' start: `Servers app PORT SECRET_KEY` runs the stand-in for the game's application server on
// 127.0.0.1:PORT, signing its replies with the key the game's Config.SecretKey holds; each line on standard input is
// a viewer's command (see ApplicationServer.Command). `Servers chat PORT` runs the stand-in for Twitch's chat server on
// 127.0.0.1:PORT (see ChatServer) and writes each line its clients send.
using System;

namespace Servers
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length == 3 && args[0] == "app")
                return RunApplicationServer(int.Parse(args[1]), args[2]);
            if (args.Length == 2 && args[0] == "chat")
                return RunChatServer(int.Parse(args[1]));
            Console.Error.WriteLine("usage: Servers app PORT SECRET_KEY | Servers chat PORT");
            return 2;
        }

        static int RunApplicationServer(int port, string key)
        {
            using (var server = new ApplicationServer(port, key))
            {
                server.Log = line => Console.WriteLine("<- " + line);
                Console.WriteLine("application server at " + server.Url);
                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    if (line.Trim() == "quit")
                        break;
                    if (line.Trim().Length > 0)
                        Console.WriteLine(server.Command(line));
                }
            }
            return 0;
        }

        static int RunChatServer(int port)
        {
            using (var server = new ChatServer(port))
            {
                server.Log = line => Console.WriteLine("<- " + line);
                Console.WriteLine("chat server at 127.0.0.1:" + server.Port);
                string line;
                while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
                {
                }
            }
            return 0;
        }
    }
}
