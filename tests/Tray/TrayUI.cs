using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using FenraLia;
using FenraLia.Themes;
using TelveDex.Helpers;

namespace Tests.Tray
{
    /// <summary>
    /// Drives the tray in-process as a user does: frmBase is built and shown (its Load checks
    /// connectivity and runs login() for the auth mode), menu items are clicked, and the dialogs they
    /// open are filled and confirmed with their OK button by the steps given to the click.
    /// Everything runs on one STA thread with a WinForms message loop (needs a display).
    /// </summary>
    internal sealed class TrayUI
    {
        private static readonly Type Program = typeof(frmBase).Assembly.GetType("FenraLia.FenraLia");

        public frmBase Base;
        private readonly Queue<Step> steps = new Queue<Step>();
        private bool posted;

        /// <summary>
        /// One visit to an open dialog of type Form: its text boxes get Values in order (Remember
        /// ticks its check box) and OK is pressed; Values null presses Cancel. Before is what the
        /// open dialogs showed when the step began, Texts what this one showed afterwards ("" when
        /// it closed).
        /// </summary>
        public sealed class Step
        {
            public Type Form;
            public string[] Values;
            public bool Remember;
            public string Before;
            public string Texts;
        }

        public static Step Fill<T>(params string[] values) where T : Form
        {
            return new Step { Form = typeof(T), Values = values };
        }

        public static Step Cancel<T>() where T : Form
        {
            return new Step { Form = typeof(T) };
        }

        public static string L(string key)
        {
            return ClientResources.getLiteral(key);
        }

        public static void Run(string authMode, string defaultDomain, Action<TrayUI> job)
        {
            _ = Tests.Base.TestRegistry.Dir;
            Exception error = null;
            var thread = new Thread(() =>
            {
                var ui = new TrayUI();
                try
                {
                    Set("auth_mode", Enum.Parse(Program.GetNestedType("AuthMode"), authMode));
                    Set("default_domain", defaultDomain);
                    Set("_userIdentifier", "");
                    RegistryHelper.WriteRegistryFromCurrentUser("SAVED_CREDENTIALS", "");
                    var theme = new EllaRenTheme();
                    Set("theme", theme);
                    ui.Base = new frmBase(theme);
                    Set("frmbase", ui.Base);
                    ui.Base.Show();
                    job(ui);
                }
                catch (Exception e)
                {
                    error = e;
                }
                finally
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
                    RegistryHelper.WriteRegistryFromCurrentUser("SAVED_CREDENTIALS", "");
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            if (!thread.Join(TimeSpan.FromMinutes(2))) throw new TimeoutException("the tray's job did not end");
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        public static void Set(string field, object value)
        {
            Program.GetField(field, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, value);
        }

        public AuthenticationProgress Status
        {
            get { return (AuthenticationProgress)typeof(frmBase).GetProperty("LoginStatus", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Base); }
        }

        public ToolStripItem Item(string name)
        {
            return (ToolStripItem)typeof(frmBase).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Base);
        }

        /// <summary>
        /// Clicks a menu item; the steps handle the dialogs it opens, in turn.
        /// </summary>
        public void Click(string item, params Step[] dialogSteps)
        {
            foreach (Step step in dialogSteps) steps.Enqueue(step);
            DateTime end = DateTime.UtcNow.AddSeconds(30);
            string stuck = null;
            using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    NextStep();
                    if (DateTime.UtcNow < end || stuck != null) return;
                    // A dialog no step answers: closed, and the click fails.
                    List<Form> open = Application.OpenForms.Cast<Form>().Where(f => f.Visible && !(f is frmBase)).ToList();
                    stuck = string.Join(" | ", open.Select(Texts));
                    open.ForEach(f => f.Close());
                };
                timer.Start();
                Item(item).PerformClick();
            }
            if (stuck != null || steps.Count != 0)
            {
                throw new InvalidOperationException(steps.Count != 0 ? "no " + steps.Peek().Form.Name + " dialog came up" : "left open: " + stuck);
            }
        }

        /// <summary>
        /// Runs the message loop until the condition holds (or the time is up) and returns it.
        /// </summary>
        public bool Pump(Func<bool> condition, int seconds)
        {
            DateTime end = DateTime.UtcNow.AddSeconds(seconds);
            while (!condition() && DateTime.UtcNow < end)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            return condition();
        }

        private void NextStep()
        {
            if (steps.Count == 0 || posted) return;
            Step step = steps.Peek();
            // The tray's dialog on top: the one opened last that is still up (balloons are forms too).
            Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !(f is frmBase) && f.GetType().Assembly == typeof(frmBase).Assembly);
            if (form == null || form.GetType() != step.Form) return;
            steps.Dequeue();
            step.Before = string.Join("\n", Application.OpenForms.Cast<Form>().Where(f => f.Visible).Select(Texts));
            // Acting outside the timer's tick lets the timer drive a dialog the action opens.
            posted = true;
            form.BeginInvoke((Action)(() => Act(form, step)));
        }

        private void Act(Form form, Step step)
        {
            posted = false;
            if (step.Values == null)
            {
                step.Texts = Texts(form);
                ((Button)form.CancelButton).PerformClick();
                return;
            }
            List<Control> controls = All(form).ToList();
            TextBox[] boxes = controls.OfType<TextBox>().ToArray();
            for (int i = 0; i < step.Values.Length; i++) boxes[i].Text = step.Values[i];
            foreach (CheckBox box in controls.OfType<CheckBox>()) box.Checked = step.Remember;
            DialogResult result = form.DialogResult;
            ((Button)form.AcceptButton).PerformClick();
            step.Texts = form.IsDisposed || !form.Visible || form.DialogResult != result ? "" : Texts(form);
            if (steps.Count == 0 && step.Texts != "")
            {
                // The last step leaves the dialog as the user does when it stays open.
                ((Button)form.CancelButton).PerformClick();
            }
        }

        public static string Texts(Form form)
        {
            return string.Join("\n", All(form).Select(c => c.Text).Where(t => !string.IsNullOrEmpty(t)));
        }

        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control child in All(c)) yield return child;
            }
        }
    }
}
