/*
 * Static helpers used across the library. They cover Base64 length and character checks,
 * registry-driven log switches, and host matching with an exact pass followed by a fuzzy pass.
 * They also provide certificate and process checks, zeroed unmanaged blocks for the opaque
 * structs, and JSON messages that queue PIN prompts per user SID. Every log helper here ends in
 * WriteLogMessage, which filters by the static logFilter; logFilter stays DEBUG until InitLogLevel
 * reads the registry. IsAuthenticatedHost calls CompareStrings, which calls CalculateSimilarity,
 * which calls LevenshteinDistance. Blocks from new are released only by delete.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Security;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

// The core rules' tests (tests/Core) call the internal Module1 and PKCS#11 codec.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]

internal partial class Module1 {
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsBase64Char(byte c) {
        int result;
        // A character qualifies if it is an ASCII letter or digit, '+' (43) or '/' (47); the '='
        // padding character does not pass.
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
            // The registry is read once; logChecked is set before the read, so even a throwing
            // read is not retried.
            if (!logChecked) {
                logChecked = true;
                bool active;
                // The cast to uint sends a missing setting (-1) above 1, which keeps the cached
                // logActive (false at first). Values 0 or 1 switch logging on, and 2 or more keep
                // the cached value.
                if ((uint)ReadRegistryInt("LOGLEVEL") > 1u) {
                    active = logActive;
                } else {
                    active = true;
                }
                logActive = active;
            }
        } catch (System.Exception) {
            // On an exception this call reports false, and later calls return the unchanged cached
            // flag.
            return false;
        }
        return logActive;
    }

    internal static int Base64DecodedLength(int codeLength) {
        // Removes one character in four, so 8 characters give 6 bytes; '=' padding is not
        // subtracted.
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
        // One output character is added per full 3-byte group, plus one for a partial group, and
        // the result is rounded up to a multiple of 4. For 4 bytes, groups 1 + extra 1 + 4 = 6,
        // which rounds up to 8; for 3 bytes the result is exactly 4.
        length = groups + extra + dataLength;
        remainder = length % 4;
        if (remainder != 0) {
            length = length + (4 - remainder);
        }
        return length;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsSelfSigned(string x509_b64_raw) {
        // FromBase64String and the certificate constructor throw on bad input; nothing here
        // catches them.
        System.Security.Cryptography.X509Certificates.X509Certificate2 certificate = new System.Security.Cryptography.X509Certificates.X509Certificate2(System.Convert.FromBase64String(x509_b64_raw));
        int result;
        // The decision rests only on the subject and issuer distinguished names being equal
        // strings.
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
        // The default is enabled. Only a stored value whose text is exactly "1" disables the user,
        // and any exception, such as a null value, leaves the user enabled.
        enabled = true;
        try {
            value = null;
            if (TelveDex.Helpers.RegistryHelper.ReadRegistryFromUser("disabled", currentSID, out value)) {
                bool result;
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

	internal static int GetFirstCommunicationCode()
	{
		return 49;
	}

	internal static int GetSecondCommunicationCode()
	{
		return 40;
	}

	internal static int GetThirdCommunicationCode()
	{
		return 17;
	}

	internal static void Log(string message, hsmVirtual.utils.LogType type)
	{
		WriteLogMessage(message, 1, type, usingLineBreak: true);
	}

	internal static void LogWithoutLineBreak(string message, hsmVirtual.utils.LogType type)
	{
		WriteLogMessage(message, 1, type, usingLineBreak: false);
	}

	internal static void InitLogLevel()
	{
		int value = default;
		// If the read fails, logFilter keeps its DEBUG default.
		if (TelveDex.Helpers.RegistryHelper.ReadInt("logLevel", out value))
		{
			logFilter = (hsmVirtual.utils.LogFilter)value;
		}
		else
		{
			Log("Exception initRTCore\n", hsmVirtual.utils.LogType.logTypeDebug);
		}
	}

	internal static double CalculateSimilarity(string source, string target)
	{
		WriteLogMessage("CalculateSimilarity: source -> " + source + ", target -> " + target + "\n", 1, hsmVirtual.utils.LogType.logTypeDebug, usingLineBreak: true);
		// A null or empty argument, including two nulls, scores 0 before any distance is computed.
		if (!string.IsNullOrEmpty(source) && !string.IsNullOrEmpty(target))
		{
			if (source.Equals(target))
			{
				return 1.0;
			}
			int distance = LevenshteinDistance(source, target);
			int maxLength = ((source.Length <= target.Length) ? target.Length : source.Length);
			// The distance is normalised by the longer length: "abc" against "abd" gives 1 - 1/3 ≈
			// 0.667.
			double similarity = 1.0 - (double)distance / (double)maxLength;
			WriteLogMessage("CalculateSimilarity: result -> " + similarity + "\n", 1, hsmVirtual.utils.LogType.logTypeDebug, usingLineBreak: true);
			return similarity;
		}
		return 0.0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool CompareStrings(string s1, string s2, [MarshalAs(UnmanagedType.U1)] bool applyTolerance)
	{
		if (!applyTolerance)
		{
			return s1 == s2;
		}
		// With 0.93 as the floor, one edit fails on 14 characters (1 - 1/14 ≈ 0.929) and passes on
		// 15 (≈ 0.933). A null or empty string returns false here, before the regex runs.
		if (CalculateSimilarity(s1, s2) < 0.93)
		{
			return false;
		}
		// Digits are removed after the similarity check, so hosts that differ only in digits match
		// once they are similar enough.
		Regex regex = new Regex("[0-9]", RegexOptions.IgnoreCase);
		string stripped1 = regex.Replace(s1, "");
		string stripped2 = regex.Replace(s2, "");
		WriteLogMessage("CompareStrings: s1 -> " + s1 + ", updated s1 -> " + stripped1 + "\n", 1, hsmVirtual.utils.LogType.logTypeDebug, usingLineBreak: true);
		WriteLogMessage("CompareStrings: s2 -> " + s2 + ", updated s2 -> " + stripped2 + "\n", 1, hsmVirtual.utils.LogType.logTypeDebug, usingLineBreak: true);
		return stripped1 == stripped2;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsAuthenticatedHost(string url, List<string> authenticatedHosts)
	{
		if (!string.IsNullOrEmpty(url) && authenticatedHosts != null)
		{
			WriteLogMessage("IsAuthenticatedHost: url -> " + url + "\n", 1, hsmVirtual.utils.LogType.logTypeDebug, usingLineBreak: true);
			// The Uri constructor throws on a relative or malformed url; the exception is not
			// caught.
			Uri uri = new Uri(url);
			bool applyTolerance = false;
			// The loop runs at most two passes over the list: first exact equality, then the
			// tolerant comparison. An exact match therefore wins before any fuzzy one.
			while (true)
			{
				foreach (string authenticatedHost in authenticatedHosts)
				{
					if (CompareStrings(uri.Host, authenticatedHost, applyTolerance))
					{
						WriteLogMessage("IsAuthenticatedHost: url -> " + url + ", authenticated host -> " + authenticatedHost + "\n", 1, hsmVirtual.utils.LogType.logTypeDebug, usingLineBreak: true);
						return true;
					}
				}
				if (applyTolerance)
				{
					break;
				}
				applyTolerance = true;
			}
			WriteLogMessage("IsAuthenticatedHost: url -> " + url + ", NOT AUNTHENTICATED\n", 1, hsmVirtual.utils.LogType.logTypeDebug, usingLineBreak: true);
			return false;
		}
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsKnownProcess(string process, string commandLine)
	{
		// Only the lowercased process text is checked, for any of three fixed substrings.
		if (!process.ToLower().Contains("1ac852249811e3bf72f9b6678b6e3623"))
		{
			if (!process.ToLower().Contains("3c9f545e048a4a0c2bcc56c6ac6f6122"))
			{
				if (!process.ToLower().Contains("aa73f95ab37f36c53a69fe31f4052b80"))
				{
					return false;
				}
				return true;
			}
			return true;
		}
		return true;
	}

	internal static void AcceptAllCerts()
	{
		WriteLogMessage("entering AcceptAllCerts\n", 1, hsmVirtual.utils.LogType.logTypeDebug, usingLineBreak: true);
		// Delegate.Combine appends to any callback already installed; an invoked multicast
		// delegate returns the result of its last member, which is AcceptAnyCertificate.
		ServicePointManager.ServerCertificateValidationCallback = (RemoteCertificateValidationCallback)Delegate.Combine(ServicePointManager.ServerCertificateValidationCallback, new RemoteCertificateValidationCallback(AcceptAnyCertificate));
		ServicePointManager.Expect100Continue = true;
	}

	// RT1 and RT2 online (RTOnlineUtil, clientManager): a server is tried until a call to it fails.
	internal static bool rt1Online = true;

	internal static bool rt2Online = true;

	internal static hsmVirtual.utils.LogFilter logFilter = hsmVirtual.utils.LogFilter.DEBUG;

	private static bool logChecked;

	/// <summary>
	/// Cached result of isLogActive, valid once logChecked is set.
	/// </summary>
	private static bool logActive;

	internal static int isalnum(byte c)
	{
		// Restricted to ASCII so that non-ASCII letters do not count, and it returns 1 or 0 like
		// its C counterpart.
		return (c < 128 && char.IsLetterOrDigit((char)c)) ? 1 : 0;
	}

	/// <summary>
	/// An integer setting of the agent's registry key, or -1 when it is missing.
	/// </summary>
	internal static int ReadRegistryInt(string name)
	{
		int value;
		// A stored -1 cannot be told apart from a missing value.
		return TelveDex.Helpers.RegistryHelper.ReadInt(name, out value) ? value : -1;
	}

	/// <summary>
	/// The one log sink of this library: TorriVo's LogManager, by kind, down to logFilter.
	/// </summary>
	internal static void WriteLogMessage(string message, int level, hsmVirtual.utils.LogType type, bool usingLineBreak)
	{
		// The verbosity is ERROR 0, DEBUG 2 and any other type 1. A message is dropped when its
		// verbosity exceeds logFilter, so a filter value of 1 keeps errors and info but drops
		// DEBUG. The level argument plays no part.
		int verbosity = type == hsmVirtual.utils.LogType.ERROR ? 0 : (type == hsmVirtual.utils.LogType.DEBUG ? 2 : 1);
		if (verbosity > (int)logFilter)
		{
			return;
		}
		// With usingLineBreak, a null message becomes empty and trailing newlines are trimmed,
		// since the sink adds its own line breaks.
		message = usingLineBreak ? (message ?? "").TrimEnd('\n') : message;
		switch (type)
		{
			case hsmVirtual.utils.LogType.ERROR:
				TorriVo.Loggers.LogManager.Error(message);
				break;
			case hsmVirtual.utils.LogType.DEBUG:
				TorriVo.Loggers.LogManager.Debug(message);
				break;
			default:
				TorriVo.Loggers.LogManager.Info(message);
				break;
		}
	}

	internal static void WriteLogMessage(string message, int level)
	{
		WriteLogMessage(message, level, hsmVirtual.utils.LogType.DEBUG, usingLineBreak: true);
	}

	internal static void WriteLogMessage(string message, hsmVirtual.utils.LogType type)
	{
		WriteLogMessage(message, 1, type, usingLineBreak: true);
	}

	internal static void writeLog(string message)
	{
		WriteLogMessage(message, 1, hsmVirtual.utils.LogType.INFO, usingLineBreak: true);
	}

	internal static void writeLog(string message, hsmVirtual.utils.LogType type)
	{
		WriteLogMessage(message, 1, type, usingLineBreak: true);
	}

	internal static void log(string message, hsmVirtual.utils.LogType type)
	{
		WriteLogMessage(message, 1, type, usingLineBreak: true);
	}

	/// <summary>
	/// Levenshtein distance: the fewest single-character edits that turn source into target.
	/// </summary>
	internal static int LevenshteinDistance(string source, string target)
	{
		// Two rolling rows replace the full matrix, so memory grows with target.Length only; null
		// arguments throw.
		int[] previous = new int[target.Length + 1];
		int[] current = new int[target.Length + 1];
		for (int j = 0; j <= target.Length; j++)
		{
			previous[j] = j;
		}
		for (int i = 1; i <= source.Length; i++)
		{
			current[0] = i;
			for (int j = 1; j <= target.Length; j++)
			{
				int cost = source[i - 1] == target[j - 1] ? 0 : 1;
				current[j] = Math.Min(Math.Min(current[j - 1] + 1, previous[j] + 1), previous[j - 1] + cost);
			}
			// After the swap, previous holds the row just finished; this is why the return reads
			// previous rather than current. An empty source skips the loop and yields
			// target.Length, and "kitten" against "sitting" gives 3.
			int[] swap = previous;
			previous = current;
			current = swap;
		}
		return previous[target.Length];
	}

	/// <summary>
	/// The callback AcceptAllCerts adds: it accepts every server certificate (nothing calls it).
	/// </summary>
	internal static bool AcceptAnyCertificate(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, SslPolicyErrors sslPolicyErrors)
	{
		return true;
	}

	// Blocks of the declared sizes for the opaque structs, zeroed; freed by delete.
	internal unsafe static void* @new(ulong size)
	{
		IntPtr block = Marshal.AllocHGlobal((IntPtr)(long)size);
		// AllocHGlobal does not clear memory, so each byte is zeroed to give the struct a default
		// state.
		for (ulong i = 0; i < size; i++)
		{
			((byte*)block)[i] = 0;
		}
		return (void*)block;
	}

	internal unsafe static void delete(void* block, ulong size)
	{
		// The size argument is not needed by FreeHGlobal, and a null block is skipped; only blocks
		// from new may be passed here.
		if (block != null)
		{
			Marshal.FreeHGlobal((IntPtr)block);
		}
	}

	internal unsafe static hsmVirtual.configurationManager* initConfigurationManager(hsmVirtual.configurationManager* self)
	{
		*self = default(hsmVirtual.configurationManager);
		// The same pointer is returned so that the result of new can be initialised and used in
		// one expression.
		return self;
	}

	internal unsafe static void releaseConfigurationManager(hsmVirtual.configurationManager* self)
	{
		*self = default(hsmVirtual.configurationManager);
	}

	internal unsafe static void destroySessionInfo(hsmVirtual.comObjects.ActionMessageSessionInfo* self)
	{
		*self = default(hsmVirtual.comObjects.ActionMessageSessionInfo);
	}

	internal unsafe static void destroyConfiguration(hsmVirtual.configurationManager* self)
	{
		// Only the fields are reset; the block itself still has to go to delete.
		releaseConfigurationManager(self);
	}

	/// <summary>
	/// Queues the PIN prompt for the tray of that user; the answer comes back as setPin.
	/// </summary>
	internal static void sendFindingPinInformation(string sid, string pinInfoKey, string certificateId, string certificateAlias, bool firstTime, bool needPin, bool modificablePin, bool needUsageReason, string usageReason)
	{
		writeLog("sendFindingPinInformation: " + pinInfoKey);
		Newtonsoft.Json.Linq.JObject message = new Newtonsoft.Json.Linq.JObject();
		message["MessageType"] = "AskUserForPin";
		message["CertificateId"] = certificateId;
		// ContainerName repeats certificateId, and a null usage reason is sent as an empty string.
		message["ContainerName"] = certificateId;
		message["CertificateAlias"] = certificateAlias;
		message["FirstTime"] = firstTime;
		message["NeedPin"] = needPin;
		message["ModificablePin"] = modificablePin;
		message["NeedUsageReason"] = needUsageReason;
		message["PreviousUsageReason"] = usageReason ?? "";
		RTCore.CspUI.getInstance(sid).addMessage(message);
	}

	/// <summary>
	/// Queues the close of the prompt asked for that certificate id.
	/// </summary>
	internal static void sendClosePinInformation(string sid, string certificateId)
	{
		Newtonsoft.Json.Linq.JObject message = new Newtonsoft.Json.Linq.JObject();
		message["MessageType"] = "CancelAskUserForPin";
		message["CertificateId"] = certificateId;
		// The message carries only its type and the certificate id; it is queued on the same
		// per-SID instance as the prompt.
		RTCore.CspUI.getInstance(sid).addMessage(message);
	}
}
