// Stand-in for Internet Explorer (IExplore.exe) and for the help viewer that Mono's Help.ShowHelp
// runs (MONO_HELP_VIEWER): no browser is on this machine. It opens nothing; it records each
// address or file it is asked to open as a line in IExplore.log beside it.
using System;
using System.IO;

namespace IExplore
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IExplore.log"),
                DateTime.Now.ToString("s") + " " + string.Join(" ", args) + Environment.NewLine);
            return 0;
        }
    }
}
