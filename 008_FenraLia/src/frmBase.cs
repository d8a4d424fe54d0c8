/*
 * Runs the agent as a hidden form whose only visible parts are its notification-area icon and that
 * icon's context menu. On load it checks connectivity, sets up the menu and calls login. Login
 * picks a path by the configured authentication mode: saved credentials where allowed, a browser
 * sign-in polled on a background thread for SAML2 and OAuth2, or the login dialog on demand. Most
 * session changes go through changeSessionStatus, which updates LoginStatus, the menu items and
 * the tray icon, and moves itself onto the UI thread. Connection reports only swap the icon, and
 * certificate choice loads its data in a BackgroundWorker before the preselection dialog opens.
 */
using Microsoft.Win32;
using MaterialSkin.Controls;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TelveDex;
using TelveDex.Helpers;
using FenraLia.Interfaces;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;
using FenraLia.Themes;
using System.ComponentModel;
using System.Drawing;

namespace FenraLia
{
    public class frmBase : Form
    {
        /// <summary>
        /// Delay before login runs again after a saved-credential login returned a negative code.
        /// frmBase_Load sets it as the retry timer's interval.
        /// </summary>
        private const int LOGIN_RETRY_INTERVAL = 60000;  // One minute
        /// <summary>
        /// Logger named after frmBase, found through reflection on the current method.
        /// </summary>
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Delegate type for ShowAskForPINForm. The constructor points the field below at that
        /// method, so code holding this form can request a PIN with a JObject that carries the
        /// certificate fields that method reads.
        /// </summary>
        public delegate void ShowAskForPIN(JObject ob);
        public ShowAskForPIN askForPINDelegate;

        /// <summary>
        /// Delegate type for ShowMessageForm, paired with messageDelegate, which the constructor
        /// points at that method.
        /// </summary>
        public delegate void ShowMessage(UIControl.ShowMessageParams messageParams);
        public ShowMessage messageDelegate;

        /// <summary>
        /// These child dialogs are built once in the constructor with the same theme and then
        /// reused. The click handlers show them again after clearContent, or focus them if they are
        /// already visible.
        /// </summary>
        private frmLogin frmlogin;
        private frmChangePassword frmchangepassword;
        private frmActivationCode frmactivationcode;
        private frmCertPreselect frmPreselect;
        private frmAbout abt;
        private frmLoading loading;

        //Flag for SSL validation on connection to server
        public bool connectionFailedSSLValidation = false;

        /// <summary>
        /// Set from the PersonalAreaAllowed bit of the agent parameters in login and in
        /// CheckIDPAuth. changeSessionStatus reads it to decide whether the personal-area item may
        /// appear once connected.
        /// </summary>
        public bool personal_area_allowed = false;

        /// <summary>
        /// Whole agent parameter mask as last read by login. It stays None until that read
        /// succeeds.
        /// </summary>
        public AgentMask parametersMask = AgentMask.None;

        /// <summary>
        /// Backing field of LoginStatus. Its three states, Disconnected, Progress while a browser
        /// sign-in is pending, and Connect, drive both the menu and the icon that
        /// changeConnectionStatus picks.
        /// </summary>
        private AuthenticationProgress loginStatus = AuthenticationProgress.Disconnected;

        /// <summary>
        /// Server reachability as last passed to changeConnectionStatus. It starts true, so nothing
        /// is shown as unreachable before the first report.
        /// </summary>
        public bool connectionStatus = true;

        /// <summary>
        /// Used as a one-shot retry: loginRetry stops it before calling login. login starts it
        /// again only when a saved-credential login returned a negative code, and otherwise
        /// disposes it.
        /// </summary>
        private System.Windows.Forms.Timer loginRetryTimer = new System.Windows.Forms.Timer();

        /// <summary>
        /// Returned by loginWithSavedCredentials when any exception occurs. Because it is negative,
        /// login schedules a retry instead of falling back to Disconnected.
        /// </summary>
        private static int NOT_SERVER_CONECTIVITY = -2;
        /// <summary>
        /// Returned by loginWithSavedCredentials when nothing is stored. Because it is positive,
        /// login treats it as a final failure and shows the disconnected state.
        /// </summary>
        private static int NOT_SAVED_CREDENTIALS = 4;

        //Background для задачи IO/DoWork
        BackgroundWorker certificateBackgroundWorker;

        //Основной конструктор формы
        public frmBase(ITheme theme)
        {
            // The child dialogs are built first so that configureFormCallbacks, later in the
            // constructor, can hook their FormClosing events. Any exception in the try block is
            // logged and swallowed, so the constructor still returns a form even if the icon, menu
            // or worker setup did not finish.
            frmPreselect = new frmCertPreselect(theme);
            abt = new frmAbout(theme);
            frmlogin = new frmLogin(theme);
            frmchangepassword = new frmChangePassword(theme);
            frmactivationcode = new frmActivationCode(theme);
            loading = new frmLoading(theme);

			// The public delegates are assigned before InitializeComponent, so they are set even
			// when the try block below fails.
			askForPINDelegate = ShowAskForPINForm;
            messageDelegate = ShowMessageForm;

            log.Debug("frmBase: created instance");
            try
            {
                //Инициализация компонентов интерфейса
                InitializeComponent();
                //Настройка цвета контекстного меню, исходя из выбранной темы ОС
                if (IsDark)
                {
                    // Darkens the context menu background when the current Windows user has apps
                    // set to the dark theme.
                    contextMenuRTApplication.BackColor = Color.FromArgb(55, 55, 55);
                }
                
                // Picks the icon set by theme. EllaRenTheme uses the _rt resources and keeps the
                // tooltip text from InitializeComponent; any other theme uses the plain resources
                // and replaces the tooltip text.
                if (!(FenraLia.theme is EllaRenTheme))
                {
                    // GetHicon creates a native icon that Icon.FromHandle does not take ownership
                    // of. For that reason every icon swap in this class first destroys the handle
                    // of the icon being replaced; here that is the designer's icon.
                    Bitmap icon0 = new Bitmap(Properties.Resources.offline);
                    //Удаление иконки из контекстной памяти
                    DestroyIcon(notifyIcon1.Icon.Handle);
                    notifyIcon1.Icon = Icon.FromHandle(icon0.GetHicon());
                    notifyIcon1.Text = "Jalnelin";
                }
                else
                {
                    Bitmap icon0 = new Bitmap(Properties.Resources.offline_rt);
                    //Очистка отконки из памяти
                    DestroyIcon(notifyIcon1.Icon.Handle);
                    notifyIcon1.Icon = Icon.FromHandle(icon0.GetHicon());
                }

                //Установка видимости иконки
                notifyIcon1.Visible = true;

                //Внедрение темы в приложение
                theme.Style(this);
                //КОнфигурация контекстного меню иконки
                configureContextualMenu();
                //Конфигурация действий событий на формах
                configureFormCallbacks();
                //Конфигурация Background/DoWork
                ConfigureFormCertificateWorker();
            }
            catch (Exception ex)
            {
                log.Error("An error occurred trying to build form", ex);
                log.Debug(ex.StackTrace);
            }
        }

		
		/// <summary>
		/// Создание формы с информационным сообщением.
		/// </summary>
		/// <param name="messageParams"> Параметры сообщения.</param>
        public void ShowMessageForm(UIControl.ShowMessageParams messageParams)
        {
            // Shows a modal message owned by this form and blocks until the user closes it. Both
            // fields of messageParams are read straight away, so a null argument throws.
            frmMessage fMsg = new frmMessage(messageParams.path, messageParams.labelUrl);
            fMsg.ShowDialog(this);
		}


