// Stand-in for the MaterialSkin control library, which is not served on NuGet. It declares only the
// members the tray (008_FenraLia) calls, as plain WinForms: the manager keeps the light/dark theme
// and paints the forms it manages with it.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MaterialSkin.Controls;

namespace MaterialSkin
{
    public enum MouseState { HOVER, DOWN, OUT }

    public class MaterialSkinManager
    {
        public enum Themes { LIGHT, DARK }

        private static readonly MaterialSkinManager instance = new MaterialSkinManager();
        private readonly List<MaterialForm> forms = new List<MaterialForm>();
        private Themes theme = Themes.LIGHT;

        public static MaterialSkinManager Instance { get { return instance; } }

        public Themes Theme
        {
            get { return theme; }
            set { theme = value; forms.ForEach(Apply); }
        }

        public void AddFormToManage(MaterialForm form)
        {
            if (!forms.Contains(form)) forms.Add(form);
            Apply(form);
        }

        private void Apply(MaterialForm form)
        {
            form.BackColor = theme == Themes.DARK ? Color.FromArgb(50, 50, 50) : Color.FromArgb(242, 242, 242);
            form.ForeColor = theme == Themes.DARK ? Color.White : Color.Black;
        }
    }
}

namespace MaterialSkin.Controls
{
    public class MaterialForm : Form
    {
    }

    public class MaterialContextMenuStrip : ContextMenuStrip
    {
        public int Depth { get; set; }
        public MouseState MouseState { get; set; }
    }

    public class MaterialToolStripMenuItem : ToolStripMenuItem
    {
    }
}
