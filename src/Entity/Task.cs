using System;
using System.Collections;

namespace Entity
{
    /// <summary>
    /// A task as FieldMapper fills it and NsfWriter writes it as a Task.
    /// </summary>
    public class Task
    {
        public string strFolderName;
        public string strSubject;
        public string strBody;
        public DateTime dtStartDate;
        public DateTime dtEndDate;
        public int iImportance;
        public int iSensitivity;
        public bool isRecurring;
        public ArrayList obj_arrTaskAttachPath = new ArrayList();
    }
}
