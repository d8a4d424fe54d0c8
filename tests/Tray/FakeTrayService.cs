using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using TelveDex.Helpers;

namespace Tests.Tray
{
    /// <summary>
    /// Test double of the service's tray ports on 127.0.0.1:51598: id 3 requests are decrypted with
    /// the tray crypto and answered by <c>reply</c>; id 2 (the push channel) is answered after a
    /// second by <c>push</c>. Every request is recorded as "id|plaintext".
    /// </summary>
    internal sealed class FakeTrayService : IDisposable
    {
        public readonly BlockingCollection<string> Requests = new BlockingCollection<string>();
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 51598);
        private readonly Func<string, string> reply;
        private readonly Func<string, string> push;

        public FakeTrayService(Func<string, string> reply, Func<string, string> push = null)
        {
            this.reply = reply;
            this.push = push;
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public string WaitFor(Predicate<string> match, int seconds)
        {
            DateTime end = DateTime.UtcNow.AddSeconds(seconds);
            string request;
            while (Requests.TryTake(out request, Math.Max(0, (int)(end - DateTime.UtcNow).TotalMilliseconds)))
            {
                if (match(request)) return request;
            }
            return null;
        }

        private void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        private void Serve(TcpClient client)
        {
            try
            {
                using (client)
                {
                    NetworkStream stream = client.GetStream();
                    while (true)
                    {
                        int length = int.Parse(ReadField(stream));
                        int id = int.Parse(ReadField(stream));
                        byte[] body = new byte[length];
                        for (int read = 0; read < length;)
                        {
                            int n = stream.Read(body, read, length - read);
                            if (n == 0) return;
                            read += n;
                        }
                        string text = Encoding.UTF8.GetString(body);
                        string answer;
                        if (id == 3)
                        {
                            text = CryptoHelper.DecryptTrayCommunication(text);
                            answer = CryptoHelper.EncryptTrayCommunication(reply(text));
                        }
                        else
                        {
                            Thread.Sleep(1000);
                            answer = push == null ? null : push(text);
                        }
                        Requests.Add(id + "|" + text);
                        if (answer == null) continue;
                        byte[] output = Encoding.UTF8.GetBytes(answer);
                        byte[] header = Encoding.UTF8.GetBytes(output.Length + "|");
                        stream.Write(header, 0, header.Length);
                        stream.Write(output, 0, output.Length);
                    }
                }
            }
            catch (Exception) { }
        }

        private static string ReadField(NetworkStream stream)
        {
            StringBuilder field = new StringBuilder();
            for (int b = stream.ReadByte(); b != '|'; b = stream.ReadByte())
            {
                if (b < 0) throw new System.IO.IOException("closed");
                field.Append((char)b);
            }
            return field.ToString();
        }

        public void Dispose()
        {
            listener.Stop();
        }
    }
}
