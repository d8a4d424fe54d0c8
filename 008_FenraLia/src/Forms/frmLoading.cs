using System.Windows.Forms;
using MaterialSkin.Controls;
using FenraLia.Themes;

namespace FenraLia
{
    /// <summary>
    /// The "please wait" window shown while the user's certificates are fetched.
    /// </summary>
    public class frmLoading : MaterialForm
    {
        public frmLoading(ITheme theme)
        {
            Text = ClientResources.getLiteral("CERTIFICATES");
            FormLayout.Build(this, new PictureBox { Image = Properties.Resources.loading_rt, SizeMode = PictureBoxSizeMode.AutoSize },
                new ProgressBar { Style = ProgressBarStyle.Marquee, Width = 260 });
            ControlBox = false;
            theme.Style(this);
        }
    }
}
