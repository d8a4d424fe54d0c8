/*
 * Runs a length-prefixed request/response server on IPv4 loopback port 51598, with one foreground
 * thread per connection. A request is two decimal numbers, each ended by |, giving the body length
 * and a command id, followed by the body. The command picks the handler and its decoding, and each
 * reply is sent as its length, a |, then the body. A connection serves requests until a read or
 * handler fails, then its finally block closes it. The accept loop restarts after ordinary
 * failures and after a first out-of-memory error, and rethrows other system exceptions.
 */
using System;
using System.Diagnostics;
using System.Text;
using System.Net.Sockets;
using System.Net;
using System.Threading;
using Encrypt;
using TelveDex.Constants;

using hsmVirtual.utils;
using RTCore;

namespace RTService {
	class TcpServer {
		/// <summary>
		/// Command ids arrive as the second header number and select a case in HandleClientComm.
		/// </summary>
		private const int CSP_ID = 0;
		private const int IE_MONITOR_ID = 1;
		private const int TRAYAPP_ID = 2;
		private const int RTTRAY_ID = 3;
		private const int CHROME_MONITOR_ID = 4;
		private const int EDGE_MONITOR_ID = 8;
		private const int PKCS11_ID = 5;
		private const int AGENTSERVER_ID = 6;
		private TcpListener tcpListener;
		private const int port = 51598;
		private static int callCount;
		/// <summary>
		/// Holds only the most recently started client thread, because each accepted connection
		/// overwrites it.
		/// </summary>
		public Thread clientThread;

		/// <summary>
		/// Called from Server.OnStop; stopping the listener makes a blocked AcceptTcpClient throw.
		/// </summary>
		public void stopservice() {
			tcpListener.Stop();
		}

		/// <summary>
		/// The outer loop builds a new listener after a recoverable failure; the inner loop has no
		/// normal exit, so service ends only by throwing.
		/// </summary>
		public void service() {
			bool outOfMemoryFlag = false;

			// Start listening on port
			while (true) {
				try {
					// Start TCP Server listener on the loopback address
					IPAddress ipAddress = IPAddress.Parse("127.0.0.1");
					tcpListener = new TcpListener(ipAddress, port);
					tcpListener.Start();

					while (true) {
						// Accept TCP client
						TcpClient c = tcpListener.AcceptTcpClient();
						// Manage every client in a different thread
						clientThread = new Thread(HandleClientComm) {
							IsBackground = false
						};
						clientThread.Start(c);
					}

				} catch (OutOfMemoryException Ex) {
					LoggerWrapper.LogMessage("tcpListener Start OutOfMemory Exception: " + Ex.ToString(), LogTypeManaged.Error);
					try {
						tcpListener.Stop();
					} catch (Exception ExTcp) {
						LoggerWrapper.LogMessage("tcpListenerStop System Exception: " + ExTcp.ToString(), LogTypeManaged.Error);
					}
					// The first OutOfMemoryException triggers one compacting collection of the
					// large object heap and a retry; the flag is never cleared, so any later one
					// is rethrown.
					if (!outOfMemoryFlag) {
						// Compact LOH
						LoggerWrapper.LogMessage("GC: start CompactOnce", LogTypeManaged.Error);
						System.Runtime.GCSettings.LargeObjectHeapCompactionMode = System.Runtime.GCLargeObjectHeapCompactionMode.CompactOnce;
						System.GC.Collect();
						LoggerWrapper.LogMessage("GC: end CompactOnce", LogTypeManaged.Error);
						outOfMemoryFlag = true;
					} else {
						throw Ex;
					}
				} catch (SystemException Ex) {
					LoggerWrapper.LogMessage("tcpListener Start System Exception: " + Ex.ToString(), LogTypeManaged.Error);
					try {
						tcpListener.Stop();
					} catch (Exception ExTcp) {
						LoggerWrapper.LogMessage("tcpListenerStop System Exception: " + ExTcp.ToString(), LogTypeManaged.Error);
					}
					throw Ex;
				} catch (Exception Ex) {
					LoggerWrapper.LogMessage("tcpListener Start Exception: " + Ex.ToString(), LogTypeManaged.Error);
					try {
						tcpListener.Stop();
					} catch (Exception ExTcp) {
						LoggerWrapper.LogMessage("tcpListenerStop Exception: " + ExTcp.ToString(), LogTypeManaged.Error);
					}
					// Wait for some seconds before retrying the TCP Server start
					Thread.Sleep(30000);
				}
			}
		}

