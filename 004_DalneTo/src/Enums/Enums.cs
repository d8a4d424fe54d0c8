using System;
using System.Runtime.InteropServices;

namespace CalsaVex.Enums
{
    /// <summary>
    /// Shell folder read from the user's "Shell Folders" key: AppData (roaming) or Local AppData.
    /// </summary>
    public enum AppDataFolder
    {
        AppData = 0,
        RoamingApplicationData = AppData,
        LocalApplicationData = 1
    }

    /// <summary>
    /// Browser extension status: 4 enabled, 0 disabled, 2 installed, 1 not found.
    /// </summary>
    public enum ExtensionStatus
    {
        Disabled = 0,
        NotFound = 1,
        Installed = 2,
        Enabled = 4
    }

    /// <summary>
    /// Win32 TOKEN_INFORMATION_CLASS (only TokenUser is asked for).
    /// </summary>
    public enum TOKEN_INFORMATION_CLASS
    {
        TokenUser = 1
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct SID_AND_ATTRIBUTES
    {
        public IntPtr Sid;
        public uint Attributes;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct TOKEN_USER
    {
        public SID_AND_ATTRIBUTES User;
    }
}
