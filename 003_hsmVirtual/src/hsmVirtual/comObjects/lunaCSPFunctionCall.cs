/*
 * Gives each Crypt and KSP wrapper call its own integer code, 1 through 29, with no gaps or
 * repeats.
 */
namespace hsmVirtual.comObjects
{
    public enum lunaCSPFunctionCall
    {
        wrapper_CryptAcquireContext = 1,
        wrapper_CryptCreateHash = 2,
        wrapper_CryptDecrypt = 3,
        wrapper_CryptDeriveKey = 4,
        wrapper_CryptDestroyHash = 5,
        wrapper_CryptDestroyKey = 6,
        wrapper_CryptEncrypt = 7,
        wrapper_CryptExportKey = 8,
        wrapper_CryptGenKey = 9,
        wrapper_CryptGenRandom = 10,
        wrapper_CryptGetHashParam = 11,
        wrapper_CryptGetKeyParam = 12,
        wrapper_CryptGetProvParam = 13,
        wrapper_CryptGetUserKey = 14,
        wrapper_CryptHashData = 15,
        /// <summary>
        /// The mix of hex and decimal literals keeps the run contiguous: 0x10 is 16, following 15.
        /// </summary>
        wrapper_CryptHashSessionKey = 0x10,
        wrapper_CryptImportKey = 0x11,
        wrapper_CryptReleaseContext = 0x12,
        wrapper_CryptSetHashParam = 0x13,
        wrapper_CryptSetKeyParam = 20,
        wrapper_CryptSetProvParam = 0x15,
        wrapper_CryptSignHash = 0x16,
        wrapper_CryptVerifySignature = 0x17,
        /// <summary>
        /// The KSP codes run 24 to 29, but they are declared alphabetically: 0x19 OpenProvider,
        /// 0x1a OpenKey, 0x1b GetRtKeyStorageArea, 0x1c GetKeyProperty, 0x1d ExportKey.
        /// </summary>
        wrapper_KSP_GetKeyStorageInterface = 0x18,
        wrapper_KSP_GetRtKeyStorageArea = 0x1b,
        wrapper_KSP_RtKSPExportKey = 0x1d,
        wrapper_KSP_RtKSPGetKeyProperty = 0x1c,
        wrapper_KSP_RtKSPOpenKey = 0x1a,
        wrapper_KSP_RtKSPOpenProvider = 0x19
    }
}
