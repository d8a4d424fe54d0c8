/*
 * Probes a TCP endpoint: an asynchronous connect is waited on for at most the timeout, and the
 * client is disposed on every path.
 */
using System;
using System.Net.Sockets;

namespace RTCore
{
    /// <summary>
    /// TCP probe: whether host:port accepts a connection within the timeout.
    /// </summary>
    public class TimeOutSocket
    {
        public static bool Connect(string host, int port, int timeoutMilliseconds)
        {
            using (TcpClient client = new TcpClient())
            {
                IAsyncResult connecting = client.BeginConnect(host, port, null, null);
                if (!connecting.AsyncWaitHandle.WaitOne(timeoutMilliseconds, false))
                {
                    return false;
                }
                // A refused or failed connect surfaces here as an exception, not as false.
                client.EndConnect(connecting);
                return client.Connected;
            }
        }
    }
}
