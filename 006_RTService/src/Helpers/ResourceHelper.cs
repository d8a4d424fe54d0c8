/*
 * Reads an embedded resource of the executing assembly into a byte array; the caller passes the
 * full manifest resource name.
 */
using System.IO;
using System.Reflection;

namespace RTService.Helpers
{
    public static class ResourceHelper
    {
        public static byte[] ReadResource(string name)
        {
            // Determine path
            var assembly = Assembly.GetExecutingAssembly();
            // Format: "{Namespace}.{Folder}.{filename}.{Extension}"
            using (Stream stream = assembly.GetManifestResourceStream(name))
            using (var memoryStream = new MemoryStream())
            {
                // A name that is not in the manifest leaves stream null, and CopyTo then throws.
                stream.CopyTo(memoryStream);
                return memoryStream.ToArray();
            }
        }
    }
}
