/*
 * Declares shared application types: a parameterless void delegate in the global namespace, agent
 * permission and state flags, numeric local login result codes, and authentication progress
 * stages.
 */
using log4net;
using FenraLia.Helpers;
using System;
using System.Windows.Forms;

public delegate void killUI();

namespace FenraLia
{
    /// <summary>
    /// Each non-zero member is its own bit, so values combine with OR; for example,
    /// DefaultDomainAllowed | RememberPasswordAllowed gives 0x5.
    /// </summary>
    [Flags]
    public enum AgentMask
    {
        None = 0x0,
        DefaultDomainAllowed = 0x1,
        PersonalAreaAllowed = 0x2,
        RememberPasswordAllowed = 0x4,
        InvalidHAState = 0x8
    }
    /// <summary>
    ///     Enumeration of the different local users login
    ///     results.
    /// </summary>
    public enum LocalUsersLoginResults
    {
        /// <summary>
        /// Negative codes are connection or unexpected errors, zero is success, and positive codes
        /// are specific login outcomes.
        /// </summary>
        CONNECTION_ERROR = -100,
        CONNECTION_ERROR_NOT_TRUSTED_SERVER = -50,
        UNEXPECTED_ERROR = -1,
        SUCCESS = 0,
        FAILED = 1,
        USER_MUST_CHANGE_PASSWORD = 2,
        ERROR = 3,
        REMEMBER_PASSWORD_ALLOWED = 4,
        REMEMBER_PASSWORD_DISALLOWED = 5,
        USER_IS_BLOCKED = 6,
        PASSWORD_EXPIRED = 7,
        USER_MUST_CHANGE_PASSWORD_BY_POLICIES = 8,
        USER_DISABLED = 9,
        WRONG_PASSWORD = 10,
        WRONG_PASSWORD_BLOCK_PERMANENT = 11,
        WRONG_PASSWORD_BLOCK_TEMPORARY = 12,
        INVALID_HA_STATE = 15
    }
    [Flags]
    public enum AuthenticationProgress
    {
        Disconnected = 1,
        Progress = 2,
        Connect = 3
    }
}
