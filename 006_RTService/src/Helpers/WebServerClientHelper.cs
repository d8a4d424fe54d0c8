using RTAgentInterface.RTAgentServices;
using TelveDex.Enums;
using TelveDex.Helpers;
using RTCore;
using System;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace RTService.Helpers
{
    public static class WebServerClientHelper
    {
        /// <summary>
        /// Builds a client that uses HTTPS transport and streamed responses to the "/stream"
        /// endpoint of the chosen server.
        /// </summary>
        public static WebServiceClient GetAgentServiceClient(int currentServer)
        {
            Uri appServer = ServersHelper.GetServerUri(currentServer);

            BasicHttpBinding b = new BasicHttpBinding();
            b.TransferMode = TransferMode.StreamedResponse;
            b.Security.Mode = BasicHttpSecurityMode.Transport;

            string proxyAddr;
            // A proxy set in the registry wins. Otherwise the system proxy is used only when it
            // routes the server elsewhere, since GetProxy returns the server URI itself when it is
            // bypassed.
            if (RegistryHelper.ReadRegistryRT("ConfiguredWebProxy", RegistryEntryPathOption.MACHINE, out proxyAddr) && !string.IsNullOrWhiteSpace(proxyAddr))
            {
                b.ProxyAddress = new Uri(proxyAddr);
                b.UseDefaultWebProxy = false;
            }
            else
            {
                Uri defaultProxy = WebRequest.DefaultWebProxy.GetProxy(appServer);
                if (defaultProxy != appServer)
                {
                    b.ProxyAddress = defaultProxy;
                    b.UseDefaultWebProxy = false;
                }
            }

            b.MaxReceivedMessageSize = Int32.MaxValue; //changing max message size to receive from wcf server -> default 65536 bytes 
            // Quotas are raised to match the Int32.MaxValue sizes so large streamed replies are
            // not rejected while being read.
            b.ReaderQuotas = new System.Xml.XmlDictionaryReaderQuotas() { MaxDepth = 64, MaxStringContentLength = 69905067, MaxArrayLength = 69905067, MaxBytesPerRead = 69905067, MaxNameTableCharCount = 69905067 };
            b.MaxBufferPoolSize = Int32.MaxValue; //need this setting to write stream in server memory
            b.MaxBufferSize = Int32.MaxValue;
            b.MaxReceivedMessageSize = Int32.MaxValue;

            EndpointAddress remoteAddress = new EndpointAddress(appServer.ToString().TrimEnd('/') + "/stream");
            // This callback is process-wide. It accepts a certificate only when there are no SSL
            // policy errors.
            ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(ValidateCertificateHandler);

            WebServiceClient client = new WebServiceClient(b, remoteAddress);

            //if neither proxy configured, or proxy defaulted, nor the server is up, set send timeout to 0
            if (b.ProxyAddress == null && !IsServerUp(remoteAddress.Uri.Host, remoteAddress.Uri.Port, 5000))
            {
                //this is p2p server, refuses to send data immediately
                //send timeout = 0 means do not have time to send the message, it will raise time out exception immediately
                client.Endpoint.Binding.SendTimeout = TimeSpan.FromSeconds(0);
            }

            return client;
        }

        private static bool ValidateCertificateHandler(
            object sender,
            X509Certificate certificate,
            X509Chain chain,
            SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        /// <summary>
        /// Any exception from the probe counts as the server being down.
        /// </summary>
        private static bool IsServerUp(string host, int port, int timeout)
        {
            bool isOnline = false;
            try
            {
                isOnline = TimeOutSocket.Connect(host, port, timeout);
            }
            catch (Exception e)
            {
            }
            return isOnline;
        }
    }
}
