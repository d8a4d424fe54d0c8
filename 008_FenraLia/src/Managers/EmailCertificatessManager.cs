/*
 * Splits the pushed hash list, fetches each certificate's base64 DER through the service, and adds
 * it to the current user's AddressBook store. Hashes with no certificate are logged and skipped.
 * The store is closed in finally whatever happens.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using TelveDex;

namespace FenraLia
{
    /// <summary>
    /// Pushed by the service (UpdateEmailCertificates): the listed certificates are fetched through
    /// the service and put into the user's AddressBook store, for mail clients.
    /// </summary>
    public static class EmailCertificatessManager
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(EmailCertificatessManager));

        public static void UpdateEmailCertificates(string hashList)
        {
            ServiceCom SC = new ServiceCom(FenraLia.GetSid());
            X509Store store = new X509Store(StoreName.AddressBook, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            try
            {
                // Commas, semicolons, pipes and spaces all separate entries, and empty entries are
                // dropped: "a,b;;c" gives a, b and c. A null list gives no work.
                foreach (string hash in (hashList ?? "").Split(new[] { ',', ';', '|', ' ' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    // getPublicCertificate has no catch of its own, so a failed call throws out of
                    // the loop; certificates added before it stay in the store.
                    string certificate = SC.getPublicCertificate(hash);
                    if (string.IsNullOrEmpty(certificate))
                    {
                        log.Error("UpdateEmailCertificates: no certificate for " + hash);
                        continue;
                    }
                    // Text that is not valid base64 throws a FormatException here, which also ends
                    // the loop.
                    store.Add(new X509Certificate2(Convert.FromBase64String(certificate)));
                }
            }
            finally
            {
                store.Close();
            }
        }
    }
}
