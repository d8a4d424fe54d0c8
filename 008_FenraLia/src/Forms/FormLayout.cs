using System;
using System.Linq;
using System.Windows.Forms;

namespace FenraLia
{
    /// <summary>
    /// The one layout of the tray's small dialogs: their controls top-down in a fixed, auto-sized
    /// window.
    /// </summary>
    internal static class FormLayout
    {
        public static void Build(Form form, params Control[] controls)
        {
            FlowLayoutPanel panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Dock = DockStyle.Fill, Padding = new Padding(12), WrapContents = false };
            panel.Controls.AddRange(controls);
            form.Controls.Add(panel);
            form.AutoSize = true;
            form.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.ShowInTaskbar = false;
        }

        /// <summary>
        /// The same, ended by OK (the Enter key, running onOk) and Cancel (the Esc key).
        /// </summary>
        public static void Build(Form form, Action onOk, params Control[] controls)
        {
            Button ok = new Button { Text = ClientResources.getLiteral("OK") };
            Button cancel = new Button { Text = ClientResources.getLiteral("CANCEL"), DialogResult = DialogResult.Cancel };
            ok.Click += (s, e) => onOk();
            form.AcceptButton = ok;
            form.CancelButton = cancel;
            Build(form, controls.Concat(new Control[] { ok, cancel }).ToArray());
        }
    }
}
