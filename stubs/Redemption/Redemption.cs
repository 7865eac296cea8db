// Stand-in for Outlook Redemption (Interop.Redemption.dll), a commercial COM library that no
// registry serves. It holds only the members the program calls. Items are written for real:
// SaveAs olRFC822 as an EML file (MimeKit), olMSG as an Outlook .msg (MsgKit), olVCard as a vCard.
// No served package writes PST files, so LogonPstStore gives a plain stand-in store: it keeps the
// folders that Folders.Add makes and the items that Save() saves, and writes them at the store's
// path as a plain-text listing, a line for each folder's path and each saved item's type and subject.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using MimeKit;

namespace Redemption
{
    public enum rdoItemType
    {
        olMailItem = 0,
        olAppointmentItem = 1,
        olContactItem = 2,
        olTaskItem = 3,
        olJournalItem = 4,
        olNoteItem = 5,
        olDistributionListItem = 7
    }

    public enum rdoSaveAsType
    {
        olMSG = 3,
        olVCard = 6,
        olRFC822 = 1024
    }

    public enum rdoDefaultFolders
    {
        olFolderInbox = 6,
        olFolderCalendar = 9,
        olFolderContacts = 10,
        olFolderJournal = 11,
        olFolderNotes = 12,
        olFolderTasks = 13
    }

    public interface RDOSession
    {
        bool LoggedOn { get; }
        RDOPstStore LogonPstStore(string Path, object Format, object DisplayName, object Password, object Encryption);
        void Logoff();
    }

    public class RDOSessionClass : RDOSession
    {
        public bool LoggedOn { get; private set; }

        public RDOPstStore LogonPstStore(string Path, object Format, object DisplayName, object Password, object Encryption)
        {
            RDOPstStore store = new RDOPstStore(Path);
            store.Write();
            LoggedOn = true;
            return store;
        }

        public void Logoff()
        {
            LoggedOn = false;
        }
    }

    public class RDOPstStore
    {
        private readonly string m_Path;

        internal RDOPstStore(string path)
        {
            m_Path = path;
            IPMRootFolder = new RDOFolder(this, "Top of Personal Folders", rdoDefaultFolders.olFolderInbox);
        }

        public RDOFolder IPMRootFolder { get; private set; }

        /// <summary>
        /// Does nothing in this stub. Redemption's ValidateIPMTree checks the store's default
        /// folders and creates any that are missing; here GetDefaultFolder creates each one by name
        /// on first request.
        /// </summary>
        public void ValidateIPMTree()
        {
        }

        public RDOFolder GetDefaultFolder(rdoDefaultFolders kind)
        {
            string name = kind == rdoDefaultFolders.olFolderInbox ? "Inbox" : kind.ToString().Substring(8);
            return IPMRootFolder.Folders.OfType<RDOFolder>().FirstOrDefault(f => f.Name == name) ?? IPMRootFolder.Folders.Add(name, kind);
        }

        internal void Write()
        {
            List<string> lines = new List<string> { "PST store (plain-text stand-in)" };
            IPMRootFolder.List(lines, IPMRootFolder.Name);
            File.WriteAllLines(m_Path, lines);
        }
    }

    public class RDOFolder
    {
        internal readonly RDOPstStore Store;
        internal readonly rdoDefaultFolders Kind;
        internal readonly List<RDOMail> Saved = new List<RDOMail>();

        internal RDOFolder(RDOPstStore store, string name, rdoDefaultFolders kind)
        {
            Store = store;
            Name = name;
            Kind = kind;
            Folders = new RDOFolders(this);
            Items = new RDOItems(this);
        }

        public string Name { get; set; }
        public RDOFolders Folders { get; private set; }
        public RDOItems Items { get; private set; }

        internal void List(List<string> lines, string path)
        {
            lines.Add("Folder: " + path + " [" + Kind + "]");
            lines.AddRange(Saved.Select(m => "  Item: " + m.MessageClass + " \"" + m.Subject + "\""));
            foreach (RDOFolder child in Folders)
            {
                child.List(lines, path + "\\" + child.Name);
            }
        }
    }

    public class RDOFolders : IEnumerable
    {
        private readonly RDOFolder m_Parent;
        private readonly List<RDOFolder> m_Folders = new List<RDOFolder>();

        internal RDOFolders(RDOFolder parent)
        {
            m_Parent = parent;
        }

