namespace RTService.Controllers.Api
{
    using hsmVirtual;
    using hsmVirtual.comObjects;
    using hsmVirtual.utils;
    using Microsoft.AspNetCore.Mvc;
    using Newtonsoft.Json;
    using RTAgentInterface;
    using RTAgentInterface.RTAgentServices;
    using TelveDex.Constants;
    using TelveDex.Enums;
    using TelveDex.Helpers;
    using RTCore;
    using RTKSP.Domain.Models;
    using DalneTo.Helpers;
    using RTService.CustomAttributes;
    using RTService.Helpers;
    using RTService.Resources;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Caching;
    using System.Security.Cryptography;
    using System.Security.Cryptography.X509Certificates;
    using System.Security.Principal;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Threading;
    using CertificateInfo_Hsm = hsmVirtual.comObjects.CertificateInfo;
    using X509Certificate2Helper = RTService.Helpers.X509Certificate2Helper;

    /// <summary>
    /// RTKSP API Controller.
    /// </summary>
    [Route("api/RTKSP")]
    [ApiController]
    [Produces("application/json")]
    [BasicAuth("RTKSP")]
    public class RTKSPController : ControllerBase
    {
        /// <summary>
        /// Cache for request to the Agent.
        /// </summary>
        private static MemoryCache MemoryCache;

        /// <summary>
        /// Constructor.
        /// </summary>
        public RTKSPController()
        {
            // The cache is static, so it is shared across all requests. It is created on the first
            // controller construction and reused afterwards.
            if (MemoryCache == null)
            {
                MemoryCache = new MemoryCache("KSP");
            }
            string language = "en-US";
            try
            {
                if (!RegistryHelper.ReadRegistryRT("Language", RegistryEntryPathOption.Standard, out string registryLanguage))
                {
                    language = "en-US";
                }
                else
                {
                    language = registryLanguage;
                }
            }
            catch (Exception ex)
            {
                // A registry exception only logs, and the en-US default still applies.
                LoggerWrapper.LogMessage("ReadRegistryRT Language param exception " + ex.Message, hsmVirtual.utils.LogTypeManaged.Error);
            }

            // The culture is set per request thread from the registry value, defaulting to en-US.
            // This affects culture-dependent formatting and which resource text is shown, such as
            // PINTRIESEXCEEDED.
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(language);
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(language);
        }

        #region OPERATIONS

        #region ACTIONS
        /// <summary>
        /// Test API
        /// </summary>
        [HttpGet]
        [Route("Test")]
        public ActionResult Test()
        {
            return Ok(new ApiResponse<string>("Api OK"));
        }

        /// <summary>
        /// The NCryptGetProperty operation retrieves the value of a named property for a Cryptography API: Next Generation (CNG) key storage provider (KSP) object.
        /// </summary>
        /// <param name="nCryptGetPropertyModel">NCryptGetProperty input parameters model.</param>
        /// <returns>bool -> true if the call is successful or false if there is an error.</returns>
        [HttpPost]
        [Route("NCryptGetProperty")]
        public ActionResult NCryptGetProperty([FromBody] NCryptGetPropertyModel nCryptGetPropertyModel)
        {
            //Decrypt all string parameters
            DecryptNCryptGetPropertyModel(ref nCryptGetPropertyModel);

            if (GetProperty(nCryptGetPropertyModel, out ReturnModel returnedModel))
            {
                LoggerWrapper.LogMessage("NCryptGetProperty Ok", hsmVirtual.utils.LogTypeManaged.Info);
                LoggerWrapper.LogMessage("NCryptGetProperty Input Object: " + JsonConvert.SerializeObject(nCryptGetPropertyModel), hsmVirtual.utils.LogTypeManaged.Info);
                LoggerWrapper.LogMessage("NCryptGetProperty Output Object: " + JsonConvert.SerializeObject(returnedModel), hsmVirtual.utils.LogTypeManaged.Info);
                return Ok(returnedModel);
            }
            else
            {
                LoggerWrapper.LogMessage("NCryptGetProperty BadRequest", hsmVirtual.utils.LogTypeManaged.Error);
                LoggerWrapper.LogMessage("NCryptGetProperty Input Object: " + JsonConvert.SerializeObject(nCryptGetPropertyModel), hsmVirtual.utils.LogTypeManaged.Error);
                LoggerWrapper.LogMessage("NCryptGetProperty Output Object: " + JsonConvert.SerializeObject(returnedModel), hsmVirtual.utils.LogTypeManaged.Error);
                return BadRequest();
            }
        }

        /// <summary>
        /// Decrypt all NCryptGetPropertyModel string parameters.
        /// </summary>
        /// <param name="nCryptGetPropertyModel">NCryptGetProperty input parameters model.</param>
        private void DecryptNCryptGetPropertyModel(ref NCryptGetPropertyModel nCryptGetPropertyModel)
        {
            //Decrypt all string parameters
            nCryptGetPropertyModel.ProcessName = DecryptData(nCryptGetPropertyModel.ProcessName);
            nCryptGetPropertyModel.CommandLine = DecryptData(nCryptGetPropertyModel.CommandLine);
            nCryptGetPropertyModel.SID = DecryptData(nCryptGetPropertyModel.SID);
            nCryptGetPropertyModel.Key = DecryptData(nCryptGetPropertyModel.Key);
            nCryptGetPropertyModel.PszProperty = DecryptData(nCryptGetPropertyModel.PszProperty);
        }

        /// <summary>
        /// The NCryptGetProperty operation retrieves the value of a named property for a Cryptography API: Next Generation (CNG) key storage provider (KSP) object.
        /// </summary>
        /// <param name="nCryptGetPropertyModel">NCryptGetProperty input parameters model.</param>
        /// <param name="returnedModel">Returned output parameters model.</param>
        /// <returns>bool -> true if the call is successful or false if there is an error.</returns>
        private bool GetProperty(NCryptGetPropertyModel nCryptGetPropertyModel, out ReturnModel returnedModel)
        {
            string certofusedthumbprint;
            CngKey cngKey = null;
            X509Certificate2 certificate = null;
            returnedModel = null;
            try
            {
                // Checks if user is SYSTEM.
                if (nCryptGetPropertyModel.SID == Constants.SYSTEM_ACCOUNT_SID)
                {
                    // If so, use for keys admin.
                    nCryptGetPropertyModel.SID = TelveDex.SystemUtils.GetSid();
                }
                CspUI CspUI = CspUI.getInstance(nCryptGetPropertyModel.SID);

                // Check if user is logged before obtaining certificates data.
                if (!ValidateUserIsLogged(CspUI))
                {
                    // Outcomes are carried in ErrorCode rather than the HTTP status. Code 3 is
                    // used for not logged in or key not found, and code 2 for exceptions.
                    // GetProperty always returns true.
                    returnedModel = new ReturnModel { ErrorCode = 3 };
                    return true;
                }
                if (CspUI != null)
                {
                    // The same certificates are obtained as in the export key.
                    certofusedthumbprint = this.ExtractThumbprintFromContainer(nCryptGetPropertyModel.Key);

                    // Session certificates are matched against the requested key by the thumbprint
                    // part of both container names. The comparison uses ordinal, case-sensitive
                    // Equals, and the first match wins.
                    CertificateInfo_Hsm certificateInfo = GetSessionCertificates(CspUI, nCryptGetPropertyModel)
                        .FirstOrDefault((c) =>
                        {
                            string certthumbprint = this.ExtractThumbprintFromContainer(c._container_name);
                            return certthumbprint.Equals(certofusedthumbprint);
                        });

                    if (certificateInfo != null)
                    {
                        certificate = X509Certificate2Helper.FromBase64Text(certificateInfo._x509_64);
                        cngKey = (RSACertificateExtensions.GetRSAPublicKey(certificate) as RSACng)?.Key;
                    }
                    else
                    {
                        returnedModel = new ReturnModel { ErrorCode = 3, Output = string.Empty };
                        return true;
                    }
                }

                // Get parameter with default value for result.
                byte[] result = new byte[0];

                // A certificate whose public key is not an RSACng yields no CngKey, so the
                // property is read from the certificate through the helper instead. When CspUI is
                // null, both certificate and key stay null.
                if (cngKey == null && X509Certificate2Helper.GetProperty(certificate, nCryptGetPropertyModel.PszProperty) is byte[] value)
                {
                    result = value;
                }
                else if (cngKey != null && cngKey.HasProperty(nCryptGetPropertyModel.PszProperty, CngPropertyOptions.None))
                {
                    result = cngKey.GetProperty(nCryptGetPropertyModel.PszProperty, CngPropertyOptions.None).GetValue();
                }
                else
                {
                    LoggerWrapper.LogMessage("GetProterty. Asking for non-existant property " + nCryptGetPropertyModel.PszProperty, hsmVirtual.utils.LogTypeManaged.Warn);
                }

                // The OnlyLength request returns just the byte count, following the CNG convention
                // of a size query before the data call. Success is reported as ErrorCode 1.
                if (nCryptGetPropertyModel.OnlyLength)
                {
                    returnedModel = new ReturnModel { ErrorCode = 1, Output = result.Length.ToString() };
                }
                else
                {
                    returnedModel = new ReturnModel { ErrorCode = 1, Output = EncrypttData(Convert.ToBase64String(result)) };
                }
            }
            catch (Exception ex)
            {
                returnedModel = new ReturnModel { ErrorCode = 2 };
                LoggerWrapper.LogMessage(ex.Message, hsmVirtual.utils.LogTypeManaged.Error);
                return true;
            }

            return true;
        }