        /// <summary>
        /// Создание формы с информационным сообщением о PIN-коде.
        /// </summary>
        /// <param name="ob"> Json объект с данными о сертификате.</param>
        public void ShowAskForPINForm(JObject ob)
		{
			// Fills the PIN dialog from the JSON keys CertificateId, ContainerName,
			// CertificateAlias, FirstTime, NeedPin, ModificablePin, NeedUsageReason and
			// PreviousUsageReason. FirstTime is negated before being passed on, so a first-time
			// request arrives as false in that argument. The using block disposes the dialog after
			// ShowDialog returns.
			using (frmAskForPin fPin = new frmAskForPin(FenraLia.theme))
            {
                fPin.setData(
                    (string)ob["CertificateId"],
                    (string)ob["ContainerName"],
                    (string)ob["CertificateAlias"],
                    !(bool)ob["FirstTime"],
                    (bool)ob["NeedPin"],
                    (bool)ob["ModificablePin"],
                   (bool)ob["NeedUsageReason"],
                    (string)ob["PreviousUsageReason"]
                    );
                // Registered in pinWindows while it is open, so that CancelAskUserForPin can
                // close it.
                frmAskForPin.pinWindows[(string)ob["CertificateId"]] = fPin;
                // ShowDialog blocks until the dialog closes. The entry is removed only afterwards,
                // so it stays registered the whole time the dialog is open.
                fPin.ShowDialog(this);
                frmAskForPin.pinWindows.Remove((string)ob["CertificateId"]);
            }
        }

        /// <summary>
        /// Обработчик для действия - "Войти/Выйти из системы"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void loginToolStripMenuItem_Click(object sender, EventArgs e)
        { 
            // Acts on the current LoginStatus. Disconnected starts a login suited to the auth
            // mode, Progress is ignored while a browser sign-in is pending, and any other status
            // logs out. hideAboutForm runs first so the About dialog is not left over whatever
            // opens next.
            log.Debug("loginToolStripMenuItem_Click: init funcion");
            try
            {
                hideAboutForm();
                //Если агент не подключен - создать соедиение с сервером. Если формы авторизации не отображается - отобразить.
                if (this.LoginStatus == AuthenticationProgress.Disconnected)
                {
                    // SAML2 and OAuth2 differ only in which create call they make. Both require a
                    // default domain, and both reset the static cancel flag before starting, so an
                    // earlier cancel does not end the new poll at its first check.
                    log.Debug("loginToolStripMenuItem_Click: connect");
                    if (FenraLia.auth_mode == FenraLia.AuthMode.SAML2)
                    {
                        if (string.IsNullOrEmpty(FenraLia.default_domain))
                        {
                            log.Debug("loginToolStripMenuItem_Click: default_domain not specified");
                            UIControl.showMessage("WARNING_TITLE", "CONNECT_REQUIRE_DEFAULT_DOMAIN");
                            return;
                        }
                        _cancelAuthRequest = false;
                        String url = String.Empty;
                        String requestAuthId = String.Empty;
                        ServiceCom SC = new ServiceCom(FenraLia.GetSid());
                        // On result 0, url holds the sign-in page and requestAuthId the request to
                        // poll. Result 1 is shown as an invalid domain, 15 as ERROR_HA and
                        // anything else as a generic error. In none of these failure cases does
                        // the status leave Disconnected.
                        int res = SC.CreateSAMLAuthRequest(ref url, ref requestAuthId);
                        switch (res)
                        {
                            case 0:
                                try
                                {
                                    // The browser opens first. Only if that succeeds does the
                                    // status become Progress and the poll thread start, so a
                                    // failed open leaves the agent Disconnected with no thread
                                    // running.
                                    UIControl.openUrl(url);
                                    FenraLia.frmbase.changeSessionStatus(AuthenticationProgress.Progress);
                                    // CheckIDPAuth sleeps for seconds between checks, so it runs
                                    // on its own thread. It reports back through
                                    // changeSessionStatus, which moves the work to the UI thread.
                                    Thread authStatusRecognize = new Thread(() => CheckIDPAuth(requestAuthId));
                                    authStatusRecognize.Start();
                                }
                                catch (Exception exw)
                                {
                                    log.Error("loginToolStripMenuItem_Click: an error ocurred opening " + url, exw);
                                    log.Error(exw.StackTrace);
                                    UIControl.showMessage("WARNING_TITLE", "ERROR_CONNECTING_IDP_SERVER");
                                }
                                break;
                            case 1:
                                UIControl.showMessage("WARNING_TITLE", "ERROR_SAML_INVALID_DOMAIN");
                                break;
                            case 15:
                                UIControl.showMessage("WARNING_TITLE", "ERROR_HA");
                                break;

                            default:
                                log.Error("loginToolStripMenuItem_Click: an error ocurred: " + res.ToString());
                                UIControl.showMessage("WARNING_TITLE", "ERROR");
                                break;
                        }
                    }
                    else if (FenraLia.auth_mode == FenraLia.AuthMode.OAUTH2)
                    {
                        if (string.IsNullOrEmpty(FenraLia.default_domain))
                        {
                            log.Debug("loginToolStripMenuItem_Click: default_domain not specified");
                            UIControl.showMessage("WARNING_TITLE", "CONNECT_REQUIRE_DEFAULT_DOMAIN");
                            return;
                        }
                        _cancelAuthRequest = false;
                        String url = String.Empty;
                        String requestAuthId = String.Empty;
                        ServiceCom SC = new ServiceCom(FenraLia.GetSid());
                        int res = SC.CreateOAUTH2AuthRequest(ref url, ref requestAuthId);
                        switch (res)
                        {
                            case 0:
                                try
                                {
                                    UIControl.openUrl(url);
                                    FenraLia.frmbase.changeSessionStatus(AuthenticationProgress.Progress);
                                    Thread authStatusRecognize = new Thread(() => CheckIDPAuth(requestAuthId));
                                    authStatusRecognize.Start();
                                }
                                catch (Exception exw)
                                {
                                    log.Error("loginToolStripMenuItem_Click: an error ocurred opening " + url, exw);
                                    log.Error(exw.StackTrace);
                                    UIControl.showMessage("WARNING_TITLE", "ERROR_CONNECTING_IDP_SERVER");
                                }
                                break;
                            case 1:
                                UIControl.showMessage("WARNING_TITLE", "ERROR_SAML_INVALID_DOMAIN");
                                break;
                            case 15:
                                UIControl.showMessage("WARNING_TITLE", "ERROR_HA");
                                break;

                            default:
                                log.Error("loginToolStripMenuItem_Click: an error ocurred: " + res.ToString());
                                UIControl.showMessage("WARNING_TITLE", "ERROR");
                                break;
                        }
                    }
                    else
                    {
                        // The other modes use the login dialog. It is focused if already open;
                        // otherwise it is cleared and shown modally, which blocks this handler
                        // until it closes.
                        if (frmlogin.Visible)
                        {
                            frmlogin.Focus();
                        }
                        else
                        {
                            log.Debug("changePasswordToolStripMenuItem_Click: showDialog");
                            frmlogin.clearContent();
                            //Отображение формы входа
                            frmlogin.ShowDialog(this);
                        }
                    }
                }
                else if (this.LoginStatus == AuthenticationProgress.Progress)
                {
                    // A browser sign-in is pending and ends through CheckIDPAuth or the cancel
                    // item, so a click here changes nothing.
                    log.Debug("loginToolStripMenuItem_Click: in progress");
                }
                else
                {
                    log.Debug("loginToolStripMenuItem_Click: disconnect");

                    // Logout path. Open dialogs such as PIN prompts are hidden, and the service
                    // session is ended. The status change then clears the token and shows the
                    // logout message. The stored credentials are blanked, so the next
                    // loginWithSavedCredentials finds nothing and returns NOT_SAVED_CREDENTIALS.
                    hideAllForms();
                    new ServiceCom(FenraLia.GetSid()).Logout();
                    FenraLia.frmbase.changeSessionStatus(AuthenticationProgress.Disconnected);
                    RegistryHelper.WriteRegistryFromCurrentUser(FenraLiaConstants.REGISTRY_KEY_SAVED_CREDENTIALS, string.Empty);
                }

            }
            catch (Exception ex)
            {
                log.Error("An error occurred trying to push login tool", ex);
                log.Debug(ex.StackTrace);
            }
            log.Debug("loginToolStripMenuItem_Click: end funcion");
        }