        /// <summary>As in Outlook, a name that the folder already holds is refused.</summary>
        public RDOFolder Add(string Name, object Type)
        {
            if (m_Folders.Any(f => string.Equals(f.Name, Name, StringComparison.OrdinalIgnoreCase)))
            {
                throw new InvalidOperationException("A folder named " + Name + " already exists.");
            }
            RDOFolder folder = new RDOFolder(m_Parent.Store, Name, (rdoDefaultFolders)Type);
            m_Folders.Add(folder);
            m_Parent.Store.Write();
            return folder;
        }

        public IEnumerator GetEnumerator()
        {
            return m_Folders.GetEnumerator();
        }
    }

    public class RDOItems
    {
        private readonly RDOFolder m_Folder;

        internal RDOItems(RDOFolder folder)
        {
            m_Folder = folder;
        }

        public object Add(object Type)
        {
            RDOMail item;
            switch ((rdoItemType)Type)
            {
                case rdoItemType.olContactItem: item = new RDOContactItem(); break;
                case rdoItemType.olAppointmentItem: item = new RDOAppointmentItem(); break;
                case rdoItemType.olNoteItem: item = new RDONoteItem(); break;
                case rdoItemType.olTaskItem: item = new RDOTaskItem(); break;
                case rdoItemType.olJournalItem: item = new RDOJournalItem(); break;
                case rdoItemType.olDistributionListItem: item = new RDODistListItem(); break;
                default: item = new RDOMail(); break;
            }
            item.Parent = m_Folder;
            return item;
        }
    }

    public class RDORecipient
    {
        public string Name { get; set; }
        public string Address { get; set; }
        /// <summary>1 To, 2 CC, 3 BCC, as in MAPI.</summary>
        public int Type { get; set; }
    }

    public class RDORecipients : IEnumerable
    {
        private readonly List<RDORecipient> m_Recipients = new List<RDORecipient>();

        public RDORecipient Add(object Name)
        {
            RDORecipient recipient = new RDORecipient { Name = Convert.ToString(Name), Type = 1 };
            m_Recipients.Add(recipient);
            return recipient;
        }

        public IEnumerator GetEnumerator()
        {
            return m_Recipients.GetEnumerator();
        }
    }

    public class RDOAttachment
    {
        public string FileName { get; set; }
        internal byte[] Data;
    }

    public class RDOAttachments : IEnumerable
    {
        private readonly List<RDOAttachment> m_Attachments = new List<RDOAttachment>();

        /// <summary>Source is the attachment's content, or the path of a file that holds it.</summary>
        public RDOAttachment Add(object Source, object Type, object Position, object DisplayName)
        {
            byte[] data = Source as byte[] ?? File.ReadAllBytes((string)Source);
            string name = Convert.ToString(DisplayName);
            RDOAttachment attachment = new RDOAttachment { FileName = string.IsNullOrEmpty(name) ? Path.GetFileName((string)Source) : name, Data = data };
            m_Attachments.Add(attachment);
            return attachment;
        }

        public IEnumerator GetEnumerator()
        {
            return m_Attachments.GetEnumerator();
        }
    }

    public class RDOMail
    {
        internal RDOFolder Parent;

        public RDOMail()
        {
            MessageClass = "IPM.Note";
            Recipients = new RDORecipients();
            Attachments = new RDOAttachments();
        }

