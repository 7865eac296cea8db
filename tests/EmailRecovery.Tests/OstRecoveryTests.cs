/*
 * Tests the recovery window's scan of a mail store, what it shows afterwards, and the reader
 * classes behind it. Scan follows the same path as opening a file: it sets the file path, clears
 * the message and raises the in-progress flag. It then calls recover and pumps events until the
 * background work clears the flag, returning the one alert raised. Select picks a top-level folder
 * in the tree and returns the grid that the selection fills. Other tests cover the checked-node
 * rule, rejection of files that are not stores, the reader's format detection and stop flag, and
 * closing and exiting.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PrinoVex.Recovery.Email;
using Xunit;
using static EmailRecovery.Tests.TestSupport;

namespace EmailRecovery.Tests
{
    /// <summary>OST Recovery: open and scan a store, its folder tree, a folder's items, close, exit.</summary>
    public class OstRecoveryTests
    {
        /// <summary>Scans the sample as File > Open OST does once a file is chosen; gives the alerts shown.</summary>
        internal static EmailRecovery.FrmMain Scan(string sample, out string alert)
        {
            EmailRecovery.FrmMain form = NewForm<EmailRecovery.FrmMain>();
            // Set directly instead of through the open-file dialog.
            Set(form, "m_StrFilePath", Sample(sample));
            Set(form, "m_strDisplayMsg", "");
            // recover starts the work and returns; the pump below waits for this flag to be
            // cleared.
            Set(form, "m_bWorkInProgressFlag", true);
            alert = Answer(() =>
            {
                Call(form, "recover");
                PumpUntil(() => !(bool)Get(form, "m_bWorkInProgressFlag"));
            }).Single();
            return form;
        }

        private static DataGridView Select(EmailRecovery.FrmMain form, string folder)
        {
            TreeView tree = (TreeView)Get(form, "folderTree");
            // Only the first root's direct children are searched. Setting SelectedNode fills the
            // grid read next with that folder's items.
            tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == folder);
            return (DataGridView)Get(form, "contentGrid");
        }

        [Fact]
        public void ScanShowsTheStoresFoldersAndAFolderListsItsMail()
        {
            string alert;
            EmailRecovery.FrmMain form = Scan("sample1.ost", out alert);
            Assert.Equal("Recovery completed successfully.", alert);
            TreeNode root = ((TreeView)Get(form, "folderTree")).Nodes.Cast<TreeNode>().Single();
            Assert.Equal("Top of Outlook data file", root.Text);
            // The root must have exactly these two children, in this order.
            Assert.Equal(new[] { "Deleted Items", "Sample1" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
            // A successful scan enables the PST export menu.
            Assert.True(((ToolStripItem)Get(form, "Menu_ExportPST")).Enabled);

            DataGridViewRow row = Select(form, "Sample1").Rows.Cast<DataGridViewRow>().Single();
            Assert.Equal(new object[] { "IPM.Note", "Terry Mahaffey", "Here is a sample message" }, row.Cells.Cast<DataGridViewCell>().Take(3).Select(c => c.Value));
            // Size is shown as text in kilobytes with a Kb suffix.
            Assert.Equal("104 Kb", row.Cells["Size"].Value);
        }

        [Fact]
        public void ContactsAndCalendarFoldersListTheirItemsWithTheirOwnColumns()
        {
            string alert;
            EmailRecovery.FrmMain form = Scan("dist-list.ost", out alert);
            TreeNode root = ((TreeView)Get(form, "folderTree")).Nodes[0];
            // This store's root name differs from sample1's, so the tests do not assume a single
            // root name.
            Assert.Equal("Top of Personal Folders", root.Text);
            Assert.Contains("Inbox", root.Nodes.Cast<TreeNode>().Select(n => n.Text));

            DataGridView grid = Select(form, "Contacts");
            // Contact folders get their own Msg and FullName columns; the list row comes before
            // the contact row.
            Assert.Equal(new[] { "IPM.DistList", "IPM.Contact" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Msg"].Value).ToArray());
            Assert.Equal(new[] { "test dist list", "contact name 1" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["FullName"].Value).ToArray());

            grid = Select(form, "Calendar");
            DataGridViewRow appointment = grid.Rows.Cast<DataGridViewRow>().Single();
            Assert.Equal("Test appointment", appointment.Cells["Subject"].Value);
            // The stored start is 15:00 UTC and the grid shows it in local time with default
            // formatting. Building the expectation the same way lets the test pass in any time
            // zone.
            Assert.Equal(new DateTime(2016, 8, 2, 15, 0, 0, DateTimeKind.Utc).ToLocalTime().ToString(), appointment.Cells["Start"].Value);
            Assert.Equal(new DateTime(2016, 8, 2, 15, 30, 0, DateTimeKind.Utc).ToLocalTime().ToString(), appointment.Cells["End"].Value);
            // The recurrence text is compared as written, and its times do not match the UTC start
            // above.
            Assert.Equal("every Tuesday from 8:00 AM to 8:30 AM", appointment.Cells["RecurrencePattern"].Value);
        }

        [Fact]
        public void ACheckedFolderIsASelectionWhetherOrNotItsSubfoldersAreChecked()
        {
            TreeNode root = new TreeNode("Top of Personal Folders");
            TreeNode inbox = root.Nodes.Add("Inbox");
            inbox.Nodes.Add("Projects");
            inbox.Checked = true;
            // checkAnySelectedNode is static, so it is called through the type. A checked inbox
            // counts as a selection even though its child is unchecked.
            Assert.True((bool)Call(typeof(EmailRecovery.FrmMain), "checkAnySelectedNode", root));
            inbox.Checked = false;
            // With no node checked below the root the result is false; the root's own check state
            // is never set in this test.
            Assert.False((bool)Call(typeof(EmailRecovery.FrmMain), "checkAnySelectedNode", root));
        }

        [Fact]
        public void AFileThatIsNotAMailStoreIsRefusedWithItsReason()
        {
            string path = Path.Combine(TempDir(), "notes.ost");
            // Plain text is not a mail store, so recover fails and its alert gives the reason.
            File.WriteAllText(path, "not a mail store");
            EmailRecovery.FrmMain form = NewForm<EmailRecovery.FrmMain>();
            Set(form, "m_StrFilePath", path);
            Set(form, "m_strDisplayMsg", "");
            Set(form, "m_bWorkInProgressFlag", true);
            string alert = Answer(() =>
            {
                Call(form, "recover");
                PumpUntil(() => !(bool)Get(form, "m_bWorkInProgressFlag"));
            }).Single();
            // The alert is "Failed to Recover : " followed by the reader's error, which names the
            // full path.
            Assert.Equal("Failed to Recover : The file " + path + " is not a PST or OST mail store.", alert);
        }

        [Fact]
        public void ReaderTellsStoreKindsAndRefusesMissingFilesAndStoppedScans()
        {
            PSTReaderManager reader;
            // CheckFileFormat detects the store kind and returns the matching reader: the 32-bit
            // reader for sample2, and a different one for sample1.
            Assert.True(PSTReaderManager.CheckFileFormat(Sample("sample2.ost"), out reader));
            Assert.IsType<PSTReader32Bit>(reader);
            Assert.True(reader.Open(Sample("sample2.ost"), false, true));
            Folder holder, top;
            // Looking up by this string id returns the holder folder, whose numeric FolderID is
            // checked next.
            Assert.True(reader.GetFolderObject(out holder, "8354"));
            Assert.Equal(290, holder.FolderID);
            top = holder.SubFolders.Single(f => f.FolderID == 32802 && f.ParentID == 290);
            Assert.Equal("IPMRoot\\Top of Outlook data file", top.AbsolutePath);
            Assert.Contains(top.SubFolders, f => f.Name == "Sample2" && f.TotalRecoverableEmails == 1);
            // An index equal to the subfolder count is one past the end, so GetFolder returns
            // false.
            Assert.False(holder.GetFolder(holder.TotalRecoverableSubfolders, out top));
            reader.Close();

            Assert.True(PSTReaderManager.CheckFileFormat(Sample("sample1.ost"), out reader));
            Assert.IsNotType<PSTReader32Bit>(reader);
            // Setting Stop before Open makes Open return false, and the flag stays set afterwards.
            reader.Stop = true;
            Assert.False(reader.Open(Sample("sample1.ost"), false, true));
            Assert.True(reader.Stop);
            reader.Close();

            // A missing path gives false and a null reader, and the error naming the path is kept
            // in a static field.
            Assert.False(PSTReaderManager.CheckFileFormat("/no/such/file.ost", out reader));
            Assert.Null(reader);
            Assert.Equal("The file /no/such/file.ost does not exist.", PSTReaderManager.m_RecoveryError);
        }

        [Fact]
        public void CloseEmptiesTheTreeAndExitAsksFirst()
        {
            string alert;
            EmailRecovery.FrmMain form = Scan("sample1.ost", out alert);
            // Close resets the tree to a single empty root with the default name.
            form.closeToolStripMenuItem_Click(form.closeToolStripMenuItem, EventArgs.Empty);
            TreeNode root = ((TreeView)Get(form, "folderTree")).Nodes.Cast<TreeNode>().Single();
            Assert.Equal("Top of Personal Folders", root.Text);
            Assert.Empty(root.Nodes);

            FormClosingEventArgs closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
            // Answering No to the exit question sets Cancel, so the window stays open.
            Assert.Equal(new[] { "Are you sure, you want to exit ?" }, Answer(() => Call(form, "FrmMain_FormClosing", form, closing), DialogResult.No));
            Assert.True(closing.Cancel);
        }
    }
}
