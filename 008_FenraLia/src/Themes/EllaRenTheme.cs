/*
 * Applies a fixed color scheme, images and title to a whole tree of Windows Forms controls. Style
 * first sets the theme's scheme values through the base class, then walks the control tree
 * recursively. Each MaterialForm in the tree is registered with the skin manager. Forms, picture
 * boxes and buttons are passed to base-class styling helpers along with this theme's colors and
 * resources.
 */
using System.Drawing;
using System.Windows.Forms;
using MaterialSkin;
using MaterialSkin.Controls;

namespace FenraLia.Themes
{
    public class EllaRenTheme : BaseTheme, ITheme
    {
        private readonly Color PRIMARYCOLOR = Color.FromArgb(204, 51, 51);
        private readonly Color PRIMARYCOLOR_HOVER = Color.FromArgb(146, 39, 39);
        private readonly Color SECUNDARYCOLOR = Color.FromArgb(211, 211, 211);
        private readonly int PRIMARYSCHEME = 0xCC3333;
        private readonly int DARKPRIMARYSCHEME = 0x28B905;
        private readonly int ACCENT = 0xcc3333;
        public delegate void EllaRenButtonStyler(Button button);
        public EllaRenTheme() : base()
        {
        }

        public void Style(Control control)
        {
            // The scheme is set on every Style call, before any control is visited.
            SetThemeAndColorScheme(PRIMARYSCHEME, DARKPRIMARYSCHEME, ACCENT);
            InvokeStyleControl(control);
        }

        protected void InvokeStyleControl(Control control)
        {
            // Registration is separate from the type switch below, so a MaterialForm is both
            // managed and styled.
            if(control is MaterialForm)
            {
                materialSkinManager.AddFormToManage((MaterialForm)control);
            }
            switch(control)
            {
                // MaterialForm must come before Form, because a MaterialForm also matches Form.
                // Controls of any other type get no styling here, but their children are still
                // visited.
                case MaterialForm form: StyleMaterialForm(form); break;
                case Form form: StyleForm(form); break;
                case PictureBox pictureBox: StylePictureBox(pictureBox); break;
                case Button button: StyleButton(button); break;
            }

            // Recursion styles a parent before its children and reaches every nested control.
            foreach (Control c in control.Controls)
            {
                InvokeStyleControl(c);
            }
        }

        private void StyleButton(Button button)
        {
            SetStyleButton(button, PRIMARYCOLOR, SECUNDARYCOLOR, PRIMARYCOLOR_HOVER, SECUNDARYCOLOR);
        }

        private void StylePictureBox(PictureBox pictureBox)
        {
            SetStylePictureBox(pictureBox, PRIMARYCOLOR, Properties.Resources.logo_png_red, Properties.Resources.logo_svg_white);
        }

        private void StyleMaterialForm(MaterialForm form)
        {
            SetStyleForm(form, Properties.Resources.online_rt, Properties.Resources.agent_loading_bg_rt, "EllaRen Agent");
        }

        private void StyleForm(Form form)
        {
            SetStyleForm(form, Properties.Resources.online_rt, Properties.Resources.agent_loading_bg_rt, "EllaRen Agent");
        }

        /// <summary>
        /// The name is looked up by key rather than stored in the theme.
        /// </summary>
        public string getCompanyName()
        {
            return ClientResources.getLiteral("COMPANY_ELLAREN");
        }
    }
}