        /// <summary>
        /// Polls the pending browser sign-in on a worker thread. The loop repeats while the check
        /// returns 1 and the cancel flag is clear, so leaving with 1 means the user cancelled. The
        /// flag is read only after each check: a cancel at 12 s still lets the check at 15 s run,
        /// and if that check returns 0 the login completes anyway. Every outcome other than 0 sets
        /// Disconnected. After a cancel that status is already set, so the repeated call causes no
        /// second transition or logout message.
        /// </summary>
        private void CheckIDPAuth(String authRequestId)
        {
            int res = 0;
            String userIdentity = String.Empty;
            try
            {
                ServiceCom SC = new ServiceCom(FenraLia.GetSid());
                do
                {
                    // The wait comes before each check, so the first check runs 5 seconds after
                    // the browser opened, and each later one 5 seconds after the previous.
                    Thread.Sleep(5000);
                    if (FenraLia.auth_mode == FenraLia.AuthMode.SAML2)
                    {
                        res = SC.CheckSAMLAuthRequest(authRequestId, ref userIdentity);
                    }
                    else if (FenraLia.auth_mode == FenraLia.AuthMode.OAUTH2)
                    {
                        res = SC.CheckOAUTH2AuthRequest(authRequestId, ref userIdentity);
                    }
                } while (res == 1 && !_cancelAuthRequest);

                switch (res)
                {
                    case 0: //RESPONSE_STATUS_OK
                        // On success, personal_area_allowed is set before the status change, so
                        // changeSessionStatus can already show or hide that item. userIdentifier
                        // is also set first, because the Connect path builds the per-user registry
                        // path from it.
                        int ParamsMask = SC.getAgentParameters();

                        FenraLia.frmbase.personal_area_allowed = (ParamsMask & (int)AgentMask.PersonalAreaAllowed) != 0;

                        FenraLia.userIdentifier = userIdentity;
                        FenraLia.frmbase.changeSessionStatus(AuthenticationProgress.Connect);
                        break;
                    case 1: //still in progress, cancelled by user
                        UIControl.showMessage("NOTIFY_TITLE", "OPERATION_CANCELED");
                        FenraLia.frmbase.changeSessionStatus(AuthenticationProgress.Disconnected);
                        break;
                    case 2: //RESPONSE_STATUS_INVALID_REQUEST
                        UIControl.showMessage("WARNING_TITLE", "SESSION_INVALID_OR_EXPIRED");
                        FenraLia.frmbase.changeSessionStatus(AuthenticationProgress.Disconnected);
                        break;
                    case 3: //RESPONSE_STATUS_WRONG_USER
                        UIControl.showMessage("WARNING_TITLE", "ERROR_STATUS_USER");
                        FenraLia.frmbase.changeSessionStatus(AuthenticationProgress.Disconnected);
                        break;
                    case 15: //RESPONSE_STATUS_NOT_ALLOWED_IN_TEST_HA_ENVIRONMENT
                        UIControl.showMessage("WARNING_TITLE", "ERROR_HA");
                        FenraLia.frmbase.changeSessionStatus(AuthenticationProgress.Disconnected);
                        break;

                    default:
                        log.Error("CheckIDPAuth: an error ocurred: " + res.ToString());
                        UIControl.showMessage("WARNING_TITLE", "ERROR");
                        FenraLia.frmbase.changeSessionStatus(AuthenticationProgress.Disconnected);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the service calls ends the sign-in as Disconnected. res then
                // holds the last check's value, or 0 if the first check threw.
                log.Error("CheckIDPAuth: an error ocurred: " + res.ToString(), ex);
                log.Error(ex.StackTrace);
                UIControl.showMessage("WARNING_TITLE", "ERROR");
                FenraLia.frmbase.changeSessionStatus(AuthenticationProgress.Disconnected);
            }
        }
        
        /// <summary>
        /// ПОказать всплывающее уведомление
        /// </summary>
        /// <param name="title"></param>
        /// <param name="message"></param>
        /// <param name="icon"></param>
        public void showBalloonMessage(string title, string message, ToolTipIcon icon)
        {
            // Asks the icon for a balloon lasting 10000 ms; failures are only logged.
            log.Debug("showBalloonMessage: init funcion");
            try
            {
                notifyIcon1.ShowBalloonTip(10000, title, message, icon);
            }
            catch (Exception ex)
            {
                log.Error("An error occurred trying to show message", ex);
                log.Debug(ex.StackTrace);
            }
            log.Debug("showBalloonMessage: end funcion");
        }

        /// <summary>
        /// Opens the change-password dialog modally. The certificates and change-password items are
        /// disabled while it is open, and frmchangepassword_FormClosing calls changeSessionStatus
        /// with the unchanged status to set them again.
        /// </summary>
        private void changePasswordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            log.Debug("changePasswordToolStripMenuItem_Click: init funcion");

            try
            {
                hideAboutForm();
                log.Debug("changePasswordToolStripMenuItem_Click: hide about");

                if (frmchangepassword.Visible)
                {
                    frmchangepassword.Focus();
                }
                else
                {
                    log.Debug("changePasswordToolStripMenuItem_Click: showDialog");
                    certificadosToolStripMenuItem.Enabled = false;
                    changePasswordToolStripMenuItem.Enabled = false;
                    frmchangepassword.clearContent();
                    frmchangepassword.ShowDialog(this);
                }
            }

            catch (Exception ex)
            {
                log.Error("An error occurred trying to change password tool", ex);
                log.Debug(ex.StackTrace);
            }
            log.Debug("changePasswordToolStripMenuItem_Click: end funcion");
        }

