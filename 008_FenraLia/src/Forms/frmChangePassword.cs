/*
 * Collects the current, new and repeated password and checks locally that new and repeated match
 * before any request goes out. Only a matching pair is sent to the service through
 * ServiceCom.ChangePassword. On success a balloon is shown and DialogResult becomes OK, which
 * closes the modal form and tells the caller, as frmLogin checks, that the change went through.
 * Any other result code is turned by MessageKey into a literal key shown in the red label.
 * clearContent empties every field and the message, so the same instance can be shown again blank.
 */
using System.Drawing;
using System.Windows.Forms;
using MaterialSkin.Controls;
using TelveDex;
using FenraLia.Themes;

namespace FenraLia
{
    /// <summary>
    /// Changes the LocalUsers password through the service: current, new and repeated password.
    /// </summary>
    public class frmChangePassword : MaterialForm
    {
        private readonly TextBox txtCurrent = new TextBox { Width = 260, UseSystemPasswordChar = true };
        private readonly TextBox txtNew = new TextBox { Width = 260, UseSystemPasswordChar = true };
        private readonly TextBox txtRepeat = new TextBox { Width = 260, UseSystemPasswordChar = true };
        /// <summary>
        /// The height of 0 in MaximumSize leaves height free, so long messages wrap at 260 pixels
        /// wide instead of widening the form.
        /// </summary>
        private readonly Label lblMessage = new Label { AutoSize = true, MaximumSize = new Size(260, 0), ForeColor = Color.FromArgb(204, 51, 51) };

        public frmChangePassword(ITheme theme)
        {
            Text = ClientResources.getLiteral("CHANGE_PASSWORD");
            FormLayout.Build(this, ChangePassword, new Label { Text = ClientResources.getLiteral("CURRENT_PASSWORD"), AutoSize = true }, txtCurrent,
                new Label { Text = ClientResources.getLiteral("NEW_PASSWORD"), AutoSize = true }, txtNew,
                new Label { Text = ClientResources.getLiteral("REPEAT_PASSWORD"), AutoSize = true }, txtRepeat, lblMessage);
            theme.Style(this);
        }

        public void clearContent()
        {
            // The chained assignment sets all three boxes and the message to the empty string in
            // one statement.
            txtCurrent.Text = txtNew.Text = txtRepeat.Text = lblMessage.Text = "";
        }

        private void ChangePassword()
        {
            // The comparison is exact and ordinal, so "abc" and "abc " differ. Two empty boxes
            // match and go on to the service.
            if (txtNew.Text != txtRepeat.Text)
            {
                lblMessage.Text = ClientResources.getLiteral("DIFFERENT_PASSWORDS");
                return;
            }
            // ServiceCom.ChangePassword returns -1 when the call throws. That value is cast like
            // any other code and falls to MessageKey's default unless it matches a listed member.
            // A token in the reply replaces the stored session token.
            LocalUsersLoginResults res = (LocalUsersLoginResults)new ServiceCom(FenraLia.GetSid()).ChangePassword(txtCurrent.Text, txtNew.Text);
            if (res == LocalUsersLoginResults.SUCCESS)
            {
                UIControl.showMessage("CHANGE_PASSWORD_SUCCESS_TITLE", "CHANGE_PASSWORD_SUCCESS_TEXT");
                // Setting DialogResult on a form shown with ShowDialog closes it, so no explicit
                // Close is needed.
                DialogResult = DialogResult.OK;
                return;
            }
            lblMessage.Text = ClientResources.getLiteral(MessageKey(res));
        }

        /// <summary>
        /// The server answers a password change with the login result codes.
        /// </summary>
        private static string MessageKey(LocalUsersLoginResults res)
        {
            switch (res)
            {
                case LocalUsersLoginResults.WRONG_PASSWORD: return "CHANGE_PASSWORD_BAD_CURRENT";
                case LocalUsersLoginResults.USER_MUST_CHANGE_PASSWORD_BY_POLICIES: return "ERROR_MUST_STICK_TO_POLICIES";
                case LocalUsersLoginResults.CONNECTION_ERROR: return "CONNECTION_ERROR";
                case LocalUsersLoginResults.CONNECTION_ERROR_NOT_TRUSTED_SERVER: return "CONNECTION_ERROR_NOT_TRUSTED_SERVER";
                case LocalUsersLoginResults.INVALID_HA_STATE: return "ERROR_HA";
                default: return "CHANGE_PASSWORD_ERROR";
            }
        }
    }
}