        /// <summary>
        /// The NCryptExportKey operation exports a key from the Cryptography API: Next Generation (CNG) key storage provider (KSP).
        /// </summary>
        /// <param name="exportKeyKSPModel">NCryptExportKey input parameters model.</param>
        /// <returns>bool -> true if the call is successful or false if there is an error.</returns>
        [HttpPost]
        [Route("NCryptExportKey")]
        public ActionResult NCryptExportKey([FromBody] ExportKeyKSPModel exportKeyKSPModel)
        {
            //Decrypt all string parameters
            DecryptExportKeyKSPModel(ref exportKeyKSPModel);

            ReturnModel returnedModel = new ReturnModel();
            // RSAPrivateBlob is not supported by design.
            // RSAPublicBlob  should be exported to store certificates in the client system.
            if(exportKeyKSPModel.BlobType == "RSAPUBLICBLOB")
            {
                if (ExportKeyPublicRSA(exportKeyKSPModel, out returnedModel))
                {
                    LoggerWrapper.LogMessage("NCryptExportKey Ok", hsmVirtual.utils.LogTypeManaged.Info);
                    LoggerWrapper.LogMessage("NCryptExportKey Input Object: " + JsonConvert.SerializeObject(exportKeyKSPModel), hsmVirtual.utils.LogTypeManaged.Info);
                    LoggerWrapper.LogMessage("NCryptExportKey Output Object: " + JsonConvert.SerializeObject(returnedModel), hsmVirtual.utils.LogTypeManaged.Info);
                    return Ok(returnedModel);
                }
                else
                {
                    LoggerWrapper.LogMessage("NCryptExportKey BadRequest", hsmVirtual.utils.LogTypeManaged.Error);
                    LoggerWrapper.LogMessage("NCryptExportKey Input Object: " + JsonConvert.SerializeObject(exportKeyKSPModel), hsmVirtual.utils.LogTypeManaged.Error);
                    LoggerWrapper.LogMessage("NCryptExportKey Output Object: " + JsonConvert.SerializeObject(returnedModel), hsmVirtual.utils.LogTypeManaged.Error);
                    return BadRequest();
                }
            }
            else
            {
                LoggerWrapper.LogMessage("NCryptExportKey NOT_SUPPORTED", hsmVirtual.utils.LogTypeManaged.Info);
                LoggerWrapper.LogMessage("NCryptExportKey Input Object: " + JsonConvert.SerializeObject(exportKeyKSPModel), hsmVirtual.utils.LogTypeManaged.Info);
                LoggerWrapper.LogMessage("NCryptExportKey Output Object: " + JsonConvert.SerializeObject(returnedModel), hsmVirtual.utils.LogTypeManaged.Info);
                // ErrorCode is set after the output is logged, so the log shows the model before
                // the code is applied.
                returnedModel.ErrorCode = 2;
                return Ok(returnedModel);
            }
        }

        /// <summary>
        /// Decrypt all ExportKeyKSPModel string parameters.
        /// </summary>
        /// <param name="exportKeyKSPModel">NCryptExportKey input parameters model.</param>

        private void DecryptExportKeyKSPModel(ref ExportKeyKSPModel exportKeyKSPModel)
        {
            //Decrypt all string parameters
            exportKeyKSPModel.ProcessName = DecryptData(exportKeyKSPModel.ProcessName);
            exportKeyKSPModel.CommandLine = DecryptData(exportKeyKSPModel.CommandLine);
            exportKeyKSPModel.SID = DecryptData(exportKeyKSPModel.SID);
            exportKeyKSPModel.KeyToExport = DecryptData(exportKeyKSPModel.KeyToExport);
            exportKeyKSPModel.BlobType = DecryptData(exportKeyKSPModel.BlobType);
        }

        /// <summary>
        /// The NCryptExportKey operation exports a key wich is a public RSA key from the Cryptography API: Next Generation (CNG) key storage provider (KSP).
        /// This is a RSAPublicBlob key.
        /// </summary>
        /// <param name="exportKeyKSPModel">NCryptExportKey input parameters model.</param>
        /// <param name="returnedModel">Returned output parameters model.-</param>
        /// <returns>bool -> true if the call is successful or false if there is an error.</returns>
        private bool ExportKeyPublicRSA(ExportKeyKSPModel exportKeyKSPModel, out ReturnModel returnedModel)
        {
            string certofusedthumbprint;
            returnedModel = null;

            try
            {
                // This uses the SID exactly as decrypted. No SYSTEM substitution is done here,
                // unlike the other operations.
                CspUI CspUI = CspUI.getInstance(exportKeyKSPModel.SID);

                // Check if user is logged before obtaining certificates data.
                if (!ValidateUserIsLogged(CspUI))
                {
                    returnedModel = new ReturnModel { ErrorCode = 3 };
                    return true;
                }

                // The same certificates are obtained as in the export key.
                certofusedthumbprint = this.ExtractThumbprintFromContainer(exportKeyKSPModel.KeyToExport);

                CertificateInfo_Hsm certificateInfo = GetSessionCertificates(CspUI, exportKeyKSPModel)
                    .FirstOrDefault((c) => {
                        string certthumbprint = this.ExtractThumbprintFromContainer(c._container_name);
                        return certthumbprint.Equals(certofusedthumbprint);
                    });
                // Convert the public key of the cert to a RSAPublicBlob.
                byte[] blob = X509Certificate2Helper.GetRsaPublicBlobFromX509Certificate2(X509Certificate2Helper.FromBase64Text(certificateInfo._x509_64));

                if (exportKeyKSPModel.OnlyLength)
                {
                    returnedModel = new ReturnModel { ErrorCode = 1, Output = blob.Length.ToString() };
                }
                else
                {
                    returnedModel = new ReturnModel { ErrorCode = 1, Output = EncrypttData(Convert.ToBase64String(blob)) };
                }
            }
            catch (Exception ex)
            {
                LoggerWrapper.LogMessage("Exception in ExportKeyPublicRSA " + ex.Message, hsmVirtual.utils.LogTypeManaged.Error);
                LoggerWrapper.LogMessage("Exception in ExportKeyPublicRSA Exception " + JsonConvert.SerializeObject(ex), hsmVirtual.utils.LogTypeManaged.Error);
                returnedModel = new ReturnModel { ErrorCode = 2 };
                return true;
            }

            return true;
        }

