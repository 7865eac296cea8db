/*
 * Keeps up to five recently opened paths as values File0 to File4 of a RecentFiles subkey under
 * Util.UserKey(), newest first, and mirrors them in a dropdown menu. Init fills the menu from the
 * stored list. Add puts a path on top, rewrites all five values and refills the menu. Each menu
 * item carries its path in Tag and calls the given handler on click.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using PrinoVex.Gadgets;

namespace PrinoVex.Recovery.OST
{
    /// <summary>
    /// The Recent Files menu: the last opened files, kept per user from one start to the next.
    /// </summary>
    public static class RecentFiles
    {
        public delegate void MethodToCall(object sender, EventArgs e);

        private const int MaxFiles = 5;

        public static void Init(ToolStripMenuItem menu, MethodToCall method)
        {
            Fill(menu, Load(), method);
        }

        /// <summary>Puts the path first, keeps the list short, saves it and rebuilds the menu.</summary>
        public static void Add(ref ToolStripMenuItem menu, string path, MethodToCall method)
        {
            if (string.IsNullOrEmpty(path))
            {
                return;
            }
            List<string> files = Load();
            // Drops any earlier copy regardless of case, so reopening C:\a.ost as c:\A.OST moves
            // it to the top instead of listing it twice.
            files.RemoveAll(f => string.Equals(f, path, StringComparison.OrdinalIgnoreCase));
            files.Insert(0, path);
            files = files.Take(MaxFiles).ToList();
            using (RegistryKey key = Util.UserKey().CreateSubKey("RecentFiles"))
            {
                for (int i = 0; i < MaxFiles; i++)
                {
                    // Slots past the end of the list get empty strings, which Load skips.
                    key.SetValue("File" + i, i < files.Count ? files[i] : "");
                }
            }
            Fill(menu, files, method);
        }

        private static List<string> Load()
        {
            using (RegistryKey key = Util.UserKey().CreateSubKey("RecentFiles"))
            {
                return Enumerable.Range(0, MaxFiles).Select(i => key.GetValue("File" + i) as string).Where(f => !string.IsNullOrEmpty(f)).ToList();
            }
        }

        private static void Fill(ToolStripMenuItem menu, List<string> files, MethodToCall method)
        {
            // Clearing first stops items from piling up on each Add.
            menu.DropDownItems.Clear();
            foreach (string file in files)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(file) { Tag = file };
                item.Click += new EventHandler(method);
                menu.DropDownItems.Add(item);
            }
        }
    }
}
