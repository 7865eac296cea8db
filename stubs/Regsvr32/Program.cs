// Stand-in for Windows' regsvr32.exe, which registers a COM library: there is no COM registry on
// this machine, so nothing is registered and nothing is written into the registry. It takes what
// the program passes (/s "<path of the library>") and opens the library for reading; when that
// works it records the path as a line in regsvr32.log beside it and ends with 0, else it ends
// with 3, regsvr32's code for a library it cannot load.
using System;
using System.IO;

namespace Regsvr32
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string library = args[args.Length - 1];
            try
            {
                using (new FileStream(library, FileMode.Open, FileAccess.Read))
                {
                }
            }
            catch (Exception)
            {
                return 3;
            }
            File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "regsvr32.log"),
                DateTime.Now.ToString("s") + " " + library + Environment.NewLine);
            return 0;
        }
    }
}