        /// <summary>
        /// Change status connection function 
        /// </summary>
        /// <param name="connected">Connection status false - disconnected, true - connected</param>
        /// <param name="sslFailed">SSL failed status true - failed, false - no error</param>
        public void changeConnectionStatus(bool connected, bool sslFailed = false)
        {
            // Records reachability and the SSL flag, then picks the icon from LoginStatus and
            // connectivity, without touching LoginStatus or the menu. When the server is
            // unreachable, the online_disconnected icon is used whatever the status. When it is
            // reachable, Connect shows online, Progress shows online_inprogress and any other
            // status shows offline, each with an _rt variant under EllaRenTheme. Example: Progress
            // with connected false shows online_disconnected.
            log.Debug("changeConnectionStatus: init function");

            try
            {
                //Установка флагов для адаптации  UI под состояние подключения
                connectionStatus = connected;
                connectionFailedSSLValidation = sslFailed;

                if (LoginStatus == AuthenticationProgress.Connect)
                {
                    //Если агент подключен
                    log.Debug("changeConnectionStatus: is connected");
                    if (connectionStatus)
                    //Если соединение с сервером установлено - отриосвать связанные иконки
                    {
                        if (FenraLia.theme is EllaRenTheme)
                        {
                            Bitmap icon0 = new Bitmap(Properties.Resources.online_rt);
                            DestroyIcon(notifyIcon1.Icon.Handle);
                            notifyIcon1.Icon = Icon.FromHandle(icon0.GetHicon());
                        }
                        else
                        {
                            Bitmap icon0 = new Bitmap(Properties.Resources.online);
                            DestroyIcon(notifyIcon1.Icon.Handle);
                            notifyIcon1.Icon = Icon.FromHandle(icon0.GetHicon());
                        }
                    }
                    else
                    {
                        if (FenraLia.theme is EllaRenTheme)
                        {
                            Bitmap icon0 = new Bitmap(Properties.Resources.online_disconnected_rt);
                            DestroyIcon(notifyIcon1.Icon.Handle);
                            notifyIcon1.Icon = Icon.FromHandle(icon0.GetHicon());
                        }
                        else
                        {
                            Bitmap icon0 = new Bitmap(Properties.Resources.online_disconnected);
                            DestroyIcon(notifyIcon1.Icon.Handle);
                            notifyIcon1.Icon = Icon.FromHandle(icon0.GetHicon());

                        }
                    }
                }
                else if (LoginStatus == AuthenticationProgress.Progress)
                {
                    // Если процесс аутентификации активен
                    log.Debug("changeConnectionStatus: is in progress authentication");
                    if (connectionStatus)
                    {
                        // Если соединение с сервером установлено - отriосвать связанные иконки
                        if (FenraLia.theme is EllaRenTheme)
                        {
                            Bitmap icon0 = new Bitmap(Properties.Resources.online_inprogress_rt);
                            DestroyIcon(notifyIcon1.Icon.Handle);
                            notifyIcon1.Icon = Icon.FromHandle(icon0.GetHicon());
                        }
                        else
                        {
                            Bitmap icon0 = new Bitmap(Properties.Resources.online_inprogress);
                            DestroyIcon(notifyIcon1.Icon.Handle);
                            notifyIcon1.Icon = Icon.FromHandle(icon0.GetHicon());
                        }
                    }
                    else
                    {
                        if (FenraLia.theme is EllaRenTheme)
                        {
                            Bitmap icon0 = new Bitmap(Properties.Resources.online_disconnected_rt);
                            DestroyIcon(notifyIcon1.Icon.Handle);
                            notifyIcon1.Icon = Icon.FromHandle(icon0.GetHicon());
                        }
                        else
                        {
                            Bitmap icon0 = new Bitmap(Properties.Resources.online_disconnected);
                            DestroyIcon(notifyIcon1.Icon.Handle);
                            notifyIcon1.Icon = Icon.FromHandle(icon0.GetHicon());
                        }
                    }
                }
                else
                {
                    log.Debug("changeConnectionStatus: is NOT connected");
                    //Если агент не подключен
                    if (connectionStatus)
                    {
                        // Если соединение с сервером установлено - отriосвать связанные иконки
                        if (FenraLia.theme is EllaRenTheme)
                        {
                            Bitmap icon0 = new Bitmap(Properties.Resources.offline_rt);
                            DestroyIcon(notifyIcon1.Icon.Handle);
                            notifyIcon1.Icon = Icon.FromHandle(icon0.GetHicon());
                        }
                        else
                        {
                            Bitmap icon0 = new Bitmap(Properties.Resources.offline);
                            DestroyIcon(notifyIcon1.Icon.Handle);
                            notifyIcon1.Icon = Icon.FromHandle(icon0.GetHicon());
                        }
                    }
                    else
                    {
                        if (FenraLia.theme is EllaRenTheme)
                        {
                            Bitmap icon0 = new Bitmap(Properties.Resources.online_disconnected_rt);
                            DestroyIcon(notifyIcon1.Icon.Handle);
                            notifyIcon1.Icon = Icon.FromHandle(icon0.GetHicon());
                        }
                        else
                        {
                            Bitmap icon0 = new Bitmap(Properties.Resources.online_disconnected);
                            DestroyIcon(notifyIcon1.Icon.Handle);
                            notifyIcon1.Icon = Icon.FromHandle(icon0.GetHicon());
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                log.Error("An error occurred trying to change connection status", ex);
                log.Debug(ex.StackTrace);
            }
            log.Debug("changeConnectionStatus: end function");
        }

        /// <summary>
        /// Central session update. It first sets the menu items for the new status. Only if the
        /// status actually changes does it update the login item, balloon message and icon, and on
        /// a change to a status other than Connect or Progress it also clears the service token.
        /// Finally it stores the status and, on Connect, reapplies certificates saved for this
        /// user. A call with the current status, as the FormClosing handlers make, therefore
        /// refreshes the menu and the saved certificates with no message or icon change.
        /// </summary>
        public void changeSessionStatus(AuthenticationProgress intStatus)
        {
            log.Debug("changeSessionStatus: init function");
            // The browser sign-in's polling thread calls in too: the menu and icon change on the UI thread.
            if (InvokeRequired)
            {
                // BeginInvoke queues the same call on the UI thread and returns at once, so a
                // caller on another thread does not wait for the update to finish.
                BeginInvoke((MethodInvoker)(() => changeSessionStatus(intStatus)));
                return;
            }

            try
            {
                AuthenticationProgress _status = intStatus;

                // In activation-code mode the activate item is shown only while Disconnected. In
                // SAML2 and OAuth2 the cancel item exists only during Progress; in the other modes
                // change-password is enabled only when connected. Certificates appear only in
                // Connect.
                if (FenraLia.auth_mode == FenraLia.AuthMode.ActivationCode)
                {
                    activateToolStripMenuItem.Visible = _status == AuthenticationProgress.Disconnected;
                    activateToolStripMenuItem.Enabled = _status == AuthenticationProgress.Disconnected;
                }

                if (FenraLia.auth_mode == FenraLia.AuthMode.SAML2 || FenraLia.auth_mode == FenraLia.AuthMode.OAUTH2)
                {
                    cancelToolStripMenuItem.Visible = _status == AuthenticationProgress.Progress;
                    cancelToolStripMenuItem.Enabled = _status == AuthenticationProgress.Progress;
                }
                else
                {
                    changePasswordToolStripMenuItem.Enabled = _status == AuthenticationProgress.Connect;
                }

                certificadosToolStripMenuItem.Enabled = _status == AuthenticationProgress.Connect;
                certificadosToolStripMenuItem.Visible = _status == AuthenticationProgress.Connect;

                // The personal-area item needs both the allowed flag and Connect. With the flag
                // false, it is hidden whatever the status.
                if (personal_area_allowed)
                {
                    personalAreaToolStripMenuItem.Visible = _status == AuthenticationProgress.Connect;
                    personalAreaToolStripMenuItem.Enabled = _status == AuthenticationProgress.Connect;
                }
                else
                {
                    personalAreaToolStripMenuItem.Visible = false;
                    personalAreaToolStripMenuItem.Enabled = false;
                }


                if (LoginStatus != _status)
                {
                    // In activation-code mode and during Progress the login item is hidden: the
                    // former relies on the activate item, the latter on the cancel item.
                    if (FenraLia.auth_mode.Equals(FenraLia.AuthMode.ActivationCode) || _status == AuthenticationProgress.Progress)
                    {
                        loginToolStripMenuItem.Visible = false;
                        loginToolStripMenuItem.Enabled = false;
                    }
                    else
                    {
                        loginToolStripMenuItem.Visible = true;
                        loginToolStripMenuItem.Enabled = true;
                    }
                    if (_status == AuthenticationProgress.Connect)
                    {
                        loginToolStripMenuItem.Text = ClientResources.getLiteral("LOGOUT");
                        UIControl.showMessage("LOGIN_SUCCESS_TITLE", "LOGIN_SUCCESS_TEXT");

                        if (FenraLia.theme is EllaRenTheme)
                        {
                            Bitmap icon0 = new Bitmap(Properties.Resources.online_rt);
                            DestroyIcon(notifyIcon1.Icon.Handle);
                            notifyIcon1.Icon = Icon.FromHandle(icon0.GetHicon());
                        }
                        else
                        {
                            Bitmap icon0 = new Bitmap(Properties.Resources.online);
                            DestroyIcon(notifyIcon1.Icon.Handle);
                            notifyIcon1.Icon = Icon.FromHandle(icon0.GetHicon());
                        }
                    }
                    else if (_status == AuthenticationProgress.Progress)
                    {
                        if (!(FenraLia.theme is EllaRenTheme))
                        {
                            Bitmap icon0 = new Bitmap(Properties.Resources.online_inprogress);
                            //Удаление иконки из контекстной памяти
                            DestroyIcon(notifyIcon1.Icon.Handle);
                            notifyIcon1.Icon = Icon.FromHandle(icon0.GetHicon());
                            notifyIcon1.Text = "Jalnelin";
                        }
                        else
                        {
                            Bitmap icon0 = new Bitmap(Properties.Resources.online_inprogress_rt);
                            DestroyIcon(notifyIcon1.Icon.Handle);
                            notifyIcon1.Icon = Icon.FromHandle(icon0.GetHicon());
                        }
                    }
                    else
                    {
                        loginToolStripMenuItem.Text = ClientResources.getLiteral("LOGIN");
                        UIControl.showMessage("LOGOUT_SUCCESS_TITLE", "LOGOUT_SUCCESS_TEXT");

                        if (!(FenraLia.theme is EllaRenTheme))
                        {
                            Bitmap icon0 = new Bitmap(Properties.Resources.offline);
                            DestroyIcon(notifyIcon1.Icon.Handle);
                            notifyIcon1.Icon = Icon.FromHandle(icon0.GetHicon());
                        }
                        else
                        {
                            Bitmap icon0 = new Bitmap(Properties.Resources.offline_rt);
                            DestroyIcon(notifyIcon1.Icon.Handle);
                            notifyIcon1.Icon = Icon.FromHandle(icon0.GetHicon());
                        }

                        // Reached only on a real change into a status that is neither Connect nor
                        // Progress, so repeated Disconnected calls do not clear the token again.
                        log.Debug("Call clear token 1.");
                        TelveDex.ServiceComBase.ClearToken();
                    }
                }
                // Stored only after the comparison above, so LoginStatus still held the old value
                // during that comparison.
                this.LoginStatus = _status;

                if (LoginStatus == AuthenticationProgress.Connect)
                {
                    // Saved certificate choices live under a registry path formatted with
                    // userIdentifier, as one encrypted string that DecryptArray turns into ids
                    // using ':' as the separator. When the string is present, the user's
                    // certificates are fetched, the ids are sent with setSelectedCerts, and a
                    // success message is shown. An empty or missing value skips all of this.
                    string precerts_selected = (string)RegistryHelper.Read(
                        Registry.CurrentUser,
                        string.Format(FenraLiaConstants.REGISTRY_PATH_ELLAREN_BY_USER,
                            FenraLia.userIdentifier),
                        FenraLiaConstants.REGISTRY_KEY_PRECERTS_SELECTED);

                    if (!string.IsNullOrEmpty(precerts_selected))
                    {
                        List<string> certs_ids = CryptoHelper.DecryptArray(precerts_selected, ':');

                        ServiceCom SC = new ServiceCom(FenraLia.GetSid());
                        List<CertificateInfo> certificatesList;
                        List<string> certificatesPreselectedList;
                        SC.getUserCertificates(out certificatesList, out certificatesPreselectedList);
                        SC.setSelectedCerts(certs_ids);

                        UIControl.showMessage("PRESELECT_CERTS_SUCCESS_TITLE", "PRESELECT_CERTS_SUCCESS_TEXT");
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error("An error occurred trying to change session status", ex);
                log.Debug(ex.StackTrace);
            }
            log.Debug("changeSessionStatus: end function");
        }

        /// <summary>
        /// Tries a login with credentials stored encrypted under the agent registry path. It
        /// returns 0 on success, NOT_SAVED_CREDENTIALS (4) when nothing is stored,
        /// NOT_SERVER_CONECTIVITY (-2) when anything throws, and otherwise the Login result
        /// unchanged. Because every exception maps to -2, an unreadable stored value also makes
        /// login schedule a retry.
        /// </summary>
        public int loginWithSavedCredentials()
        {
            log.Debug("loginWithSavedCredentials: init function");
            int res = 0;
            try
            {
                string encryptedCredentials = (string)RegistryHelper.Read(
                                                                          Registry.CurrentUser,
                                                                          FenraLiaConstants.REGISTRY_PATH_ELLAREN,
                                                                          FenraLiaConstants.REGISTRY_KEY_SAVED_CREDENTIALS
                                                                          );
                if (!string.IsNullOrEmpty(encryptedCredentials))
                {
                    ServiceCom SC = new ServiceCom(FenraLia.GetSid());
                    // The decrypted text is two Base64 fields joined by ':', user first and
                    // password second. A ':' inside either value cannot break the split, because
                    // Base64 never contains one. Example: "dXNlcg==:cGFzcw==" gives user "user"
                    // and password "pass". With no ':' present, the [1] lookup throws and the
                    // result is -2.
                    string credentials = CryptoHelper.DecryptCredentials(encryptedCredentials);
                    string b64strUser = credentials.Split(':')[0];
                    string b64strPassword = credentials.Split(':')[1];
                    string user = Encoding.UTF8.GetString(Convert.FromBase64String(b64strUser));
                    string password = Encoding.UTF8.GetString(Convert.FromBase64String(b64strPassword));
                    // The decoded user becomes userIdentifier only on a 0 result, and before
                    // Connect, so the per-user registry lookup in changeSessionStatus uses it.
                    res = SC.Login(user, password);
                    if (res == 0)
                    {
                        FenraLia.userIdentifier = user;
                        changeSessionStatus(AuthenticationProgress.Connect);
                    }
                }
                else
                {
                    res = NOT_SAVED_CREDENTIALS;
                }
            }
            catch (Exception ex)
            {
                res = NOT_SERVER_CONECTIVITY;
                log.Error("An error occurred trying to save credentials", ex);
                log.Debug(ex.StackTrace);
            }
            log.Debug("loginWithSavedCredentials: end function. Response: " + res.ToString());
            return res;
        }

        /// <summary>
        /// Timer tick handler. It stops the timer first so that each tick makes a single attempt;
        /// login restarts the timer if another retry is still needed.
        /// </summary>
        private void loginRetry(Object myObject, EventArgs myEventArgs)
        {
            log.Debug("loginRetry: init function");
            loginRetryTimer.Stop();
            login();
            log.Debug("loginRetry: end function");
        }

        /// <summary>
        /// Sets the menu for the auth mode, then reads the agent parameters and tries saved
        /// credentials where allowed. A negative result starts the retry timer, a positive one
        /// gives Disconnected, and 0 leads to Connect. Example: LocalUsers mode with remembering
        /// allowed and the server down. The call returns -2, the timer starts, and a minute later
        /// loginRetry calls login again. When no retry is pending, the timer is disposed at the
        /// end.
        /// </summary>
        public void login()
        {
            log.Debug("login: init function");

            bool needLoginRetry = false;
            bool isLoginOk = false;
            int response;

            log.Debug("login: auth mode -> " + FenraLia.auth_mode.ToString());
            //Показ различных кнопок в зависимости от типа аутентификации
            switch (FenraLia.auth_mode)
            {
                // LDAP, LocalUsers, SAML2 and OAUTH2 only show the login item at this point.
                // Activation-code mode tries the saved login at once and hides its activate item
                // while a retry is pending.
                case FenraLia.AuthMode.LDAP:
                    loginToolStripMenuItem.Visible = true;
                    loginToolStripMenuItem.Enabled = true;
                    break;
                case FenraLia.AuthMode.ActivationCode:
                    activateToolStripMenuItem.Enabled = true;
                    activateToolStripMenuItem.Visible = true;
                    response = loginWithSavedCredentials();
                    if (response == 0)
                    {
                        isLoginOk = true;
                    }
                    else if (response < 0)
                    {
                        activateToolStripMenuItem.Enabled = false;
                        activateToolStripMenuItem.Visible = false;
                        loginRetryTimer.Start();
                        needLoginRetry = true;
                    }
                    else
                    {
                        FenraLia.frmbase.changeSessionStatus(AuthenticationProgress.Disconnected);
                    }
                    break;
                case FenraLia.AuthMode.LocalUsers:
                    loginToolStripMenuItem.Visible = true;
                    loginToolStripMenuItem.Enabled = true;
                    changePasswordToolStripMenuItem.Visible = true;
                    break;
                case FenraLia.AuthMode.SAML2:
                case FenraLia.AuthMode.OAUTH2:
                    loginToolStripMenuItem.Visible = true;
                    loginToolStripMenuItem.Enabled = true;
                    changePasswordToolStripMenuItem.Visible = false;
                    break;
                // Any mode not listed, ActiveDirectory included, counts as logged in: LoginStatus
                // is set to Connect directly, bypassing changeSessionStatus. The later
                // changeSessionStatus(Connect) call for ActiveDirectory therefore sees no change
                // of status. It shows no login message and keeps this icon and the login item as
                // frmBase_Load left them.
                default:
                    LoginStatus = AuthenticationProgress.Connect;
                    notifyIcon1.Icon = Properties.Resources.icon;
                    break;
            }

            try
            {
                ServiceCom SC = new ServiceCom(FenraLia.GetSid());//Проверка параметров агента
                // Agent parameters are read in every mode, and the full mask is kept in
                // parametersMask.
                int ParamsMask = SC.getAgentParameters();
                parametersMask = (AgentMask)ParamsMask;

                if (FenraLia.auth_mode == FenraLia.AuthMode.LocalUsers || FenraLia.auth_mode == FenraLia.AuthMode.LDAP)
                {
                    // Saved credentials are used only when the RememberPasswordAllowed bit is set.
                    // Without that bit, or when the saved login fails with a positive code, the
                    // stored value is blanked so it is not tried again.
                    if ((ParamsMask & (int)AgentMask.RememberPasswordAllowed) != 0)
                    {
                        response = loginWithSavedCredentials();
                        if (response == 0)
                        {
                            isLoginOk = true;
                        }
                        else if (response < 0)
                        {
                            activateToolStripMenuItem.Enabled = false;
                            activateToolStripMenuItem.Visible = false;
                            loginRetryTimer.Start();
                            needLoginRetry = true;
                        }
                        else
                        {
                            RegistryHelper.WriteRegistryFromCurrentUser(FenraLiaConstants.REGISTRY_KEY_SAVED_CREDENTIALS, string.Empty);
                            FenraLia.frmbase.changeSessionStatus(AuthenticationProgress.Disconnected);
                        }
                    }
                    else
                    {
                        RegistryHelper.WriteRegistryFromCurrentUser(FenraLiaConstants.REGISTRY_KEY_SAVED_CREDENTIALS, string.Empty);
                    }
                }

                // Reached for ActiveDirectory or after a successful saved login. The parameters
                // are read again to set personal_area_allowed before the Connect status is
                // applied.
                if (FenraLia.auth_mode == FenraLia.AuthMode.ActiveDirectory | isLoginOk)
                {
                    //Проверка наличия у агента доступа к персональной области
                    ParamsMask = SC.getAgentParameters();
                    if ((ParamsMask & (int)AgentMask.PersonalAreaAllowed) != 0)
                        FenraLia.frmbase.personal_area_allowed = true;
                    else
                        FenraLia.frmbase.personal_area_allowed = false;
                    FenraLia.frmbase.changeSessionStatus(AuthenticationProgress.Connect);
                }
            }
            catch (Exception ex)
            {
                log.Error("An error occurred trying to load login form", ex);
                log.Error(ex.StackTrace);
            }

            // The timer is kept only while a retry is pending.
            if (!needLoginRetry)
            {
                loginRetryTimer.Dispose();
            }
            log.Debug("login: end function");
        }

        /// <summary>
        /// Asks the service to check server reachability. Failures are only logged, so loading
        /// continues either way.
        /// </summary>
        private void checkConnectivity()
        {
            log.Debug("checkConnectivity: init function");
            try
            {
                new ServiceCom(FenraLia.GetSid()).CheckConnectivity();
            }
            catch (Exception ex)
            {
                log.Error("An error occurred trying to check connectivity", ex);
                log.Error(ex.StackTrace);
            }
            log.Debug("checkConnectivity: end function");
        }

        /// <summary>
        /// Startup sequence: check connectivity, make the form invisible, localise the menu, show
        /// only the About item, set the offline icon and Disconnected, wire the retry timer, then
        /// call login. The Tick handler and interval are set before login because login may start
        /// the timer.
        /// </summary>
        private void frmBase_Load(object sender, EventArgs e)
        {
            log.Debug("frmBase_Load: init function");
            try
            {
                checkConnectivity();

                ShowInTaskbar = false;
                // The form gets a tool-window owner with no taskbar button and is shrunk to zero
                // size and hidden, so the notification icon is the agent's only presence on
                // screen.
                Form main = new Form();
                main.FormBorderStyle = FormBorderStyle.FixedToolWindow;
                main.ShowInTaskbar = false;
                this.Owner = main;
                this.Size = new Size(0, 0);
                this.Hide();

                loginToolStripMenuItem.Text = ClientResources.getLiteral("LOGIN");
                activateToolStripMenuItem.Text = ClientResources.getLiteral("ACTIVATION");
                changePasswordToolStripMenuItem.Text = ClientResources.getLiteral("CHANGE_PASSWORD");
                aboutToolStripMenuItem.Text = ClientResources.getLiteral("ABOUT");
                certificadosToolStripMenuItem.Text = ClientResources.getLiteral("CERTIFICATES");

                cancelToolStripMenuItem.Text = ClientResources.getLiteral("CANCEL_LOGIN");

                aboutToolStripMenuItem.Enabled = true;
                aboutToolStripMenuItem.Visible = true;
                loginToolStripMenuItem.Visible = false;
                loginToolStripMenuItem.Enabled = false;
                changePasswordToolStripMenuItem.Enabled = false;
                changePasswordToolStripMenuItem.Visible = false;
                cancelToolStripMenuItem.Enabled = false;
                cancelToolStripMenuItem.Visible = false;
                activateToolStripMenuItem.Enabled = false;
                activateToolStripMenuItem.Visible = false;
                personalAreaToolStripMenuItem.Enabled = false;
                personalAreaToolStripMenuItem.Visible = false;

                if (!(FenraLia.theme is EllaRenTheme))
                {
                    Bitmap icon0 = new Bitmap(Properties.Resources.offline);
                    DestroyIcon(notifyIcon1.Icon.Handle);
                    notifyIcon1.Icon = Icon.FromHandle(icon0.GetHicon());
                }
                else
                {
                    Bitmap icon0 = new Bitmap(Properties.Resources.offline_rt);
                    DestroyIcon(notifyIcon1.Icon.Handle);
                    notifyIcon1.Icon = Icon.FromHandle(icon0.GetHicon());
                }
                notifyIcon1.Visible = true;
                // Set directly rather than through changeSessionStatus, so no logout message
                // appears at startup.
                LoginStatus = AuthenticationProgress.Disconnected;


                loginRetryTimer.Tick += new EventHandler(loginRetry);
                loginRetryTimer.Interval = LOGIN_RETRY_INTERVAL;

                login();
            }
            catch (Exception ex)
            {
                // If loading fails, the icon is still shown and changeSessionStatus sets the menu
                // for Disconnected.
                notifyIcon1.Visible = true;
                FenraLia.frmbase.changeSessionStatus(AuthenticationProgress.Disconnected);
                log.Error("An error occurred trying to load", ex);
                log.Error(ex.StackTrace);
            }
            log.Debug("frmBase_Load: end function");
        }

        /// <summary>
        /// Avoids opening a second About dialog. A visible one is focused, and one still modal but
        /// hidden by hideAboutForm is made visible again. Otherwise it opens modally over the first
        /// visible form that is not this one, a PIN prompt or a message. Only when no such form
        /// exists does it get a taskbar button and open over this form.
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            log.Debug("aboutToolStripMenuItem_Click: init function");
            try
            {
                log.Debug("aboutToolStripMenuItem_Click: visible is " + abt.Visible.ToString() + ", modal is " + abt.Modal.ToString());
                if (abt.Visible)
                {
                    abt.Focus();
                }
                else if (abt.Modal)
                {
                    abt.Visible = true;
                    abt.Focus();
                }
                else
                {
                    Boolean isVisible = false;
                    foreach (Form frm in Application.OpenForms)
                        if (!frm.Name.Equals("frmBase") && frm != abt && frm.Visible
                            && !frm.Name.Equals("frmAskForPin")
                            && !frm.Name.Equals("frmMessage"))
                        {
                            log.Debug("aboutToolStripMenuItem_Click: current form is " + frm.Name);
                            abt.ShowInTaskbar = false;
                            abt.ShowDialog(frm);
                            isVisible = true;
                            break;
                        }
                    if (!isVisible)
                    {
                        log.Debug("aboutToolStripMenuItem_Click: no form is visible.");
                        abt.ShowInTaskbar = true;
                        abt.ShowDialog(this);
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error("An error occurred trying to show about tool", ex);
                log.Error(ex.StackTrace);
            }
            log.Debug("aboutToolStripMenuItem_Click: end function");
        }

        /// <summary>
        /// Focuses the first visible form other than this one, in Application.OpenForms order;
        /// nothing happens when none is visible.
        /// </summary>
        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            log.Debug("notifyIcon1_MouseDoubleClick: init function");

            try
            {
                foreach (Form frm in Application.OpenForms)
                    if (!frm.Name.Equals("frmBase") && frm.Visible)
                    {
                        log.Debug("notifyIcon1_MouseDoubleClick: found visible form is " + frm.Name);
                        frm.Focus(); break;
                    }
            }
            catch (Exception ex)
            {
                log.Error("An error occurred trying to click in notify icon", ex);
                log.Error(ex.StackTrace);
            }
            log.Debug("notifyIcon1_MouseDoubleClick: end function");
        }

        /// <summary>
        /// DoWork runs on a thread-pool thread. Its completion handler runs on the thread that
        /// called RunWorkerAsync, which here is the UI thread in the certificates click handler.
        /// </summary>
        private void ConfigureFormCertificateWorker()
        {
            log.Debug("ConfigureFormCertificateWorker: init function");
            certificateBackgroundWorker = new BackgroundWorker();
            certificateBackgroundWorker.DoWork += new DoWorkEventHandler(CertificateBackgroundWorker_DoWork);
            certificateBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(CertificateBackgroundWorker_RunWorkerCompleted);
            log.Debug("ConfigureFormCertificateWorker: end function");
        }

        /// <summary>
        /// The FormClosing handlers of both dialogs recompute the menu through changeSessionStatus.
        /// The form's own closing handler ends the service session.
        /// </summary>
        private void configureFormCallbacks()
        {
            log.Debug("configureFormCallbacks: init function");
            frmchangepassword.FormClosing += new FormClosingEventHandler(frmchangepassword_FormClosing);
            frmPreselect.FormClosing += new FormClosingEventHandler(frmPreselect_FormClosing);
            this.FormClosing += new FormClosingEventHandler(frmBase_FormClosing);
            log.Debug("configureFormCallbacks: end function");
        }

        /// <summary>
        /// Logs out on every close of this form. An exception from Logout is not caught here.
        /// </summary>
        private void frmBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            log.Debug("frmBase_FormClosing - begin function");
            new ServiceCom(FenraLia.GetSid()).Logout();
            log.Debug("frmBase_FormClosing - end function");
        }

        private void configureContextualMenu()
        {
            log.Debug("configureContextualMenu: init function");
            this.notifyIcon1.ContextMenuStrip = contextMenuRTApplication;
            log.Debug("configureContextualMenu: end function");
        }

        /// <summary>
        /// Opens the activation-code dialog after clearing it, or focuses it when it is already
        /// open.
        /// </summary>
        private void activateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            log.Debug("activateToolStripMenuItem_Click: init function");
            try
            {
                hideAboutForm();
                if (frmactivationcode.Visible)
                {
                    frmactivationcode.Focus();
                }
                else
                {
                    log.Debug("activateToolStripMenuItem_Click: showDialog");
                    frmactivationcode.clearContent();
                    frmactivationcode.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                log.Error("An error occurred trying to show activate tool", ex);
                log.Error(ex.StackTrace);
            }
            log.Debug("activateToolStripMenuItem_Click: end function");
        }

        private void contextMenuRTApplication_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// Fetches a personal-area token together with a server address, keeps only that address's
        /// host and port, and opens an https sign-in page with the token in the path. Any failure
        /// shows an error box. This includes an empty or malformed address, which makes new Uri
        /// throw.
        /// </summary>
        private void personalAreaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            log.Debug("personalAreaToolStripMenuItem_Click: init function");
            try
            {
                ServiceCom SC = new ServiceCom(FenraLia.GetSid());
                string url = "";
                string personalAreaToken = SC.getPersonalAreaToken(out url);
                Uri u = new Uri(url);

                UIControl.openUrl($"https://{u.Host}:{u.Port}/personal/login-by-token/{personalAreaToken}");

            }
            catch (Exception ex)
            {
                UIControl.MaterialMessageBox(ClientResources.getLiteral("ERROR_GETTING_PERSONAL_AREA_TOKEN"));
                log.Error("An error occurred trying to show personal area tool", ex);
                log.Error(ex.StackTrace);
            }
            log.Debug("personalAreaToolStripMenuItem_Click: end function");
        }

        /// <summary>
        /// Re-runs changeSessionStatus with the unchanged status, which sets the items disabled
        /// when the dialog opened back to their normal state for that status; no message or icon
        /// change follows.
        /// </summary>
        private void frmPreselect_FormClosing(object sender, FormClosingEventArgs e)
        {
            log.Debug("frmPreselect_FormClosing: function");
            changeSessionStatus(LoginStatus);
        }

        /// <summary>
        /// Same refresh as for the preselection dialog, restoring the items disabled when
        /// change-password opened.
        /// </summary>
        private void frmchangepassword_FormClosing(object sender, FormClosingEventArgs e)
        {
            log.Debug("frmchangepassword_FormClosing: function");
            changeSessionStatus(LoginStatus);
        }

        //Событие при нажати на кнопку "Выбрать рабочие сертификаты"
        private void certificadosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shows the loading form and starts the background fetch; the preselection dialog
            // opens from RunWorkerCompleted. A second click while the worker is still busy makes
            // RunWorkerAsync throw, and the catch only logs it. The loading form then closes when
            // the first fetch completes.
            log.Debug("certificadosToolStripMenuItem_Click: init function");
            try
            {
                hideAboutForm();
                ShowLoginForm();
                //Запуск фонового сервиса для отрисовки формы вывода сертификатов
                certificateBackgroundWorker.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                log.Error("An error occurred trying to show certificates tool", ex);
                log.Error(ex.StackTrace);
            }
            log.Debug("certificadosToolStripMenuItem_Click: end function");
        }

        /// <summary>
        /// Sets the static cancel flag that CheckIDPAuth reads and moves to Disconnected at once;
        /// the poll thread stops after its next check. The cancel item is disabled immediately,
        /// before the status change hides it.
        /// </summary>
        private void cancelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            log.Debug("cancelToolStripMenuItem_Click: init function");
            try
            {
                hideAboutForm();
                _cancelAuthRequest = true;
                cancelToolStripMenuItem.Enabled = false;
                FenraLia.frmbase.changeSessionStatus(AuthenticationProgress.Disconnected);
            }
            catch (Exception ex)
            {
                log.Error("An error occurred trying to cancel auth requet", ex);
                log.Error(ex.StackTrace);
                log.Debug("cancelToolStripMenuItem_Click: end function");
            }
        }

        /// <summary>
        /// Скрыть форму "О агенте"
        /// </summary>
        private void hideAboutForm()
        {
            // Called before opening other dialogs. A modal About hidden here can be brought back
            // by aboutToolStripMenuItem_Click.
            log.Debug("hideAboutForm: function");
            if (abt.Visible)
            {
                abt.Hide();
            }
        }

        /// <summary>
        /// Скрыть все формы (запросы пин-кодов)
        /// </summary>
        private void hideAllForms()
        {
            // Hides, without closing, every open form other than this one. The logout path uses it
            // so that PIN prompts and other dialogs disappear.
            log.Debug("hideAllForms: function");
            foreach (Form frm in Application.OpenForms)
                if (!frm.Name.Equals("frmBase"))
                {
                    log.Debug("hideAllForms: hide form -> " + frm.Name);
                    frm.Hide();
                }
        }

        private void ShowLoginForm()
        {
            // Shows frmLoading while the certificate worker runs and gives it focus; HideLoginForm
            // hides it again.
            log.Debug("ShowLoginForm: function");

            if (!loading.Visible)
            {
                loading.Show();
            }
            loading.Focus();
        }

        private void HideLoginForm()
        {
            log.Debug("HideLoginForm: function");
            if (loading.Visible)
            {
                loading.Hide();
            }
        }

        //При заверщении работы фонового сервиса - отобразить форму выбора сертификатов
        private void CertificateBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // This runs on the UI thread, so showing dialogs here is permitted. Unless the fetch
            // failed, the certificate data was already given to frmPreselect in DoWork.
            HideLoginForm();
            // A fetch error is reported and the dialog is not opened. The loading form has already
            // been hidden in either case.
            if (e.Error != null)
            {
                log.Error("An error occurred trying to get the certificates", e.Error);
                UIControl.showMessage("WARNING_TITLE", "ERROR");
                return;
            }

            // An already open dialog is only focused. Otherwise both items are disabled until
            // frmPreselect_FormClosing sets them again.
            if (frmPreselect.Visible)
            {
                frmPreselect.Focus();
                return;
            }
            log.Debug("certificadosToolStripMenuItem_Click: show dialog");
            changePasswordToolStripMenuItem.Enabled = false;
            certificadosToolStripMenuItem.Enabled = false;
            frmPreselect.ShowDialog(this);
        }

