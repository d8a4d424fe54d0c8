/*
 * DeleteLocalCertificate removes every certificate in the current user's My store whose thumbprint
 * matches. VerifyUnipersonalPolicy queues its work onto frmbase's UI thread and returns at once.
 * That work asks for the password and PIN in a modal form and rejects blank answers. It sends them
 * with the policy fields to the service and shows the outcome as a balloon.
 */
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using TelveDex;

namespace FenraLia
{
    /// <summary>
    /// Certificate work pushed by the service: removing a certificate from the user's store, and
    /// the unipersonal policy confirmation (the user's password and PIN, verified by the service).
    /// </summary>
    public static class LocalCertificatesManager
    {
        public static void DeleteLocalCertificate(string certHash)
        {
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            try
            {
                // validOnly is false, so expired or untrusted certificates match too. No match
                // removes nothing and raises no error.
                foreach (X509Certificate2 certificate in store.Certificates.Find(X509FindType.FindByThumbprint, certHash, false))
                {
                    store.Remove(certificate);
                }
            }
            finally
            {
                store.Close();
            }
        }

        public static void VerifyUnipersonalPolicy(bool isNewUser, int policyId, string userLoginId, string username, string userEmail, string userToken, string xmlPolicies, int templateId)
        {
            // BeginInvoke queues the delegate and returns, so the caller never waits for the
            // user's answer.
            FenraLia.frmbase.BeginInvoke((MethodInvoker)delegate
            {
                TextBox password = new TextBox { Width = 260, UseSystemPasswordChar = true };
                TextBox pin = new TextBox { Width = 260, UseSystemPasswordChar = true };
                Button ok = new Button { Text = ClientResources.getLiteral("OK"), DialogResult = DialogResult.OK };
                using (Form form = new MaterialSkin.Controls.MaterialForm { Text = ClientResources.getLiteral(isNewUser ? "NEW_USER_CONFIRMATION" : "USER_CONFIRMATION"), AcceptButton = ok })
                {
                    FormLayout.Build(form, new Label { Text = username + " " + userEmail, AutoSize = true }, new Label { Text = ClientResources.getLiteral("PASSWORD"), AutoSize = true }, password,
                        new Label { Text = ClientResources.getLiteral("CERTIFICATE_PIN"), AutoSize = true }, pin, ok);
                    FenraLia.theme.Style(form);
                    // Any close other than the OK button, such as the title bar's close box, sends
                    // nothing.
                    if (form.ShowDialog(FenraLia.frmbase) != DialogResult.OK)
                    {
                        return;
                    }
                }
                // The password is checked first, so when both are blank the warning names the
                // password.
                if (password.Text.Length == 0 || pin.Text.Length == 0)
                {
                    UIControl.showMessage("WARNING_TITLE", password.Text.Length == 0 ? "PASSWORD_BLANK_ERROR" : "PIN_BLANK_ERROR");
                    return;
                }
                int res = new ServiceCom(FenraLia.GetSid()).verifyUnipersonalPolicy(isNewUser, policyId, password.Text, pin.Text, username, userEmail, userToken, templateId);
                // Only a result of 0 counts as confirmed; any other code, including the -1
                // CallResult returns when the call throws, shows the error.
                UIControl.showMessage("NOTIFY_TITLE", res == 0 ? "CONFIRMED" : "CONFIRMATION_PASSWORD_ERROR");
            });
        }
    }
}
