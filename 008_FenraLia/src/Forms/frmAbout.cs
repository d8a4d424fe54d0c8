/*
 * Shows the About dialog: company name, version, authentication mode, connection status and three
 * links. Mode and status are not fixed when the window is built. They are worked out again from
 * FenraLia.auth_mode and the shared frmBase each time the window becomes visible, so reopening a
 * hidden instance shows the current state.
 */
using System.Windows.Forms;
using MaterialSkin.Controls;
using FenraLia.Themes;

namespace FenraLia
{
    /// <summary>
    /// Version, auth mode, connection status and the company links.
    /// </summary>
    public class frmAbout : MaterialForm
    {
        /// <summary>
        /// Left empty here and filled by Refresh_ on each show; AutoSize lets the window follow the
        /// text length.
        /// </summary>
        private readonly Label lblStatus = new Label { AutoSize = true };
        private readonly Label lblMode = new Label { AutoSize = true };

        public frmAbout(ITheme theme)
        {
            Text = ClientResources.getLiteral("ABOUT");
            // The button sets DialogResult.Cancel, which ends the dialog when it is shown modally,
            // and as CancelButton it is also pressed by Esc.
            Button close = new Button { Text = ClientResources.getLiteral("CLOSE_BUTTON"), DialogResult = DialogResult.Cancel };
            CancelButton = close;
            // The overload without an OK action is used, so no OK or Cancel button is added; the
            // argument order is the top-down order on screen.
            FormLayout.Build(this, new Label { Text = theme.getCompanyName(), AutoSize = true },
                new Label { Text = ClientResources.getLiteral("VERSION_LABEL") + " " + ClientResources.getLiteral("VERSION_VALUE"), AutoSize = true },
                lblMode, lblStatus, Link(FenraLia.DefaultRTWebsite), Link(FenraLia.DefaultRTTwitter), Link(FenraLia.DefaultRTLinkedIn),
                new Label { Text = ClientResources.getLiteral("COPYRIGHT_TEXT") + " " + ClientResources.getLiteral("ALLRIGHTS_TEXT"), AutoSize = true }, close);
            // Hiding the window also raises VisibleChanged, but Visible is false then, so the
            // labels are refreshed only on showing.
            VisibleChanged += (s, e) => { if (Visible) Refresh_(); };
            theme.Style(this);
        }

        private static LinkLabel Link(string url)
        {
            LinkLabel link = new LinkLabel { Text = url, AutoSize = true };
            // The shown text is the same address that opens when the link is clicked.
            link.LinkClicked += (s, e) => UIControl.openUrl(url);
            return link;
        }

        private void Refresh_()
        {
            // Any mode not listed here falls to the default label, the Active Directory text.
            switch (FenraLia.auth_mode)
            {
                case FenraLia.AuthMode.LocalUsers: lblMode.Text = ClientResources.getLiteral("VERSION_LOCAL_USERS"); break;
                case FenraLia.AuthMode.LDAP: lblMode.Text = ClientResources.getLiteral("VERSION_LDAP"); break;
                case FenraLia.AuthMode.ActivationCode: lblMode.Text = ClientResources.getLiteral("VERSION_ACTIVATION_CODE"); break;
                case FenraLia.AuthMode.SAML2: lblMode.Text = ClientResources.getLiteral("VERSION_SAML2"); break;
                case FenraLia.AuthMode.OAUTH2: lblMode.Text = ClientResources.getLiteral("VERSION_OAUTH2"); break;
                default: lblMode.Text = ClientResources.getLiteral("VERSION_ACTIVE_DIRECTORY"); break;
            }
            frmBase b = FenraLia.frmbase;
            // A failed connection decides first: an SSL validation failure picks the
            // untrusted-server text, any other failure the general error. When connected,
            // LoginStatus Connect gives connected; otherwise activation-code mode says not
            // activated and the other modes say disconnected. Example: connectionStatus true,
            // LoginStatus not Connect, auth_mode ActivationCode gives ABOUT_STATUS_NOT_ACTIVATED.
            lblStatus.Text = !b.connectionStatus ? ClientResources.getLiteral(b.connectionFailedSSLValidation ? "ABOUT_CONNECTION_ERROR_NOT_TRUSTED_SERVER" : "ABOUT_CONNECTION_ERROR")
                : ClientResources.getLiteral(b.LoginStatus == AuthenticationProgress.Connect ? "ABOUT_STATUS_CONNECTED"
                    : FenraLia.auth_mode == FenraLia.AuthMode.ActivationCode ? "ABOUT_STATUS_NOT_ACTIVATED" : "ABOUT_STATUS_DISCONNECTED");
        }
    }
}
