// The stand-in servers' accept loop: a TCP listener on loopback whose thread hands each client it accepts on, until the
// listener stops.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Servers
{
    static class Loopback
    {
        public static TcpListener Listen(int port, Action<TcpClient> accept)
        {
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(() => Serve(listener, accept)) { IsBackground = true }.Start();
            return listener;
        }

        static void Serve(TcpListener listener, Action<TcpClient> accept)
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                accept(client);
            }
        }
    }
}
