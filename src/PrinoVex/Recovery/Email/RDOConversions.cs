/*
 * Copies a reader item into a Redemption item that the caller has already created. CopyCommon sets
 * the fields every kind shares, then each method sets the fields of its own kind. Every method
 * returns true. MainControl's exportNodeAsFiles calls them before saving each item to a file.
 */
using System;
using Redemption;

namespace PrinoVex.Recovery.Email
{
    /// <summary>
    /// Copies what a store item holds into an Outlook (Redemption) item of its kind.
    /// </summary>
    public partial class PSTReaderManager
    {
        /// <summary>A draft keeps no sent or received time.</summary>
        public bool EmailItemToRDOMail(EmailItem item, ref RDOMail mail, bool draft)
        {
            // CopyCommon runs first, so for a draft the MinValue times overwrite the ones it
            // copied.
            CopyCommon(item, mail);
            if (draft)
            {
                mail.SentOn = DateTime.MinValue;
                mail.ReceivedTime = DateTime.MinValue;
            }
            return true;
        }

        public bool ContactItemToRDOCont(ContactItem item, ref RDOContactItem contact)
        {
            // Only this subset of the contact fields read by ReadContact is copied; the other
            // phone numbers and the postal addresses are not.
            CopyCommon(item, contact);
            contact.FirstName = item.FirstName;
            contact.LastName = item.LastName;
            contact.FullName = item.FullName;
            contact.FileAs = item.FileAs;
            contact.CompanyName = item.CompanyName;
            contact.JobTitle = item.JobTitle;
            contact.Email1Address = item.Email1Address;
            contact.Email2Address = item.Email2Address;
            contact.Email3Address = item.Email3Address;
            contact.BusinessTelephoneNumber = item.BusinessTelephoneNumber;
            contact.HomeTelephoneNumber = item.HomeTelephoneNumber;
            contact.MobileTelephoneNumber = item.MobileTelephoneNumber;
            contact.BusinessFaxNumber = item.BusinessFaxNumber;
            return true;
        }

        public bool AppointmentItemToRDOAppt(AppointmentItem item, ref RDOAppointmentItem appointment)
        {
            CopyCommon(item, appointment);
            // Start and End take the local-time values; StartUTC and EndUTC are not used here.
            appointment.Start = item.Start;
            appointment.End = item.End;
            appointment.Location = item.Location;
            appointment.AllDayEvent = item.AllDayEvent;
            appointment.BusyStatus = item.BusyStatus;
            appointment.ReminderSet = item.ReminderSet;
            appointment.ReminderMinutesBeforeStart = item.ReminderMinutesBeforeStart;
            return true;
        }

        public bool NoteItemToRDONote(NoteItem item, ref RDONoteItem note)
        {
            // A note carries only the common fields.
            CopyCommon(item, note);
            return true;
        }

        public bool TaskItemToRDOTask(TaskItem item, ref RDOTaskItem task)
        {
            CopyCommon(item, task);
            task.StartDate = item.StartDate;
            task.DueDate = item.DueDate;
            task.Status = item.Status;
            task.PercentComplete = item.PercentComplete;
            return true;
        }

        public bool JournalItemToRDOJrnl(JournalItem item, ref RDOJournalItem journal)
        {
            CopyCommon(item, journal);
            journal.Type = item.Type;
            journal.Start = item.Start;
            journal.Duration = item.Duration;
            return true;
        }

        public bool DistListItemToRDODistLst(DistListItem item, ref RDODistListItem list)
        {
            CopyCommon(item, list);
            list.DLName = item.DLName;
            foreach (Recipient member in item.Members)
            {
                // Each member is added by name and address, with "SMTP" as its address type
                // whatever the entry held.
                list.AddMemberEx(member.Name, member.EmailAddress, "SMTP");
            }
            return true;
        }

        /// <summary>
        /// Typed as RDOMail, so every Redemption item kind passed by the methods above is filled
        /// through this one view.
        /// </summary>
        private static void CopyCommon(OutlookItem item, RDOMail mail)
        {
            mail.Subject = item.Subject;
            mail.Body = item.Body;
            mail.HTMLBody = item.HTMLBody;
            mail.SenderName = item.SenderName;
            mail.SenderEmailAddress = item.SenderEmailAddress;
            mail.ReceivedTime = item.ReceivedTime;
            mail.SentOn = item.SentOn;
            mail.Importance = item.Importance;
            mail.Sensitivity = item.Sensitivity;
            mail.Categories = item.Categories;
            mail.UnRead = item.UnRead;
            foreach (Recipient r in item.Recipients)
            {
                // Each recipient is added by display name, then given its address and type.
                RDORecipient recipient = mail.Recipients.Add(r.Name);
                recipient.Address = r.EmailAddress;
                recipient.Type = r.Type;
            }
            foreach (Attachment a in item.Attachments)
            {
                // Each attachment goes in from its byte array, with FileName as its display name.
                mail.Attachments.Add(a.AsArray, 1, null, a.FileName);
            }
        }
    }
}
