/*
 * Runs the recovery window's export workers from start to finish and checks the files they write.
 * Export first scans a sample through OstRecoveryTests.Scan. It then points the form's export
 * folder and file fields at a fresh temporary directory, raises the in-progress flag and starts
 * the named BackgroundWorker. Window events are pumped until the worker clears that flag, and the
 * one alert shown is collected. The tests read the output back with MimeKit, MsgReader or plain
 * text; one test instead checks that an unlicensed window refuses both export commands.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using MimeKit;
using Xunit;
using static EmailRecovery.Tests.TestSupport;

namespace EmailRecovery.Tests
{
    /// <summary>OST Recovery's exports of the checked folders, behind the licence check.</summary>
    public class ExportTests
    {
        /// <summary>Runs an export worker of a scanned window to its end; gives the root it wrote.</summary>
        private static string Export(string sample, string worker, out string alert)
        {
            // The scan leaves the form holding a loaded store. Its alert goes into the same out
            // parameter, which the export's alert overwrites below, so callers see only the export
            // outcome.
            EmailRecovery.FrmMain form = OstRecoveryTests.Scan(sample, out alert);
            string dir = TempDir();
            Set(form, "m_StrExportFolderPath", dir);
            Set(form, "m_StrExportFilePath", Path.Combine(dir, "export.pst"));
            // Reset to empty before the run, as Scan does before its own.
            Set(form, "m_strDisplayMsg", "");
            // The wait below ends only when the worker's completion clears this flag, so leaving
            // it false would end the wait at once.
            Set(form, "m_bWorkInProgressFlag", true);
            alert = Answer(() =>
            {
                ((BackgroundWorker)Get(form, worker)).RunWorkerAsync();
                // RunWorkerAsync returns at once. Events must be pumped so the completion runs on
                // this thread and shows its message box for Answer to record.
                PumpUntil(() => !(bool)Get(form, "m_bWorkInProgressFlag"));
            }).Single();
            // The PST worker writes export.pst straight into dir. The EML and MSG workers create
            // exactly one subfolder under it, or Single throws, and that subfolder is the root the
            // tests inspect.
            return worker == "exportThread" ? dir : Directory.GetDirectories(dir).Single();
        }

        [Fact]
        public void TheDemoRefusesToExport()
        {
            EmailRecovery.FrmMain form = NewForm<EmailRecovery.FrmMain>();
            // A fresh form is not licensed, so each menu handler shows the purchase message
            // instead of starting a worker.
            Assert.Equal(new[] { "Please purchase full version to recover OST file." }, Answer(() => Call(form, "exportToolStripMenuItem_Click", null, EventArgs.Empty)));
            Assert.Equal(new[] { "Please purchase full version to recover OST file." }, Answer(() => Call(form, "recoverAsEMLToolStripMenuItem_Click", null, EventArgs.Empty)));
        }

        [Fact]
        public void EmlExportWritesEachMailAsAMimeMessageInItsFolder()
        {
            string alert;
            string root = Export("sample1.ost", "exportThreadAsEML", out alert);
            Assert.Equal("Export completed successfully.", alert);
            // Only the prefix before the underscore is asserted, not the whole folder name.
            Assert.StartsWith("PrinoVex OST Recovery_", Path.GetFileName(root));
            // The Deleted Items folder is created even though this sample has nothing in it.
            Assert.Empty(Directory.GetFileSystemEntries(Path.Combine(root, "Deleted Items")));
            MimeMessage message = MimeMessage.Load(Path.Combine(root, "Sample1", "Recovered Item_1.eml"));
            Assert.Equal("Here is a sample message", message.Subject);
            Assert.Equal("Terry Mahaffey", ((MailboxAddress)message.From.Single()).Name);
            Assert.Equal("Terry Mahaffey", ((MailboxAddress)message.To.Single()).Name);
            // DateTimeOffset equality compares instants, so the header only has to carry this
            // moment, whatever offset it is written with.
            Assert.Equal(new DateTimeOffset(2010, 3, 15, 17, 12, 5, TimeSpan.Zero), message.Date);
            Assert.False(string.IsNullOrWhiteSpace(message.TextBody));
            MimePart attachment = (MimePart)message.Attachments.Single();
            Assert.Equal("leah_thumper.jpg", attachment.FileName);
            // More than 1000 bytes of content shows that the image data was written, not just its
            // name.
            Assert.True(attachment.Content.Stream.Length > 1000);
        }

        [Fact]
        public void MsgExportWritesOutlookMessages()
        {
            string alert;
            string root = Export("sample1.ost", "exportThreadAsMSG", out alert);
            Assert.Equal("Export completed successfully.", alert);
            using (MsgReader.Outlook.Storage.Message msg = new MsgReader.Outlook.Storage.Message(Path.Combine(root, "Sample1", "Recovered Item_1.msg")))
            {
                Assert.Equal("Here is a sample message", msg.Subject);
                Assert.Equal("Terry Mahaffey", msg.Sender.DisplayName);
                Assert.Equal("Terry Mahaffey", msg.Recipients.Single().DisplayName);
                Assert.Equal("leah_thumper.jpg", ((MsgReader.Outlook.Storage.Attachment)msg.Attachments.Single()).FileName);
                Assert.False(string.IsNullOrWhiteSpace(msg.BodyText));
            }
        }

        [Fact]
        public void EmlExportWritesContactsAndDistributionListsAsVCards()
        {
            string alert;
            string contacts = Path.Combine(Export("dist-list.ost", "exportThreadAsEML", out alert), "Contacts");
            Assert.Equal("Export completed successfully.", alert);
            // Sorting by full path puts Recovered Item_1 before Item_2, so cards[0] is the
            // distribution list and cards[1] the contact.
            string[] cards = Directory.GetFiles(contacts).OrderBy(f => f).Select(File.ReadAllText).ToArray();
            Assert.Equal(new[] { "Recovered Item_1.vcf", "Recovered Item_2.vcf" }, Directory.GetFiles(contacts).Select(Path.GetFileName).OrderBy(f => f));
            Assert.Contains("FN:test dist list", cards[0]);
            // Each list member is one line starting with MEMBER, and this sample's list has three.
            Assert.Equal(3, cards[0].Split('\n').Count(l => l.StartsWith("MEMBER")));
            Assert.Contains("FN:contact name 1", cards[1]);
            Assert.Contains("N:1;contact;;;", cards[1]);
            Assert.Contains("EMAIL;TYPE=INTERNET:contact1@rjohnson.id.au", cards[1]);
        }

        [Fact]
        public void PstExportListsTheFoldersAndSavedItemsInTheStandInStore()
        {
            string alert;
            // This export's export.pst is text: a Folder line for each folder, followed by
            // indented Item lines for the items saved in it.
            string listing = File.ReadAllText(Path.Combine(Export("sample1.ost", "exportThread", out alert), "export.pst"));
            Assert.Equal("Export completed successfully.", alert);
            // The item line must come directly after its folder line, with the class and the
            // quoted subject.
            Assert.Contains("Folder: Top of Personal Folders\\Sample1 [olFolderInbox]\n  Item: IPM.Note \"Here is a sample message\"", listing);
            Assert.Contains("Folder: Top of Personal Folders\\Deleted Items [olFolderInbox]", listing);
        }
    }
}