		// Manage a TCP request in a different thread
		private void HandleClientComm(object client) {
			// Per-connection worker; rtProxy is created on the first CSP request and reused for
			// later CSP requests on the same connection.
			TcpClient tcpClient = (TcpClient)client;
			NetworkStream clientStream = tcpClient.GetStream();
			UTF8Encoding encoder = new UTF8Encoding();
			string message = null;
			int command = -1;
			RTProxy rtProxy = null;
			try {
				bool finished = false;
				// finished is never set to true, so each connection is served until a read, parse
				// or handler step throws and the finally block closes it.
				while (!finished) {
					// Read all of the message
					int requestLength = readProtocolParamInt(clientStream);
					command = readProtocolParamInt(clientStream);
					message = null;
					// A negative length ends the connection through the IOException handler before
					// any buffer is allocated.
					if (requestLength < 0) {
						throw new System.IO.IOException("incorrect request length: " + requestLength);
					}
					// Create the input and output buffers, growing the input as data arrives
					byte[] inputBuffer;
					int bytesRead = 0;
					using (System.IO.MemoryStream requestStream = new System.IO.MemoryStream()) {
						// Reads in chunks of at most 81920 bytes, e.g. a 200000-byte body takes
						// reads of 81920, 81920 and 36160 bytes at most; a zero length gives an
						// empty buffer and skips the loop.
						byte[] chunkBuffer = new byte[Math.Min(requestLength, 81920)];
						while (bytesRead < requestLength) {
							// Read the input buffer
							int chunkRead = clientStream.Read(chunkBuffer, 0, Math.Min(chunkBuffer.Length, requestLength - bytesRead));
							// Read returns 0 once the peer has closed, and without this check the
							// loop would spin forever.
							if (chunkRead == 0) {
								throw new System.IO.IOException("connection closed before the request was complete");
							}
							requestStream.Write(chunkBuffer, 0, chunkRead);
							bytesRead += chunkRead;
						}
						inputBuffer = requestStream.ToArray();
					}
					byte[] outputBuffer;
					string messageData, messageOutput;
					switch (command) {
						case CSP_ID:
							if (rtProxy == null) {
								rtProxy = new RTProxy();
							}
							// CSP bytes are decrypted as a whole before UTF-8 decoding, and the
							// reply is encrypted after encoding.
							string inputMessage = encoder.GetString(ServiceCrypt.InternalDecrypt(inputBuffer));
							messageOutput = rtProxy.processMessage(inputMessage);
							outputBuffer = ServiceCrypt.InternalEncrypt(encoder.GetBytes(messageOutput));
							break;

						case IE_MONITOR_ID:
							message = encoder.GetString(inputBuffer, 0, bytesRead);
							messageData = IEMonitorHandle.processMessage(message);
							outputBuffer = encoder.GetBytes(messageData);
							break;

						case EDGE_MONITOR_ID:
						case CHROME_MONITOR_ID:
							message = encoder.GetString(inputBuffer, 0, bytesRead);
							// Edge and Chrome share one handler and are told apart by the browser
							// name passed to it.
							messageData = ChromeMonitorHandle.processMessage(message, command.Equals(CHROME_MONITOR_ID) ? "chrome" : "msedge");
							outputBuffer = encoder.GetBytes(messageData);
							break;

						case TRAYAPP_ID:
							message = encoder.GetString(inputBuffer, 0, bytesRead);
							messageData = CspUI.processMessage(message);
							outputBuffer = encoder.GetBytes(messageData);
							break;

						case RTTRAY_ID:
						case AGENTSERVER_ID:
							message = encoder.GetString(inputBuffer, 0, bytesRead);
							// Tray and agent-server bodies are UTF-8 text that is decrypted and
							// the reply encrypted as strings.
							string inputMessageTray = EncrypterWrapper.DecryptMessage(message);
							string messageDataTray = RTTrayHandle.processMessage(inputMessageTray);
							messageOutput = EncrypterWrapper.EncryptMessage(messageDataTray);
							outputBuffer = encoder.GetBytes(messageOutput);
							break;

						case PKCS11_ID:
							Stopwatch StopWatch = new Stopwatch();
							StopWatch.Start();
							message = encoder.GetString(inputBuffer, 0, bytesRead);
							LoggerWrapper.LogMessage("HandleClientComm, st -> " + message, LogTypeManaged.Info);
							messageData = RTPKCS11Proxy.processMessage(encoder.GetString(inputBuffer));
							outputBuffer = encoder.GetBytes(messageData);
							StopWatch.Stop();
							break;

						default:
							// An unknown command ends the connection through the general handler.
							throw new Exception("Unknow request");
					}
					// Convert output length to string
					string outputLength = Convert.ToString(outputBuffer.Length);
					byte[] inputBufferLength = new byte[64];
					inputBufferLength = encoder.GetBytes(outputLength + "|");

					// Send outputBuffer length
					clientStream.Write(inputBufferLength, 0, inputBufferLength.Length);

					// Send outputBuffer
					clientStream.Write(outputBuffer, 0, outputBuffer.Length);
					clientStream.Flush();

					LoggerWrapper.LogMessage("HandleComIO response sent", LogTypeManaged.Info);
				}
				// Close the connection after every request
				clientStream.Close();
				tcpClient.Close();
			} catch (OutOfMemoryException Ex) { // Happened at the beginning of the connection
				LoggerWrapper.LogMessage("TcpServer HandleCommException OutOfMemory Exception: " + Ex.ToString(), LogTypeManaged.Error);
				// Compact LOH
				LoggerWrapper.LogMessage("GC: start CompactOnce", LogTypeManaged.Error);
				System.Runtime.GCSettings.LargeObjectHeapCompactionMode = System.Runtime.GCLargeObjectHeapCompactionMode.CompactOnce;
				System.GC.Collect();
				LoggerWrapper.LogMessage("GC: end CompactOnce", LogTypeManaged.Error);
			} catch (System.IO.IOException Ex) {
				// Happens when the client closes the connection
				LoggerWrapper.LogMessage("HandleComIOException: " + Ex.ToString(), LogTypeManaged.Info);
			} catch (Exception Ex) {
				LoggerWrapper.LogMessage("HandleCommException Exception: " + Ex.ToString(), LogTypeManaged.Error);
			} finally {
				// Close the connection after every request
				clientStream.Close();
				tcpClient.Close();
			}
		}

		// Reads a protocol parameter one by one byte until it finds a | character, then parses the byte array found to an integer
		private int readProtocolParamInt(NetworkStream clientStream) {
			// Creation of the byte array to store input numbers
			byte[] readBuffer = new byte[64];
			// counter ends at the index of |, so only the bytes before it are parsed, e.g. 123|
			// gives counter 3 and the value 123; up to 63 characters may come before |, and a 64th
			// byte that is not | throws IOException.
			int counter = -1;
			bool finished = false;
			UTF8Encoding encoder = new UTF8Encoding();

			do {
				counter++;
				if (counter > 63) {
					string incorrectRequest = encoder.GetString(readBuffer, 0, counter);
					throw new System.IO.IOException("incorrect param: " + incorrectRequest);
				}
				readBuffer[counter] = (byte)clientStream.ReadByte();
				if (readBuffer[counter] == '|') {
					finished = true;
				}
			}
			while (!finished);
			// Text that is not a valid Int32, including a bare |, makes Convert.ToInt32 throw; the
			// general handler in HandleClientComm logs it and the connection is closed.
			int requestLength = Convert.ToInt32(encoder.GetString(readBuffer, 0, counter));
			return requestLength;
		}
	}
}