        /// <summary>
        /// The NCryptSignHash operation creates a signature of a hash value by using a Cryptography API: Next Generation (CNG) key storage provider (KSP).
        /// </summary>
        /// <param name="signHashKSPModel">NCryptSignHash input parameters model.</param>
        /// <returns>bool -> true if the call is successful or false if there is an error.</returns>
        [HttpPost]
        [Route("NCryptSignHash")]
        public ActionResult NCryptSignHash([FromBody] SignHashKSPModel signHashKSPModel)
        {
            if (SignHash(signHashKSPModel, out ReturnModel returnModel))
            {
                LoggerWrapper.LogMessage("NCryptSignHash Ok", hsmVirtual.utils.LogTypeManaged.Info);
                LoggerWrapper.LogMessage("NCryptSignHash Input Object: " + JsonConvert.SerializeObject(signHashKSPModel), hsmVirtual.utils.LogTypeManaged.Info);
                LoggerWrapper.LogMessage("NCryptSignHash Output Object: " + JsonConvert.SerializeObject(returnModel), hsmVirtual.utils.LogTypeManaged.Info);
                return Ok(returnModel);
            }
            else
            {
                LoggerWrapper.LogMessage("NCryptSignHash BadRequest", hsmVirtual.utils.LogTypeManaged.Error);
                LoggerWrapper.LogMessage("NCryptSignHash Input Object: " + JsonConvert.SerializeObject(signHashKSPModel), hsmVirtual.utils.LogTypeManaged.Error);
                return BadRequest();
            }
        }

        /// <summary>
        /// Decrypt all SignHashKSPModel string parameters.
        /// </summary>
        /// <param name="signHashKSPModel">NCryptSignHashModel input parameters model.</param>
        private void DecryptSignHashKSPModel(ref SignHashKSPModel signHashKSPModel)
        {
            //Decrypt all string parameters
            signHashKSPModel.ProcessName = DecryptData(signHashKSPModel.ProcessName);
            signHashKSPModel.CommandLine = DecryptData(signHashKSPModel.CommandLine);
            signHashKSPModel.SID = DecryptData(signHashKSPModel.SID);
            signHashKSPModel.KeyUseToSign = DecryptData(signHashKSPModel.KeyUseToSign);
            signHashKSPModel.BytesToSignInBase64 = DecryptData(signHashKSPModel.BytesToSignInBase64);
            signHashKSPModel.AlgId = DecryptData(signHashKSPModel.AlgId);
        }

        /// <summary>
        /// The NCryptSignHash operation creates a signature of a hash value by using a Cryptography API: Next Generation (CNG) key storage provider (KSP).
        /// </summary>
        /// <param name="signHashKSPModel">NCryptSignHash input parameters model.</param>
        /// <returns>bool -> true if the call is successful or false if there is an error.</returns>
        private bool SignHash(SignHashKSPModel signHashKSPModel, out ReturnModel returnModel)
        {
            string selectedThumbprint;
            // Decryption precedes the try block, so its exceptions leave the action. The later
            // SYSTEM check compares the decrypted SID.
            DecryptSignHashKSPModel(ref signHashKSPModel);
            returnModel = null;

            try
            {
                // Checks if user is SYSTEM.
                if (signHashKSPModel.SID == Constants.SYSTEM_ACCOUNT_SID)
                {
                    // If so, use for keys admin.
                    signHashKSPModel.SID = TelveDex.SystemUtils.GetSid();
                }

                CspUI CspUI = CspUI.getInstance(signHashKSPModel.SID);

                // Check if user is logged before asking the pin.
                if (!ValidateUserIsLogged(CspUI))
                {
                    returnModel = new ReturnModel { ErrorCode = 3 };
                    return true;
                }

                selectedThumbprint = this.ExtractThumbprintFromContainer(signHashKSPModel.KeyUseToSign);

                CertificateInfo_Hsm certificateInfo = GetSessionCertificates(CspUI, signHashKSPModel)
                    .FirstOrDefault((c) => {
                        string certthumbprint = this.ExtractThumbprintFromContainer(c._container_name);
                        return certthumbprint.Equals(selectedThumbprint);
                    });

                // Obtain Browser Type.
                signHashKSPModel.OriginalProcessName = ProcessNameHelper.GetOriginalName(signHashKSPModel.ProcessName);
                signHashKSPModel.BrowserType = ProcessNameHelper.GetBrowserType(signHashKSPModel.OriginalProcessName);

                // Check if navigator plugins must be used and build url and postdata.
                if (!ExtensionsBrowsersHelper.ValidateExtensionAndGetUrlAndPostData(signHashKSPModel.OriginalProcessName, signHashKSPModel.PID, CspUI, signHashKSPModel.KeyUseToSign, out string url, out string postdata, out bool isBrowserExtension))
                {
                    returnModel = new ReturnModel { ErrorCode = 3 };
                    return true;
                }

                // Get pin inputs, using cache or asking.
                if (!AskForPinAndUsageReason(certificateInfo, signHashKSPModel, out string pin, out string usageReason))
                {
                    returnModel = new ReturnModel { ErrorCode = 3 };
                    return true;
                }

                // Bind NCryptSignHashModel to send to the server.
                NCryptSignHashModel sendModel = BindNCryptSignHashModel(signHashKSPModel, CspUI, url, postdata, pin, usageReason);

                // Call to server NCryptSignHash method.
                return TryServerCallWithRetries(sendModel, signHashKSPModel, CspUI, certificateInfo, out returnModel);
            }
            catch (Exception ex)
            {
                LoggerWrapper.LogMessage("Exception in SignHash " + ex.Message, hsmVirtual.utils.LogTypeManaged.Error);
                LoggerWrapper.LogMessage("Exception in SignHash Exception " + JsonConvert.SerializeObject(ex), hsmVirtual.utils.LogTypeManaged.Error);
                return false;
            }
        }

