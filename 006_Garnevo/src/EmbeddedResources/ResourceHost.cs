using System;
using System.IO;
using System.Reflection;
using System.Threading;

namespace EmbeddedResources
{
    /// <summary>
    /// Loads the assemblies that the program carries as embedded resources (named after the
    /// assembly's file) when the runtime cannot find one.
    /// </summary>
    internal static class ResourceHost
    {
        private static int hooked;

        /// <summary>
        /// Hooks assembly resolving; only the first call does, later calls return at once.
        /// </summary>
        public static void EnsureResolverHooked()
        {
            if (Interlocked.Exchange(ref hooked, 1) == 0)
                AppDomain.CurrentDomain.AssemblyResolve += OnAssemblyResolve;
        }

        private static Assembly OnAssemblyResolve(object sender, ResolveEventArgs args)
        {
            string fileName = new AssemblyName(args.Name).Name + ".dll";
            Assembly host = typeof(ResourceHost).Assembly;
            foreach (string name in host.GetManifestResourceNames())
            {
                if (!name.Equals(fileName, StringComparison.OrdinalIgnoreCase) && !name.EndsWith("." + fileName, StringComparison.OrdinalIgnoreCase))
                    continue;
                using (Stream stream = host.GetManifestResourceStream(name))
                using (MemoryStream buffer = new MemoryStream())
                {
                    stream.CopyTo(buffer);
                    return Assembly.Load(buffer.ToArray());
                }
            }
            return null;
        }
    }
}
