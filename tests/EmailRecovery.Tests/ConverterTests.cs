/*
 * Tests that drive the converter window FrmMain the way a user would, reaching its private fields
 * and methods by name through the TestSupport helpers. Open starts a scan and pumps the message
 * loop until the main control reports a final status. RecoverAs runs a save and waits for the
 * window to close the file afterwards. Answer supplies a reply for the dialogs the window shows,
 * and the tests compare its result with the expected dialog texts. Each test makes its own form,
 * so no window state is carried from one test to the next.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using MimeKit;
using PrinoVex.Recovery.OST;
using Xunit;
using static EmailRecovery.Tests.TestSupport;

namespace EmailRecovery.Tests
{
    /// <summary>The OST to NSF Converter: open and preview, recent files, save as, close.</summary>
    public class ConverterTests
    {
        /// <summary>Opens the sample as the window does once a file is chosen; records the control's statuses.</summary>
        internal static PrinoVex.Recovery.OST.FrmMain Open(string sample, List<StatusEventArgs> statuses)
        {
            PrinoVex.Recovery.OST.FrmMain form = NewForm<PrinoVex.Recovery.OST.FrmMain>();
            Call(form, "initWelcomeCntrl");
            // A path starting with "/" is used as it is, as the broken-file test does with its
            // temporary file. Any other name is resolved through Sample.
            Set(form, "m_StrFilePath", sample.StartsWith("/") ? sample : Sample(sample));
            Call(form, "initUserControl");
            // Statuses are collected only after initUserControl has started the scan, so the test
            // waits for either of the two final percentages: 100 on success, 0 on failure.
            Control(form).Status += (s, e) => statuses.Add(e);
            PumpUntil(() => statuses.Any(s => s.StatusPercent == 100 || s.StatusPercent == 0));
            return form;
        }

        internal static MainControl Control(PrinoVex.Recovery.OST.FrmMain form)
        {
            return (MainControl)Get(form, "m_objMainCntrl");
        }

        /// <summary>Saves the checked folders; the window then asks to close the file, answered Yes.</summary>
        internal static List<string> RecoverAs(PrinoVex.Recovery.OST.FrmMain form, int option, string target)
        {
            return Answer(() =>
            {
                Control(form).RecoverAs(option, target);
                // The main control field becomes null only once the Yes answer has closed the
                // file, so waiting for null also waits for the save to finish.
                PumpUntil(() => Get(form, "m_objMainCntrl") == null);
            }, DialogResult.Yes);
        }

        internal static TreeNode Folder(MainControl control, string name)
        {
            // Looks only among the root node's direct children. Single throws when no folder, or
            // more than one, has the name.
            return control.folderTree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == name);
        }

        [Fact]
        public void OpeningAFileScansItWithProgressAndPreviewsAFoldersItems()
        {
            List<StatusEventArgs> statuses = new List<StatusEventArgs>();
            PrinoVex.Recovery.OST.FrmMain form = Open("dist-list.ost", statuses);
            // An intermediate percentage shows that progress was reported during the scan, not
            // only at its end.
            Assert.Contains(statuses, s => s.StatusPercent > 0 && s.StatusPercent < 100);
            Assert.Equal("Recovery completed successfully.", statuses.Last().StrStatus);
            Assert.Equal(100, statuses.Last().StatusPercent);
            // After a file opens the panel holds two controls; after it closes, the save test
            // expects only the WelCome control.
            Assert.Equal(2, ((Panel)Get(form, "panelForUsrControl")).Controls.Count);

            MainControl control = Control(form);
            Assert.Equal("Top of Personal Folders", control.folderTree.Nodes[0].Text);
            control.folderTree.SelectedNode = Folder(control, "Contacts");
            DataGridView grid = (DataGridView)Get(control, "contentGrid");
            // The rows must appear in this order, distribution list first.
            Assert.Equal(new[] { "test dist list", "contact name 1" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Subject"].Value).ToArray());
        }

        [Fact]
        public void AFileThatIsNotAStoreEndsTheScanWithItsReason()
        {
            string path = Path.Combine(TempDir(), "broken.ost");
            // A file of 4096 zero bytes. The scan must reject it and report the path in its
            // reason.
            File.WriteAllBytes(path, new byte[4096]);
            List<StatusEventArgs> statuses = new List<StatusEventArgs>();
            Open(path, statuses);
            Assert.Equal(0, statuses.Last().StatusPercent);
            Assert.Equal("Failed to Recover : The file " + path + " is not a PST or OST mail store.", statuses.Last().StrStatus);
        }

        [Fact]
        public void SaveAsEmlWritesTheCheckedFoldersAndClosesTheFile()
        {
            List<StatusEventArgs> statuses = new List<StatusEventArgs>();
            PrinoVex.Recovery.OST.FrmMain form = Open("dist-list.ost", statuses);
            string target = TempDir();
            // Option 2 saves as EML and option 3 (below) as MSG. The only dialog shown is the
            // close prompt that RecoverAs answers.
            Assert.Equal(new[] { "Are you sure you would like to close currently scanned file? Click Yes to close or No to continue." }, RecoverAs(form, 2, target));
            Assert.Equal("Export completed successfully.", statuses.Last().StrStatus);
            Assert.IsType<WelCome>(((Panel)Get(form, "panelForUsrControl")).Controls.Cast<Control>().Single());
            Assert.False(((ToolStripItem)Get(form, "Menu_ExportAsEML")).Enabled);

            // The export writes a single folder into the target, named with the product prefix.
            // Under it are the store's folders, where a contact is written as .vcf and an
            // appointment as .eml.
            string root = Directory.GetDirectories(target).Single();
            Assert.StartsWith("PrinoVex OST Recovery_", Path.GetFileName(root));
            Assert.Contains("FN:contact name 1", File.ReadAllText(Path.Combine(root, "Contacts", "Recovered Item_2.vcf")));
            Assert.Equal("Test appointment", MimeMessage.Load(Path.Combine(root, "Calendar", "Recovered Item_1.eml")).Subject);
        }

        [Fact]
        public void SaveAsMsgWritesOutlookMessages()
        {
            List<StatusEventArgs> statuses = new List<StatusEventArgs>();
            PrinoVex.Recovery.OST.FrmMain form = Open("sample1.ost", statuses);
            string target = TempDir();
            RecoverAs(form, 3, target);
            Assert.Equal("Export completed successfully.", statuses.Last().StrStatus);
            string file = Path.Combine(Directory.GetDirectories(target).Single(), "Sample1", "Recovered Item_1.msg");
            using (MsgReader.Outlook.Storage.Message msg = new MsgReader.Outlook.Storage.Message(file))
            {
                Assert.Equal("Here is a sample message", msg.Subject);
                Assert.Equal("leah_thumper.jpg", ((MsgReader.Outlook.Storage.Attachment)msg.Attachments.Single()).FileName);
            }
        }

        [Fact]
        public void ClosingTheFileDuringAnExportCancelsIt()
        {
            List<StatusEventArgs> statuses = new List<StatusEventArgs>();
            PrinoVex.Recovery.OST.FrmMain form = Open("dist-list.ost", statuses);
            // Holding the reader's lock stalls the export, so the close below lands while the
            // export is still running.
            object readerLock = Get(PrinoVex.Recovery.OST.FrmMain.pstReaderGenericObj, "m_Lock");
            Monitor.Enter(readerLock);
            try
            {
                Control(form).RecoverAs(2, TempDir());
                Answer(() => form.closeToolStripMenuItem_Click(new ToolStripMenuItem("&Close"), EventArgs.Empty), DialogResult.Yes);
                Assert.Null(Get(form, "m_objMainCntrl"));
            }
            finally
            {
                // Releasing the lock in finally lets the export thread go on and notice the close,
                // even if an assertion failed.
                Monitor.Exit(readerLock);
            }
            // An aborted export still ends at 100 percent; only its text tells it apart from a
            // completed one.
            PumpUntil(() => statuses.Last().StatusPercent == 100);
            Assert.Equal("Export aborted by user.", statuses.Last().StrStatus);
        }

        [Fact]
        public void RecentFilesKeepTheLastFilesFirstAndReopenFromTheMenu()
        {
            PrinoVex.Recovery.OST.FrmMain form = NewForm<PrinoVex.Recovery.OST.FrmMain>();
            using (RegistryKey key = PrinoVex.Gadgets.Util.UserKey())
            {
                // Clears earlier runs' entries so that only the files added below count. Passing
                // false keeps the call from throwing when the key is absent.
                key.DeleteSubKeyTree("RecentFiles", false);
            }
            ToolStripMenuItem menu = new ToolStripMenuItem();
            RecentFiles.MethodToCall none = (s, e) => { };
            // Seven adds trace the rules: after a to e the list is e,d,c,b,a. Adding dist-list
            // drops the oldest, giving dist-list,e,d,c,b. Adding c again moves it to the front
            // rather than duplicating it, giving c,dist-list,e,d,b: at most five files, newest
            // first.
            foreach (string name in new[] { "a.ost", "b.ost", "c.ost", "d.ost", "e.ost", "dist-list.ost", "c.ost" })
            {
                RecentFiles.Add(ref menu, Sample(name), none);
            }
            Assert.Equal(new[] { "c.ost", "dist-list.ost", "e.ost", "d.ost", "b.ost" }, menu.DropDownItems.Cast<ToolStripItem>().Select(i => Path.GetFileName(i.Text)).ToArray());

            Call(form, "initWelcomeCntrl");
            ToolStripMenuItem recent = (ToolStripMenuItem)Get(form, "toolStripMenuItemRecentFiles");
            // Init wires each menu entry to m_method, so it is pointed at the window's own click
            // handler before Init runs.
            Set(form, "m_method", new RecentFiles.MethodToCall((s, e) => Call(form, "RecentFiles_Click", s, e)));
            RecentFiles.Init(recent, (RecentFiles.MethodToCall)Get(form, "m_method"));
            // An entry's Tag holds the full path, while its text ends with the file name.
            Assert.Equal(Sample("c.ost"), recent.DropDownItems[0].Tag);
            // Clicking the second entry reopens that file and moves it to the top of the list.
            recent.DropDownItems[1].PerformClick();
            Assert.Equal(Sample("dist-list.ost"), recent.DropDownItems[0].Tag);
            List<StatusEventArgs> statuses = new List<StatusEventArgs>();
            Control(form).Status += (s, e) => statuses.Add(e);
            // The click opened the file through the same main control, so the test waits for that
            // scan to finish.
            PumpUntil(() => statuses.Any(s => s.StatusPercent == 100));
            Assert.Equal("Top of Personal Folders", Control(form).folderTree.Nodes[0].Text);
        }

        [Fact]
        public void TheDemoShowsItsNoticeAndAnswersSaveAsWithTheDemoMessage()
        {
            PrinoVex.Recovery.OST.FrmMain form = NewForm<PrinoVex.Recovery.OST.FrmMain>();
            Assert.Equal(new[] { "This is demo version of PrinoVex OST Recovery. It allows you to preview the emails." }, Answer(() => Call(form, "showDemoMessage")));
            // In the demo, Save as shows this message in place of saving.
            Assert.Equal(new[] { "You are currently using the demo version of the product. Please upgrade to full version by clicking the Buy button from menu." },
                Answer(() => Call(form, "saveAsEMLToolStripMenuItem_Click", null, EventArgs.Empty)));
        }

        [Fact]
        public void TheWelcomePagesOpenLinkAsksForAFile()
        {
            PrinoVex.Recovery.OST.FrmMain form = NewForm<PrinoVex.Recovery.OST.FrmMain>();
            Call(form, "initWelcomeCntrl");
            LinkLabel open = ((WelCome)Get(form, "m_objWelcomeCntrl")).Controls.OfType<LinkLabel>().First();
            // The Cancel answer closes the file dialog, so no file is opened.
            Assert.Equal(new[] { "Open File" }, Answer(() => Call(open, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(open.Links[0])), DialogResult.Cancel));
        }
    }
}
