/*
 * Drives the tray's login, browser login, activation, password change, personal area and about
 * flows in-process through TrayUI, clicking menu items and filling the dialogs each click opens.
 * Most tests go through Run, which clears the in-memory log and runs the job inside a
 * RunningService that is disposed when the job ends; one test scripts the service with
 * FakeTrayService and one starts the service without its agent server. Dialog outcomes are checked
 * through the texts each Step records, and URLs the tray would open are recovered from the
 * captured log by Logged. The RTService collection keeps xunit from running these tests in
 * parallel with the others in that collection.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Text;
using FenraLia;
using log4net.Appender;
using TelveDex.Helpers;
using Tests.Service;
using Xunit;
using static Tests.Tray.TrayUI;

namespace Tests.Tray
{
    /// <summary>
    /// Jobs T2-T5, T7, T8: the tray's window, menu and dialogs in-process (TrayUI) against the real
    /// service and the AgentServer stand-in (RunningService) with the stand-in's users: alice
    /// (active), bob (must change password), carol (blocked), dave (disabled); activation code
    /// ACT-ALICE-0001; example.com's identity provider signs in alice.
    /// </summary>
    [Collection("RTService")]
    public class TrayJobTests
    {
        /// <summary>
        /// Prefix of the log line the tray writes when it would open a URL in a browser; the URL is
        /// the rest of that line.
        /// </summary>
        private const string OpenUrl = "Open in a browser: ";
        /// <summary>
        /// Every log4net event of the process goes to this in-memory appender, configured once by
        /// the static constructor; Run clears it before each job.
        /// </summary>
        private static readonly MemoryAppender Log = new MemoryAppender();

        static TrayJobTests()
        {
            log4net.Config.BasicConfigurator.Configure(Log);
        }

        /// <summary>
        /// Returns the rendered message of the latest event containing text, or null if none does,
        /// so repeated messages of the same kind resolve to the most recent.
        /// </summary>
        private static string Logged(string text)
        {
            return Log.GetEvents().Select(e => e.RenderedMessage).LastOrDefault(m => m.Contains(text));
        }

        /// <summary>
        /// Reads SAVED_CREDENTIALS from the current user's registry and decrypts it; an absent or
        /// empty value gives "", which the tests take to mean nothing is remembered.
        /// </summary>
        private static string Saved()
        {
            RegistryHelper.ReadRegistryFromCurrentUser("SAVED_CREDENTIALS", out object saved);
            return string.IsNullOrEmpty((string)saved) ? "" : CryptoHelper.DecryptCredentials((string)saved);
        }

        /// <summary>
        /// UTF-8 then base64, matching each half of the saved user:password pair.
        /// </summary>
        private static string B64(string text)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
        }

        /// <summary>
        /// The user opens the URL the tray logged in the browser (the stand-in's identity provider).
        /// </summary>
        private static void OpenLoggedUrl()
        {
            // Takes the URL after the prefix from the latest logged open; if the tray logged none,
            // Logged returns null and this throws.
            string url = Logged(OpenUrl).Substring(OpenUrl.Length);
            var handler = new HttpClientHandler { ServerCertificateCustomValidationCallback = (m, c, ch, e) => true };
            using (var http = new HttpClient(handler))
            {
                // The GET must succeed, since opening the URL is what signs the user in at the
                // identity provider and lets the tray's login complete.
                Assert.True(http.GetAsync(url).Result.IsSuccessStatusCode, url);
            }
        }

        private static void Run(string authMode, string domain, Action<TrayUI> job)
        {
            // Clearing first makes Logged see only this job's events.
            Log.Clear();
            // The service runs for the whole job and is disposed once TrayUI.Run returns.
            using (new RunningService())
            {
                TrayUI.Run(authMode, domain, job);
            }
        }

        [Fact]
        public void LoginFormLogsInAndMenuLogsOut()
        {
            Run("LocalUsers", "", ui =>
            {
                // Valid credentials; an empty Texts afterwards means the form showed no error.
                Step login = Fill<frmLogin>("alice", "alice-pass");
                ui.Click("loginToolStripMenuItem", login);
                Assert.Equal("", login.Texts);
                Assert.Equal(AuthenticationProgress.Connect, ui.Status);
                // After login the same menu item reads Logout, and clicking it again disconnects
                // and restores Login.
                Assert.Equal(L("LOGOUT"), ui.Item("loginToolStripMenuItem").Text);
                Assert.True(ui.Item("personalAreaToolStripMenuItem").Enabled);

                ui.Click("loginToolStripMenuItem");
                Assert.Equal(AuthenticationProgress.Disconnected, ui.Status);
                Assert.Equal(L("LOGIN"), ui.Item("loginToolStripMenuItem").Text);
            });
        }

        [Fact]
        public void LoginFormShowsEachRefusalAndMustChangeOpensChangePassword()
        {
            // LDAP mode; the steps are used in order as the login form reopens after each refusal.
            Run("LDAP", "", ui =>
            {
                // Order matters: empty password, wrong password, blocked user, disabled user, then
                // bob, whose must-change answer opens the change-password form (step 5) before he
                // logs in with the new password (step 6).
                Step[] steps =
                {
                    Fill<frmLogin>("alice", ""), Fill<frmLogin>("alice", "wrong"), Fill<frmLogin>("carol", "carol-pass"), Fill<frmLogin>("dave", "dave-pass"),
                    Fill<frmLogin>("bob", "bob-pass"), Fill<frmChangePassword>("bob-pass", "bob-new", "bob-new"), Fill<frmLogin>("bob", "bob-new"),
                };
                ui.Click("loginToolStripMenuItem", steps);

                Assert.Contains(L("LOGIN_ERROR"), steps[0].Texts);
                Assert.Contains(L("LOGIN_FAILED"), steps[1].Texts);
                // The blocked-user message is expected with 60 filled into its format.
                Assert.Contains(string.Format(L("ERROR_USER_BLOCKED"), 60), steps[2].Texts);
                Assert.Contains(L("ERROR_STATUS_USER"), steps[3].Texts);
                // The must-change notice is checked on Before, the text as the change-password
                // form opened, while its empty Texts shows the change itself was accepted.
                Assert.Contains(L("USER_MUST_CHANGE_PASSWORD"), steps[5].Before);
                Assert.Equal("", steps[5].Texts);
                Assert.Equal("", steps[6].Texts);
                Assert.Equal(AuthenticationProgress.Connect, ui.Status);
            });
        }

        [Fact]
        public void RememberedLoginIsSavedAsTheStartReadsIt()
        {
            // The stand-in's agents do not allow remembering: a service that does (mask 4).
            Func<string, string> reply = r => "<r><result>" + (r.Contains("<getAgentParameters>") ? "4" : "0") + "</result></r>";
            // Any request other than getAgentParameters gets result 0, so the login succeeds with
            // no real service running.
            using (new FakeTrayService(reply))
            {
                TrayUI.Run("LocalUsers", "", ui =>
                {
                    Step login = Fill<frmLogin>("alice", "alice-pass");
                    // With Remember ticked, a successful login stores base64 user, colon, base64
                    // password; logging out clears it back to empty.
                    login.Remember = true;
                    ui.Click("loginToolStripMenuItem", login);
                    Assert.Equal(B64("alice") + ":" + B64("alice-pass"), Saved());
                    ui.Click("loginToolStripMenuItem");
                    Assert.Equal("", Saved());
                });
            }
        }

        [Theory]
        [InlineData("SAML2")]
        [InlineData("OAUTH2")]
        public void BrowserLoginPollsUntilTheUrlIsOpened(string authMode)
        {
            // example.com is the domain the identity provider accepts.
            Run(authMode, "example.com", ui =>
            {
                ui.Click("loginToolStripMenuItem");
                // The click only starts the flow: status stays Progress through at least 6 seconds
                // of pumping while the URL has not been opened.
                Assert.Equal(AuthenticationProgress.Progress, ui.Status);
                Assert.False(ui.Pump(() => ui.Status != AuthenticationProgress.Progress, 6));
                int changedOn = 0;
                // Records which thread raised the menu text change, compared with the test's own
                // thread once login completes.
                ui.Item("loginToolStripMenuItem").TextChanged += (s, e) => changedOn = Environment.CurrentManagedThreadId;

                OpenLoggedUrl();
                // Once the URL is opened, status turns Connect within 15 seconds.
                Assert.True(ui.Pump(() => ui.Status == AuthenticationProgress.Connect, 15));
                // The polling thread's result changes the menu on the UI thread.
                Assert.Equal(Environment.CurrentManagedThreadId, changedOn);
            });
        }

        [Fact]
        public void BrowserLoginRefusesUnknownDomainAndCancelStopsPolling()
        {
            // other.example is not accepted, so the first click leaves the tray disconnected and
            // the invalid-domain text appears in the logged showMessage call.
            Run("SAML2", "other.example", ui =>
            {
                ui.Click("loginToolStripMenuItem");
                Assert.Equal(AuthenticationProgress.Disconnected, ui.Status);
                Assert.Contains(L("ERROR_SAML_INVALID_DOMAIN"), Logged("showMessage: "));

                // With a valid default domain the second click starts the login again and enables
                // Cancel.
                TrayUI.Set("default_domain", "example.com");
                ui.Click("loginToolStripMenuItem");
                Assert.True(ui.Item("cancelToolStripMenuItem").Enabled);
                ui.Click("cancelToolStripMenuItem");
                Assert.Equal(AuthenticationProgress.Disconnected, ui.Status);
                // Cancel disconnects at once, but the canceled notice may be logged later, so it
                // is pumped for up to 15 seconds.
                Assert.True(ui.Pump(() => Logged(L("OPERATION_CANCELED")) != null, 15));

                // Opening the URL after cancel must not log in: status stays Disconnected for 7
                // seconds.
                OpenLoggedUrl();
                Assert.False(ui.Pump(() => ui.Status != AuthenticationProgress.Disconnected, 7));
            });
        }

        [Fact]
        public void ActivationCodeSavesCredentialsAndLogsIn()
        {
            Run("ActivationCode", "", ui =>
            {
                Assert.Equal(AuthenticationProgress.Disconnected, ui.Status);
                // Empty code, unknown code, then alice's valid code.
                Step[] steps = { Fill<frmActivationCode>(""), Fill<frmActivationCode>("ACT-NONE"), Fill<frmActivationCode>("ACT-ALICE-0001") };
                ui.Click("activateToolStripMenuItem", steps);

                Assert.Contains(L("ACTIVATION_CODE_EMPTY"), steps[0].Texts);
                Assert.Contains(L("ACTIVATION_CODE_ERROR"), steps[1].Texts);
                Assert.Equal("", steps[2].Texts);
                // A valid activation stores alice's credentials in the same form as a remembered
                // login and connects.
                Assert.Equal(B64("alice") + ":" + B64("alice-pass"), Saved());
                Assert.Equal(AuthenticationProgress.Connect, ui.Status);
                Assert.True(ui.Item("personalAreaToolStripMenuItem").Enabled);
            });
        }

        [Fact]
        public void ChangePasswordChecksRepeatAndCurrentThenChanges()
        {
            Run("LocalUsers", "", ui =>
            {
                ui.Click("loginToolStripMenuItem", Fill<frmLogin>("alice", "alice-pass"));
                // Mismatched repeat, wrong current password, then a valid change.
                Step[] steps =
                {
                    Fill<frmChangePassword>("alice-pass", "new-1", "new-2"), Fill<frmChangePassword>("wrong", "new-1", "new-1"),
                    Fill<frmChangePassword>("alice-pass", "new-1", "new-1"),
                };
                ui.Click("changePasswordToolStripMenuItem", steps);

                Assert.Contains(L("DIFFERENT_PASSWORDS"), steps[0].Texts);
                Assert.Contains(L("CHANGE_PASSWORD_BAD_CURRENT"), steps[1].Texts);
                Assert.Equal("", steps[2].Texts);

                // Logging out and back in with the new password proves the change reached the
                // service.
                ui.Click("loginToolStripMenuItem");
                ui.Click("loginToolStripMenuItem", Fill<frmLogin>("alice", "new-1"));
                Assert.Equal(AuthenticationProgress.Connect, ui.Status);
            });
        }

        [Fact]
        public void PersonalAreaOpensTheServersLoginByToken()
        {
            Run("LocalUsers", "", ui =>
            {
                ui.Click("loginToolStripMenuItem", Fill<frmLogin>("alice", "alice-pass"));
                ui.Click("personalAreaToolStripMenuItem");
                // The personal area item logs an open of the server's login-by-token URL on the
                // agent port, carrying the token the server issued.
                Assert.NotNull(Logged(OpenUrl + "https://localhost:" + RunningService.AgentPort + "/personal/login-by-token/PT-7f3a9c2e"));
            });
        }

        [Fact]
        public void ConnectionStatusFollowsTheServersAnswers()
        {
            // Without the agent server, connectionStatus turns false within 10 seconds and the
            // about box shows the connection error; after the agent server starts and alice logs
            // in again it turns true.
            using (var s = new RunningService(withAgentServer: false))
            {
                TrayUI.Run("LocalUsers", "", ui =>
                {
                    ui.Click("loginToolStripMenuItem", Fill<frmLogin>("alice", "alice-pass"));
                    Assert.True(ui.Pump(() => !ui.Base.connectionStatus, 10));
                    Step about = Cancel<frmAbout>();
                    ui.Click("aboutToolStripMenuItem", about);
                    Assert.Contains(L("ABOUT_CONNECTION_ERROR"), about.Texts);

                    s.StartAgentServer();
                    ui.Click("loginToolStripMenuItem", Fill<frmLogin>("alice", "alice-pass"));
                    Assert.True(ui.Pump(() => ui.Base.connectionStatus, 10));
                });
            }
        }

        [Fact]
        public void AboutShowsVersionModeAndStatus()
        {
            // In ActiveDirectory mode, with no login, the about box shows the version, the Active
            // Directory label and the connected status.
            Run("ActiveDirectory", "", ui =>
            {
                Step about = Cancel<frmAbout>();
                ui.Click("aboutToolStripMenuItem", about);
                Assert.Contains(L("VERSION_VALUE"), about.Texts);
                Assert.Contains(L("VERSION_ACTIVE_DIRECTORY"), about.Texts);
                Assert.Contains(L("ABOUT_STATUS_CONNECTED"), about.Texts);
            });
        }
    }
}