        /// <summary>
        /// Builds the NCryptSignHashModel to be sent to the Agent to perform the operation.
        /// </summary>
        /// <param name="signHashKSPModel">KSP input model for operation.</param>
        /// <param name="CspUI">CspUI instance.</param>
        /// <param name="url">URL para browser add-on integration.</param>
        /// <param name="postdata">POST data para browser add-on integration.</param>
        /// <param name="pin">PIN of the private key for HSM login.</param>
        /// <param name="usageReason">Usage reason of the operation for HSM login.</param>
        /// <returns></returns>
        private NCryptSignHashModel BindNCryptSignHashModel(SignHashKSPModel signHashKSPModel, CspUI CspUI, string url, string postdata, string pin, string usageReason)
        {
            //Bind SignHashModel into input NCryptSignHashModel
            if (!RegistryHelper.ReadRegistryRT("agentId", RegistryEntryPathOption.Shared, out string agentId))
            {
                // A failed read only logs. The agentId stays as whatever the out parameter holds
                // and is still encrypted into the model.
                LoggerWrapper.LogMessage("An error occurred while obtaining agentId", hsmVirtual.utils.LogTypeManaged.Error);
            }

            // Every string field is encrypted individually with CryptoHelper.EncryptInBase64
            // before sending. GetHashSHA1 later works on these encrypted values.
            var nCryptSignHashModel = new NCryptSignHashModel
            {
                AgentId = CryptoHelper.EncryptInBase64(agentId),
                AgentType = CspUI.getAgentMode() == TelveDex.Constants.Constants.AgentMode_User ? (int)AgentType.User : (int)AgentType.Service,
                AlgId = CryptoHelper.EncryptInBase64(signHashKSPModel.AlgId),
                BytesToSignInBase64 = CryptoHelper.EncryptInBase64(signHashKSPModel.BytesToSignInBase64),
                ClientVersion = CryptoHelper.EncryptInBase64(CspUI.getAgentVersion()),
                CommandLine = CryptoHelper.EncryptInBase64(signHashKSPModel.CommandLine),
                ContainerName = CryptoHelper.EncryptInBase64(signHashKSPModel.KeyUseToSign),
                CryptoSessionId = CryptoHelper.EncryptInBase64(CspUI.getCryptoSessionId(signHashKSPModel.PID)),
                Pin = CryptoHelper.EncryptInBase64(pin),
                PostData = CryptoHelper.EncryptInBase64(postdata),
                BrowserType = CryptoHelper.EncryptInBase64(signHashKSPModel.BrowserType),
                OriginalProcessName = CryptoHelper.EncryptInBase64(signHashKSPModel.OriginalProcessName),
                ProcessName = CryptoHelper.EncryptInBase64(signHashKSPModel.ProcessName),
                RSASignaturePaddingResult = signHashKSPModel.IsBCRYPT_PKCS1_PADDING_INFO ? (int)RSASignaturePaddingResult.BCRYPT_PKCS1_PADDING_INFO : (int)RSASignaturePaddingResult.BCRYPT_PSS_PADDING_INFO,
                Token = CryptoHelper.EncryptInBase64(CspUI.getToken()),
                Url = CryptoHelper.EncryptInBase64(url),
                UseReason = CryptoHelper.EncryptInBase64(usageReason),
                RegisterEvent = true
            };

            return nCryptSignHashModel;
        }

        /// <summary>
        /// The NCryptDecrypt operation decrypts data by using the Cryptography API: Next Generation (CNG) key storage provider (KSP).
        /// </summary>
        /// <param name="decryptModel">NCryptDecrypt input parameters model.</param>
        /// <returns>bool -> true if the call is successful or false if there is an error.</returns>
        [HttpPost]
        [Route("NCryptDecrypt")]
        public ActionResult NCryptDecrypt([FromBody] DecryptModel decryptModel)
        {
            if (Decrypt(decryptModel, out ReturnModel returnModel))
            {
                LoggerWrapper.LogMessage("NCryptDecrypt Ok", hsmVirtual.utils.LogTypeManaged.Info);
                LoggerWrapper.LogMessage("NCryptDecrypt Input Object: " + JsonConvert.SerializeObject(decryptModel), hsmVirtual.utils.LogTypeManaged.Info);
                LoggerWrapper.LogMessage("NCryptDecrypt Output Object: " + JsonConvert.SerializeObject(returnModel), hsmVirtual.utils.LogTypeManaged.Info);
                return Ok(returnModel);
            }
            else
            {
                LoggerWrapper.LogMessage("NCryptDecrypt BadRequest", hsmVirtual.utils.LogTypeManaged.Error);
                LoggerWrapper.LogMessage("NCryptDecrypt Input Object: " + JsonConvert.SerializeObject(decryptModel), hsmVirtual.utils.LogTypeManaged.Error);
                LoggerWrapper.LogMessage("NCryptDecrypt Output Object: " + JsonConvert.SerializeObject(returnModel), hsmVirtual.utils.LogTypeManaged.Error);
                return BadRequest();
            }
        }

        /// <summary>
        /// Decrypt all NCryptDecryptModel string parameters.
        /// </summary>
        /// <param name="decryptModel">NCryptDecrypt input parameters model.</param>
        private void DecryptDecryptModel(ref DecryptModel decryptModel)
        {
            //Decrypt all string parameters
            decryptModel.ProcessName = DecryptData(decryptModel.ProcessName);
            decryptModel.CommandLine = DecryptData(decryptModel.CommandLine);
            decryptModel.SID = DecryptData(decryptModel.SID);
            decryptModel.KeyUseToDecrypt = DecryptData(decryptModel.KeyUseToDecrypt);
            // AlgId may be omitted for decryption. Null or whitespace becomes empty instead of
            // being passed to DecryptData, which would throw.
            decryptModel.AlgId = !string.IsNullOrWhiteSpace(decryptModel.AlgId) ? DecryptData(decryptModel.AlgId) : string.Empty;
            decryptModel.BytesToDecryptInBase64 = DecryptData(decryptModel.BytesToDecryptInBase64);
        }

        /// <summary>
        /// The NCryptDecrypt operation decrypts data by using the Cryptography API: Next Generation (CNG) key storage provider (KSP).
        /// </summary>
        /// <param name="decryptModel">NCryptDecrypt input parameters model.</param>
        /// <returns>bool -> true if the call is successful or false if there is an error.</returns>
        private bool Decrypt(DecryptModel decryptModel, out ReturnModel returnModel)
        {
            string selectedThumbprint;
            // Decryption precedes the try block, so its exceptions leave the action rather than
            // returning false.
            DecryptDecryptModel(ref decryptModel);
            returnModel = null;

            try
            {
                // Checks if user is SYSTEM.
                if (decryptModel.SID == Constants.SYSTEM_ACCOUNT_SID)
                {
                    // If so, use for keys admin.
                    decryptModel.SID = TelveDex.SystemUtils.GetSid();
                }
                CspUI CspUI = CspUI.getInstance(decryptModel.SID);

                // Check if user is logged before asking the pin.
                if (!ValidateUserIsLogged(CspUI))
                {
                    returnModel = new ReturnModel { ErrorCode = 3 };
                    return true;
                }

                selectedThumbprint = this.ExtractThumbprintFromContainer(decryptModel.KeyUseToDecrypt);

                CertificateInfo_Hsm certificateInfo = GetSessionCertificates(CspUI, decryptModel)
                    .FirstOrDefault((c) => {
                        string certthumbprint = this.ExtractThumbprintFromContainer(c._container_name);
                        return certthumbprint.Equals(selectedThumbprint);
                    });

                // Obtain Browser Type
                decryptModel.OriginalProcessName = ProcessNameHelper.GetOriginalName(decryptModel.ProcessName);
                decryptModel.BrowserType = ProcessNameHelper.GetBrowserType(decryptModel.OriginalProcessName);

                // Check if navigator plugins must be used and build url and postdata.
                if (!ExtensionsBrowsersHelper.ValidateExtensionAndGetUrlAndPostData(decryptModel.OriginalProcessName, decryptModel.PID, CspUI, decryptModel.KeyUseToDecrypt, out string url, out string postdata, out bool isBrowserExtension))
                {
                    returnModel = new ReturnModel { ErrorCode = 3 };
                    return true;
                }

                // Get pin inputs, using cache or asking.
                if (!AskForPinAndUsageReason(certificateInfo, decryptModel, out string pin, out string usageReason))
                {
                    returnModel = new ReturnModel { ErrorCode = 3 };
                    return true;
                }

                // Bind NCryptDecryptModel to send to the server.
                NCryptDecryptModel sendModel = BindNCryptDecryptModel(decryptModel, CspUI, url, postdata, pin, usageReason);

                // Call to server NCryptDecrypt method.
                return TryServerCallWithRetries(sendModel, decryptModel, CspUI, certificateInfo, out returnModel);
            }
            catch (Exception ex)
            {
                LoggerWrapper.LogMessage("Exception in Decrypt " + ex.Message, hsmVirtual.utils.LogTypeManaged.Error);
                LoggerWrapper.LogMessage("Exception in Decrypt Exception " + JsonConvert.SerializeObject(ex), hsmVirtual.utils.LogTypeManaged.Error);
                return false;
            }
        }

