/*
 * Keeps a TCP channel open to a service on the loopback address, retrying every five seconds after
 * a failure. A background thread connects and sends a JSON request carrying sid and token, framed
 * as "length|id|" plus payload. Each send starts a new thread that waits for one framed reply,
 * dispatches it by MessageType to UI or certificate handlers, and then sends the next request, so
 * requests and replies alternate. An error while receiving or sending closes the connection and
 * restarts the connect loop. The client and clientStream fields are shared by these threads and
 * replaced on each reconnect.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace FenraLia
{
    public class ClientCom
    {
        /// <summary>
        /// Sent as the second header field of every outgoing frame.
        /// </summary>
        private const int TRAYAPP_ID = 2;
        private const int port = 51598;

        private TcpClient client;
        private NetworkStream clientStream;

        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private UTF8Encoding encoder = new UTF8Encoding();

        public ClientCom()
        {
            
        }

        public void tryConnect()
        {
            // The connect loop can block and sleep for a long time, so it runs off the caller's
            // thread.
            Thread connectThread = new Thread(connect);
            connectThread.Start();
        }

        private void connect(object client)
        {
            bool connected = false;
            // The loop ends only once sendRequest returns without throwing; each failure closes
            // whatever was opened and waits 5000 ms before retrying.
            while (!connected)
            {
                try
                {
                    this.client = new TcpClient("127.0.0.1", port);
                    clientStream = this.client.GetStream();
                    sendRequest();
                    connected = true;
                }
                catch (Exception e)
                {
                    log.Error("An error occurred trying to connect", e);
                    log.Debug(e.StackTrace);
                    // closeConnection catches its own exceptions, including when the stream was
                    // never obtained on this attempt.
                    closeConnection();
                    Thread.Sleep(5000);
                }
            }
        }

        public void sendRequest()
        {
            // The sid and token are read again on every request, so each exchange sends their
            // current values.
            JObject request = new JObject(new JProperty("sid", FenraLia.GetSid()));
            request.Add(new JProperty("token", FenraLia.GetToken()));
            byte[] buffer = Encoding.UTF8.GetBytes(request.ToString());
            sendRequest(buffer);
            // This thread handles the reply to this request and, through sendRequest, starts the
            // thread for the next one, giving one thread per exchange.
            Thread connectThread = new Thread(connectToServiceClient);
            connectThread.Start();
        }

        public void closeConnection()
        {
            try
            {
                clientStream.Close();
                client.Close();
            }
            catch (Exception e)
            {
                log.Error("An error occurred trying to close connection", e);
                log.Debug(e.StackTrace);
            }            
        }

        private void sendRequest(byte[] buffer)
        {
            //- Header
            String strLength = Convert.ToString(buffer.Length);
            // For example, a 42-byte payload is preceded by the header "42|2|".
            byte[] headerBuffer = encoder.GetBytes(strLength + "|" + TRAYAPP_ID.ToString() + "|");

            clientStream.Write(headerBuffer, 0, headerBuffer.Length);
            clientStream.Write(buffer, 0, buffer.Length);
            clientStream.Flush();
        }

        private string receiveResponse()
        {
            const int MAX_LEN_BYTES = 64;
            byte[] responseDataSize = new byte[MAX_LEN_BYTES];

            // The header is read one byte at a time until '|'. When the loop exits, i is the index
            // of the pipe, so for "42|" i is 2 and bytes 0 to 1 hold "42". More than 64 bytes
            // without a pipe throws.
            int i = -1;
            bool exit = false;
            do
            {
                i++;

                if (i > MAX_LEN_BYTES - 1)
                {
                    throw new Exception("incorrect length");
                }

                responseDataSize[i] = (byte)clientStream.ReadByte();

                if (responseDataSize[i] == '|')
                {
                    exit = true;
                }
            }
            while (!exit);

            // Replies carry only a length field before the payload, with no id field.
            int length = Convert.ToInt32(encoder.GetString(responseDataSize, 0, i));

            //--- Data
            byte[] responseData = new byte[length];
            int totalBytesReaded = 0;

            // Read can return fewer bytes than requested, so it is repeated until length bytes
            // have arrived. A return of 0 means the peer closed the stream.
            while (totalBytesReaded < length)
            {
                int bytesReaded = clientStream.Read(responseData, totalBytesReaded, length - totalBytesReaded);
                if (bytesReaded == 0)
                {
                    throw new Exception("connection closed");
                }
                totalBytesReaded += bytesReaded;
            }

            return encoder.GetString(responseData, 0, totalBytesReaded);
        }

        private void connectToServiceClient(object client)
        {
            try
            {
                // Any exception from receiving or sending lands in the catch, which waits 5 s and
                // calls tryConnect to start a fresh connect thread.
                string response = receiveResponse();
                processMessageFromService(response);
                sendRequest();                
            }            
            catch (Exception e)
            {
                log.Error("An error occurred trying to connect to service client", e);
                log.Debug(e.StackTrace);
                try
                {
                    closeConnection();
                    Thread.Sleep(5000);
                    tryConnect();
                }
                catch(Exception cex)
                {
                    log.Error("An error occurred trying to close connection after trying to connect to service client", cex);
                    log.Debug(cex.StackTrace);
                }
            }
        }

        private void processMessageFromService(string response)
        {
            try
            {
                // Parse errors and bad or missing fields are logged here and not rethrown, so the
                // caller still sends the next request after a bad message.
                JObject o = JObject.Parse(response);
                string msgType = (string)o["MessageType"];

                // Each known MessageType reads its own fields from the JSON. An unknown type
                // matches no branch and is ignored.
                if (msgType == "ShowMessage")
                {
                    UIControl.showMessage((string)o["title"], (string)o["message"]);
                }
                else if (msgType == "ShowUrl")
                {
                    UIControl.showUrlMessage((string)o["url"], (string)o["labelUrl"]);
                }
                else if (msgType == "UpdateEmailCertificates")
                {
                    EmailCertificatessManager.UpdateEmailCertificates((string)o["HashList"]);
                }
                else if (msgType == "DeleteLocalCertificate")
                {
                    LocalCertificatesManager.DeleteLocalCertificate((string)o["CertHash"]);
                }
                else if (msgType == "VerifyUnipersonalPolicy")
                {
                    LocalCertificatesManager.VerifyUnipersonalPolicy((bool)o["IsNewUser"], (int)o["PolicyId"], (string)o["UserLoginId"], (string)o["Username"], (string)o["UserEmail"], (string)o["UserToken"], (string)o["XmlPolicies"], (int)o["TemplateId"]);
                }
                else if (msgType == "AskUserForPin")
                {
                    // The PIN prompt is a form, so it is marshalled onto the UI thread through
                    // frmbase, without waiting for it: the channel goes on polling while it is open.
                    FenraLia.frmbase.BeginInvoke(FenraLia.frmbase.askForPINDelegate, new Object[] { o });
                }
                else if (msgType == "CancelAskUserForPin")
                {
                    // Cancelling removes the open PIN window for that certificate id from
                    // pinWindows and closes it on the UI thread.
                    frmAskForPin pinWindow = (frmAskForPin)frmAskForPin.pinWindows[(string)o["CertificateId"]];
                    // The null check means a cancel for a window that is not registered does
                    // nothing.
                    if (pinWindow != null)
                    {
                        frmAskForPin.pinWindows.Remove((string)o["CertificateId"]);
                        pinWindow.BeginInvoke((MethodInvoker)pinWindow.Close);
                    }
                }

                // endSession stays false for every type except IdleMessage, so only an idle
                // message with EndSession true can end the session.
                bool endSession = false;
                if (msgType == "IdleMessage")
                {
                    endSession = (bool)o["EndSession"];
                }

                if (FenraLia.auth_mode == FenraLia.AuthMode.LocalUsers && endSession)
                {
                    // This runs on a background thread, so the status change is posted to the
                    // form's UI thread and not awaited.
                    FenraLia.frmbase.BeginInvoke((MethodInvoker)(() => FenraLia.frmbase.changeSessionStatus(AuthenticationProgress.Disconnected)));
                }
            }
            catch (Exception e)
            {
                log.Error("An error occurred sending the message", e);
                log.Debug(e.StackTrace);
            }
        }        
    }
}
