using System;
using System.Collections;

namespace Entity
{
    /// <summary>
    /// A journal entry as FieldMapper fills it and NsfWriter writes it as a JournalEntry.
    /// </summary>
    public class Journal
    {
        public string strFolderPath;
        public string strSubject;
        public string strBody;
        public string strType;
        public DateTime dtStart;
        public ArrayList obj_ArrayList = new ArrayList();
    }
}
