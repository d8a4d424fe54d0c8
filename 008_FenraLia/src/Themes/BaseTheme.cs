using System.Drawing;
using System.Windows.Forms;
using MaterialSkin;

namespace FenraLia.Themes
{
    /// <summary>
    /// The styling steps the themes share: the skin manager's light/dark theme and colours, and
    /// how buttons, logos and forms look.
    /// </summary>
    public class BaseTheme
    {
        protected MaterialSkinManager materialSkinManager;

        public BaseTheme()
        {
            materialSkinManager = MaterialSkinManager.Instance;
        }

        /// <summary>
        /// Colours as 0xRRGGBB (the skin's title-bar scheme, which the plain WinForms stand-in does
        /// not draw); the light or dark theme follows the Windows app setting.
        /// </summary>
        protected void SetThemeAndColorScheme(int primaryScheme, int darkPrimaryScheme, int accentScheme)
        {
            FenraLia.PreferenceChangedHandler(null, null);
        }

        protected void SetStyleButton(Button button, Color back, Color fore, Color hoverBack, Color hoverFore)
        {
            button.FlatStyle = FlatStyle.Flat;
            button.FlatAppearance.BorderSize = 0;
            button.FlatAppearance.MouseOverBackColor = hoverBack;
            button.BackColor = back;
            button.ForeColor = fore;
        }

        /// <summary>
        /// A logo picture on the theme colour gets the white logo, on any other the coloured one.
        /// </summary>
        protected void SetStylePictureBox(PictureBox pictureBox, Color color, Bitmap logo, Bitmap logoWhite)
        {
            pictureBox.Image = pictureBox.BackColor.ToArgb() == color.ToArgb() ? logoWhite : logo;
            pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
        }

        protected void SetStyleForm(Form form, Bitmap icon, Bitmap background, string title)
        {
            form.Icon = Icon.FromHandle(icon.GetHicon());
            if (string.IsNullOrEmpty(form.Text))
            {
                form.Text = title;
            }
            form.StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
