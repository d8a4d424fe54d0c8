using System.Text.RegularExpressions;
using System.Windows.Forms;
using MaterialSkin.Controls;

namespace FenraLia
{
    /// <summary>
    /// A message pushed by the service (ShowUrl): its text, with the markup taken out, and its link.
    /// </summary>
    public class frmMessage : MaterialForm
    {
        public frmMessage(string path, string labelUrl)
        {
            Name = "frmMessage";
            Text = ClientResources.getLiteral("ELLAREN_AGENT");
            string text = Regex.Replace(Regex.Replace(path ?? "", "<style.*?</style>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase), "<[^>]*>", " ");
            Match href = Regex.Match(path ?? "", "href=[\"']([^\"']+)[\"']", RegexOptions.IgnoreCase);
            // The link of the text, else the page the message is about (labelUrl).
            string target = href.Success ? href.Groups[1].Value : labelUrl;
            LinkLabel link = new LinkLabel { Text = string.IsNullOrEmpty(labelUrl) ? target : labelUrl, AutoSize = true, Visible = !string.IsNullOrEmpty(target) };
            link.LinkClicked += (s, e) => UIControl.openUrl(target);
            Button close = new Button { Text = ClientResources.getLiteral("CLOSE_BUTTON"), DialogResult = DialogResult.Cancel };
            CancelButton = close;
            FormLayout.Build(this, new Label { Text = Regex.Replace(text, @"\s+", " ").Trim(), AutoSize = true, MaximumSize = new System.Drawing.Size(400, 0) }, link, close);
            FenraLia.theme.Style(this);
        }
    }
}
