using System;
using System.Collections;

namespace Entity
{
    /// <summary>
    /// A mail as FieldMapper fills it and NsfWriter writes it as a Memo.
    /// </summary>
    public class Mail
    {
        public string strFolderName;
        public string strSubject;
        public string strTo;
        public string strCC;
        public string strBCC;
        public string strFromAddress;
        public string strBody;
        public DateTime dtRecievedTime;
        public DateTime dtSentOn;
        public DateTime dtCreatedTime;
        public int iImportance;
        public int iSensitivity;
        public bool bIsUnread;
        public ArrayList obj_arrAttachmentPath = new ArrayList();
    }
}
