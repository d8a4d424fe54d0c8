using System;

namespace RTCore
{
    /// <summary>
    /// Requests of the Windows certificate enrollment tools, which enumerate every container, are
    /// not served; and the allow-list match.
    /// </summary>
    public class ActionMessageEnrollId
    {
        private static readonly string[] ENROLL_PROCESSES = { "certreq", "certutil", "certenroll", "certmgr.msc" };

        public static bool shouldIgnoreEnrollIdsRequest(string process, string commandLine)
        {
            string text = ((process ?? "") + " " + (commandLine ?? "")).ToLower();
            foreach (string enroll in ENROLL_PROCESSES)
            {
                if (text.Contains(enroll))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Whether the "process commandLine" text contains the pattern, ignoring case; '*' in the
        /// pattern stands for any text.
        /// </summary>
        public static bool isProcessCandidate(string text, string pattern)
        {
            string regex = System.Text.RegularExpressions.Regex.Escape(pattern.Trim()).Replace("\\*", ".*");
            return System.Text.RegularExpressions.Regex.IsMatch(text ?? "", regex, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        }
    }
}
