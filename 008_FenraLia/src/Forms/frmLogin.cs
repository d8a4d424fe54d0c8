/*
 * Logs a user in with a name and password through ServiceCom.Login and drives the tray session
 * from the result. Login rejects an empty name or password, adds the default domain when the agent
 * mask allows it, then calls the service. On success it records the user, reads the personal-area
 * bit, saves credentials if allowed and asked for, moves the session to Connect and closes.
 * Otherwise it shows a message, and the three password-change results also open frmChangePassword
 * modally. clearContent should run before each showing, because it sets the remember box's
 * visibility from the current agent mask.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using MaterialSkin.Controls;
using TelveDex;
using TelveDex.Constants;
using TelveDex.Helpers;
using FenraLia.Themes;

namespace FenraLia
{
    /// <summary>
    /// User name and password login (LocalUsers, LDAP) through the service; on success the session
    /// is connected and, where the agent allows it and the box is ticked, the credentials are saved
    /// as frmBase.loginWithSavedCredentials reads them. A password that must be changed opens the
    /// change-password form (the service keeps the session the server gave for it).
    /// </summary>
    public class frmLogin : MaterialForm
    {
        // The login reply carries no wait time for a blocked user: the tray's retry interval is shown.
        private const int BLOCKED_WAIT_SECONDS = 60;

        private readonly ITheme theme;
        private readonly TextBox txtUser = new TextBox { Width = 260 };
        private readonly TextBox txtPassword = new TextBox { Width = 260, UseSystemPasswordChar = true };
        private readonly CheckBox chkRemember = new CheckBox { AutoSize = true };
        private readonly Label lblMessage = new Label { AutoSize = true, MaximumSize = new Size(260, 0), ForeColor = Color.FromArgb(204, 51, 51) };

        public frmLogin(ITheme theme)
        {
            this.theme = theme;
            Text = ClientResources.getLiteral("LOGIN");
            chkRemember.Text = ClientResources.getLiteral("REMEMBER_CREDENTIALS");
            FormLayout.Build(this, Login, new Label { Text = ClientResources.getLiteral("USERNAME"), AutoSize = true }, txtUser,
                new Label { Text = ClientResources.getLiteral("PASSWORD"), AutoSize = true }, txtPassword, chkRemember, lblMessage);
            theme.Style(this);
        }

        public void clearContent()
        {
            txtUser.Text = txtPassword.Text = lblMessage.Text = "";
            chkRemember.Checked = false;
            // Login saves only when the box is both visible and checked, so a hidden box never
            // stores credentials, whatever its Checked state.
            chkRemember.Visible = (FenraLia.frmbase.parametersMask & AgentMask.RememberPasswordAllowed) != 0;
        }

        private void Login()
        {
            // Only the user name is trimmed; the password is used exactly as typed, so its spaces
            // count.
            string user = txtUser.Text.Trim();
            string password = txtPassword.Text;
            if (user.Length == 0 || password.Length == 0)
            {
                lblMessage.Text = ClientResources.getLiteral("LOGIN_ERROR");
                return;
            }
            // For example, "user1" with default_domain "dom" becomes "user1@dom". A name that
            // already has "@", or an empty default domain, leaves the name unchanged.
            if ((FenraLia.frmbase.parametersMask & AgentMask.DefaultDomainAllowed) != 0 && !user.Contains("@") && !string.IsNullOrEmpty(FenraLia.default_domain))
            {
                user += "@" + FenraLia.default_domain;
            }
            ServiceCom SC = new ServiceCom(FenraLia.GetSid());
            LocalUsersLoginResults res = (LocalUsersLoginResults)SC.Login(user, password);
            if (res == LocalUsersLoginResults.SUCCESS)
            {
                // This stores the name as sent, domain included.
                FenraLia.userIdentifier = user;
                // getAgentParameters turns a failed call into 0, so a failure here leaves the
                // personal area off.
                FenraLia.frmbase.personal_area_allowed = (SC.getAgentParameters() & (int)AgentMask.PersonalAreaAllowed) != 0;
                if (chkRemember.Visible && chkRemember.Checked)
                {
                    // The user and password are each base64-encoded from their UTF-8 bytes before
                    // formatting, so the format string only receives base64 characters; the whole
                    // string is then encrypted before it reaches the registry.
                    RegistryHelper.WriteRegistryFromCurrentUser(FenraLiaConstants.REGISTRY_KEY_SAVED_CREDENTIALS, CryptoHelper.EncryptCredentials(string.Format(Constants.CREDENTIALS_FORMAT_LOGIN,
                        Convert.ToBase64String(Encoding.UTF8.GetBytes(user)), Convert.ToBase64String(Encoding.UTF8.GetBytes(password)))));
                }
                // The session status changes before Close, while the form still exists.
                FenraLia.frmbase.changeSessionStatus(AuthenticationProgress.Connect);
                Close();
                return;
            }
            // String.Format ignores unused arguments, so literals without a {0} placeholder show
            // unchanged; only those with one get the 60 seconds.
            lblMessage.Text = string.Format(ClientResources.getLiteral(MessageKey(res)), BLOCKED_WAIT_SECONDS);
            // The message is set first, so it stays visible behind the dialog and remains if the
            // dialog is cancelled.
            if (res == LocalUsersLoginResults.USER_MUST_CHANGE_PASSWORD || res == LocalUsersLoginResults.USER_MUST_CHANGE_PASSWORD_BY_POLICIES || res == LocalUsersLoginResults.PASSWORD_EXPIRED)
            {
                // Forms shown with ShowDialog are not disposed on close, so using releases this
                // one once it returns.
                using (frmChangePassword change = new frmChangePassword(theme))
                {
                    change.clearContent();
                    if (change.ShowDialog(this) == DialogResult.OK)
                    {
                        // The user logs in again with the new password.
                        txtPassword.Text = lblMessage.Text = "";
                    }
                }
            }
        }

        /// <summary>
        /// The three block results share one key, and so do FAILED and WRONG_PASSWORD. Any code
        /// with no case, such as -1 when no listed member has that value, gets the generic "ERROR".
        /// </summary>
        private static string MessageKey(LocalUsersLoginResults res)
        {
            switch (res)
            {
                case LocalUsersLoginResults.CONNECTION_ERROR: return "CONNECTION_ERROR";
                case LocalUsersLoginResults.CONNECTION_ERROR_NOT_TRUSTED_SERVER: return "CONNECTION_ERROR_NOT_TRUSTED_SERVER";
                case LocalUsersLoginResults.USER_MUST_CHANGE_PASSWORD: return "USER_MUST_CHANGE_PASSWORD";
                case LocalUsersLoginResults.USER_MUST_CHANGE_PASSWORD_BY_POLICIES: return "LOGIN_MUST_CHANGE_PASSWORD";
                case LocalUsersLoginResults.PASSWORD_EXPIRED: return "ERROR_EXPIRED_PASSWORD";
                case LocalUsersLoginResults.INVALID_HA_STATE: return "ERROR_HA";
                case LocalUsersLoginResults.USER_IS_BLOCKED:
                case LocalUsersLoginResults.WRONG_PASSWORD_BLOCK_PERMANENT:
                case LocalUsersLoginResults.WRONG_PASSWORD_BLOCK_TEMPORARY: return "ERROR_USER_BLOCKED";
                // As the browser login shows a user that does not exist or is disabled.
                case LocalUsersLoginResults.USER_DISABLED: return "ERROR_STATUS_USER";
                case LocalUsersLoginResults.FAILED:
                case LocalUsersLoginResults.WRONG_PASSWORD: return "LOGIN_FAILED";
                default: return "ERROR";
            }
        }
    }
}
