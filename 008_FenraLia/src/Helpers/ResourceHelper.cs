using System.IO;
using System.Reflection;

namespace FenraLia.Helpers
{
    /// <summary>
    ///     Helper to manage application resources like logs, images, icons or
    ///     files.
    /// </summary>
    public static class ResourceHelper
    {
        /// <summary>
        ///     Reads a file from the application resources.
        /// </summary>
        /// <param name="name">
        ///     Name of the file to read from the resources.
        /// </param>
        /// <returns>
        ///     The resource file as a sequence of bytes.
        /// </returns>
        public static byte[] ReadResource(string name)
        {
            // The name must be the full manifest resource name. GetManifestResourceStream returns
            // null when no resource matches, so CopyTo would then throw NullReferenceException.
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(name))
            using (MemoryStream memoryStream = new MemoryStream())
            {
                stream.CopyTo(memoryStream);
                // ToArray copies the buffer, so the returned bytes remain valid after the stream
                // is disposed.
                return memoryStream.ToArray();
            }
        }
    }
}
