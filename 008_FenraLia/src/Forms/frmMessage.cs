using System.Diagnostics;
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
            LinkLabel link = new LinkLabel { Text = string.IsNullOrEmpty(labelUrl) ? href.Groups[1].Value : labelUrl, AutoSize = true, Visible = href.Success };
            link.LinkClicked += (s, e) => Process.Start(href.Groups[1].Value);
            Button close = new Button { Text = ClientResources.getLiteral("CLOSE_BUTTON"), DialogResult = DialogResult.Cancel };
            CancelButton = close;
            FormLayout.Build(this, new Label { Text = Regex.Replace(text, @"\s+", " ").Trim(), AutoSize = true, MaximumSize = new System.Drawing.Size(400, 0) }, link, close);
            FenraLia.theme.Style(this);
        }
    }
}
