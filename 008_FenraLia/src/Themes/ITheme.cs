/*
 * Defines a theme that styles a parent control and reports a company name.
 */
using System.Windows.Forms;

namespace FenraLia.Themes
{
    public interface ITheme
    {
        void Style(Control parent);
        string getCompanyName();
    }
}