        /// <summary>
        /// Bind NCryptDecryptModel to send to the server.
        /// </summary>
        /// <param name="decryptModel">NCryptDecrypt input parameters model.</param>
        /// <param name="CspUI">CspUI instance.</param>
        /// <param name="url">URL para browser add-on integration.</param>
        /// <param name="postdata">POST data para browser add-on integration.</param>
        /// <param name="pin">PIN of the private key for HSM login.</param>
        /// <param name="usageReason">Usage reason of the operation for HSM login.</param>
        /// <returns>NCryptDecryptModel -> for the server call.</returns>
        private static NCryptDecryptModel BindNCryptDecryptModel(DecryptModel decryptModel, CspUI CspUI, string url, string postdata, string pin, string usageReason)
        {
            //Bind DecryptModel into input NCryptDecryptModel
            if (!RegistryHelper.ReadRegistryRT("agentId", RegistryEntryPathOption.Shared, out string agentId))
            {
                LoggerWrapper.LogMessage("An error occurred while obtaining agentId", hsmVirtual.utils.LogTypeManaged.Error);
            }

            // This is the same field encryption as the sign model. The padding flag is passed
            // through unencrypted as IsOAEPPadding.
            var nCryptDecryptModel = new NCryptDecryptModel
            {
                AgentId = CryptoHelper.EncryptInBase64(agentId),
                AgentType = CspUI.getAgentMode() == TelveDex.Constants.Constants.AgentMode_User ? (int)AgentType.User : (int)AgentType.Service,
                AlgId = CryptoHelper.EncryptInBase64(decryptModel.AlgId),
                BytesToDecryptBase64 = CryptoHelper.EncryptInBase64(decryptModel.BytesToDecryptInBase64),
                ClientVersion = CryptoHelper.EncryptInBase64(CspUI.getAgentVersion()),
                CommandLine = CryptoHelper.EncryptInBase64(decryptModel.CommandLine),
                ContainerName = CryptoHelper.EncryptInBase64(decryptModel.KeyUseToDecrypt),
                CryptoSessionId = CryptoHelper.EncryptInBase64(CspUI.getCryptoSessionId(decryptModel.PID)),
                Pin = CryptoHelper.EncryptInBase64(pin),
                PostData = CryptoHelper.EncryptInBase64(postdata),
                ProcessName = CryptoHelper.EncryptInBase64(decryptModel.ProcessName),
                OriginalProcessName = CryptoHelper.EncryptInBase64(decryptModel.OriginalProcessName),
                BrowserType = CryptoHelper.EncryptInBase64(decryptModel.BrowserType),
                IsOAEPPadding = decryptModel.IsBCRYPT_OAEP_PADDING_INFO,
                Token = CryptoHelper.EncryptInBase64(CspUI.getToken()),
                Url = CryptoHelper.EncryptInBase64(url),
                UseReason = CryptoHelper.EncryptInBase64(usageReason),
                RegisterEvent = true
            };

            return nCryptDecryptModel;
        }

        #endregion

        #region METHODS

        #region CRYPTO

        /// <summary>
        /// Decrypt data submitted through the HTTPS channel.
        /// </summary>
        /// <param name="encryptedData">Data encrypted in B64 to be decrypted.</param>
        /// <returns>Decrypted data string.</returns>
        private string DecryptData(string encryptedData)
        {
            byte[] asymEncryptedData = Convert.FromBase64String(encryptedData);
            byte[] asymDecryptedData = Encrypt.ServiceCrypt.InternalDecrypt(asymEncryptedData);
            // Two base64 layers apply here. The outer base64 is decoded and then passed to
            // InternalDecrypt. That output is UTF-8 text which is itself base64 of the UTF-8
            // value. A null or malformed input throws from Convert.FromBase64String.
            return Encoding.UTF8.GetString(Convert.FromBase64String(Encoding.UTF8.GetString(asymDecryptedData)));
        }

        /// <summary>
        /// Encrypt data in B64 to be sent through the HTTPS channel.
        /// </summary>
        /// <param name="dataToEncrypt">Output string data to be encrypted.</param>
        /// <returns>Encrypted string data in B64.</returns>
        private string EncrypttData(string dataToEncrypt)
        {
            // This mirrors DecryptData. Callers pass base64 text, so the client receives
            // base64(InternalEncrypt(UTF-8 of base64(bytes))).
            byte[] midSymEncryptedData = Encrypt.ServiceCrypt.InternalEncrypt(Encoding.UTF8.GetBytes(dataToEncrypt));
            return Convert.ToBase64String(midSymEncryptedData);
        }
        #endregion

        #region SERVER

        /// <summary>
        /// Calls the agent transaparently for unknown servers and caches in green or online unit.
        /// </summary>
        /// <param name="sendModel">Binded model for server call.</param>
        /// <param name="returnNcryptModel">Server call result.</param>
        /// <returns>Success of the operation.</returns>
        private bool ServerCall(object sendModel, out ReturnNcryptModel returnNcryptModel)
        {
            returnNcryptModel = null;
            try
            {
                // If unit 1 is reported online it is called first. If that call throws, the catch
                // tries unit 2, and false is returned only when both calls throw. When unit 1 is
                // reported offline, it is marked offline, unit 2 is set as valid, and control
                // falls through to the second block.
                if (RTOnlineUtil.IsRT1Online() == true)
                {
                    LoggerWrapper.LogMessage("Trying conection to server1 ...", hsmVirtual.utils.LogTypeManaged.Info);
                    returnNcryptModel = CallToServer(sendModel, returnNcryptModel, Constants.RT_SERVER_PRIMARY);
                    ServersHelper.SetRTUnitOnline(Constants.RT_SERVER_PRIMARY);
                    // A successful call from either unit clears the error indicator in the same
                    // way.
                    CspUI.setShowMessageStatic("ERROR", "HIDE_ICON");
                    return true;
                }
                else
                {
                    LoggerWrapper.LogMessage("Changing conection to server2 ...", hsmVirtual.utils.LogTypeManaged.Info);
                    ServersHelper.SetValidServer(Constants.RT_SERVER_SECONDARY);
                    ServersHelper.SetRTUnitOffline(Constants.RT_SERVER_PRIMARY);
                }
            }
            catch (Exception exception)
            {
                try
                {
                    LoggerWrapper.LogMessage("Exception to connect to server 1:" + exception.Message, hsmVirtual.utils.LogTypeManaged.Info);
                    LoggerWrapper.LogMessage("Trying conection to server2 ...", hsmVirtual.utils.LogTypeManaged.Info);
                    returnNcryptModel = CallToServer(sendModel, returnNcryptModel, Constants.RT_SERVER_SECONDARY);
                    ServersHelper.SetRTUnitOnline(Constants.RT_SERVER_SECONDARY);
                    CspUI.setShowMessageStatic("ERROR", "HIDE_ICON");
                    return true;
                }
                catch (Exception exception1)
                {
                    LoggerWrapper.LogMessage("None of the servers responding " + exception1.Message, hsmVirtual.utils.LogTypeManaged.Error);
                    return false;
                }
            }
            try
            {
                // This is reached only when unit 1 was reported offline. It mirrors the first
                // block with the roles swapped. If unit 2 is also offline, it is marked offline,
                // unit 1 becomes the valid server, and the method returns false without any call.
                if (RTOnlineUtil.IsRT2Online())
                {
                    LoggerWrapper.LogMessage("Trying conection to server2 ...", hsmVirtual.utils.LogTypeManaged.Info);
                    returnNcryptModel = CallToServer(sendModel, returnNcryptModel, Constants.RT_SERVER_SECONDARY);
                    ServersHelper.SetRTUnitOnline(Constants.RT_SERVER_SECONDARY);
                    CspUI.setShowMessageStatic("ERROR", "HIDE_ICON");
                    return true;
                }
                else
                {
                    LoggerWrapper.LogMessage("Changing conection to server1 ...", hsmVirtual.utils.LogTypeManaged.Info);
                    ServersHelper.SetValidServer(Constants.RT_SERVER_PRIMARY);
                    ServersHelper.SetRTUnitOffline(Constants.RT_SERVER_SECONDARY);
                }
            }
            catch (Exception exception)
            {
                try
                {
                    LoggerWrapper.LogMessage("Exception to connect to server 2:" + exception.Message, hsmVirtual.utils.LogTypeManaged.Info);
                    LoggerWrapper.LogMessage("Trying conection to server1 ...", hsmVirtual.utils.LogTypeManaged.Info);
                    returnNcryptModel = CallToServer(sendModel, returnNcryptModel, Constants.RT_SERVER_PRIMARY);
                    ServersHelper.SetRTUnitOnline(Constants.RT_SERVER_PRIMARY);
                    CspUI.setShowMessageStatic("ERROR", "HIDE_ICON");
                    return true;
                }
                catch (Exception exception1)
                {
                    LoggerWrapper.LogMessage("None of the servers responding " + exception1.Message, hsmVirtual.utils.LogTypeManaged.Error);
                    return false;
                }
            }

            return false;
        }

