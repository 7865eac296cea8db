/*
 * Entry point that picks one of two main windows from the first command-line argument and runs it
 * on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace EmailRecovery
{
    static class Program
    {
        /// <summary>
        /// Starts OST Recovery, or with /nsf the OST to NSF Converter.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Registered before any form is built, so it is already in place when their types
            // first load.
            AssemblyResolution.AssemblyLoader.RegisterResolver();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Matches /nsf in any letter case. No arguments, or any other first argument, runs
            // EmailRecovery's own FrmMain.
            if (args.Length > 0 && args[0].Equals("/nsf", StringComparison.OrdinalIgnoreCase))
            {
                Application.Run(new PrinoVex.Recovery.OST.FrmMain());
            }
            else
            {
                Application.Run(new FrmMain());
            }
        }
    }
}