        public string MessageClass { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public string HTMLBody { get; set; }
        public string SenderName { get; set; }
        public string SenderEmailAddress { get; set; }
        public DateTime ReceivedTime { get; set; }
        public DateTime SentOn { get; set; }
        public int Importance { get; set; }
        public int Sensitivity { get; set; }
        public string Categories { get; set; }
        public bool UnRead { get; set; }
        public RDORecipients Recipients { get; private set; }
        public RDOAttachments Attachments { get; private set; }

        public void Save()
        {
            if (!Parent.Saved.Contains(this))
            {
                Parent.Saved.Add(this);
            }
            Parent.Store.Write();
        }

        public void SaveAs(string Path, object Type)
        {
            switch (Convert.ToInt32(Type))
            {
                case (int)rdoSaveAsType.olRFC822:
                    ToMime().WriteTo(Path);
                    break;
                case (int)rdoSaveAsType.olMSG:
                    SaveAsMsg(Path);
                    break;
                case (int)rdoSaveAsType.olVCard:
                    File.WriteAllText(Path, ToVCard(), Encoding.UTF8);
                    break;
                default:
                    // Only the three types in rdoSaveAsType are written here, and any other type
                    // throws. Redemption also saves items in other formats, such as plain text,
                    // RTF and HTML.
                    throw new NotSupportedException("Save as type " + Type + " is not supported.");
            }
        }

        /// <summary>Lines of the item's own fields, written into the body of its EML and MSG.</summary>
        internal virtual IEnumerable<string> Details()
        {
            return Enumerable.Empty<string>();
        }

        internal virtual string ToVCard()
        {
            throw new NotSupportedException("Only contacts and distribution lists are saved as vCards.");
        }

        private string FullBody()
        {
            string details = string.Join("\r\n", Details().Where(d => !d.EndsWith(": ")));
            return details.Length == 0 ? Body : details + "\r\n\r\n" + Body;
        }

        private MimeMessage ToMime()
        {
            MimeMessage message = new MimeMessage();
            message.From.Add(Mailbox(SenderName, SenderEmailAddress));
            foreach (RDORecipient r in Recipients)
            {
                (r.Type == 2 ? message.Cc : r.Type == 3 ? message.Bcc : message.To).Add(Mailbox(r.Name, r.Address));
            }
            message.Subject = Subject ?? "";
            DateTime date = SentOn != DateTime.MinValue ? SentOn : ReceivedTime;
            if (date != DateTime.MinValue)
            {
                message.Date = new DateTimeOffset(date);
            }
            message.Headers.Add("X-Message-Class", MessageClass);
            message.Importance = Importance == 0 ? MessageImportance.Low : Importance == 2 ? MessageImportance.High : MessageImportance.Normal;
            BodyBuilder builder = new BodyBuilder { TextBody = FullBody(), HtmlBody = HTMLBody };
            foreach (RDOAttachment a in Attachments)
            {
                builder.Attachments.Add(a.FileName, a.Data);
            }
            message.Body = builder.ToMessageBody();
            return message;
        }

        private static MailboxAddress Mailbox(string name, string address)
        {
            return new MailboxAddress(name ?? "", string.IsNullOrEmpty(address) ? name ?? "" : address);
        }

        private void SaveAsMsg(string path)
        {
            MsgKit.Sender sender = new MsgKit.Sender(SenderEmailAddress ?? "", SenderName ?? "");
            RDOAppointmentItem appointment = this as RDOAppointmentItem;
            using (MsgKit.Email msg = appointment != null ? new MsgKit.Appointment(sender, Subject ?? "") : new MsgKit.Email(sender, Subject ?? ""))
            {
                if (appointment != null)
                {
                    MsgKit.Appointment a = (MsgKit.Appointment)msg;
                    a.Location = appointment.Location;
                    a.MeetingStart = appointment.Start;
                    a.MeetingEnd = appointment.End;
                    a.AllDay = appointment.AllDayEvent;
                }
                foreach (RDORecipient r in Recipients)
                {
                    msg.Recipients.AddRecipient(r.Address ?? "", r.Name ?? "", MsgKit.Enums.AddressType.Smtp,
                        r.Type == 2 ? MsgKit.Enums.RecipientType.Cc : r.Type == 3 ? MsgKit.Enums.RecipientType.Bcc : MsgKit.Enums.RecipientType.To);
                }
                msg.BodyText = FullBody();
                msg.BodyHtml = HTMLBody;
                if (SentOn != DateTime.MinValue)
                {
                    msg.SentOn = SentOn;
                }
                if (ReceivedTime != DateTime.MinValue)
                {
                    msg.ReceivedOn = ReceivedTime;
                }
                foreach (RDOAttachment att in Attachments)
                {
                    msg.Attachments.Add(new MemoryStream(att.Data), att.FileName);
                }
                msg.Save(path);
            }
        }

        internal static string VCardText(string value)
        {
            return (value ?? "").Replace("\\", "\\\\").Replace(",", "\\,").Replace(";", "\\;").Replace("\r\n", "\\n").Replace("\n", "\\n");
        }
    }

    public class RDOContactItem : RDOMail
    {
        public RDOContactItem()
        {
            MessageClass = "IPM.Contact";
        }

        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string FullName { get; set; }
        public string FileAs { get; set; }
        public string CompanyName { get; set; }
        public string JobTitle { get; set; }
        public string Email1Address { get; set; }
        public string Email2Address { get; set; }
        public string Email3Address { get; set; }
        public string BusinessTelephoneNumber { get; set; }
        public string HomeTelephoneNumber { get; set; }
        public string MobileTelephoneNumber { get; set; }
        public string BusinessFaxNumber { get; set; }

