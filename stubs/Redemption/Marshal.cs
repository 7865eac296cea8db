// Part of the Redemption stand-in. Under Mono, System.Runtime.InteropServices.Marshal.ReleaseComObject
// throws for any object that is not a COM object, and the program releases every Redemption item
// in a finally block. Code in namespace EmailRecovery finds this class before the framework's:
// it releases a real COM object through the framework and does nothing for a stand-in's.
namespace EmailRecovery
{
    public static class Marshal
    {
        public static int ReleaseComObject(object o)
        {
            return System.Runtime.InteropServices.Marshal.IsComObject(o) ? System.Runtime.InteropServices.Marshal.ReleaseComObject(o) : 0;
        }
    }
}
