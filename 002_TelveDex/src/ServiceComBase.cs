using TelveDex.Helpers;
using Newtonsoft.Json.Linq;
using System;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using TorriVo.Loggers;

namespace TelveDex
{
    public class ServiceComBase
    {
        protected const int PORT = 51598;
        protected string sid = null;
        private int HANDLE_ID;
        protected TcpClient client;
        protected NetworkStream clientStream;
        protected UTF8Encoding encoder = new UTF8Encoding();
        /// <summary>
        /// Static, so every instance sees the same token; it is "" before the first Login and after
        /// Logout.
        /// </summary>
        private static String _token = String.Empty;


        /// <summary>
        /// Retries every 3 seconds until a connection succeeds, so construction blocks for as long
        /// as nothing listens on PORT.
        /// </summary>
        public ServiceComBase(string sid, int handle_id)
        {
            bool connected = false;
            while (!connected) {
                try {
                    this.sid = sid;
                    this.HANDLE_ID = handle_id;
                    client = new TcpClient("127.0.0.1", PORT);
                    clientStream = client.GetStream();
                    connected = true;
                } catch (Exception) {
                    Thread.Sleep(3000);
                }
            }
        }

        /// <summary>
        /// The token is replaced on every reply that parses, whatever its result, so a reply
        /// without personaltoken leaves the token empty.
        /// </summary>
        public int Login(string username, string password)
        {
            int retorno = -1;
            try
            {
                XmlLogin xmlLogin = new XmlLogin(this.sid, username, password);
                byte[] bufferToSend = System.Text.Encoding.UTF8.GetBytes(xmlLogin.ToXml());
                RTTrayResponse response = HandleCalls(bufferToSend);
                retorno = response.result;
                SetToken(response.token);
            }
            catch (Exception e)
            {
                retorno = -1;
                LogManager.Error("An error occurred trying to login", e);
            }
            return retorno;
        }

        /// <summary>
        /// Sends the token passed in, not the stored one.
        /// </summary>
        public int HeartBeat(string token)
        {
            int retorno = -1;
            try
            {
                XmlHeartBeat xmlHeartBeat = new XmlHeartBeat(token);
                byte[] bufferToSend = System.Text.Encoding.UTF8.GetBytes(xmlHeartBeat.ToXml());
                RTTrayResponse response = HandleCalls(bufferToSend);
                retorno = response.result;
            }
            catch (Exception e)
            {
                retorno = -1;
                LogManager.Error("An error occurred trying to call heartbeat", e);
            }
            return retorno;
        }

        /// <summary>
        /// The request is JSON, but the reply is still parsed as XML and the raw result text is
        /// returned.
        /// </summary>
        public string ActivationCode(string activationCode)
        {
            string retorno = "-1";
            try
            {
                JObject activationCodeJson = new JObject(
                                                new JProperty("MessageType", "ActivationCode"),
                                                new JProperty("sid", this.sid),
                                                new JProperty("activationCode", activationCode));

                string activationCodeMessage = activationCodeJson.ToString();
                byte[] bufferToSend = System.Text.Encoding.UTF8.GetBytes(activationCodeMessage);
                RTTrayResponse response = HandleCalls(bufferToSend);
                retorno = response.strResult;
            }
            catch (Exception e)
            {
                retorno = "-1";
                LogManager.Error("An error occurred trying to send activation code", e);
            }
            return retorno;
        }

        public void CheckConnectivity()
        {
            try
            {
                XmlCheckConnectivity xmlConnectivity = new XmlCheckConnectivity(this.sid);
                byte[] bufferToSend = System.Text.Encoding.UTF8.GetBytes(xmlConnectivity.ToXml());
                HandleCalls(bufferToSend);
            }
            catch (Exception e)
            {
                LogManager.Error("An error occurred trying to check connectivity", e);
            }
        }

        /// <summary>
        /// ClearToken runs only after a reply parses; if the exchange throws, the stored token
        /// remains.
        /// </summary>
        public int Logout()
        {
            int retorno = -1;
            try
            {
                XmlLogout xmlLogout = new XmlLogout(this.sid);
                byte[] bufferToSend = System.Text.Encoding.UTF8.GetBytes(xmlLogout.ToXml());
                RTTrayResponse response = HandleCalls(bufferToSend);
                retorno = response.result;
                ClearToken();
            }
            catch (Exception e)
            {
                retorno = -1;
                LogManager.Error("An error occurred trying to logout", e);
            }
            return retorno;
        }

        public static string GetToken()
        {
            LogManager.Debug("SetToken: current token requested, get it.");
            return _token;
        }

        public static void ClearToken()
        {
            LogManager.Debug("SetToken: current token, clean it.");
            _token = String.Empty;
        }

        /// <summary>
        /// Virtual, so a subclass can replace the transport.
        /// </summary>
        protected virtual RTTrayResponse HandleCalls(byte[] buffer)
        {
            SendRequest(buffer);
            RTTrayResponse response = new RTTrayResponse(ReceiveResponse());
            return response;
        }

        private void SendRequest(byte[] buffer)
        {
            // The encrypted output is Base64, so the payload is ASCII; a null from encryption
            // makes GetBytes throw, and the calling operation catches it.
            buffer = System.Text.Encoding.UTF8.GetBytes(CryptoHelper.EncryptTrayCommunication(System.Text.Encoding.UTF8.GetString(buffer)));

            // The header is "<byte count>|<HANDLE_ID>|": a 44-byte payload with HANDLE_ID 7 goes
            // out as "44|7|" followed by the 44 bytes.
            string nBytes = System.Convert.ToString(buffer.Length);
            byte[] bufferLen = encoder.GetBytes(nBytes + "|" + HANDLE_ID + "|");
            clientStream.Write(bufferLen, 0, bufferLen.Length);
            clientStream.Write(buffer, 0, buffer.Length);
            clientStream.Flush();
        }

        /// <summary>
        /// Reply frames are "&lt;byte count&gt;|" plus the payload, without the handle field that
        /// requests carry.
        /// </summary>
        private string ReceiveResponse()
        {
            byte[] sizeByte = new byte[64];
            int i = -1;
            bool end = false;
            do
            {
                i++;
                // At end of stream ReadByte returns -1, which is stored as 255 and never equals
                // '|'. A dropped connection therefore ends here with "incorrect length" instead of
                // looping forever.
                if (i > 63)
                    throw new Exception("incorrect length");
                sizeByte[i] = (byte)clientStream.ReadByte();
                if (sizeByte[i] == '|')
                    end = true;
            } while (!end);

            // i indexes the '|', so only the digits before it are parsed: "128|" gives 128, and
            // any other text throws FormatException.
            int bytesLength = System.Convert.ToInt32(encoder.GetString(sizeByte, 0, i));
            byte[] buffer = new byte[bytesLength];

            int totalBytesRead = 0;
            // Read can return fewer bytes than asked, so this loops until the declared length is
            // filled; a result of 0 means the peer closed early.
            while (totalBytesRead < bytesLength)
            {
                int bytesRead = clientStream.Read(buffer, totalBytesRead, bytesLength - totalBytesRead);
                if (bytesRead == 0)
                    throw new Exception("connection closed");
                totalBytesRead += bytesRead;
            }
            
            return CryptoHelper.DecryptTrayCommunication(encoder.GetString(buffer, 0, totalBytesRead));
        }

        protected static void SetToken(String token)
        {
            LogManager.Debug("SetToken: previous token replaced by new token");
            _token = token;
        }

    }
}
