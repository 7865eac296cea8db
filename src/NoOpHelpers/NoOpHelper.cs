/*
 * Provides DoNothing, a static method with an empty body; NoInlining keeps each call a real call.
 */
using System.Security.Cryptography;
using System.Windows.Forms;

namespace NoOpHelpers
{
    internal class NoOpHelper
    {
        private static bool initialized;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DoNothing()
        {
        }
    }
}
