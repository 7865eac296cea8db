/*
 * Plain data holder for one appointment, with no behaviour: subject and body, people, location,
 * alarm, start and end times, and recurrence fields. obj_arrAttachmentPath starts as an empty
 * list, so callers can add to it without a null check. Every other reference field starts null,
 * every int starts at 0, and every DateTime starts at DateTime.MinValue until something assigns
 * it.
 */
using System;
using System.Collections;

namespace Entity
{
    /// <summary>
    /// An appointment as FieldMapper fills it and NsfWriter writes it as an Appointment.
    /// </summary>
    public class Calendar
    {
        public string strFolderPath;
        public string strSubject;
        public string strBody;
        public string strCategories;
        public string strSendTo;
        public string strCopyTo;
        public string strBlindCopyTo;
        public string strFrom;
        public string strLocation;
        public string strResources;
        public string strAltRequiredNames;
        public string strAltOptionalNames;
        public string strAlarmSet;
        public string strConfidentail;
        public string strBusyPriority;
        public int intAlarmOffset;
        public int intAppointmentType;
        public DateTime dtStartDateTime;
        public DateTime dtEndDateTime;
        public int intRepeats;
        public string strRepeatForUnit;
        public int intInterval;
        public int intDayOfWeekMask;
        public int intDayofMonth;
        public int intInstance;
        public int intOccurrences;
        public DateTime dtPatternStartDate;
        public DateTime dtPatternEndDate;
        public ArrayList obj_arrAttachmentPath = new ArrayList();
    }
}