        /// <summary>
        /// Obtains the HASH SHA1 of a value(started for caching).
        /// </summary>
        /// <param name="nCryptBaseModel">Binded data to SHA1 as hash.</param>
        /// <returns>Computed hash.</returns>
        private static string GetHashSHA1(NCryptBaseModel nCryptBaseModel)
        {
            string signingHashInstruction = "";
            string padding = "";
            string algId = "";
            string caller = "";

            using (var sha1 = new SHA1CryptoServiceProvider())
            {
                // Only the two model types are recognised. Any other type leaves the four parts
                // empty, and Convert.FromBase64String("") yields an empty array.
                switch (nCryptBaseModel)
                {
                    case NCryptSignHashModel signHashModel:
                        signingHashInstruction = signHashModel.BytesToSignInBase64;
                        padding = signHashModel.RSASignaturePaddingResult.ToString();
                        algId = signHashModel.AlgId;
                        caller = signHashModel.Pin + signHashModel.Token;
                        break;
                    case NCryptDecryptModel decryptModel:
                        signingHashInstruction = decryptModel.BytesToDecryptBase64;
                        padding = decryptModel.IsOAEPPadding.ToString();
                        algId = decryptModel.AlgId;
                        caller = decryptModel.Pin + decryptModel.Token;
                        break;
                }

                // The cache key covers container name, decoded data bytes, padding, algorithm and
                // PIN plus token. Changing any one of them gives a different entry. These fields
                // are already the EncryptInBase64 outputs, which is why the data field can be
                // base64-decoded here.
                byte[] combined = Encoding.UTF8.GetBytes(nCryptBaseModel.ContainerName)
                                    .Concat(Convert.FromBase64String(signingHashInstruction))
                                    .Concat(Encoding.UTF8.GetBytes(padding))
                                    .Concat(Encoding.UTF8.GetBytes(algId))
                                    .Concat(Encoding.UTF8.GetBytes(caller)).ToArray();

                // Each digest byte is written in decimal with no padding or separator. For
                // example, bytes {0x01, 0x17} give "123". The string serves only as a MemoryCache
                // key and a log entry.
                var hashHex = string.Concat(sha1.ComputeHash(combined).Select(b => b.ToString()));
                LoggerWrapper.LogMessage("Generated Hash " + hashHex, hsmVirtual.utils.LogTypeManaged.Info);
                return hashHex;
            }
        }

        /// <summary>
        /// Obtains the user certificates.
        /// </summary>
        /// <param name="cspUI">RTCSP API interface.</param>
        /// <param name="kSPModelBase">Base class to KSP method.</param>
        /// <returns>User certificates for the chosen HSM.</returns>
        private static List<CertificateInfo_Hsm> GetSessionCertificates(CspUI cspUI, KSPModelBase kSPModelBase)
        {
            // The certificate list depends on the caller's process name, command line, PID and
            // SID, not only on the CspUI instance.
            return cspUI.getSessionCertificates(kSPModelBase.ProcessName, kSPModelBase.CommandLine, kSPModelBase.PID, kSPModelBase.SID);
        }

        /// <summary>
        /// Execute a server call by agent method.
        /// </summary>
        /// <param name="sendModel">Binded data model for call.</param>
        /// <param name="returnNcryptModel">Object for data response from agent.</param>
        /// <param name="server">Selected server.</param>
        private static ReturnNcryptModel CallToServer(object sendModel, ReturnNcryptModel returnNcryptModel, int server)
        {
            // The agent client for the chosen unit is created per call and disposed when the call
            // finishes, including on cache hits.
            using (RTAgentServices_4Client client = WebServerClientHelper.GetAgentServiceClient(server))
            {
                switch (sendModel)
                {
                    case NCryptSignHashModel model:
                        var hashSignHex = GetHashSHA1(model);

                        // A cache hit skips the agent entirely. Within 60 seconds, an identical
                        // request with the same container, data, padding, algorithm, PIN and token
                        // returns the stored result. This also covers the full call that follows
                        // an OnlyLength size query.
                        if (MemoryCache.Contains(hashSignHex))
                        {
                            LoggerWrapper.LogMessage("Get from cache", hsmVirtual.utils.LogTypeManaged.Info);
                            returnNcryptModel = (ReturnNcryptModel)MemoryCache.Get(hashSignHex);
                        }
                        else
                        {
                            returnNcryptModel = client.NCryptSignHash(model);

                            if (returnNcryptModel.ErrorType == RTAgentInterface.RTAgentServices.ErrorType.Ok)
                            {
                                // Only Ok results are cached, for 60 seconds from now. Failures
                                // such as PinMustSynchronize are never stored, so a retry always
                                // reaches the agent.
                                MemoryCache.Set(hashSignHex, returnNcryptModel, DateTimeOffset.Now.AddSeconds(60));
                            }
                        }

                        break;
                    case NCryptDecryptModel model:
                        var hashDecryptHex = GetHashSHA1(model);

                        if (MemoryCache.Contains(hashDecryptHex))
                        {
                            LoggerWrapper.LogMessage("Get from cache", hsmVirtual.utils.LogTypeManaged.Info);
                            returnNcryptModel = (ReturnNcryptModel)MemoryCache.Get(hashDecryptHex);
                        }
                        else
                        {
                            returnNcryptModel = client.NCryptDecrypt(model);

                            if (returnNcryptModel.ErrorType == RTAgentInterface.RTAgentServices.ErrorType.Ok)
                            {
                                MemoryCache.Set(hashDecryptHex, returnNcryptModel, DateTimeOffset.Now.AddSeconds(60));
                            }
                        }
                        break;
                }
            }

            // For a model type that is neither case, the null passed in is returned unchanged.
            return returnNcryptModel;
        }

        #endregion

        #region PIN

