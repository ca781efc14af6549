/*
 * Hooks the current AppDomain's assembly resolution so that assemblies the runtime cannot find on
 * its own are looked up under the application's Resources folder. Initialize attaches
 * ResolveAssembly to AssemblyResolve. From then on, each failed load calls ResolveAssembly, which
 * tries a versioned browser subfolder chosen by an OS check and then Resources itself.
 */
using System;
using System.IO;
using System.Reflection;
using RALSAREL.Common.Helpers.Os;
using RALSAREL.Common.Objects.Logs;

namespace RALSAREL.Presentation.BrowserControls.Components
{
    public static class BrowserBootstrapper
    {
        private static readonly RalsarelLogger Logger = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        static BrowserBootstrapper() { }

        public static void Initialize()
        {
            // BrowserFactory's static constructor calls this, once per AppDomain, before any
            // browser it creates is built.
            AppDomain.CurrentDomain.AssemblyResolve += ResolveAssembly;
        }

        private static Assembly ResolveAssembly(object sender, ResolveEventArgs args)
        {
            var assemblyName = new AssemblyName(args.Name).Name;
            // Satellite resource lookups get null, so they are never probed in these folders.
            if (assemblyName.EndsWith(".resources", StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }

            var assemblyFileName = assemblyName + ".dll";
            var toolingBasePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources");

            string toolingProductPath;
            if (SystemManager.IsLastSupportedOs(SystemManager.WinServer2012))
            {
                var toolingProductName = "DotNetBrowser";
                var toolingVersion = "2.20.1";
                toolingProductPath = Path.Combine(toolingBasePath, "Browser", toolingProductName, toolingVersion);
            }
            else
            {
                var toolingProductName = "DotNetBrowser";
                var toolingVersion = "2.27.3";
                toolingProductPath = Path.Combine(toolingBasePath, "Browser", toolingProductName, toolingVersion);
            }



            // The versioned folder wins, and Resources/<name>.dll is tried only when the file is
            // absent there; null leaves the load to fail or to other handlers.
            var assemblyVersionedPath = Path.Combine(toolingProductPath, assemblyFileName);
            if (File.Exists(assemblyVersionedPath))
            {
                return Assembly.LoadFrom(assemblyVersionedPath);
            }
            else
            {
                var basePath = Path.Combine(toolingBasePath, assemblyFileName);
                if (File.Exists(basePath))
                {
                    return Assembly.LoadFrom(basePath);
                }
            }

            return null;
        }
    }
}
