internal partial class Module1 {
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsBase64Char(byte c) {
        int result;
        // Accepts '+' and '/' but not the '=' padding.
        if (isalnum(c) == 0 && c != 43 && c != 47) {
            result = 0;
        } else {
            result = 1;
        }
        return (byte)result != 0;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool isLogActive() {
        try {
            // Runs only on the first call. If an exception is thrown after the flag is set, later
            // calls return the cached value without checking again.
            if (!logChecked) {
                logChecked = true;
                bool active;
                // A result of 0 or 1 turns logging on. Any other value keeps the existing setting.
                if ((uint)fhj("LOGLEVEL") > 1u) {
                    active = logActive;
                } else {
                    active = true;
                }
                logActive = active;
            }
        } catch (System.Exception) {
            return false;
        }
        return logActive;
    }

    internal static int Base64DecodedLength(int codeLength) {
        // Removes one byte per four characters and ignores padding, so 16 characters give 12.
        return codeLength - codeLength / 4;
    }

    internal static int Base64EncodedLength(int dataLength) {
        int length, remainder;
        int groups = dataLength / 3;
        int extra;
        if (dataLength - groups * 3 == 0) {
            extra = 0;
        } else {
            extra = 1;
        }
        // Each 3-byte group grows by one character, plus one for a partial group, then rounds up
        // to a multiple of 4. For 10 bytes: 3 + 1 + 10 = 14, padded to 16.
        length = groups + extra + dataLength;
        remainder = length % 4;
        if (remainder != 0) {
            length = length + (4 - remainder);
        }
        return length;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsSelfSigned(string x509_b64_raw) {
        System.Security.Cryptography.X509Certificates.X509Certificate2 certificate = new System.Security.Cryptography.X509Certificates.X509Certificate2(System.Convert.FromBase64String(x509_b64_raw));
        int result;
        // Equal subject and issuer names count as self-signed. The signature is not checked.
        if (!(certificate.SubjectName.Name == certificate.IssuerName.Name)) {
            result = 0;
        } else {
            result = 1;
        }
        return result != 0;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsEnabledForUser(string currentSID) {
        bool enabled;
        object value = null;
        enabled = true;
        try {
            value = null;
            if (TelveDex.Helpers.RegistryHelper.ReadRegistryFromUser("disabled", currentSID, ref value)) {
                bool result;
                // Only the value "1" disables the agent. A missing value or a read error leaves it
                // enabled.
                if (!value.ToString().Equals("1")) {
                    result = enabled;
                } else {
                    result = false;
                }
                enabled = result;
            }
        } catch (System.Exception) {
            enabled = true;
        }
        return enabled;
    }
}