        //Фоновый сервис для подгрузки сертификатов с сервера
        private void CertificateBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a thread-pool thread, so an exception from the service call surfaces as
            // e.Error in the completion handler instead of reaching the click handler's catch.
            ServiceCom SC = new ServiceCom(FenraLia.GetSid());
            List<CertificateInfo> certificatesList;
            List<string> certificatesPreselectedList;
            SC.getUserCertificates(out certificatesList, out certificatesPreselectedList);
            frmPreselect.setData(certificatesList, certificatesPreselectedList);
        }

        /// <summary>
        /// Disposes the designer container, which owns notifyIcon1, before the base form is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Read by the constructor to choose the context menu colour.
        /// </summary>
        protected bool IsDark
        {
            get
            {
                return IsDarkMode();
            }
        }

        /// <summary>
        /// Reads AppsUseLightTheme from the current user's Personalize key. A missing or unreadable
        /// value counts as 1, meaning light; any other value, such as 0, means dark.
        /// </summary>
        protected bool IsDarkMode()
        {
            int keyValue = 1;

            if (!RegistryHelper.ReadBySpecifications<int>("AppsUseLightTheme", Microsoft.Win32.Registry.CurrentUser, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Themes\\Personalize\\", out keyValue)) keyValue = 1;

            return keyValue == 1 ? false : true;
        }

        /// <summary>
        /// Builds the tray icon and its seven-item context menu in display order and wires each
        /// item's Click. It also makes the form borderless, fully transparent with Opacity 0, and
        /// absent from the taskbar. frmBase_Load and changeSessionStatus later override most of the
        /// items' initial visibility and enabled states.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBase));
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuRTApplication = new MaterialContextMenuStrip();
            this.loginToolStripMenuItem = new MaterialToolStripMenuItem();
            this.cancelToolStripMenuItem = new MaterialToolStripMenuItem();
            this.activateToolStripMenuItem = new MaterialToolStripMenuItem();
            this.certificadosToolStripMenuItem = new MaterialToolStripMenuItem();
            this.changePasswordToolStripMenuItem = new MaterialToolStripMenuItem();
            this.personalAreaToolStripMenuItem = new MaterialToolStripMenuItem();
            this.aboutToolStripMenuItem = new MaterialToolStripMenuItem();
            this.contextMenuRTApplication.SuspendLayout();
            this.SuspendLayout();
            // 
            // notifyIcon1
            //  
            this.notifyIcon1.ContextMenuStrip = this.contextMenuRTApplication;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "EllaRen";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDoubleClick);
            // 
            // contextMenuRTApplication
            // 
            this.contextMenuRTApplication.Depth = 0;
            this.contextMenuRTApplication.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuRTApplication.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loginToolStripMenuItem,
            this.cancelToolStripMenuItem,
            this.activateToolStripMenuItem,
            this.certificadosToolStripMenuItem,
            this.changePasswordToolStripMenuItem,
            this.personalAreaToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.contextMenuRTApplication.MouseState = MaterialSkin.MouseState.HOVER;
            this.contextMenuRTApplication.Name = "contextMenuStrip1";
            this.contextMenuRTApplication.ShowImageMargin = false;
            this.contextMenuRTApplication.Size = new System.Drawing.Size(156, 180);
            this.contextMenuRTApplication.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuRTApplication_Opening);

