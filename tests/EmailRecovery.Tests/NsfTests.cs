/*
 * Checks conversion to NSF through the text the writer produces. In that text each record starts
 * with a line beginning "Document " and holds indented "Field: value" lines. SaveFolderAsNsf opens
 * a sample in the converter window, unchecks the root, checks one folder, runs recovery type 1 to
 * a fresh file and splits the file into records. Write skips the window: it hands a new
 * FieldMapper and a file path to a lambda that calls the migrate methods directly. The tests cover
 * appointments, contacts and groups, plain, RTF and HTML bodies, attachments, folder filing, tasks
 * and a destination that cannot be created.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using PrinoVex.Recovery.Email;
using PrinoVex.Recovery.OST;
using Xunit;
using static EmailRecovery.Tests.TestSupport;

namespace EmailRecovery.Tests
{
    /// <summary>Save as NSF: FieldMapper and NsfWriter as MainControl.RecoverAs(1, file) joins them.</summary>
    public class NsfTests
    {
        /// <summary>Saves only the named folder of the sample as NSF; gives the documents written.</summary>
        private static string[] SaveFolderAsNsf(string sample, string folder)
        {
            // Collects the status events raised during the run; the last one must be the success
            // message.
            List<StatusEventArgs> statuses = new List<StatusEventArgs>();
            PrinoVex.Recovery.OST.FrmMain form = ConverterTests.Open(sample, statuses);
            MainControl control = ConverterTests.Control(form);
            // Unchecking the root and then checking one folder makes the save cover that folder
            // alone, as the callers' Single checks rely on.
            control.folderTree.Nodes[0].Checked = false;
            ConverterTests.Folder(control, folder).Checked = true;
            string nsf = Path.Combine(TempDir(), "converted.nsf");
            // Type 1 is the NSF output, which runs FieldMapper into NsfWriter.
            ConverterTests.RecoverAs(form, 1, nsf);
            Assert.Equal("Export completed successfully.", statuses.Last().StrStatus);
            // Splitting on a newline followed by "Document " leaves any leading text as the first
            // piece, which Skip(1) drops; each remaining piece is one record.
            return Regex.Split(File.ReadAllText(nsf), "\nDocument ").Skip(1).ToArray();
        }

        private static string[] Write(Action<FieldMapper, string> migrate)
        {
            string nsf = Path.Combine(TempDir(), "converted.nsf");
            // Every call inside migrate appends to the same path, so records come back in the
            // order they were written.
            migrate(new FieldMapper(), nsf);
            return Regex.Split(File.ReadAllText(nsf), "\nDocument ").Skip(1).ToArray();
        }

        [Fact]
        public void AnAppointmentBecomesAnAppointmentDocument()
        {
            string doc = SaveFolderAsNsf("dist-list.ost", "Calendar").Single();
            Assert.Contains("  Form: Appointment\n", doc);
            Assert.Contains("  Subject: Test appointment\n", doc);
            // Stored as 15:00 UTC, the start is written as 15:00, whereas the window's grid
            // converts the same value to local time.
            Assert.Contains("  STARTDATETIME: 2016-08-02 15:00:00\n", doc);
            Assert.Contains("  EndDateTime: 2016-08-02 15:30:00\n", doc);
            Assert.Contains("  $Alarm: 1\n", doc);
            Assert.Contains("  AppointmentType: 0\n", doc);
            Assert.Contains("  $Folder: Top of Personal Folders\\Calendar", doc);
        }

        [Fact]
        public void AContactBecomesAPersonAndADistributionListAGroupOfItsMembers()
        {
            string[] docs = SaveFolderAsNsf("dist-list.ost", "Contacts");
            string group = docs.Single(d => d.Contains("  Form: Group\n"));
            Assert.Contains("  ListName: test dist list\n", group);
            // Each member is followed by a semicolon: the contact first, then the two names that
            // exist only in the list.
            Assert.Contains("  Members: contact name 1;dist name 1;dist name 2;\n", group);
            string person = docs.Single(d => d.Contains("  Form: Person\n"));
            Assert.Contains("  FirstName: contact\n", person);
            Assert.Contains("  LastName: 1\n", person);
            Assert.Contains("  MailAddress: contact1@rjohnson.id.au\n", person);
        }

        [Fact]
        public void AMailBecomesAMemoWithItsAttachmentFiledInItsFolder()
        {
            string doc = SaveFolderAsNsf("sample1.ost", "Sample1").Single();
            Assert.Contains("  Form: Memo\n", doc);
            Assert.Contains("  Subject: Here is a sample message\n", doc);
            Assert.Contains("  SendTo: Terry Mahaffey\n", doc);
            // From carries the sender's address, while SendTo carries the recipient's display
            // name.
            Assert.Contains("  From: terrymah@microsoft.com\n", doc);
            Assert.Matches("\n  Body:\\s+With a sample attachment", doc);
            // Requiring at least four digits in the size shows that the embedded data was written,
            // not only the name.
            Assert.Matches("\n  Attachment \\(embedded\\): leah_thumper.jpg \\([0-9]{4,} bytes\\)\n", doc);
            // The root's name is joined to the folder with a backslash; this sample's root name
            // differs from dist-list's.
            Assert.Contains("  $Folder: Top of Outlook data file\\Sample1", doc);
        }

        [Fact]
        public void AMailWithOnlyAnRtfBodyGetsThatBodysText()
        {
            // Only RTFBody is set. The expected body is its visible text with the control words
            // and groups removed: "Hello from RTF.".
            EmailItem mail = new EmailItem { Subject = "Rich text", RTFBody = @"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\f0 Hello from \b RTF\b0 .\par}", InternetCodepage = -1 };
            string doc = Write((mapper, nsf) => mapper.migrateEmailItemToNSF(mail, false, nsf, "Top\\Inbox", new PrinoVex.Migration.NsfWriter())).Single();
            Assert.Matches("\n  Body:\\s+Hello from RTF\\.\n", doc);
        }

        [Fact]
        public void AMailInATopLevelFolderIsFiledThereWithEachOfItsSameNamedAttachments()
        {
            // The two attachments share a name; their sizes of 3 and 5 bytes tell them apart, so
            // the test can see that both survive.
            EmailItem mail = new EmailItem { Subject = "Two notes", Body = "See both.", InternetCodepage = -1, Attachments = new System.Collections.ArrayList
            {
                new Attachment { FileName = "note.txt", AsArray = new byte[3] },
                new Attachment { FileName = "note.txt", AsArray = new byte[5] }
            } };
            string doc = Write((mapper, nsf) => mapper.migrateEmailItemToNSF(mail, false, nsf, "Inbox", new PrinoVex.Migration.NsfWriter())).Single();
            Assert.Contains("  Attachment (embedded): note.txt (3 bytes)\n", doc);
            Assert.Contains("  Attachment (embedded): note.txt (5 bytes)\n", doc);
            // A folder path with no backslash is filed under its whole value.
            Assert.Contains("  $Folder: Inbox", doc);
        }

        [Fact]
        public void AnHtmlBodyIsReadInTheCharsetItDeclares()
        {
            // In Latin-1, é is the single byte 0xE9, which is not valid UTF-8 on its own, so the
            // body reads correctly only if the declared charset is honoured.
            byte[] latin1 = System.Text.Encoding.GetEncoding("iso-8859-1").GetBytes("<html><head><meta charset=\"iso-8859-1\"></head><body>Caf\u00e9 au lait</body></html>");
            // Here the charset is inside a Content-Type meta with a trailing semicolon, the other
            // way of declaring it.
            byte[] utf8 = System.Text.Encoding.UTF8.GetBytes("<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8;\"></head><body>Tee</body></html>");
            string[] docs = Write((mapper, nsf) =>
            {
                mapper.migrateEmailItemToNSF(new EmailItem { Subject = "Latin", ByteArrHtmlBody = latin1, InternetCodepage = -1 }, false, nsf, "Top\\Inbox", new PrinoVex.Migration.NsfWriter());
                mapper.migrateEmailItemToNSF(new EmailItem { Subject = "Unicode", ByteArrHtmlBody = utf8, InternetCodepage = -1 }, false, nsf, "Top\\Inbox", new PrinoVex.Migration.NsfWriter());
            });
            Assert.Equal(2, docs.Length);
            Assert.Matches("\n  Body:\\s+Caf\u00e9 au lait", docs[0]);
            Assert.Matches("\n  Body:\\s+Tee", docs[1]);
        }

        [Fact]
        public void ADestinationThatCannotBeCreatedLeavesTheWriterNoTemplateToWriteInto()
        {
            PrinoVex.Migration.NsfWriter writer = new PrinoVex.Migration.NsfWriter();
            // The parent folder "missing" does not exist, so the file cannot be created; the call
            // returns without throwing, and the writer is left without a database object.
            writer.writeMailToNsf(new Entity.Mail { strFolderName = "Top\\Inbox", strSubject = "Lost" }, Path.Combine(TempDir(), "missing", "converted.nsf"), "0");
            Assert.Null(Get(writer, "m_NotesDatabase"));
        }

        [Fact]
        public void ATaskGetsStartAndDueDatesOnlyWhenItHasThem()
        {
            // DateTime.MinValue marks a date as absent, so this record gets no date fields at all.
            TaskItem undated = new TaskItem { Subject = "Undated", StartDate = DateTime.MinValue, DueDate = DateTime.MinValue };
            TaskItem due = new TaskItem { Subject = "Due", StartDate = DateTime.MinValue, DueDate = new DateTime(2026, 12, 24) };
            string[] docs = Write((mapper, nsf) =>
            {
                mapper.migrateTaskToNSF(undated, nsf, "Top\\Tasks", new PrinoVex.Migration.NsfWriter());
                mapper.migrateTaskToNSF(due, nsf, "Top\\Tasks", new PrinoVex.Migration.NsfWriter());
            });
            Assert.DoesNotContain("Date:", docs[0]);
            // A set due date is written with a midnight time, while the absent start date stays
            // out.
            Assert.Contains("  DueDate: 2026-12-24 00:00:00\n", docs[1]);
            Assert.DoesNotContain("StartDate:", docs[1]);
        }
    }
}
