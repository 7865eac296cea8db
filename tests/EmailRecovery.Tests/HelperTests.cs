/*
 * Checks the menu handlers around recovery: the about box, links opened in a browser or help
 * viewer, activation, the prerequisite report, settings encryption on exit and component
 * registration. Each test builds a window without its constructor and calls a handler by name
 * through reflection, while Answer captures the modal dialogs it raises. Handlers that start
 * external programs are checked through the log files those programs write. Some tests therefore
 * change the process's current directory first, to the base directory or a temporary one.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using static EmailRecovery.Tests.TestSupport;

namespace EmailRecovery.Tests
{
    /// <summary>Help menus, licence, prerequisites and settings, through the windows' handlers.</summary>
    public class HelperTests
    {
        /// <summary>
        /// The launched program appends one line per launch, and the file keeps growing across
        /// tests.
        /// </summary>
        private static readonly string BrowserLog = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IExplore.log");

        /// <summary>Runs the handler and waits for the browser stand-in to record a line holding text.</summary>
        private static void AssertOpens(Action handler, string text)
        {
            // Counting the lines already present lets the check below look only at lines this
            // handler adds.
            int before = File.Exists(BrowserLog) ? File.ReadAllLines(BrowserLog).Length : 0;
            handler();
            // The launch is asynchronous, so this polls until a new line ends with a space
            // followed by the target. Matching only the end ignores whatever the line starts with.
            PumpUntil(() => File.Exists(BrowserLog) && File.ReadAllLines(BrowserLog).Skip(before).Any(l => l.EndsWith(" " + text)));
        }

        [Fact]
        public void AboutShowsNameVersionAndSite()
        {
            EmailRecovery.FrmMain form = NewForm<EmailRecovery.FrmMain>();
            Assert.Equal(new[] { "PrinoVex OST Recovery" + Environment.NewLine + "Version 1.0" + Environment.NewLine + "www.vendor-site.example" },
                Answer(() => Call(form, "aboutUsToolStripMenuItem_Click", null, EventArgs.Empty)));
        }

        [Fact]
        public void WebsiteSupportBuyAndHelpOpenInTheBrowserAndHelpViewer()
        {
            // IExplore.exe lives in the base directory, as the next line shows; making that
            // directory current lets handlers that name programs relatively find it.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            // Pointing this variable at the same program makes opening the help file show up in
            // the same log as the links.
            Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IExplore.exe"));
            PrinoVex.Recovery.OST.FrmMain converter = NewForm<PrinoVex.Recovery.OST.FrmMain>();
            EmailRecovery.FrmMain recovery = NewForm<EmailRecovery.FrmMain>();
            AssertOpens(() => Call(converter, "visitWebsiteToolStripMenuItem_Click", null, EventArgs.Empty), "http://www.product-home.example");
            AssertOpens(() => Call(converter, "buyOnlineToolStripMenuItem_Click", null, EventArgs.Empty), "http://www.product-home.example/buy.html");
            AssertOpens(() => Call(recovery, "contactSupportToolStripMenuItem_Click", null, EventArgs.Empty), "http://support.example/messenger/chat.html");
            AssertOpens(() => Call(recovery, "helpContentsToolStripMenuItem_Click", null, EventArgs.Empty), "Help.chm");
        }

        [Fact]
        public void ActivationIsRefusedAndTheProgramStaysTheDemo()
        {
            EmailRecovery.FrmMain form = NewForm<EmailRecovery.FrmMain>();
            // The key is typed into the activation dialog's text box. The first recorded dialog is
            // that prompt, by its title, and the second is the refusal.
            Assert.Equal(new[] { "Activate PrinoVex OST Recovery", "Activation failed: the licence service did not confirm this key." },
                Answer(() => Call(form, "activateToolStripMenuItem_Click", null, EventArgs.Empty), DialogResult.OK, "ABCD-EFGH-1234"));
            // A refused key must leave the licence state, the window title and the registry value
            // all unchanged.
            Assert.False(PrinoVex.Gadgets.Util.IsFullVersion());
            Assert.Equal("PrinoVex OST Recovery- Demo Version", form.Text);
            using (RegistryKey key = PrinoVex.Gadgets.Util.UserKey())
            {
                Assert.Null(key.GetValue("LicenceKey"));
            }
        }

        [Fact]
        public void ThePrerequisiteReportShowsOnTheFirstStartOnlyAndFromTheMenuAlways()
        {
            EmailRecovery.FrmMain form = NewForm<EmailRecovery.FrmMain>();
            using (RegistryKey key = PrinoVex.Gadgets.Util.UserKey())
            {
                // Removing the flag makes the next check behave as the first start; passing false
                // stops DeleteValue from throwing when the value is already absent.
                key.DeleteValue("PrerequisiteChecked", false);
            }
            // On a first start the report is shown and must list the missing mail client
            // component.
            string report = Answer(() => Call(form, "checkPrerequisite", true)).Single();
            Assert.StartsWith("The following prerequisites are missing:", report);
            Assert.Contains("- Microsoft Outlook", report);
            // The first call stored the flag, so a second start-up check shows no dialog at all.
            Assert.Empty(Answer(() => Call(form, "checkPrerequisite", true)));
            // The menu path ignores the flag and shows exactly the same report text.
            Assert.Equal(new[] { report }, Answer(() => Call(form, "checkPrerequisiteToolStripMenuItem_Click", null, EventArgs.Empty)));
        }

        [Fact]
        public void ExitEncryptsTheSettingsWhichStillReadAfterwards()
        {
            PrinoVex.Recovery.OST.FrmMain form = NewForm<PrinoVex.Recovery.OST.FrmMain>();
            Call(form, "initWelcomeCntrl");
            FormClosingEventArgs closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
            // Answering Yes to the single exit question lets closing go ahead, so Cancel stays
            // false.
            Assert.Single(Answer(() => Call(form, "FrmMain_FormClosing", form, closing), DialogResult.Yes));
            Assert.False(closing.Cancel);
            string config = File.ReadAllText(ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).FilePath);
            // Closing rewrote the configuration with appSettings encrypted by the named provider,
            // so the application name no longer appears as plain text.
            Assert.Contains("<appSettings configProtectionProvider=\"SettingsProtectionProvider\">", config);
            Assert.DoesNotContain("PrinoVex OST Recovery", config);
            // Dropping the cached section forces a reread of the encrypted file, which shows that
            // the value still decrypts.
            ConfigurationManager.RefreshSection("appSettings");
            Assert.Equal("PrinoVex OST Recovery", PrinoVex.UIFramework.Settings.GetSettingValue("AppName"));
        }

        [Fact]
        public void RegisteringThePrerequisitesEndsInAMessage()
        {
            string dir = TempDir();
            // The registration program is copied into a fresh directory that is made current, so
            // this copy runs and writes its log there.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "regsvr32.exe"), Path.Combine(dir, "regsvr32.exe"));
            Environment.CurrentDirectory = dir;
            PrinoVex.Recovery.OST.FrmMain form = NewForm<PrinoVex.Recovery.OST.FrmMain>();
            // Before the DLL exists the program exits with code 3, and the handler reports that
            // code as a failure.
            Assert.Equal(new[] { "Unable to register the Outlook component (exit code 3)." },
                Answer(() => Call(form, "registerPreRequisiteToolStripMenuItem_Click", null, EventArgs.Empty)));
            // This drive-style path is not treated as rooted here, so Combine nests it under dir,
            // giving the program a file to find relative to the current directory.
            Directory.CreateDirectory(Path.Combine(dir, "C:/Program Files/Common Files/Common Apps"));
            File.WriteAllText(Path.Combine(dir, "C:/Program Files/Common Files/Common Apps/Redemption.dll"), "");
            Assert.Equal(new[] { "The Outlook component is registered." },
                Answer(() => Call(form, "registerPreRequisiteToolStripMenuItem_Click", null, EventArgs.Empty)));
            // The log's last line ends with the DLL path in backslash form, which is the argument
            // the handler passed.
            Assert.EndsWith(@" C:\Program Files\Common Files\Common Apps\Redemption.dll", File.ReadAllText(Path.Combine(dir, "regsvr32.log")).TrimEnd());
        }
    }
}