        /// <summary>
        /// Try to get the pin for login in the HSM, using the Cache, or asking the user.
        /// </summary>
        /// <param name="certificateInfo">Certificate information.</param>
        /// <param name="kSPModelBase">kSPModelBase for CspUI.</param>
        /// <param name="pin">PIN output for HSM login.</param>
        /// <param name="usageReason">Usage reason output for HSM login.</param>
        /// <returns>Flag indicating error or success.</returns>
        private bool AskForPinAndUsageReason(CertificateInfo_Hsm certificateInfo, KSPModelBase kSPModelBase, out string pin, out string usageReason, bool firstTime = true, bool resetPin = false)
        {
            usageReason = string.Empty;
            pin = string.Empty;
            // When the certificate needs neither PIN nor usage reason, this returns true with both
            // values empty. Those empty strings are still encrypted into the send model.
            if (certificateInfo._needPin || certificateInfo._usage_reason)
            {
                //First Try into cache, if not into modal window
                if (TryToObtainPinFromCache(certificateInfo, kSPModelBase, out pin, out usageReason))
                {
                    return true;
                }
                return TryToObtainPinAndUsageReasonFromModalWindow(certificateInfo, kSPModelBase, out pin, out usageReason, ref firstTime, resetPin);
            }
            return true;

        }

        /// <summary>
        /// Obtains the pin info object needed by RT Services for managing the pin.
        /// </summary>
        /// <param name="certificateInfo">Certificate object info.</param>
        /// <param name="kSPModelBase">Base class to KSP method, identifying the user.</param>
        /// <returns>Pin info for requesting for the pin and other parameters.</returns>
        private static PinInfo GetPinInfo(CertificateInfo_Hsm certificateInfo, KSPModelBase kSPModelBase)
        {
            // Entries are keyed by SID concatenated with certificate id in the shared
            // hsmCommonWrapper._pinInfos table. An existing entry keeps its stored PIN and
            // timestamp; only its flags are refreshed from the current certificate.
            string key = kSPModelBase.SID + certificateInfo._id;
            PinInfo pinInfo = null;

            if (!hsmCommonWrapper._pinInfos.Contains(key))
            {
                // The alias arrives as base64 of UTF-16 text, so it is decoded with
                // Encoding.Unicode, not UTF8.
                var CN = Encoding.Unicode.GetString(Convert.FromBase64String(certificateInfo._certificate_alias));

                pinInfo = new PinInfo(kSPModelBase.SID, certificateInfo._id, CN,
                         certificateInfo._needPin, certificateInfo._modificablePin, certificateInfo._usage_reason);
                hsmCommonWrapper._pinInfos.Add(key, pinInfo);
            }
            else
            {
                ((PinInfo)hsmCommonWrapper._pinInfos[key]).updateFlags(certificateInfo._needPin,
                    certificateInfo._modificablePin, certificateInfo._usage_reason);
            }

            pinInfo = (PinInfo)hsmCommonWrapper._pinInfos[key];
            return pinInfo;
        }

        /// <summary>
        /// Try to get the pin and usage reason from cache info.
        /// </summary>
        /// <param name="certificateInfo">Certificate structure for selected cert.</param>
        /// <param name="kSPModelBase">Base class to KSP method.</param>
        /// <param name="pin">output pin.</param>
        /// <param name="usageReason">output usage reason.</param>
        /// <returns>Boolean result of operation.</returns>
        private bool TryToObtainPinFromCache(CertificateInfo_Hsm certificateInfo, KSPModelBase kSPModelBase, out string pin, out string usageReason)
        {
            //First Try into cache
            pin = string.Empty;
            usageReason = string.Empty;

            //If success out the values
            if (RegistryHelper.ReadRegistryRT("pinlifetime", RegistryEntryPathOption.Standard, out int pinLiftetime) && pinLiftetime > 0)
            {
                PinInfo pinInfo = GetPinInfo(certificateInfo, kSPModelBase);
                // The stored PIN is reused only while its timestamp is newer than now minus
                // pinlifetime seconds. For example, with pinlifetime 300 and a timestamp of
                // 10:00:00, it is served until 10:05:00.
                if (pinInfo.getTimeStamp() > DateTime.Now.AddSeconds(-1 * pinLiftetime))
                {
                    LoggerWrapper.LogMessage("Obtained pin and usagereason from cache", hsmVirtual.utils.LogTypeManaged.Info);
                    pin = pinInfo.getPin();
                    usageReason = pinInfo.getUsageReason();
                    return true;
                }
            }

            return false;
        }


        /// <summary>
        /// Look for the modal window to acquire PIN and usageReason.
        /// </summary>
        /// <param name="certificateInfo">Certificate selected info.</param>
        /// <param name="kSPModelBase">Base class to KSP method.</param>
        /// <param name="pin">output pin.</param>
        /// <param name="usageReason">output usage reason.</param>
        /// <param name="firstTime">boolean indicating first intent in method.</param>
        /// <param name="resetPin">boolean indicating if pin must be reseted.</param>
        /// <returns>Boolean result of operation.</returns>
        private bool TryToObtainPinAndUsageReasonFromModalWindow(CertificateInfo_Hsm certificateInfo, KSPModelBase kSPModelBase, out string pin, out string usageReason, ref bool firstTime, bool resetPin)
        {
            bool inputReady = false;
            bool pinOrUsageReasonRequested = true;
            pin = string.Empty;
            usageReason = string.Empty;
            PinInfo pinInfo = GetPinInfo(certificateInfo, kSPModelBase);

            // Every path through the body sets inputReady, so the body runs once. A cancellation
            // or a waitForPin exception returns false. A completed prompt returns true with the
            // entered values.
            while (!inputReady)
            {
                // A reset happens when asked for, or on the first attempt of an OnlyLength
                // request. This makes the size query, which is the first of the two CNG calls,
                // prompt for a fresh PIN instead of reusing a stored one.
                if (resetPin || (firstTime && kSPModelBase.OnlyLength))
                {
                    LoggerWrapper.LogMessage("Reset PIN", hsmVirtual.utils.LogTypeManaged.Info);
                    pinInfo.resetPin();
                }

                if (pinInfo.isUserCancelled())
                {
                    LoggerWrapper.LogMessage("Pin UserCancelled", hsmVirtual.utils.LogTypeManaged.Info);
                    pinOrUsageReasonRequested = false;
                    inputReady = true;
                }

                if (pinOrUsageReasonRequested)
                {
                    try
                    {
                        LoggerWrapper.LogMessage("Pin waitForPin", hsmVirtual.utils.LogTypeManaged.Info);
                        pinInfo.waitForPin(firstTime);
                        firstTime = false;
                    }
                    catch (Exception ex)
                    {
                        LoggerWrapper.LogMessage(ex.Message, hsmVirtual.utils.LogTypeManaged.Info);
                        // A failed wait is treated as a cancellation. The PinInfo is marked
                        // cancelled so the caller gets ErrorCode 3.
                        pinInfo.cancelPin();
                        pinOrUsageReasonRequested = false;
                        inputReady = true;
                    }
                }

                if (pinOrUsageReasonRequested)
                {
                    if (!pinInfo.isUserCancelled())
                    {
                        LoggerWrapper.LogMessage("Obtained pin and usageReason without cache", hsmVirtual.utils.LogTypeManaged.Info);
                        pin = pinInfo.getPin();
                        usageReason = pinInfo.getUsageReason();
                        inputReady = true;
                        pinOrUsageReasonRequested = true;
                    }
                    else
                    {
                        pinOrUsageReasonRequested = false;
                        inputReady = true;
                    }
                }
            }
            return pinOrUsageReasonRequested;
        }
        #endregion

        #region RESULT

