/*
 * Takes an activation code, sends it to the service and reads a colon-separated reply. It decrypts
 * the user and password, then stores them re-encoded and re-encrypted as the saved login under the
 * current user. It then logs in with them and, on success, updates the personal-area flag and the
 * session status on the shared frmBase.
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
    /// Activates the agent with a code: the service answers "1:user:password" (each part encrypted
    /// with the credentials crypto), which is saved as frmBase.loginWithSavedCredentials reads it,
    /// and the tray then logs in with it.
    /// </summary>
    public class frmActivationCode : MaterialForm
    {
        private readonly TextBox txtCode = new TextBox { Width = 260 };
        /// <summary>
        /// Shows validation and failure text in red; a maximum width of 260 with height 0 wraps
        /// long text at the width of the code box.
        /// </summary>
        private readonly Label lblMessage = new Label { AutoSize = true, MaximumSize = new Size(260, 0), ForeColor = Color.FromArgb(204, 51, 51) };

        public frmActivationCode(ITheme theme)
        {
            Text = ClientResources.getLiteral("ACTIVATION");
            // Build adds OK and Cancel; OK and the Enter key run ActivateCode, which closes the
            // window only on success.
            FormLayout.Build(this, ActivateCode, new Label { Text = ClientResources.getLiteral("ACTIVATION_CODE"), AutoSize = true }, txtCode, lblMessage);
            theme.Style(this);
        }

        /// <summary>
        /// Empties both the code and the message, so an earlier error does not show when the window
        /// is reused.
        /// </summary>
        public void clearContent()
        {
            txtCode.Text = lblMessage.Text = "";
        }

        private void ActivateCode()
        {
            string code = txtCode.Text.Trim();
            if (code.Length == 0)
            {
                lblMessage.Text = ClientResources.getLiteral("ACTIVATION_CODE_EMPTY");
                return;
            }
            // Success needs "1" as the first part and at least three parts; otherwise only the
            // error text is shown. Example: a reply "1:a:b" gives the encrypted user a and
            // password b.
            string[] response = new ServiceCom(FenraLia.GetSid()).ActivationCode(code).Split(':');
            if (response[0] != "1" || response.Length < 3)
            {
                lblMessage.Text = ClientResources.getLiteral("ACTIVATION_CODE_ERROR");
                return;
            }
            // Each part is decrypted on its own. Both are then base64-encoded from UTF-8 and put
            // into CREDENTIALS_FORMAT_LOGIN, and the whole string is encrypted again before it is
            // written.
            string user = CryptoHelper.DecryptCredentials(response[1]);
            string password = CryptoHelper.DecryptCredentials(response[2]);
            RegistryHelper.WriteRegistryFromCurrentUser(FenraLiaConstants.REGISTRY_KEY_SAVED_CREDENTIALS, CryptoHelper.EncryptCredentials(string.Format(Constants.CREDENTIALS_FORMAT_LOGIN,
                Convert.ToBase64String(Encoding.UTF8.GetBytes(user)), Convert.ToBase64String(Encoding.UTF8.GetBytes(password)))));
            UIControl.showMessage("NOTIFY_TITLE", "ACTIVATION_CODE_SUCCESS");
            // The dialog closes before the login attempt, so the login runs with this window
            // already gone.
            Close();
            // A result of 0 is taken as a successful login; any other result leaves the flag and
            // the session status as they were.
            if (FenraLia.frmbase.loginWithSavedCredentials() == 0)
            {
                // The personal area depends on the session: the menu is refreshed with it.
                FenraLia.frmbase.personal_area_allowed = (new ServiceCom(FenraLia.GetSid()).getAgentParameters() & (int)AgentMask.PersonalAreaAllowed) != 0;
                // Runs after personal_area_allowed has been set, so the status change sees the new
                // value.
                FenraLia.frmbase.changeSessionStatus(AuthenticationProgress.Connect);
            }
        }
    }
}
