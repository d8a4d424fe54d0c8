using hsmVirtual.utils;
using System;
using System.Linq;
using System.Text;
using System.Net;
using System.Threading;
using System.Web.Security;
using System.IO;
using RTCore;
using RTAgentInterface.RTAgentServices;
using System.ServiceModel;
using TelveDex.Constants;
using TelveDex.Helpers;
using TelveDex.Enums;
using TelveDex;
using RTService.Helpers;

namespace RTService
{
    internal class WebServer
    {

        /// <summary>
        /// These IDs are matched against the second field of each request.
        /// </summary>
        private const int CHROME_MONITOR_ID = 4;
        private const int FIREFOX_MONITOR_ID = 6;
        private const int EDGE_MONITOR_ID = 8;

	    /// <summary>
	    /// Replaced on every restart, so stopservice acts on the newest instance.
	    /// </summary>
	    private HttpListener webListener;
        private const int port = 51599;

	    public void stopservice() {
		    webListener.Stop();
	    }

        //threads
	    public void service()
        {
            
            while (true)
            {
                try
                {
                    webListener = new HttpListener();
                    // The prefix binds only the loopback address, so only local processes can
                    // connect.
                    webListener.Prefixes.Add("http://" + "127.0.0.1" + ":" + port + "/");

                    //start the listener
                    webListener.Start();

                    // Wait for incoming connections
                    while (true)
                    {
                        // GetContext blocks until a request arrives; the request is then handled
                        // on a pool thread, so this loop goes straight back to waiting.
                        ThreadPool.QueueUserWorkItem(new WaitCallback(HandleClientComm), webListener.GetContext());

                    }

                }
                catch (SystemException e)
                {
                    LoggerWrapper.LogMessage("webListener Start System Exception: " + e.ToString(), LogTypeManaged.WARNING);
                    try
                    {
                        webListener.Stop();
                    }
                    catch (Exception ex2)
                    {
                        LoggerWrapper.LogMessage("webListenerStop System Exception: " + ex2.ToString(), LogTypeManaged.WARNING);
                    }
                    // A SystemException ends service() once the listener is stopped; other
                    // exceptions lead to a retry.
                    throw e;
                }
                catch (Exception e)
                {
                    LoggerWrapper.LogMessage("webListener Start Exception: " + e.ToString(), LogTypeManaged.WARNING);
                    try
                    {
                        webListener.Stop();
                    }
                    catch (Exception ex2)
                    {
                        LoggerWrapper.LogMessage("webListenerStop Exception: " + ex2.ToString(), LogTypeManaged.WARNING);
                    }
                    // Waits 30 seconds before the outer loop builds a new listener.
                    Thread.Sleep(30000);
                }

            }
        }

        private void HandleClientComm(object client)
        {
            HttpListenerContext context = (HttpListenerContext) client;

            //get a stream to read request
            string request = new StreamReader(context.Request.InputStream).ReadToEnd();

            Stream socketStream = context.Response.OutputStream;

            Byte[] buffIO = new UTF8Encoding().GetBytes("ERROR");
           
            String strIO = null;

            int id = -1;

            try
            {
                // Example: "1|4|{...}" gives agent 1, id 4 and payload "{...}". Fewer than three
                // fields or a non-numeric field throws, is logged below, and no reply body is
                // written.
                int agent = int.Parse(request.Split('|')[0]);
                id = int.Parse(request.Split('|')[1]);
                // The limit of 3 keeps any '|' inside the payload: "1|8|a|b" gives the payload
                // "a|b".
                strIO = request.Split(new[] { '|' }, 3)[2];

                switch (id)
                {
                    case CHROME_MONITOR_ID:
                    case EDGE_MONITOR_ID:
                        // Edge shares the Chrome handler and is told apart by the process name
                        // "msedge".
                        String processName = id.Equals(CHROME_MONITOR_ID) ? "chrome" : "msedge";

		                // The handler's reply counts as success when it contains "true" in any
		                // letter case.
		                if (ChromeMonitorHandle.processMessage(strIO, processName).ToLower().Contains("true"))
				        {
					        strIO = "1";
				        }
				        else
				        {
					        strIO = "0";
				        }
				        buffIO = new UTF8Encoding().GetBytes(strIO);
				        break;
                    case FIREFOX_MONITOR_ID:
                        LoggerWrapper.LogMessage("Received Firefox request", LogTypeManaged.INFO);
                        // The Firefox handler returns a bool, so it needs no string check.
                        if (FirefoxMonitorHandle.processMessage(strIO))
                        {
                            strIO = "1";
                        }
                        else
                        {
                            strIO = "0";
                        }
                        buffIO = new UTF8Encoding().GetBytes(strIO);
                        break;
			        default:
				        // An unknown id is logged by the general catch below, and no reply body is
				        // written.
				        throw new Exception("Unknow request");
                }

                socketStream.Write(buffIO, 0, buffIO.Length);
                socketStream.Flush();
                LoggerWrapper.LogMessage("HandleComIO response -> " + strIO, LogTypeManaged.INFO);

                LoggerWrapper.LogMessage("HandleComIO response sent", LogTypeManaged.INFO);
                
            }
            catch (OutOfMemoryException e)
            {
                LoggerWrapper.LogMessage("WebServer HandleCommException OutOfMemory Exception: " + e.ToString(), LogTypeManaged.WARNING);
                LoggerWrapper.LogMessage("GC: start CompactOnce", LogTypeManaged.WARNING);
                // Compacts the large object heap once, on the forced collection that follows.
                System.Runtime.GCSettings.LargeObjectHeapCompactionMode = System.Runtime.GCLargeObjectHeapCompactionMode.CompactOnce;
                GC.Collect();
                LoggerWrapper.LogMessage("GC: end CompactOnce", LogTypeManaged.WARNING);
            }
            catch (IOException e)
            {
                LoggerWrapper.LogMessage("HandleComIOException: " + e.ToString(), LogTypeManaged.INFO);
            }
            
            
            catch (Exception e)
            {
                LoggerWrapper.LogMessage("HandleCommException Exception: " + e.ToString(), LogTypeManaged.WARNING);
            }
            finally
            {
                // Runs in every case, so a request that failed still gets its response closed,
                // with an empty body.
                socketStream.Close();
                context.Response.Close();
            }
        }
    }
}
