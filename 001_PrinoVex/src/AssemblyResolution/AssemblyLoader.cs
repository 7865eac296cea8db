using System;
using System.Collections;
using System.Windows.Forms;

namespace AssemblyResolution
{
    internal partial class AssemblyLoader
    {
        private static Hashtable assemblyCache = new Hashtable();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RegisterResolver()
        {
            if (!isRegistered)
            {
                // Set before subscribing so later calls never attach the handler twice and
                // resolution is not duplicated.
                isRegistered = true;
                AppDomain e = AppDomain.CurrentDomain;
                e.AssemblyResolve += ResolveAssembly;
            }
        }

        private static bool isRegistered = false;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string GetSimpleName(string e)
        {
            // Keeps only the text before the first comma, so a full name with version and culture
            // reduces to its bare name; a name without a comma is returned trimmed.
            string m = e.Trim();
            int o = m.IndexOf(',');
            if (o >= 0)
            {
                m = m.Substring(0, o);
            }
            return m;
        }
    }
}
