using CalsaVex.Enums;
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace DalneTo.Helpers
{
    /// <summary>
    /// P/Invoke signatures for the token and SID calls used to find a process owner.
    /// </summary>
    public static class Advapi32Helper
    {
        /// <summary>
        /// The API.
        /// </summary>
        /// <param name="ProcessHandle">this process handle.</param>
        /// <param name="DesiredAccess">desired access.</param>
        /// <param name="TokenHandle">token handle.</param>
        /// <returns>0 if fails.</returns>
        [DllImport("advapi32", SetLastError = true), SuppressUnmanagedCodeSecurity]
        public static extern int OpenProcessToken(IntPtr ProcessHandle, int DesiredAccess, ref IntPtr TokenHandle);
        
        /// <summary>
        /// The API.
        /// </summary>
        /// <param name="pSID">Binary representation of SID (security identifier)</param>
        /// <param name="ptrSid">String representation of SID (security identifier)</param>
        /// <returns>0 if fails or non zero value if success</returns>
        [DllImport("advapi32", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool ConvertSidToStringSid(
                        IntPtr pSID,
                        out IntPtr ptrSid);
        /// <summary>
        /// Called once with a null buffer to learn the required size, then again with a buffer of
        /// that size.
        /// </summary>
        [DllImport("advapi32.dll", SetLastError = true)]
        public static extern bool GetTokenInformation(
                        IntPtr TokenHandle,
                        TOKEN_INFORMATION_CLASS TokenInformationClass,
                        IntPtr TokenInformation,
                        int TokenInformationLength,
                        out int ReturnLength);
    }

    public static class Kernel32Helper
    {
        /// <summary>
        /// Frees memory the system allocated with LocalAlloc, such as the string from
        /// ConvertSidToStringSid.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern IntPtr LocalFree(IntPtr hMem);
    }
}
