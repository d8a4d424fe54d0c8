/*
 * Asks the user for a certificate's PIN and/or a usage reason, and can change the PIN on the way.
 * setData prepares the window for one request. Answer checks the input, may call changePin, and
 * then sends setPin. When the window closes without an answer, the FormClosed handler sends a
 * cancel through setPin. It does this only while the window is still the one stored under its
 * certificate id in the shared pinWindows table.
 */
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using MaterialSkin.Controls;
using TelveDex;
using FenraLia.Themes;

namespace FenraLia
{
    /// <summary>
    /// The service's AskUserForPin: the certificate's PIN and/or the usage reason, sent back with
    /// setPin; cancel sends the user's cancel. Where the PIN is modifiable, a PIN change is offered.
    /// Open windows are kept by certificate id in pinWindows, so CancelAskUserForPin can close them.
    /// </summary>
    public class frmAskForPin : MaterialForm
    {
        /// <summary>
        /// Shared by all instances and keyed by certificate id; this class only reads it. A missing
        /// key returns null, which never equals this window.
        /// </summary>
        public static Hashtable pinWindows = new Hashtable();

        /// <summary>
        /// Set by setData; it is sent with every answer and used as the lookup key in pinWindows.
        /// </summary>
        private string certificateId;
        /// <summary>
        /// True once Answer has sent the PIN, so the close that follows sends no cancel.
        /// </summary>
        private bool answered;
        private readonly Label lblCertificate = new Label { AutoSize = true };
        private readonly Label lblMessage = new Label { AutoSize = true, MaximumSize = new Size(260, 0), ForeColor = Color.FromArgb(204, 51, 51) };
        private readonly Label lblPin = new Label { AutoSize = true };
        private readonly TextBox txtPin = new TextBox { Width = 260, UseSystemPasswordChar = true };
        private readonly Label lblReason = new Label { AutoSize = true };
        private readonly TextBox txtReason = new TextBox { Width = 260 };
        private readonly CheckBox chkChangePin = new CheckBox { AutoSize = true };
        private readonly Label lblNewPin = new Label { AutoSize = true };
        private readonly TextBox txtNewPin = new TextBox { Width = 260, UseSystemPasswordChar = true };
        private readonly Label lblRepeatPin = new Label { AutoSize = true };
        private readonly TextBox txtRepeatPin = new TextBox { Width = 260, UseSystemPasswordChar = true };

        public frmAskForPin(ITheme theme)
        {
            Name = "frmAskForPin";
            Text = ClientResources.getLiteral("ENTER_PIN");
            lblPin.Text = ClientResources.getLiteral("CERTIFICATE_PIN");
            lblReason.Text = ClientResources.getLiteral("REASON");
            chkChangePin.Text = ClientResources.getLiteral("CHANGE_PIN");
            lblNewPin.Text = ClientResources.getLiteral("NEW_PIN");
            lblRepeatPin.Text = ClientResources.getLiteral("REPEAT_PIN");
            // The four new-PIN controls follow the tick box and are visible only while it is
            // checked.
            chkChangePin.CheckedChanged += (s, e) => lblNewPin.Visible = txtNewPin.Visible = lblRepeatPin.Visible = txtRepeatPin.Visible = chkChangePin.Checked;
            // Closed unanswered by the user (the service's CancelAskUserForPin unregisters it first).
            FormClosed += (s, e) => { if (!answered && pinWindows[certificateId] == this) new ServiceCom(FenraLia.GetSid()).setPin(certificateId, "", "", true); };
            // Build adds OK, which runs Answer, and Cancel. A window that closes without Answer
            // completing reaches the FormClosed handler, which sends empty PIN and reason with the
            // cancel flag true.
            FormLayout.Build(this, Answer, lblCertificate, lblMessage, lblPin, txtPin, lblReason, txtReason, chkChangePin, lblNewPin, txtNewPin, lblRepeatPin, txtRepeatPin);
            theme.Style(this);
        }

        /// <summary>
        /// Sets up the visible fields for one request. The alias is shown, or the container name
        /// when the alias is empty. notFirstTime shows the incorrect-PIN text. The PIN and reason
        /// fields appear only when asked for, and the previous reason is filled in. The PIN change
        /// is offered only when a PIN is needed and modifiable, and it always starts unticked with
        /// its fields hidden.
        /// </summary>
        public void setData(string certificateId, string containerName, string certificateAlias, bool notFirstTime, bool needPin, bool modificablePin, bool needUsageReason, string previousUsageReason)
        {
            this.certificateId = certificateId;
            lblCertificate.Text = string.IsNullOrEmpty(certificateAlias) ? containerName : certificateAlias;
            lblMessage.Text = notFirstTime ? ClientResources.getLiteral("INCORRECT_PIN") : "";
            lblPin.Visible = txtPin.Visible = needPin;
            lblReason.Visible = txtReason.Visible = needUsageReason;
            txtReason.Text = previousUsageReason ?? "";
            chkChangePin.Visible = needPin && modificablePin;
            chkChangePin.Checked = false;
            lblNewPin.Visible = txtNewPin.Visible = lblRepeatPin.Visible = txtRepeatPin.Visible = false;
        }

        private void Answer()
        {
            // The checks stop at the first failure and leave the window open with a message.
            // Hidden fields are skipped. The PIN is not trimmed, so spaces count, but the reason
            // must contain a non-space character.
            if (txtPin.Visible && txtPin.Text.Length == 0)
            {
                lblMessage.Text = ClientResources.getLiteral("PIN_BLANK_ERROR");
                return;
            }
            if (txtReason.Visible && txtReason.Text.Trim().Length == 0)
            {
                lblMessage.Text = ClientResources.getLiteral("REASON_EMPTY");
                return;
            }
            ServiceCom SC = new ServiceCom(FenraLia.GetSid());
            string pin = txtPin.Text;
            if (chkChangePin.Checked)
            {
                if (txtNewPin.Text != txtRepeatPin.Text)
                {
                    lblMessage.Text = ClientResources.getLiteral("DIFFERENT_PINS");
                    return;
                }
                // A non-zero result from changePin counts as failure and nothing is sent. After a
                // successful change, setPin receives the new PIN, not the old one.
                if (SC.changePin(certificateId, pin, txtNewPin.Text) != 0)
                {
                    lblMessage.Text = ClientResources.getLiteral("CHANGE_PIN_ERROR");
                    return;
                }
                UIControl.showMessage("CHANGE_PIN_SUCCESS_TITLE", "CHANGE_PIN_SUCCESS_TEXT");
                pin = txtNewPin.Text;
            }
            // The reason text is sent even when its field is hidden; setData has set it to the
            // previous reason or to empty.
            SC.setPin(certificateId, pin, txtReason.Text, false);
            // Set before Close so that the FormClosed handler does not send a cancel after this
            // answer.
            answered = true;
            Close();
        }
    }
}
