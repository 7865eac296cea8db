/*
 * Shared dialog and setup helpers for the app's windows, plus the enum and flag class that steer
 * them. Per-user state lives under one HKCU key built from the CompanyName and AppName settings;
 * CheckPrerequisite, RegKeyToLoadDLL, IsFullVersion and ActivateProduct open it through UserKey
 * and dispose it at once. Licensing goes through LicenceService.LicenceServer.Confirm in two
 * places. ActivateProduct asks for a key in a small modal dialog and saves it only once it is
 * confirmed, and IsFullVersion confirms the saved key again on each call. The setup helpers
 * swallow their exceptions, while the prerequisite and registration helpers report their results
 * in message boxes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using PrinoVex.UIFramework;

namespace PrinoVex.Gadgets
{
    /// <summary>
    /// Picks the buttons and icon in ShowAlert: OK alone with an information icon, or Yes and No
    /// with a question icon.
    /// </summary>
    public enum Choice
    {
        OK,
        YESNO
    }

    /// <summary>
    /// What CheckPrerequisite is asked to check.
    /// </summary>
    public class Requisite
    {
        /// <summary>
        /// Each property set to true adds one check to CheckPrerequisite, and false skips that
        /// check.
        /// </summary>
        public bool AccessToFileSystem { get; set; }
        public bool Redemption { get; set; }
        public bool Outlook { get; set; }
        public bool OutlookConfigured { get; set; }
    }

    /// <summary>
    /// Message boxes, prerequisites, registration and the licence for both windows.
    /// </summary>
    public static class Util
    {
        /// <summary>Per-user key of the product: saved licence key, prerequisite flag, paths.</summary>
        internal static RegistryKey UserKey()
        {
            // CreateSubKey opens the key or creates it, so the first call for a user makes it. The
            // caller owns the returned key and must dispose it.
            return Registry.CurrentUser.CreateSubKey(@"Software\" + Settings.GetSettingValue("CompanyName") + @"\" + Settings.GetSettingValue("AppName"));
        }

        public static DialogResult ShowAlert(string title, string text)
        {
            return ShowAlert(title, text, Choice.OK);
        }

        public static DialogResult ShowAlert(string title, string text, Choice choice)
        {
            // MessageBox.Show takes the text before the caption, hence the swapped order. A YESNO
            // caller should compare the result with DialogResult.Yes.
            return MessageBox.Show(text, title, choice == Choice.YESNO ? MessageBoxButtons.YesNo : MessageBoxButtons.OK,
                choice == Choice.YESNO ? MessageBoxIcon.Question : MessageBoxIcon.Information);
        }

        public static void ShowAboutUs(string name, string version, string site)
        {
            // Puts the name, "Version " plus the version, and the site on three lines, with only
            // an OK button.
            ShowAlert("About " + name, name + Environment.NewLine + "Version " + version + Environment.NewLine + site);
        }

        /// <summary>
        /// Says which of the asked prerequisites are missing. The startup check (checkOnce) says
        /// it only the first time for this user; the menu's check always does.
        /// </summary>
        public static void CheckPrerequisite(Requisite requisite, bool checkOnce)
        {
            using (RegistryKey key = UserKey())
            {
                // Any stored value counts, whatever it holds. Without checkOnce the check always
                // runs.
                if (checkOnce && key.GetValue("PrerequisiteChecked") != null)
                {
                    return;
                }
            }
            List<string> missing = new List<string>();
            if (requisite.AccessToFileSystem && !CanWriteProgramFolder())
            {
                missing.Add("write access to the program folder");
            }
            // Redemption and Outlook count as present when their COM class is registered under
            // HKEY_CLASSES_ROOT; only the key's existence is tested.
            if (requisite.Redemption && Registry.ClassesRoot.OpenSubKey("Redemption.RDOSession") == null)
            {
                missing.Add("the Outlook Redemption library");
            }
            if (requisite.Outlook && Registry.ClassesRoot.OpenSubKey("Outlook.Application") == null)
            {
                missing.Add("Microsoft Outlook");
            }
            // A profile is assumed when this messaging-profiles key exists for the user, and its
            // contents aren't examined.
            if (requisite.OutlookConfigured && Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows NT\CurrentVersion\Windows Messaging Subsystem\Profiles") == null)
            {
                missing.Add("an Outlook profile");
            }
            // Two missing items give the header line, then "- Microsoft Outlook" and "- an Outlook
            // profile" on lines of their own. With none missing, the all-clear text is shown.
            ShowAlert(Settings.GetSettingValue("AppName"), missing.Count == 0 ? "All prerequisites are installed."
                : "The following prerequisites are missing:" + Environment.NewLine + "- " + string.Join(Environment.NewLine + "- ", missing));
            // The flag is written after every run, menu checks included, so later startup checks
            // stay silent.
            using (RegistryKey key = UserKey())
            {
                key.SetValue("PrerequisiteChecked", 1);
            }
        }

        private static bool CanWriteProgramFolder()
        {
            try
            {
                // A random file name keeps the probe from overwriting an existing file in the
                // program folder.
                string probe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.GetRandomFileName());
                File.WriteAllText(probe, "");
                File.Delete(probe);
                return true;
            }
            catch (Exception)
            {
                // Any failure, whether writing or deleting the probe, counts as no write access.
                return false;
            }
        }

        /// <summary>
        /// Registers the Redemption.dll that Register Pre Requisite copied into the shared folder;
        /// says whether that worked.
        /// </summary>
        public static bool RegisterOutlookComponent(string company, string app)
        {
            // Redemption.dll is looked for under Common Files\Common Apps of the 32-bit Program
            // Files folder when that folder exists, and of Program Files otherwise.
            string programFiles = Directory.Exists(@"C:\Program Files (x86)") ? @"C:\Program Files (x86)" : @"C:\Program Files";
            try
            {
                // /s keeps regsvr32 from showing its own dialogs, so only the messages here reach
                // the user. WaitForExit blocks until it finishes.
                Process regsvr = Process.Start("regsvr32.exe", "/s \"" + programFiles + @"\Common Files\Common Apps\Redemption.dll" + "\"");
                regsvr.WaitForExit();
                // regsvr32 exits with 0 on success, and any other code is shown in the failure
                // message.
                if (regsvr.ExitCode == 0)
                {
                    ShowAlert(app, "The Outlook component is registered.");
                    return true;
                }
                ShowAlert(app, "Unable to register the Outlook component (exit code " + regsvr.ExitCode + ").");
            }
            catch (Exception ex)
            {
                // Covers regsvr32 failing to start, among other exceptions, after which the method
                // returns false.
                ShowAlert(app, "Unable to register the Outlook component: " + ex.Message);
            }
            return false;
        }

        /// <summary>Records where the program and its interop assemblies are; never throws.</summary>
        public static void RegKeyToLoadDLL()
        {
            try
            {
                using (RegistryKey key = UserKey())
                {
                    // Overwrites any earlier value each time it runs.
                    key.SetValue("InstallPath", AppDomain.CurrentDomain.BaseDirectory);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>Makes the folder the interop assemblies load from; never throws.</summary>
        public static void PrepareDLLFile()
        {
            try
            {
                // CreateDirectory also makes missing parent folders and does nothing when the
                // folder exists, so repeated calls succeed.
                Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Assembly", "Default"));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>True only when the licence service confirms the key a successful activation saved.</summary>
        public static bool IsFullVersion()
        {
            try
            {
                using (RegistryKey key = UserKey())
                {
                    string licenceKey = key.GetValue("LicenceKey") as string;
                    // An empty or missing key returns false without contacting the service. The
                    // value is read as a string, so a value of another type also counts as
                    // missing.
                    return !string.IsNullOrEmpty(licenceKey) && LicenceService.LicenceServer.Confirm(Settings.GetSettingValue("AppName"), licenceKey);
                }
            }
            catch (Exception)
            {
                // A registry or service error makes this report false instead of throwing.
                return false;
            }
        }

        /// <summary>
        /// Asks for a key and asks the licence service; the key is saved only when the service
        /// confirms it.
        /// </summary>
        public static void ActivateProduct(string app)
        {
            string licenceKey = AskForKey(app);
            // Cancel gives null and an empty or all-space entry gives an empty string. Both end
            // here without any message.
            if (string.IsNullOrEmpty(licenceKey))
            {
                return;
            }
            if (LicenceService.LicenceServer.Confirm(app, licenceKey))
            {
                using (RegistryKey key = UserKey())
                {
                    // Saved only after confirmation, and this stored key is what IsFullVersion
                    // checks again later.
                    key.SetValue("LicenceKey", licenceKey);
                }
                ShowAlert(app, "Thank you, " + app + " is activated.");
            }
            else
            {
                ShowAlert(app, "Activation failed: the licence service did not confirm this key.");
            }
        }

        private static string AskForKey(string app)
        {
            using (Form form = new Form())
            {
                // Fixed pixel layout inside a 324 by 100 client area.
                TextBox keyBox = new TextBox { Left = 12, Top = 32, Width = 300 };
                Button ok = new Button { Text = "OK", Left = 156, Top = 64, DialogResult = DialogResult.OK };
                Button cancel = new Button { Text = "Cancel", Left = 237, Top = 64, DialogResult = DialogResult.Cancel };
                form.Text = "Activate " + app;
                form.ClientSize = new System.Drawing.Size(324, 100);
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.Controls.AddRange(new Control[] { new Label { Text = "Licence key:", Left = 12, Top = 12, Width = 300 }, keyBox, ok, cancel });
                // Enter presses OK and Esc presses Cancel. Closing the window also gives a result
                // other than OK.
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                // The text is read before the using block disposes the form, and surrounding
                // spaces are trimmed.
                return form.ShowDialog() == DialogResult.OK ? keyBox.Text.Trim() : null;
            }
        }
    }
}
