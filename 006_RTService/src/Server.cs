/*
 * Hosts a Windows service whose start sequence runs several long-lived components on separate
 * foreground threads: a system report, a loopback TCP server, a second web server and a Kestrel
 * HTTPS host on the loopback address. An optional background agent-server thread joins them when
 * the registry selects server mode. With /debug the same OnStart runs from the console instead of
 * under the service control manager. The agent-server thread logs in with credentials read from
 * the registry, then calls HeartBeat in a loop, which logs in again when the server asks for it.
 * Static fields carry the listener objects and heartbeat counters between the start, stop and
 * agent threads, so OnStop reaches the listeners that the start threads created.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Security.Cryptography.X509Certificates;
using System.IO;
using System.ServiceProcess;
using System.Threading;
using System.Reflection;
using System.Text;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Server.Kestrel.Core;
using hsmVirtual.utils;
using TelveDex;
using TelveDex.Constants;
using TelveDex.Helpers;
using static TelveDex.SystemUtils;
using RTCore;
using RTKSP.Domain;
using RTService.App_Start;
using RTService.Enums;
using RTService.Helpers;

namespace RTService {
	class Server : ServiceBase {
		protected static bool isDebugMode;
		/// <summary>
		/// Consecutive heartbeat calls that ended in EXCEPTION since the last event-log report;
		/// reset on OK, on RELOGIN and after each report.
		/// </summary>
		protected static int failedConnectionAttemps;
		/// <summary>
		/// True at start and after each OK, so the first failed heartbeat after those is reported
		/// at once instead of waiting for the tenth.
		/// </summary>
		protected static bool firstTimefailedConnectionAttemps;
		/// <summary>
		/// Created by ManageAgentServer before any login or heartbeat; both Login overloads and
		/// HeartBeat read it and expect it to be set.
		/// </summary>
		protected static ServiceCom serviceCom = null;
		protected Thread threadTcpServer;
		protected Thread threadWebServer;
		protected Thread threadReportSystem;
		protected Thread threadManageAgentServer;
		/// <summary>
		/// Assigned by the TCP and web server threads before they block in service(); OnStop calls
		/// stopservice on both.
		/// </summary>
		private static TcpServer serv;
		private static WebServer webserver;
		/// <summary>
		/// Kestrel host built in ServerThread; the error path of OnStart and OnStop stop it only
		/// when it has been built.
		/// </summary>
		private static IWebHost WebHost;
		/// <summary>
		/// Set by OnStop; the loop after WebHost.Run in ServerThread keeps stopping the host until
		/// it sees true.
		/// </summary>
		private static bool endServer = false;
		private static Thread KestrelWebServer;
		/// <summary>
		/// Fallback used when the registry has no KSP_WEBAPI_PORT value.
		/// </summary>
		private const int PortKestrelWebServer = 51600;
		/// <summary>
		/// Embedded resource name, looked up as "RTService." followed by this file name.
		/// </summary>
		private const string CertificateFileName = "localhost_ksp.pfx";
		private const string CertificatePassword = "<certificate-password>";

		public Server() {
			this.ServiceName = "RTService";
			this.CanStop = true;
			this.CanPauseAndContinue = true;
			this.AutoLog = false;

			((System.ComponentModel.ISupportInitialize)(this.EventLog)).BeginInit();
			// Creating an event source needs administrative rights, so the call is made only when
			// the source is not yet registered; OnStart writes its timing entries through this
			// source.
			if(!System.Diagnostics.EventLog.SourceExists(this.ServiceName)) {
				System.Diagnostics.EventLog.CreateEventSource(this.ServiceName, "Application");
			}
			((System.ComponentModel.ISupportInitialize)(this.EventLog)).EndInit();
			this.EventLog.Source = this.ServiceName;
			this.EventLog.Log = "Application";
		}

		public static void Main(string[] args) {
			try {
				// Nothing else configures the shared logger: the service writes one named log in the temp folder.
				TorriVo.Loggers.LogManager.SetLogger("simplefile", Path.GetTempPath(), "RTService.log");
				// Only the exact, case-sensitive /debug argument is recognised; any other argument
				// is ignored.
				parseParameters(args);
				if(isDebugMode) {
					Server service = new Server();
					// Debug returns right after OnStart, but the foreground threads it started
					// keep the console process alive.
					service.Debug(args);
				} else {
					ServiceBase.Run(new Server());
				}
			} catch(Exception ex) {
				// Logged to the file log before rethrowing, so a failure during startup is
				// recorded there as well.
				LoggerWrapper.LogMessage("Main Exception: " + ex.ToString(), LogTypeManaged.Error);
				throw ex;
			}
		}

		private static bool PortInUse(int port) {
			// Looks at every active TCP listener on the machine and compares only the port, so a
			// listener bound to any local address counts as busy.
			List<IPEndPoint> CS = new List<System.Net.IPEndPoint>(IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpListeners());
			return CS.Any(p => p.Port == port);
		}

		/// <summary>
		/// Thread body for the Kestrel host; it blocks in WebHost.Run for as long as the host
		/// lives.
		/// </summary>
		private static void ServerThread(object argums) {
			WebHost = null;
			try {
				// Get Port from Registry
				int PortKestrelWebServer;
				// A missing registry value falls back to the class constant of the same name,
				// which this local variable hides.
				if (!RegistryHelper.ReadRegistryRT(
					"KSP_WEBAPI_PORT",
					TelveDex.Enums.RegistryEntryPathOption.SOFTWARE,
					out PortKestrelWebServer
				)) {
					PortKestrelWebServer = Server.PortKestrelWebServer;
				}

				// Wait until port is disponible with a timeout
				var i = 0;
				// Polls once a second for at most ten tries, about ten seconds, then goes on even
				// if the port is still taken; a failed bind then lands in the catch below.
				while (PortInUse(PortKestrelWebServer) && i < 10) {
					Thread.Sleep(1000);
					i++;
				}

				const string certificateName = Server.CertificateFileName;
				// Read the certificate from the internal resources
				byte[] certBuffer = ResourceHelper.ReadResource("RTService." + certificateName);
				// The certificate is built from the embedded bytes and the class password; Kestrel
				// serves HTTPS with it below.
				X509Certificate2 x509Certificate2 = new X509Certificate2(
					certBuffer,
					Server.CertificatePassword
				);

				// Host configuration
				WebHost = new WebHostBuilder()
							.UseKestrel(options =>
							{
								// Binds only the IPv4 loopback address, so only local clients
								// reach this API, and only over HTTPS.
								options.Listen(
									IPAddress.Loopback,
									PortKestrelWebServer,
									listenOptions => {
										listenOptions.UseHttps(x509Certificate2);
									});
							})
							.UseStartup<Startup>()
							.Build();
				// Run blocks this thread until the host shuts down.
				WebHost.Run();
				while (!endServer) {
					WebHost.StopAsync().Wait();
					Thread.Sleep(250);
				}

			} catch (Exception Ex) {
				LoggerWrapper.LogMessage("ServerThread Exception: " + Ex.Message, LogTypeManaged.Error);
				LoggerWrapper.LogMessage("ServerThread StackTrace: " + Ex.StackTrace, LogTypeManaged.Error);
				// WebHost is still null when the failure came before Build, so only a host that
				// was built is stopped.
				if (WebHost != null) {
					WebHost.StopAsync().Wait();
				}
			}
		}

		/// <summary>
		/// Each component gets its own thread so that OnStart returns quickly; each event-log entry
		/// records the milliseconds elapsed since the start.
		/// </summary>
		protected override void OnStart(string[] args) {
			try {
				Stopwatch StopWatch = new Stopwatch();
				StopWatch.Start();
				EventLog.WriteEntry("In OnStart BEGIN: " + StopWatch.ElapsedMilliseconds + " ms");

				// Set the current process directory to the service executable path
				Assembly ThisAssembly = Assembly.GetExecutingAssembly();
				EventLog.WriteEntry("getExecutingAssembly: " + StopWatch.ElapsedMilliseconds + " ms");
				string ThisPath = ThisAssembly.Location;
				// Cuts the module file name off the assembly path to get its folder, e.g.
				// C:\svc\RTService.exe with module RTService.exe gives C:\svc\, so relative paths
				// resolve next to the executable.
				int index = ThisPath.IndexOf(ThisAssembly.ManifestModule.Name);
				Directory.SetCurrentDirectory(ThisPath.Substring(0, index));
				EventLog.WriteEntry("setCurrentDirectory: " + StopWatch.ElapsedMilliseconds + " ms");

				// The four threads below are foreground threads, so each one keeps the process
				// running while it is alive.
				threadReportSystem = new Thread(ReportSystem) {
					IsBackground = false
				};
				threadReportSystem.Start(args);
				EventLog.WriteEntry("1t: " + StopWatch.ElapsedMilliseconds + " ms");

				threadTcpServer = new Thread(Main_Old) {
					IsBackground = false
				};
				threadTcpServer.Start(args);
				EventLog.WriteEntry("2t: " + StopWatch.ElapsedMilliseconds + " ms");
				threadWebServer = new Thread(Main_Web) {
					IsBackground = false
				};
				threadWebServer.Start(args);
				EventLog.WriteEntry("3t: " + StopWatch.ElapsedMilliseconds + " ms");

				KestrelWebServer = new Thread(ServerThread){ IsBackground = false };
				KestrelWebServer.Start(args);
				EventLog.WriteEntry("4t: " + StopWatch.ElapsedMilliseconds + " ms");

				string agentMode;
				// The agent-server thread starts only when the agent-mode value exists and equals
				// the server-mode constant; as a background thread it does not keep the process
				// alive.
				if (RegistryHelper.ReadRegistryRT(Constants.AGENT_MODE_REGISTRY_KEY, out agentMode)
					&& agentMode.Equals(Constants.AGENT_MODE_SERVER)) {
					threadManageAgentServer = new Thread(ManageAgentServer) { IsBackground = true };
					threadManageAgentServer.Start();
					EventLog.WriteEntry("5t: " + StopWatch.ElapsedMilliseconds + " ms");
				}
			} catch (Exception ex) {
				Console.Out.WriteLine(ex.ToString() + ex.StackTrace.ToString());
				LoggerWrapper.LogMessage("OnStart Exception: " + ex.ToString(), LogTypeManaged.Error);

				// Stops Kestrel if its thread already built the host before the failure, then
				// rethrows so that the service start fails.
				if (WebHost != null) {
					WebHost.StopAsync().Wait();
				}

				throw ex;
			}
		}

		/// <summary>
		/// Console entry point used by Main in /debug mode; it runs the same start sequence as the
		/// service.
		/// </summary>
		internal void Debug(string[] args) {
			Console.WriteLine("REMEMBER PARAMS USAGE: /debug");
			this.OnStart(args);
		}

		protected static void parseParameters(string[] args) {
			foreach(String s in args) {
				//Debug mode parameters
				if(s == "/debug") {
					isDebugMode = true;
				}
			}
		}


		/// <summary>
		/// Stops the Kestrel host first, then sets endServer so ServerThread leaves its stop loop,
		/// then stops the TCP listener and the web server.
		/// </summary>
		protected override void OnStop() {
			if(WebHost != null) {
				WebHost.StopAsync().Wait();
			}

			endServer = true;

			// Stopping the listener makes the blocked accept in TcpServer.service throw, which
			// ends that thread through its SystemException handler.
			serv.stopservice();
			webserver.stopservice();

			base.OnStop();
		}

		private void InitializeComponent() {
			this.CanHandlePowerEvent = true;
			this.CanHandleSessionChangeEvent = true;
			this.CanPauseAndContinue = true;
			this.CanShutdown = true;
			this.ServiceName = "RTService";
		}


		// ---------------------------------------------------
		// ------------------- ReportSystem ------------------
		// ---------------------------------------------------
		
		public static void ReportSystem(object argums) {
			// Runs the system report on its own foreground thread; an exception is logged and then
			// rethrown out of the thread.
			try {
				new RTCore.RTProxy().reportSystem();
			} catch (Exception ex) {
				LoggerWrapper.LogMessage("ReportSystem Exception: " + ex.ToString(), LogTypeManaged.Error);
				throw ex;
			}
		}

		// ---------------------------------------------------
		// ------------------- TCP Server --------------------
		// ---------------------------------------------------
		
		public static void Main_Old(object argums) {
			try {
				string[] args = (string[])argums;
				// The instance is stored in the static field before service() blocks, so OnStop
				// can reach the listener.
				serv = new TcpServer();
				serv.service();
			} catch(Exception ex) {
				LoggerWrapper.LogMessage("Main_Old Exception: " + ex.ToString(), LogTypeManaged.Error);
				throw ex;
			}
		}

		public static void Main_Web(object argums) {
			try {
				string[] args = (string[])argums;
				// Stored in the static field for the same reason as serv, since OnStop calls
				// stopservice on it.
				webserver = new WebServer();
				webserver.service();
			} catch (Exception ex) {
				LoggerWrapper.LogMessage("Main_Web Exception: " + ex.ToString(), LogTypeManaged.Error);
				throw ex;
			}
		}

		private static LoginStatus AgentServerLogin() {
			LoginStatus loginResult = LoginStatus.ERROR;
			string encryptedCredentials = "";
			// Saved credentials take priority because they come from an earlier successful login;
			// they decrypt to a base64 user and a base64 password separated by a colon. With
			// neither registry value present, the result stays ERROR.
			if(RegistryHelper.ReadRegistryRT(Constants.SAVED_CREDENTIALS_REGISTRY_KEY, out encryptedCredentials) && !string.IsNullOrEmpty(encryptedCredentials)) {
				string[] credentials = CryptoHelper.DecryptCredentials(encryptedCredentials).Split(':');
				string userName = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(credentials[0]));
				string password = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(credentials[1]));

				loginResult = Login(userName, password, false);

			} else if(RegistryHelper.ReadRegistryRT(Constants.AGENT_SERVER_CREDENTIALS_REGISTRY_KEY, out encryptedCredentials)) {
				string decryptedCredentials = CryptoHelper.DecryptSetupCredentials(encryptedCredentials);

				string authMode;
				RegistryHelper.ReadRegistryRT(Constants.AUTH_MODE_REGISTRY_KEY, out authMode);
				if (authMode.Equals(Constants.AUTH_MODE_LOCALUSERS) || authMode.Equals(Constants.AUTH_MODE_LDAP)) {
					// For local users or LDAP the decrypted text is two name=value pairs joined by
					// a comma, e.g. u=abc,p=xyz gives abc and xyz; remember is true, so a success
					// replaces these setup credentials with saved ones.
					string[] credentials = decryptedCredentials.Split(',');
					string[] username = credentials[0].Split('=');
					string[] password = credentials[1].Split('=');

					loginResult = Login(username[1], password[1], true);

				} else if (authMode.Equals(Constants.AUTH_MODE_ACTIVATIONCODE)) {
					// Activation-code setup text is a single name=value pair, and the part after =
					// is the code.
					string[] activationCode = decryptedCredentials.Split('=');
					loginResult = Login(activationCode[1]);

				} else {
					// Any other auth mode ends in INVALID_CREDENTIALS without contacting the
					// server.
					WindowsEventsHelper.Error("Wrong configuration/InvalidLogin");
					loginResult = LoginStatus.INVALID_CREDENTIALS;
				}
			}
			return loginResult;
		}

		private static void HeartBeat() {
			LoginStatus loginResult = LoginStatus.ERROR;
			int count = 0;
			// Sends the token for the current user's SID; any exception thrown from here ends the
			// ManageAgentServer loop.
			HeartBeatResult status = (HeartBeatResult)serviceCom.HeartBeat(RTCore.CspUI.getInstance(SystemUtils.GetSid()).getToken());
			switch (status) {
				case HeartBeatResult.OK:
					failedConnectionAttemps = 0;
					firstTimefailedConnectionAttemps = true;
					break;
				case HeartBeatResult.EXCEPTION:
					failedConnectionAttemps++;
					// Example: after an OK, the first EXCEPTION is reported at once and resets the
					// counter; after that, a report comes on every tenth failure in a row.
					if ((failedConnectionAttemps == 10) || (firstTimefailedConnectionAttemps == true)) {
						WindowsEventsHelper.Error("Connection problems with servers");
						failedConnectionAttemps = 0;
						firstTimefailedConnectionAttemps = false;
					}
					break;
				case HeartBeatResult.ERROR:
					// ERROR is not retried; the exception ends the agent-server loop.
					throw new Exception("Error ocurred when on HeartBeat call");
				case HeartBeatResult.RELOGIN:
					failedConnectionAttemps = 0;
					// Login
					while ((count < 3) && (loginResult != LoginStatus.SUCCESS)) {
						loginResult = AgentServerLogin();

						if (loginResult == LoginStatus.SUCCESS) {
							WindowsEventsHelper.Info("Login success");
							count = 0;
						} else {
							WindowsEventsHelper.Info("Login failed.");
							count++;
						}
					}
					if (loginResult != LoginStatus.SUCCESS) {
						throw new Exception("Unable to login after three attemps");
					}
					break;
			}
		}

		//EVENT THAT RUNS WHEN THE SERVICE IS STARTED SERVER MODE
		public static void ManageAgentServer() {
			LoginStatus loginResult = LoginStatus.ERROR;
			// serviceCom and both counters must be set before the first login, since Login and
			// HeartBeat read them.
			serviceCom = new ServiceCom(SystemUtils.GetSid());
			failedConnectionAttemps = 0;
			firstTimefailedConnectionAttemps = true;
			try {
				// LOGIN
				loginResult = AgentServerLogin();
				if (loginResult == LoginStatus.SUCCESS) {
					WindowsEventsHelper.Info("Login success");
					// HEARTBEAT
					// if theres no error in the login process, starts heartbeat
					do {
						// loginResult does not change inside the loop, so the loop ends only when
						// the sleep or HeartBeat throws; the handlers below then log it and the
						// thread ends.
						Thread.Sleep(Constants.TIMEOUT_MANAGE_AGENT_SERVER);
						HeartBeat();
					}
					// while login is success
					while (loginResult == LoginStatus.SUCCESS);
				} else {
					WindowsEventsHelper.Error("Login failed");
				}
			} catch (RegistryHelperCannotPerformOperationsException Ex) {
				WindowsEventsHelper.Error("Server Manage Agent System Exception: " + Ex.ToString());
				LoggerWrapper.LogMessage("Server Manage Agent Registry Exception: " + Ex.ToString(), LogTypeManaged.Error);
			} catch (Exception Ex) {
				WindowsEventsHelper.Error("Server Manage Agent System Exception: " + Ex.ToString());
				LoggerWrapper.LogMessage("Server Manage Agent System Exception: " + Ex.ToString(), LogTypeManaged.Error);
			}
		}

		private static LoginStatus Login(string code) {
			string credentials;
			LoginStatus loginResult = LoginStatus.ERROR;
			string response = serviceCom.ActivationCode(code);
			// The first character of the reply is the status: 1 success, 2 invalid credentials, 3
			// expired password, and anything else a connection error.
			switch(response[0]) {
				case '1':
					// On success the second and third colon-separated fields go through
					// DecryptCredentials, then are base64-encoded and encrypted in the
					// saved-credentials format that AgentServerLogin reads first.
					string decryptedLoginData = response.Split(':')[1];
					string decryptedMasterData = response.Split(':')[2];
					string usernameClear = CryptoHelper.DecryptCredentials(decryptedLoginData);
					string passClear = CryptoHelper.DecryptCredentials(decryptedMasterData);
					var usernameToB64 = Convert.ToBase64String(Encoding.UTF8.GetBytes(usernameClear));
					var passwordToB64 = Convert.ToBase64String(Encoding.UTF8.GetBytes(passClear));
					string toEncrypt = string.Format(Constants.CREDENTIALS_FORMAT_LOGIN, usernameToB64, passwordToB64);
					credentials = CryptoHelper.EncryptCredentials(toEncrypt);					                                  
					// Success is reported only when the credentials were written to the registry.
					if(RegistryHelper.WriteRegistryRT(Constants.SAVED_CREDENTIALS_REGISTRY_KEY, credentials)) {
						loginResult = LoginStatus.SUCCESS;
					} else {
						loginResult = LoginStatus.ERROR;
					}
					break;

				case '2':
					loginResult = LoginStatus.INVALID_CREDENTIALS;
					break;

				case '3':
					loginResult = LoginStatus.PASSWORD_EXPIRED;
					break;

				default:
					loginResult = LoginStatus.CONNECTION_ERROR;
					break;
			}
			return loginResult;
		}

		private static LoginStatus Login(string username, string password, bool remember) {
			LoginStatus loginResult = LoginStatus.ERROR;
			int serviceLoginResult = serviceCom.Login(username, password);
			// Connection and SSL failures are checked before the switch; codes 1, 2 and any other
			// nonzero code all become INVALID_CREDENTIALS and differ only in their event text.
			if (serviceLoginResult != hsmVirtual.clientManager.NO_CONNECTION) {
				if (serviceLoginResult != hsmVirtual.clientManager.SSL_VALIDATION_FAILED) {
					switch (serviceLoginResult) {
						case 0:
							// With remember, the credentials are stored in the saved format, and
							// the setup credentials are deleted only if that write succeeded, so a
							// failed write leaves the setup entry for the next attempt.
							if (remember) {
								var usernameToB64 = Convert.ToBase64String(Encoding.UTF8.GetBytes(username));
								var passwordToB64 = Convert.ToBase64String(Encoding.UTF8.GetBytes(password));
								string toEncrypt = string.Format(Constants.CREDENTIALS_FORMAT_LOGIN, usernameToB64, passwordToB64);
								string credentials = CryptoHelper.EncryptCredentials(toEncrypt);
								if (RegistryHelper.WriteRegistryRT(Constants.SAVED_CREDENTIALS_REGISTRY_KEY, credentials)) {
									RegistryHelper.DeleteRegistryRT(Constants.AGENT_SERVER_CREDENTIALS_REGISTRY_KEY);
								}
							}
							loginResult = LoginStatus.SUCCESS;
							break;
						case 1:
							loginResult = LoginStatus.INVALID_CREDENTIALS;
							WindowsEventsHelper.Error("Login Failed: Invalid credentials");
							break;
						case 2:
							loginResult = LoginStatus.INVALID_CREDENTIALS;
							WindowsEventsHelper.Error("Login Failed: You must change password");
							break;
						default:
							WindowsEventsHelper.Error("Login Failed: Unexpected error");
							loginResult = LoginStatus.INVALID_CREDENTIALS;
						break;
					}
				} else {
					loginResult = LoginStatus.SSL_ERROR;
					WindowsEventsHelper.Error("Login Failed: SSL Validation failed");
				}
			} else {
				loginResult = LoginStatus.CONNECTION_ERROR;
				WindowsEventsHelper.Error("Login Failed: Unnable to connect to the server");
			}
			return loginResult;
		}

	}

}
