using System;
using System.Diagnostics;
using System.IO;

namespace Tests.Base
{
    /// <summary>
    /// Registry isolation for in-process tests: Mono reads MONO_REGISTRY_PATH at the first registry
    /// use, so such a test reads TestRegistry.Dir before touching the registry.
    /// </summary>
    internal static class TestRegistry
    {
        public static readonly string Dir = Init();

        private static string Init()
        {
            string dir = Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH");
            if (dir == null)
            {
                dir = Path.Combine(Path.GetTempPath(), "rtagent-registry-" + Process.GetCurrentProcess().Id);
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", dir);
            }
            return dir;
        }
    }
}
