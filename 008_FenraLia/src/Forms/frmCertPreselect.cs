/*
 * Lists the user's certificates with the preselected ones ticked and sends the ticked set to the
 * service. When Remember is ticked, the ids are also stored encrypted in the user's registry path.
 * setData can be called off the UI thread and only stores the lists. Fill builds the list box each
 * time the window shows, and Save maps the checked positions back to the same list.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using MaterialSkin.Controls;
using TelveDex;
using TelveDex.Helpers;
using FenraLia.Interfaces;
using FenraLia.Themes;

namespace FenraLia
{
    /// <summary>
    /// The user's certificates, ticked where preselected; saving sends the selection to the service
    /// and, when remembered, stores it as frmBase.changeSessionStatus reads it back.
    /// </summary>
    public class frmCertPreselect : MaterialForm
    {
        /// <summary>
        /// setData replaces these and turns null into an empty list. Fill and Save rely on item
        /// positions matching list positions.
        /// </summary>
        private List<CertificateInfo> certificates = new List<CertificateInfo>();
        private List<string> preselected = new List<string>();
        private readonly CheckedListBox lstCertificates = new CheckedListBox { Width = 360, Height = 160, CheckOnClick = true };
        private readonly CheckBox chkRemember = new CheckBox { AutoSize = true, Checked = true };

        public frmCertPreselect(ITheme theme)
        {
            Text = ClientResources.getLiteral("PRESELECT_CERTS_SUCCESS_TITLE");
            chkRemember.Text = ClientResources.getLiteral("PRESELECT_CERTS_REMEMBER");
            Button ok = new Button { Text = ClientResources.getLiteral("OK") };
            Button cancel = new Button { Text = ClientResources.getLiteral("CANCEL"), DialogResult = DialogResult.Cancel };
            // OK is not set as AcceptButton, so Enter does not save; only a click on OK does.
            ok.Click += (s, e) => Save();
            CancelButton = cancel;
            FormLayout.Build(this, new Label { Text = ClientResources.getLiteral("HELP_PRESELECT_CERTS"), AutoSize = true }, lstCertificates, chkRemember, ok, cancel);
            // Filling on show keeps list-box changes on the UI thread and picks up the latest
            // setData.
            VisibleChanged += (s, e) => { if (Visible) Fill(); };
            theme.Style(this);
        }

        /// <summary>
        /// Called off the UI thread; the list is filled when the window shows.
        /// </summary>
        public void setData(List<CertificateInfo> certificates, List<string> preselected)
        {
            this.certificates = certificates ?? new List<CertificateInfo>();
            this.preselected = preselected ?? new List<string>();
        }

        private void Fill()
        {
            // Clearing first keeps a repeated show from duplicating items. Items are added in the
            // order of certificates, which Save's index lookup depends on.
            lstCertificates.Items.Clear();
            foreach (CertificateInfo certificate in certificates)
            {
                // The service sends the alias as base64 of its UTF-16 text.
                lstCertificates.Items.Add(string.IsNullOrEmpty(certificate._certificate_alias) ? certificate._container_name : Encoding.Unicode.GetString(Convert.FromBase64String(certificate._certificate_alias)), preselected.Contains(certificate._id));
            }
        }

        private void Save()
        {
            List<string> ids = new List<string>();
            // The position of a checked item is its position in certificates, so the item gives
            // back that certificate's _id.
            foreach (int index in lstCertificates.CheckedIndices)
            {
                ids.Add(certificates[index]._id);
            }
            // The selection goes to the service whether or not Remember is ticked.
            new ServiceCom(FenraLia.GetSid()).setSelectedCerts(ids);
            string path = string.Format(FenraLiaConstants.REGISTRY_PATH_ELLAREN_BY_USER, FenraLia.userIdentifier);
            // The path is per user through userIdentifier. Unticked Remember writes an empty
            // string, which replaces any stored selection. Otherwise the ids are encrypted as one
            // array, with ':' passed as the separator.
            RegistryHelper.WriteBySpecifications(FenraLiaConstants.REGISTRY_KEY_PRECERTS_SELECTED, chkRemember.Checked ? CryptoHelper.EncryptArray(ids, ':') : "", Registry.CurrentUser, path);
            // Kept so that a later show without a new setData ticks the ids just saved.
            preselected = ids;
            UIControl.showMessage("PRESELECT_CERTS_SUCCESS_TITLE", "PRESELECT_CERTS_SUCCESS_TEXT");
            Close();
        }
    }
}