            // 
            // loginToolStripMenuItem
            // 
            this.loginToolStripMenuItem.AutoSize = false;
            this.loginToolStripMenuItem.Name = "loginToolStripMenuItem";
            this.loginToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.loginToolStripMenuItem.Text = "Login";
            this.loginToolStripMenuItem.Click += new System.EventHandler(this.loginToolStripMenuItem_Click);
            // 
            // cancelToolStripMenuItem
            // 
            this.cancelToolStripMenuItem.AutoSize = false;
            this.cancelToolStripMenuItem.Name = "cancelToolStripMenuItem";
            this.cancelToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.cancelToolStripMenuItem.Text = "Cancel";
            this.cancelToolStripMenuItem.Click += new System.EventHandler(this.cancelToolStripMenuItem_Click);
            // 
            // activateToolStripMenuItem
            // 
            this.activateToolStripMenuItem.AutoSize = false;
            this.activateToolStripMenuItem.Name = "activateToolStripMenuItem";
            this.activateToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.activateToolStripMenuItem.Text = "Activate";
            this.activateToolStripMenuItem.Click += new System.EventHandler(this.activateToolStripMenuItem_Click);
            // 
            // certificadosToolStripMenuItem
            // 
            this.certificadosToolStripMenuItem.AutoSize = false;
            this.certificadosToolStripMenuItem.Enabled = false;
            this.certificadosToolStripMenuItem.Name = "certificadosToolStripMenuItem";
            this.certificadosToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.certificadosToolStripMenuItem.Text = "Certificados";
            this.certificadosToolStripMenuItem.Visible = false;
            this.certificadosToolStripMenuItem.Click += new System.EventHandler(this.certificadosToolStripMenuItem_Click);
            // 
            // changePasswordToolStripMenuItem
            // 
            this.changePasswordToolStripMenuItem.AutoSize = false;
            this.changePasswordToolStripMenuItem.Enabled = false;
            this.changePasswordToolStripMenuItem.Name = "changePasswordToolStripMenuItem";
            this.changePasswordToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.changePasswordToolStripMenuItem.Text = "Change Password";
            this.changePasswordToolStripMenuItem.Click += new System.EventHandler(this.changePasswordToolStripMenuItem_Click);
            // 
            // personalAreaToolStripMenuItem
            // 
            this.personalAreaToolStripMenuItem.AutoSize = false;
            this.personalAreaToolStripMenuItem.Enabled = false;
            this.personalAreaToolStripMenuItem.Name = "personalAreaToolStripMenuItem";
            this.personalAreaToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.personalAreaToolStripMenuItem.Text = "Personal area";
            this.personalAreaToolStripMenuItem.Click += new System.EventHandler(this.personalAreaToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.AutoSize = false;
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // frmBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.ClientSize = new System.Drawing.Size(306, 178);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBase";
            this.Opacity = 0D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Ellaren Agent";
            this.Load += new System.EventHandler(this.frmBase_Load);
            this.contextMenuRTApplication.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        /// <summary>
        /// The wrapper below returns false instead of throwing when user32 or its DestroyIcon entry
        /// point is missing, so the icon swaps still go through there.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto, EntryPoint = "DestroyIcon")]
        private extern static bool DestroyIconUser32(IntPtr handle);
        // Mono: user32 does not exist; the old icon handle is then left to the GC.
        private static bool DestroyIcon(IntPtr handle) { try { return DestroyIconUser32(handle); } catch (Exception e) when (e is EntryPointNotFoundException || e is DllNotFoundException) { return false; } }
        /// <summary>
        /// Plain accessor. frmBase_Load and login assign it directly, while changeSessionStatus
        /// compares against it before storing the new value.
        /// </summary>
        internal AuthenticationProgress LoginStatus
        {
            get
            {
                return loginStatus;
            }

            set
            {
                loginStatus = value;
            }
        }

        /// <summary>
        /// Designer container, disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private MaterialToolStripMenuItem loginToolStripMenuItem;
        private MaterialToolStripMenuItem cancelToolStripMenuItem;
        private MaterialToolStripMenuItem activateToolStripMenuItem;
        private MaterialToolStripMenuItem certificadosToolStripMenuItem;
        private MaterialToolStripMenuItem changePasswordToolStripMenuItem;
        private MaterialToolStripMenuItem personalAreaToolStripMenuItem;
        private MaterialToolStripMenuItem aboutToolStripMenuItem;
        /// <summary>
        /// The only public menu field. The constructor recolours it for dark mode, and
        /// configureContextualMenu attaches it to the icon.
        /// </summary>
        public MaterialContextMenuStrip contextMenuRTApplication;

        /// <summary>
        /// Shared across threads: cancelToolStripMenuItem_Click sets it on the UI thread, and
        /// CheckIDPAuth's loop reads it. volatile makes each loop check see the latest write. Each
        /// new browser sign-in resets it to false.
        /// </summary>
        private static volatile bool _cancelAuthRequest = false;
    }
}