        internal override IEnumerable<string> Details()
        {
            yield return "Full name: " + FullName;
            yield return "Company: " + CompanyName;
            yield return "E-mail: " + Email1Address;
            yield return "Business phone: " + BusinessTelephoneNumber;
            yield return "Home phone: " + HomeTelephoneNumber;
            yield return "Mobile phone: " + MobileTelephoneNumber;
        }

        internal override string ToVCard()
        {
            StringBuilder card = new StringBuilder("BEGIN:VCARD\r\nVERSION:3.0\r\n");
            card.Append("N:" + VCardText(LastName) + ";" + VCardText(FirstName) + ";;;\r\n");
            card.Append("FN:" + VCardText(FullName ?? Subject) + "\r\n");
            Line(card, "ORG", CompanyName);
            Line(card, "TITLE", JobTitle);
            Line(card, "EMAIL;TYPE=INTERNET", Email1Address);
            Line(card, "EMAIL;TYPE=INTERNET", Email2Address);
            Line(card, "EMAIL;TYPE=INTERNET", Email3Address);
            Line(card, "TEL;TYPE=WORK", BusinessTelephoneNumber);
            Line(card, "TEL;TYPE=HOME", HomeTelephoneNumber);
            Line(card, "TEL;TYPE=CELL", MobileTelephoneNumber);
            Line(card, "TEL;TYPE=WORK,FAX", BusinessFaxNumber);
            Line(card, "NOTE", Body);
            return card.Append("END:VCARD\r\n").ToString();
        }

        private static void Line(StringBuilder card, string name, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                card.Append(name + ":" + VCardText(value) + "\r\n");
            }
        }
    }

    public class RDODistListItem : RDOMail
    {
        private readonly List<RDORecipient> m_Members = new List<RDORecipient>();

        public RDODistListItem()
        {
            MessageClass = "IPM.DistList";
        }

        public string DLName { get; set; }

        /// <summary>
        /// AddrType is ignored in this stub, and the member keeps only its name and address.
        /// Redemption uses it as the member's address type.
        /// </summary>
        public void AddMemberEx(string Name, object Address, object AddrType)
        {
            m_Members.Add(new RDORecipient { Name = Name, Address = Convert.ToString(Address) });
        }

        internal override IEnumerable<string> Details()
        {
            return m_Members.Select(m => "Member: " + m.Name + " <" + m.Address + ">");
        }

        internal override string ToVCard()
        {
            StringBuilder card = new StringBuilder("BEGIN:VCARD\r\nVERSION:4.0\r\nKIND:group\r\n");
            card.Append("FN:" + VCardText(DLName ?? Subject) + "\r\n");
            foreach (RDORecipient m in m_Members)
            {
                card.Append("MEMBER;X-CN=\"" + (m.Name ?? "").Replace("\"", "'") + "\":mailto:" + m.Address + "\r\n");
            }
            return card.Append("END:VCARD\r\n").ToString();
        }
    }

    public class RDOAppointmentItem : RDOMail
    {
        public RDOAppointmentItem()
        {
            MessageClass = "IPM.Appointment";
        }

        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public string Location { get; set; }
        public bool AllDayEvent { get; set; }
        public int BusyStatus { get; set; }
        public bool ReminderSet { get; set; }
        public int ReminderMinutesBeforeStart { get; set; }

        internal override IEnumerable<string> Details()
        {
            yield return "Start: " + Start.ToString("u");
            yield return "End: " + End.ToString("u");
            yield return "Location: " + Location;
        }
    }

    public class RDOTaskItem : RDOMail
    {
        public RDOTaskItem()
        {
            MessageClass = "IPM.Task";
        }

        public DateTime StartDate { get; set; }
        public DateTime DueDate { get; set; }
        public int Status { get; set; }
        public int PercentComplete { get; set; }

        internal override IEnumerable<string> Details()
        {
            yield return "Status: " + Status;
            yield return "% Complete: " + PercentComplete;
            yield return "Due date: " + (DueDate == DateTime.MinValue ? "" : DueDate.ToString("u"));
        }
    }

    public class RDOJournalItem : RDOMail
    {
        public RDOJournalItem()
        {
            MessageClass = "IPM.Activity";
        }

        public string Type { get; set; }
        public DateTime Start { get; set; }
        public int Duration { get; set; }

        internal override IEnumerable<string> Details()
        {
            yield return "Entry type: " + Type;
            yield return "Start: " + Start.ToString("u");
            yield return "Duration: " + Duration;
        }
    }

    public class RDONoteItem : RDOMail
    {
        public RDONoteItem()
        {
            MessageClass = "IPM.StickyNote";
        }
    }
}
