using System;
using System.Collections.Generic;

namespace PrinoVex.Recovery.Email
{
    /// <summary>
    /// A folder of the store as the scan found it. Its name escapes "%", "/" and "\" as "%25",
    /// "%2F" and "%5C"; its items are read from the store when asked for.
    /// </summary>
    [Serializable]
    public class Folder
    {
        internal readonly List<Folder> SubFolders = new List<Folder>();
        [NonSerialized] internal IntPtr Handle;
        [NonSerialized] internal PSTReaderManager Reader;

        public string Name { get; set; }
        /// <summary>The folder's node id in the store.</summary>
        public int FolderID { get; internal set; }
        public int ParentID { get; internal set; }
        /// <summary>The container class: IPF.Note, IPF.Contact, IPF.Appointment, ...</summary>
        public string DefaultFolderType { get; internal set; }
        /// <summary>"IPMRoot", then "\" and each folder's name from the root down.</summary>
        public string AbsolutePath { get; internal set; }
        public int TotalRecoverableEmails { get; internal set; }

        public int TotalRecoverableSubfolders
        {
            get { return SubFolders.Count; }
        }

        public bool GetFolder(int index, out Folder folder)
        {
            folder = index >= 0 && index < SubFolders.Count ? SubFolders[index] : null;
            return folder != null;
        }

        /// <summary>
        /// Reads the item at index: 4 mail (and any message class not below), 1 contact,
        /// 2 appointment, 3 distribution list, 5 sticky note, 6 task, 13 journal.
        /// </summary>
        public bool GetItem(int index, out object item, ref int type)
        {
            item = null;
            if (index < 0 || index >= TotalRecoverableEmails || Reader == null)
            {
                return false;
            }
            item = Reader.ReadItem(this, index, out type);
            return item != null;
        }
    }
}