        /// <summary>
        /// Try the retry to server in case of error to obtain the PIN and let the agent do the job.
        /// Also in case of success returns the Bytes to KSP.
        /// </summary>
        /// <param name="sendModel">Model for binded data to call server method.</param>
        /// <param name="kSPModelBase">Base class to KSP method.</param>
        /// <param name="cspUI">Provides the instance to the session data.</param>
        /// <param name="certificateInfo">Certifcate info.</param>
        /// <param name="returnModel">Return model with bytes processed.</param>
        /// <returns></returns>
        private bool TryServerCallWithRetries(object sendModel, KSPModelBase kSPModelBase, CspUI cspUI, CertificateInfo_Hsm certificateInfo, out ReturnModel returnModel)
        {
            // Max tries: the server is called twice.
            const int maxRetries = 3;
            // At most two server calls are made. tryToCall starts at 1 and rises only on
            // PinMustSynchronize, so a second PinMustSynchronize leaves the loop with tryToCall
            // equal to maxRetries and the PIN-tries message is shown. Any other outcome returns
            // from inside the loop.
            int tryToCall = 1;
            while (tryToCall < maxRetries)
            {
                // A false return from ServerCall means no server answered. That is the only path
                // here that returns false, so the action answers BadRequest. Every agent-side
                // error returns true with ErrorCode 3 instead.
                if (!ServerCall(sendModel, out ReturnNcryptModel returnNcryptModel))
                {
                    returnModel = new ReturnModel { ErrorCode = 3 };
                    return false;
                }
                // If it goes OK, return the bytes.
                else if (returnNcryptModel.ErrorType == RTAgentInterface.RTAgentServices.ErrorType.Ok)
                {
                    return ReturnBytesToKSP(kSPModelBase, out returnModel, cspUI, returnNcryptModel);
                }
                // If pin has changed, we take it and try again.
                else if (returnNcryptModel.ErrorType == RTAgentInterface.RTAgentServices.ErrorType.PinMustSynchronize)
                {
                    if (certificateInfo._needPin || certificateInfo._usage_reason)
                    {
                        // The stored PIN is cleared so that AskForPinAndUsageReason, called with
                        // resetPin true, prompts again instead of returning the outdated cached
                        // value.
                        GetPinInfo(certificateInfo, kSPModelBase).resetPin();
                    }

                    // Get pin inputs, using cache or asking.
                    if (!AskForPinAndUsageReason(certificateInfo, kSPModelBase, out string pin, out string usageReason, false, true))
                    {
                        returnModel = new ReturnModel { ErrorCode = 3 };
                        return true;
                    }
                    ((NCryptBaseModel)sendModel).Pin = CryptoHelper.EncryptInBase64(pin);
                    ((NCryptBaseModel)sendModel).UseReason = CryptoHelper.EncryptInBase64(usageReason);
                    tryToCall++;
                }
                else
                {
                    returnModel = new ReturnModel { ErrorCode = 3 };
                    // When the agent supplies a message, it is shown together with the decrypted
                    // URL from the send model.
                    if (!string.IsNullOrWhiteSpace(returnNcryptModel.ErrorMessage))
                    {
                        string url = CryptoHelper.DecryptCipheredTextInBase64(((NCryptBaseModel)sendModel).Url);
                        cspUI.setShowUrl(returnNcryptModel.ErrorMessage, url);
                    }
                    return true;
                }
            }

            // This holds whenever the loop ends without returning, because tryToCall only
            // increases by one inside it.
            if (tryToCall == maxRetries)
            {
                string url = CryptoHelper.DecryptCipheredTextInBase64(((NCryptBaseModel)sendModel).Url);
                cspUI.setShowUrl(Resources.PINTRIESEXCEEDED, url);
            }
            returnModel = new ReturnModel { ErrorCode = 3 };
            return true;
        }

        /// <summary>
        /// Sets the returned parameteres after a success call to server.
        /// </summary>
        /// <param name="kSPModelBase">Base class to KSP method.</param>
        /// <param name="returnModel">Return model with bytes processed.</param>
        /// <param name="CspUI">Provides the instance to the session data.</param>
        /// <param name="returnNcryptModel">Return data from server call.</param>
        /// <returns>true for continue or error message.</returns>
        private bool ReturnBytesToKSP(KSPModelBase kSPModelBase, out ReturnModel returnModel, CspUI CspUI, ReturnNcryptModel returnNcryptModel)
        {
            byte[] result = null;

            string cryptoSessionId;

            // OutPut is decrypted to base64 text and then decoded to the raw result bytes. The
            // agent's crypto session id is stored per PID, and later binds read it back through
            // getCryptoSessionId.
            result = Convert.FromBase64String(CryptoHelper.DecryptBase64Text(returnNcryptModel.OutPut));
            cryptoSessionId = CryptoHelper.DecryptBase64Text(returnNcryptModel.CryptoSessionId);
            CspUI.setCryptoSessionId(kSPModelBase.PID, cryptoSessionId);

            if (kSPModelBase.OnlyLength)
            {
                returnModel = new ReturnModel { ErrorCode = 1, Output = result.Length.ToString() };
            }
            else
            {
                returnModel = new ReturnModel { ErrorCode = 1, Output = EncrypttData(Convert.ToBase64String(result)) };
                // The calling host is registered only on a full call, not on the OnlyLength size
                // query.
                ExtensionsBrowsersHelper.RegisterAuthenticateHost(kSPModelBase.ProcessName, kSPModelBase.PID, kSPModelBase.SID, CspUI);
            }

            return true;
        }
        #endregion

        #region OTHER

        /// <summary>
        /// Check if ClientAuthModoe is configured as LocalUser and chech if the user is the same as logged keys.
        /// </summary>
        /// <param name="cspUI">RTCSP API interface.</param>
        /// <returns></returns>
        private bool ValidateUserIsLogged(CspUI cspUI)
        {
            // If the auth-mode registry value cannot be read, the request is rejected with
            // ErrorCode 3. A logged-in session always passes. Otherwise the request is refused
            // only when the mode is "LocalUsers" (compared case-insensitively) and the session
            // token equals the local SID.
            if (RegistryHelper.ReadRegistryRT(Constants.AUTH_MODE_REGISTRY_KEY, RegistryEntryPathOption.Standard, out string authMode))
            {
                if (cspUI.getIslogged())
                {
                    return true;
                }
                else
                {
                    // SystemUtils.GetSid: WindowsIdentity.User, with the SID rule where Mono lacks it.
                    return !(authMode.ToLower() == "LocalUsers".ToLower())
                        || cspUI.getToken() != TelveDex.SystemUtils.GetSid();
                }
            }

            return false;
        }

        /// <summary>
        /// Extracts thumprint from the provided containers for caching.
        /// </summary>
        /// <param name="containerName">Provided container name.</param>
        /// <returns>Selected thumbprint.</returns>
        private string ExtractThumbprintFromContainer(string containerName)
        {
            LoggerWrapper.LogMessage($"ExtractThumbprintFromContainer -> Received container: {containerName}.", hsmVirtual.utils.LogTypeManaged.Info);
            // The greedy ".*" makes the capture take the text after the last hyphen. For example,
            // "rtkey-01-ABCD" yields "ABCD".
            Regex regex = new Regex(@"^rt.*-(.+)$");
            Match match = regex.Match(containerName);
            string selectedThumbprint = match.Groups.Count > 1
                ? match.Groups[1].Value
                : containerName;
            LoggerWrapper.LogMessage($"ExtractThumbprintFromContainer -> Extracted thumbprint: {selectedThumbprint}.", hsmVirtual.utils.LogTypeManaged.Info);
            return selectedThumbprint;
        }

        #endregion

        #endregion

        #endregion
    }
}
