/*
 * Lets the program find assemblies the runtime cannot locate by loading them from
 * Assembly\Default\ under its base directory. RegisterResolver hooks ResolveAssembly to
 * AssemblyResolve; each failed lookup is reduced to its simple name by GetSimpleName and served
 * from a shared cache, read from disk on first use.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace AssemblyResolution
{
    internal partial class AssemblyLoader
    {
        /// <summary>
        /// Keyed by simple name, so requests for different versions of one name get the same loaded
        /// assembly.
        /// </summary>
        private static Hashtable assemblyCache = new Hashtable();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RegisterResolver()
        {
            // Without this flag, a second call would attach the handler again.
            if (!isRegistered)
            {
                isRegistered = true;
                AppDomain.CurrentDomain.AssemblyResolve += ResolveAssembly;
            }
        }

        private static bool isRegistered = false;

        /// <summary>
        /// Gives the cached assembly for the requested simple name, else loads &lt;name&gt;.dll from
        /// the program folder's Assembly\Default\ and caches it; null when there is none.
        /// </summary>
        private static System.Reflection.Assembly ResolveAssembly(object sender, ResolveEventArgs args)
        {
            string name = GetSimpleName(args.Name);
            // Locking makes check, load and store one step, so two threads asking for one name
            // load it once.
            lock (assemblyCache)
            {
                System.Reflection.Assembly assembly = (System.Reflection.Assembly)assemblyCache[name];
                if (assembly == null)
                {
                    string path = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Assembly", "Default", name + ".dll");
                    if (!System.IO.File.Exists(path))
                    {
                        // A missing file is not cached, so a later request checks disk again.
                        return null;
                    }
                    assembly = System.Reflection.Assembly.LoadFrom(path);
                    assemblyCache[name] = assembly;
                }
                return assembly;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string GetSimpleName(string assemblyName)
        {
            string name = assemblyName.Trim();
            int comma = name.IndexOf(',');
            if (comma >= 0)
            {
                name = name.Substring(0, comma);
            }
            return name;
        }
    }
}
