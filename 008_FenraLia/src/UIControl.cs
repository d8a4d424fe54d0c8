using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace FenraLia
{
    /// <summary>
    /// The tray's UI entry points for code that runs off the UI thread (ClientCom, the login
    /// polling): each call is marshalled onto frmbase's thread. Before frmbase exists a message is
    /// only logged.
    /// </summary>
    public static class UIControl
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(UIControl));

        public static event killUI sigkill;

        public class ShowMessageParams
        {
            public string path;
            public string labelUrl;
        }

        /// <summary>
        /// Opens the push channel to the service (ClientCom, TCP id 2).
        /// </summary>
        public static void Init()
        {
            new ClientCom().tryConnect();
        }

        /// <summary>
        /// A balloon of the tray icon; title and text are literal keys.
        /// </summary>
        public static void showMessage(string titleKey, string textKey)
        {
            string title = ClientResources.getLiteral(titleKey);
            string text = ClientResources.getLiteral(textKey);
            log.Debug("showMessage: " + title + " - " + text);
            OnUIThread(() => FenraLia.frmbase.showBalloonMessage(title, text, ToolTipIcon.Info));
        }

        public static void showUrlMessage(string url, string labelUrl)
        {
            OnUIThread(() => FenraLia.frmbase.messageDelegate(new ShowMessageParams { path = url, labelUrl = labelUrl }));
        }

        public static void MaterialMessageBox(string text)
        {
            MessageBox.Show(text, ClientResources.getLiteral("ELLAREN_AGENT"));
        }

        /// <summary>
        /// Opens a URL in the user's browser.
        /// </summary>
        public static void openUrl(string url)
        {
            try
            {
                Process.Start(url);
            }
            // Mono: where no program opens URLs, the URL is logged for the user to open.
            catch (Win32Exception) when (Type.GetType("Mono.Runtime") != null)
            {
                log.Error("Open in a browser: " + url);
            }
        }

        private static void OnUIThread(Action action)
        {
            frmBase form = FenraLia.frmbase;
            if (form == null || !form.IsHandleCreated)
            {
                log.Debug("UIControl: the tray window is not up yet");
                return;
            }
            if (form.InvokeRequired)
            {
                form.BeginInvoke(action);
            }
            else
            {
                action();
            }
        }
    }
}
