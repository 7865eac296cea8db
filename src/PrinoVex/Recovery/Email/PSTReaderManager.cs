/*
 * Opens a PST or OST mail store through the libpff native library, builds an in-memory Folder tree
 * of the store in Open, and turns single messages into typed item objects on request.
 * CheckFileFormat runs first to vet the file and pick the reader class. Open then walks the
 * folders depth-first, raising ItemFound for progress and polling Stop. ReadItem later fetches one
 * message of a Folder by index under a lock and maps it to a contact, appointment, list, note,
 * task, journal or email item. The native file handle in m_File and the folder handles in the tree
 * stay open until Close frees them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace PrinoVex.Recovery.Email
{
    /// <summary>
    /// Reads a PST or OST store through libpff: the folder hierarchy with item counts on Open,
    /// each item when a folder is asked for it.
    /// </summary>
    [Serializable]
    public partial class PSTReaderManager
    {
        /// <summary>
        /// Percentage runs from 0 to 100. BytesRead is the file size scaled by the share of
        /// top-level folders already read, not a count of bytes actually read.
        /// </summary>
        public delegate void OnItemFound(int Percentage, long BytesRead);

        /// <summary>Raised while Open reads the store.</summary>
        [field: NonSerialized]
        public event OnItemFound ItemFound;

        /// <summary>Why the last CheckFileFormat refused a file.</summary>
        public static string m_RecoveryError = "";

        /// <summary>
        /// Native libpff file handle, IntPtr.Zero while no store is open.
        /// </summary>
        [NonSerialized] private IntPtr m_File;
        /// <summary>
        /// Guards ReadItem. It is not serialized, so it is null after deserialization and ReadItem
        /// recreates it.
        /// </summary>
        [NonSerialized] private object m_Lock = new object();
        /// <summary>
        /// Root of the folder tree built by Open; null before Open and after Close.
        /// </summary>
        private Folder m_Root;

        /// <summary>
        /// Polled by Open between folders. Open never clears it, so the caller must reset it before
        /// the next scan.
        /// </summary>
        public bool Stop { get; set; }
        /// <summary>
        /// Set by Open when it fails; kept apart from the static m_RecoveryError.
        /// </summary>
        public string RecoveryError { get; private set; }

        /// <summary>
        /// True with a reader for a PST or OST store, a PSTReader32Bit for a 32-bit (ANSI) one;
        /// false with the reason in m_RecoveryError for a missing file or one that is not a store.
        /// </summary>
        public static bool CheckFileFormat(string path, out PSTReaderManager reader)
        {
            // reader stays null on every false return.
            reader = null;
            IntPtr error;
            if (!File.Exists(path))
            {
                m_RecoveryError = "The file " + path + " does not exist.";
                return false;
            }
            // The signature check runs before any open, so a file that is not a store is refused
            // without allocating a file handle; the error object it may create is freed.
            if (LibPff.libpff_check_file_signature(path, out error) != 1)
            {
                LibPff.FreeError(ref error);
                m_RecoveryError = "The file " + path + " is not a PST or OST mail store.";
                return false;
            }
            // OpenFile writes its message straight into m_RecoveryError, which becomes null when
            // the open succeeds.
            IntPtr file = OpenFile(path, out m_RecoveryError);
            if (file == IntPtr.Zero)
            {
                return false;
            }
            byte type;
            // The store type is read only to pick the reader class. The handle is closed right
            // after, and Open later reopens the file itself.
            LibPff.libpff_file_get_type(file, out type, out error);
            LibPff.FreeError(ref error);
            CloseFile(ref file);
            reader = type == 32 ? new PSTReader32Bit() : new PSTReaderManager();
            return true;
        }

        /// <summary>
        /// Returns an open handle, or IntPtr.Zero with the libpff error text in failure. A handle
        /// whose open fails is freed here, so the caller has nothing to release.
        /// </summary>
        private static IntPtr OpenFile(string path, out string failure)
        {
            IntPtr file;
            IntPtr error;
            failure = null;
            LibPff.libpff_file_initialize(out file, out error);
            if (LibPff.libpff_file_open(file, path, LibPff.ReadAccess, out error) != 1)
            {
                failure = "Unable to open " + path + ": " + LibPff.ErrorText(error);
                LibPff.libpff_file_free(ref file, out error);
                return IntPtr.Zero;
            }
            return file;
        }

        /// <summary>
        /// Closes the store, then frees the handle, which libpff_file_free takes by ref.
        /// </summary>
        private static void CloseFile(ref IntPtr file)
        {
            IntPtr error;
            LibPff.libpff_file_close(file, out error);
            LibPff.libpff_file_free(ref file, out error);
        }

        /// <summary>
        /// Reads the folder hierarchy. A folder that cannot be read fails the scan when
        /// p_bStopAtFirstError is set and is skipped otherwise; folders get their item counts when
        /// p_bCountItems is set. False with RecoveryError on failure, and false with Stop still
        /// set when Stop was set meanwhile.
        /// </summary>
        public bool Open(string path, bool p_bStopAtFirstError, bool p_bCountItems)
        {
            IntPtr error;
            IntPtr rootHandle;
            string failure;
            // Close comes first, so reopening the same reader frees the previous tree and file
            // handle before m_File is replaced.
            Close();
            m_File = OpenFile(path, out failure);
            if (m_File == IntPtr.Zero)
            {
                RecoveryError = failure;
                return false;
            }
            ulong size;
            // The size serves only to scale the BytesRead argument of the progress events.
            LibPff.libpff_file_get_size(m_File, out size, out error);
            if (LibPff.libpff_file_get_root_folder(m_File, out rootHandle, out error) != 1)
            {
                RecoveryError = "The store has no root folder: " + LibPff.ErrorText(error);
                return false;
            }
            // The root gets the fixed path "IPMRoot" and parent id 0. Every other folder's
            // AbsolutePath is built from its parent's path in ReadSubFolder.
            m_Root = NewFolder(rootHandle, 0, "IPMRoot", p_bCountItems);
            // The root is then made its own parent.
            m_Root.ParentID = m_Root.FolderID;
            int count;
            LibPff.libpff_folder_get_number_of_sub_folders(rootHandle, out count, out error);
            // Progress advances per top-level subfolder only. With count 4, after the second one
            // (i = 1) the event reports 2 * 100 / 4 = 50 and half the file size, whatever the
            // depth of the subtree just read.
            for (int i = 0; i < count; i++)
            {
                if (Stop)
                {
                    // A stop seen before a top-level folder ends the scan at once with false and
                    // Stop still set.
                    return false;
                }
                if (!ReadSubFolder(m_Root, i, p_bStopAtFirstError, p_bCountItems))
                {
                    return false;
                }
                RaiseItemFound((i + 1) * 100 / count, (long)size * (i + 1) / count);
            }
            // This line is also reached when Stop was set during the last subtrees, which is why
            // the result is !Stop rather than true.
            RaiseItemFound(100, (long)size);
            return !Stop;
        }

        private void RaiseItemFound(int percentage, long bytesRead)
        {
            OnItemFound handler = ItemFound;
            if (handler != null)
            {
                handler(percentage, bytesRead);
            }
        }

        /// <summary>
        /// Reads subfolder index of parent and its whole subtree depth-first, adding each Folder to
        /// its parent's SubFolders as soon as it is made. When the subfolder cannot be opened and
        /// stopAtFirstError is set, it returns false with RecoveryError set. Otherwise it returns
        /// true, so the caller moves on to the next sibling and the unreadable subtree is left out
        /// of the tree.
        /// </summary>
        private bool ReadSubFolder(Folder parent, int index, bool stopAtFirstError, bool countItems)
        {
            IntPtr error;
            IntPtr handle;
            if (LibPff.libpff_folder_get_sub_folder(parent.Handle, index, out handle, out error) != 1)
            {
                string failure = LibPff.ErrorText(error);
                if (stopAtFirstError)
                {
                    RecoveryError = "Unable to read a subfolder of " + parent.AbsolutePath + ": " + failure;
                }
                return !stopAtFirstError;
            }
            Folder folder = NewFolder(handle, parent.FolderID, null, countItems);
            folder.AbsolutePath = parent.AbsolutePath + "\\" + folder.Name;
            parent.SubFolders.Add(folder);
            int count;
            LibPff.libpff_folder_get_number_of_sub_folders(handle, out count, out error);
            // A stop inside a subtree ends this loop but still returns true; Open notices Stop on
            // its own.
            for (int i = 0; i < count && !Stop; i++)
            {
                if (!ReadSubFolder(folder, i, stopAtFirstError, countItems))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Builds a Folder from a native folder handle; path may be null when the caller sets
        /// AbsolutePath afterwards. The item count is read only when countItems is set and stays 0
        /// otherwise, and that count is the number of indexes later handed to ReadItem.
        /// </summary>
        private Folder NewFolder(IntPtr handle, int parentId, string path, bool countItems)
        {
            IntPtr error;
            uint id;
            UIntPtr size;
            LibPff.libpff_item_get_identifier(handle, out id, out error);
            string name = "";
            // The name stays empty when its size cannot be read. Otherwise the buffer is sized by
            // libpff's own count and converted by Utf8.
            if (LibPff.libpff_folder_get_utf8_name_size(handle, out size, out error) == 1)
            {
                byte[] text = new byte[(int)size];
                LibPff.libpff_folder_get_utf8_name(handle, text, size, out error);
                name = LibPff.Utf8(text);
            }
            int items = 0;
            if (countItems)
            {
                LibPff.libpff_folder_get_number_of_sub_messages(handle, out items, out error);
            }
            LibPff.FreeError(ref error);
            // '%' is escaped first, so the escapes added for '/' and '\' are not escaped again. A
            // name "A/B%" becomes "A%2FB%25", which keeps the backslash that ReadSubFolder uses as
            // the AbsolutePath separator unambiguous. A folder without the 0x3613 string gets
            // DefaultFolderType "IPF.Note".
            return new Folder
            {
                Handle = handle,
                Reader = this,
                FolderID = (int)id,
                ParentID = parentId,
                Name = name.Replace("%", "%25").Replace("/", "%2F").Replace("\\", "%5C"),
                DefaultFolderType = LibPff.String(handle, 0x3613) ?? "IPF.Note",
                AbsolutePath = path,
                TotalRecoverableEmails = items
            };
        }

        /// <summary>
        /// Gives the folder that holds the folder whose node id, in decimal, is id; the root folder
        /// when the store has no such folder.
        /// </summary>
        public bool GetFolderObject(out Folder folder, string id)
        {
            // FindParent searches depth-first and stops at the first child whose FolderID, written
            // in decimal, equals id. An id that matches no child, including the root's own id,
            // yields the root. The result is false only before Open or after Close.
            folder = m_Root == null ? null : FindParent(m_Root, id) ?? m_Root;
            return folder != null;
        }

        /// <summary>
        /// Returns the folder one level above the match, not the match itself; null when no
        /// descendant of parent matches.
        /// </summary>
        private static Folder FindParent(Folder parent, string id)
        {
            foreach (Folder child in parent.SubFolders)
            {
                if (child.FolderID.ToString() == id)
                {
                    return parent;
                }
                Folder found = FindParent(child, id);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// Frees the folder handles before the file handle; Open calls it before reading a new
        /// store.
        /// </summary>
        public void Close()
        {
            if (m_Root != null)
            {
                Free(m_Root);
                m_Root = null;
            }
            if (m_File != IntPtr.Zero)
            {
                CloseFile(ref m_File);
            }
        }

        /// <summary>
        /// Post-order: each folder's subfolders are freed before the folder's own handle.
        /// </summary>
        private static void Free(Folder folder)
        {
            folder.SubFolders.ForEach(Free);
            LibPff.Free(ref folder.Handle);
        }

        /// <summary>
        /// Returns the index-th message of folder as an item object with its type code, or null
        /// with type 0 when the folder has no handle or libpff cannot give that message. The lock
        /// lets only one call at a time use this reader's native handles.
        /// </summary>
        internal object ReadItem(Folder folder, int index, out int type)
        {
            type = 0;
            lock (m_Lock ?? (m_Lock = new object()))
            {
                IntPtr error;
                IntPtr message;
                if (folder.Handle == IntPtr.Zero || LibPff.libpff_folder_get_sub_message(folder.Handle, index, out message, out error) != 1)
                {
                    return null;
                }
                try
                {
                    return ReadMessage(message, out type);
                }
                finally
                {
                    // The message handle is freed in finally, so it is released even when mapping
                    // throws.
                    LibPff.Free(ref message);
                }
            }
        }

        /// <summary>
        /// Type codes are 1 contact, 2 appointment, 3 distribution list, 5 sticky note, 6 task, 13
        /// journal (IPM.Activity), and 4 for every other class, which becomes an EmailItem. A
        /// message without a class string is treated as IPM.Note and so becomes an email. Every
        /// kind then goes through ReadCommon.
        /// </summary>
        private static object ReadMessage(IntPtr m, out int type)
        {
            string messageClass = LibPff.String(m, 0x001a) ?? "IPM.Note";
            OutlookItem item;
            if (IsClass(messageClass, "IPM.Contact"))
            {
                type = 1;
                item = ReadContact(m);
            }
            else if (IsClass(messageClass, "IPM.Appointment"))
            {
                type = 2;
                item = ReadAppointment(m);
            }
            else if (IsClass(messageClass, "IPM.DistList"))
            {
                type = 3;
                item = ReadDistList(m);
            }
            else if (IsClass(messageClass, "IPM.StickyNote"))
            {
                type = 5;
                item = new NoteItem();
            }
            else if (IsClass(messageClass, "IPM.Task"))
            {
                type = 6;
                // The percentage is stored as a fraction: 0.25 becomes 25.
                item = new TaskItem
                {
                    Status = LibPff.Int(m, 0x8101),
                    PercentComplete = (int)Math.Round(LibPff.Double(m, 0x8102) * 100),
                    StartDate = Local(LibPff.Time(m, 0x8104)),
                    DueDate = Local(LibPff.Time(m, 0x8105)),
                    IsRecurring = LibPff.Bool(m, 0x8126)
                };
            }
            else if (IsClass(messageClass, "IPM.Activity"))
            {
                type = 13;
                item = new JournalItem { Type = LibPff.String(m, 0x8700), Start = Local(LibPff.Time(m, 0x8706)), Duration = LibPff.Int(m, 0x8707) };
            }
            else
            {
                type = 4;
                item = new EmailItem();
            }
            ReadCommon(m, item);
            return item;
        }

        /// <summary>
        /// Matches the class itself or any dotted subclass, ignoring case. "ipm.contact.custom"
        /// matches IPM.Contact, while "IPM.TaskRequest" does not match IPM.Task and falls through
        /// to email.
        /// </summary>
        private static bool IsClass(string messageClass, string name)
        {
            return messageClass.Equals(name, StringComparison.OrdinalIgnoreCase) || messageClass.StartsWith(name + ".", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// MinValue and MaxValue come back unchanged, so a missing time stays recognizable after
        /// conversion; MainControl shows a MinValue received time as blank.
        /// </summary>
        private static DateTime Local(DateTime utc)
        {
            return utc == DateTime.MinValue || utc == DateTime.MaxValue ? utc : utc.ToLocalTime();
        }

        /// <summary>
        /// Fills the fields every kind shares. Each string falls back to a second property where
        /// one is given, and to null otherwise, except Subject, which falls back to "". The three
        /// body forms are read independently, each only when libpff reports its size.
        /// </summary>
        private static void ReadCommon(IntPtr m, OutlookItem item)
        {
            IntPtr error;
            UIntPtr size;
            item.Subject = LibPff.String(m, 0x0037) ?? "";
            item.SenderName = LibPff.String(m, 0x0c1a) ?? LibPff.String(m, 0x0042);
            item.SenderEmailAddress = LibPff.String(m, 0x5d01) ?? LibPff.String(m, 0x0c1f);
            item.To = LibPff.String(m, 0x0e04);
            item.CC = LibPff.String(m, 0x0e03);
            item.SentOn = Local(LibPff.Time(m, 0x0039));
            item.ReceivedTime = Local(LibPff.Time(m, 0x0e06));
            item.CreationTime = Local(LibPff.Time(m, 0x3007));
            item.Size = LibPff.Int(m, 0x0e08);
            // Defaults when the property is absent: Importance 1 and InternetCodepage -1.
            item.Importance = LibPff.Int(m, 0x0017, 1);
            item.Sensitivity = LibPff.Int(m, 0x0036);
            // UnRead is true when the lowest bit of the 0x0e07 value is clear.
            item.UnRead = (LibPff.Int(m, 0x0e07) & 1) == 0;
            item.Categories = "";
            item.InternetCodepage = LibPff.Int(m, 0x3fde, -1);
            if (LibPff.libpff_message_get_plain_text_body_size(m, out size, out error) == 1)
            {
                byte[] body = new byte[(int)size];
                LibPff.libpff_message_get_plain_text_body(m, body, size, out error);
                item.Body = LibPff.Utf8(body);
            }
            if (LibPff.libpff_message_get_html_body_size(m, out size, out error) == 1)
            {
                byte[] body = new byte[(int)size];
                LibPff.libpff_message_get_html_body(m, body, size, out error);
                // Trailing zero bytes are cut: a 10-byte buffer ending in two zeros is kept as its
                // first 8 bytes.
                int length = body.Length;
                while (length > 0 && body[length - 1] == 0)
                {
                    length--;
                }
                Array.Resize(ref body, length);
                item.ByteArrHtmlBody = body;
            }
            if (LibPff.libpff_message_get_rtf_body_size(m, out size, out error) == 1)
            {
                byte[] body = new byte[(int)size];
                LibPff.libpff_message_get_rtf_body(m, body, size, out error);
                // Code page 28591 (ISO-8859-1) maps each byte to one char, so the RTF bytes carry
                // over to text one to one; trailing NULs are then trimmed.
                item.RTFBody = Encoding.GetEncoding(28591).GetString(body).TrimEnd('\0');
            }
            LibPff.FreeError(ref error);
            item.Recipients = ReadRecipients(m);
            item.Attachments = ReadAttachments(m);
        }

        /// <summary>
        /// Reads the recipient table as record sets, one Recipient per set, and returns an empty
        /// list when the message has no recipient table. Name and address each try two properties,
        /// and Type defaults to 1.
        /// </summary>
        private static List<Recipient> ReadRecipients(IntPtr m)
        {
            IntPtr error;
            IntPtr recipients;
            int count;
            List<Recipient> list = new List<Recipient>();
            if (LibPff.libpff_message_get_recipients(m, out recipients, out error) != 1)
            {
                LibPff.FreeError(ref error);
                return list;
            }
            LibPff.libpff_item_get_number_of_record_sets(recipients, out count, out error);
            for (int i = 0; i < count; i++)
            {
                list.Add(new Recipient
                {
                    Name = LibPff.String(recipients, 0x3001, i) ?? LibPff.String(recipients, 0x5ff6, i),
                    EmailAddress = LibPff.String(recipients, 0x39fe, i) ?? LibPff.String(recipients, 0x3003, i),
                    Type = LibPff.Int(recipients, 0x0c15, 1, i)
                });
            }
            // Released only on this path, after every record set has been read.
            LibPff.Free(ref recipients);
            return list;
        }

        /// <summary>The item's file attachments; attached items and references are left out.</summary>
        private static ArrayList ReadAttachments(IntPtr m)
        {
            IntPtr error;
            int count;
            ArrayList list = new ArrayList();
            LibPff.libpff_message_get_number_of_attachments(m, out count, out error);
            // An attachment libpff cannot open is passed over. Only those of type 'd' whose data
            // size can be read are copied whole into memory. The file name tries three properties,
            // then "Attachment_" plus the 1-based position, e.g. "Attachment_3" for i = 2.
            for (int i = 0; i < count; i++)
            {
                IntPtr attachment;
                int type;
                ulong size;
                if (LibPff.libpff_message_get_attachment(m, i, out attachment, out error) != 1)
                {
                    continue;
                }
                LibPff.libpff_attachment_get_type(attachment, out type, out error);
                if (type == 'd' && LibPff.libpff_attachment_get_data_size(attachment, out size, out error) == 1)
                {
                    byte[] data = new byte[size];
                    LibPff.libpff_attachment_data_read_buffer(attachment, data, (UIntPtr)data.Length, out error);
                    list.Add(new Attachment
                    {
                        FileName = LibPff.String(attachment, 0x3707) ?? LibPff.String(attachment, 0x3704) ?? LibPff.String(attachment, 0x3001) ?? "Attachment_" + (i + 1),
                        AsArray = data
                    });
                }
                // Each opened attachment handle is released whether or not the attachment was
                // kept.
                LibPff.FreeError(ref error);
                LibPff.Free(ref attachment);
            }
            return list;
        }

        private static ContactItem ReadContact(IntPtr m)
        {
            // Every contact field is a plain string property and stays null when the store lacks
            // it.
            return new ContactItem
            {
                FirstName = LibPff.String(m, 0x3a06),
                LastName = LibPff.String(m, 0x3a11),
                FullName = LibPff.String(m, 0x3001),
                FileAs = LibPff.String(m, 0x8005),
                CompanyName = LibPff.String(m, 0x3a16),
                JobTitle = LibPff.String(m, 0x3a17),
                Location = LibPff.String(m, 0x3a19),
                Email1Address = LibPff.String(m, 0x8083),
                Email2Address = LibPff.String(m, 0x8093),
                Email3Address = LibPff.String(m, 0x80a3),
                BusinessTelephoneNumber = LibPff.String(m, 0x3a08),
                Business2TelephoneNumber = LibPff.String(m, 0x3a1b),
                BusinessFaxNumber = LibPff.String(m, 0x3a24),
                HomeTelephoneNumber = LibPff.String(m, 0x3a09),
                Home2TelephoneNumber = LibPff.String(m, 0x3a2f),
                HomeFaxNumber = LibPff.String(m, 0x3a25),
                MobileTelephoneNumber = LibPff.String(m, 0x3a1c),
                OtherTelephoneNumber = LibPff.String(m, 0x3a1f),
                PagerNumber = LibPff.String(m, 0x3a21),
                BusinessAddressCountry = LibPff.String(m, 0x3a26),
                BusinessAddressCity = LibPff.String(m, 0x3a27),
                BusinessAddressState = LibPff.String(m, 0x3a28),
                BusinessAddressStreet = LibPff.String(m, 0x3a29),
                BusinessAddressPostalCode = LibPff.String(m, 0x3a2a),
                HomeAddressCity = LibPff.String(m, 0x3a59),
                HomeAddressCountry = LibPff.String(m, 0x3a5a),
                HomeAddressPostalCode = LibPff.String(m, 0x3a5b),
                HomeAddressState = LibPff.String(m, 0x3a5c),
                HomeAddressStreet = LibPff.String(m, 0x3a5d),
                OtherAddressCity = LibPff.String(m, 0x3a5f),
                OtherAddressCountry = LibPff.String(m, 0x3a60),
                OtherAddressPostalCode = LibPff.String(m, 0x3a61),
                OtherAddressState = LibPff.String(m, 0x3a62),
                OtherAddressStreet = LibPff.String(m, 0x3a63)
            };
        }

        private static AppointmentItem ReadAppointment(IntPtr m)
        {
            DateTime start = LibPff.Time(m, 0x820d);
            DateTime end = LibPff.Time(m, 0x820e);
            // The raw times are kept in StartUTC and EndUTC, and converted by Local into Start and
            // End.
            return new AppointmentItem
            {
                StartUTC = start,
                EndUTC = end,
                Start = Local(start),
                End = Local(end),
                Location = LibPff.String(m, 0x8208) ?? "",
                BusyStatus = LibPff.Int(m, 0x8205),
                AllDayEvent = LibPff.Bool(m, 0x8215),
                RecurrencePattern = LibPff.String(m, 0x8232) ?? "",
                ReminderSet = LibPff.Bool(m, 0x8503),
                ReminderMinutesBeforeStart = LibPff.Int(m, 0x8501),
                RequiredAttendees = LibPff.String(m, 0x823b),
                OptionalAttendees = LibPff.String(m, 0x823c)
            };
        }

        /// <summary>Members come from the list's one-off entry ids: flags, provider, names.</summary>
        private static DistListItem ReadDistList(IntPtr m)
        {
            List<Recipient> members = new List<Recipient>();
            foreach (byte[] entry in LibPff.BinaryValues(m, 0x8054))
            {
                // Entries shorter than the 24-byte header hold no names and are skipped.
                if (entry.Length < 24)
                {
                    continue;
                }
                // The high bit of the 16-bit value at offset 22 selects UTF-16 over ISO-8859-1 for
                // the text after byte 24.
                bool unicode = (BitConverter.ToUInt16(entry, 22) & 0x8000) != 0;
                string[] parts = (unicode ? Encoding.Unicode : Encoding.GetEncoding(28591)).GetString(entry, 24, entry.Length - 24).Split('\0');
                // The text is split on NUL: part 0 is the name and part 2 the address when
                // present. So "a\0b\0c" gives name a and address c with b ignored, and a text with
                // only two parts gets address "".
                members.Add(new Recipient { Name = parts[0], EmailAddress = parts.Length > 2 ? parts[2] : "", Type = 1 });
            }
            // DLName falls back to the 0x3001 string, and Companies is always empty.
            return new DistListItem { DLName = LibPff.String(m, 0x8053) ?? LibPff.String(m, 0x3001), FileAs = LibPff.String(m, 0x8005), Companies = "", Members = members };
        }
    }

    /// <summary>
    /// The reader of a 32-bit (ANSI) store.
    /// </summary>
    [Serializable]
    public class PSTReader32Bit : PSTReaderManager
    {
    }
}
