/*
 * Plain data model for items read from a store: a common OutlookItem base with one subclass per
 * kind of item, plus records for attachments and recipients. The types only carry values, apart
 * from two computed properties. HTMLBody decodes ByteArrHtmlBody each time it is read, and
 * DistListItem.MemberCount counts Members. Reference properties, the lists included, stay null
 * until something assigns them, so readers of these objects must allow for null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace PrinoVex.Recovery.Email
{
    /// <summary>
    /// A file attached to an item.
    /// </summary>
    public class Attachment
    {
        /// <summary>
        /// FileName names the attached file and AsArray holds its bytes, all in memory at once.
        /// </summary>
        public string FileName { get; set; }
        public byte[] AsArray { get; set; }
    }

    /// <summary>
    /// A recipient of an item, or a member of a distribution list. Type is 1 To, 2 CC, 3 BCC.
    /// </summary>
    public class Recipient
    {
        public string Name { get; set; }
        public string EmailAddress { get; set; }
        public int Type { get; set; }
    }

    /// <summary>
    /// What every item of a store carries, read from its MAPI properties. Times are local; unset
    /// times are DateTime.MinValue.
    /// </summary>
    public abstract class OutlookItem
    {
        public string Subject { get; set; }
        public string Body { get; set; }
        public string RTFBody { get; set; }
        /// <summary>
        /// Raw bytes of the HTML body. HTMLBody decodes them, so InternetCodepage must match them
        /// before it is read.
        /// </summary>
        public byte[] ByteArrHtmlBody { get; set; }
        /// <summary>The code page of the HTML body; -1 when none is recorded.</summary>
        public int InternetCodepage { get; set; }
        public string SenderName { get; set; }
        public string SenderEmailAddress { get; set; }
        public string To { get; set; }
        public string CC { get; set; }
        /// <summary>
        /// Recipient.Type tells To, CC and BCC apart within this one list.
        /// </summary>
        public List<Recipient> Recipients { get; set; }
        public DateTime ReceivedTime { get; set; }
        public DateTime SentOn { get; set; }
        public DateTime CreationTime { get; set; }
        public int Size { get; set; }
        public int Importance { get; set; }
        public int Sensitivity { get; set; }
        public string Categories { get; set; }
        public bool UnRead { get; set; }
        /// <summary>
        /// A non-generic ArrayList, so elements come back as object and must be cast.
        /// </summary>
        public ArrayList Attachments { get; set; }

        /// <summary>The HTML body as text, in its recorded code page or else UTF-8.</summary>
        public string HTMLBody
        {
            get
            {
                // No bytes means no HTML body, and that gives null rather than an empty string.
                if (ByteArrHtmlBody == null)
                {
                    return null;
                }
                // Any code page above 0 picks that encoding, so 1252 decodes as Windows-1252,
                // while 0 and the -1 "none recorded" value fall back to UTF-8.
                // Encoding.GetEncoding throws for a code page number it doesn't know.
                return (InternetCodepage > 0 ? Encoding.GetEncoding(InternetCodepage) : Encoding.UTF8).GetString(ByteArrHtmlBody);
            }
        }
    }

    /// <summary>
    /// Adds nothing to OutlookItem; the subclass alone tells a mail apart from the other kinds.
    /// </summary>
    public class EmailItem : OutlookItem
    {
    }

    /// <summary>
    /// Like EmailItem, only its type sets it apart from the base.
    /// </summary>
    public class NoteItem : OutlookItem
    {
    }

    /// <summary>
    /// Contact fields on top of the base: three e-mail slots, and separate business, home and other
    /// addresses, each split into street, city, state, postal code and country.
    /// </summary>
    public class ContactItem : OutlookItem
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string FullName { get; set; }
        public string FileAs { get; set; }
        public string CompanyName { get; set; }
        public string JobTitle { get; set; }
        public string Location { get; set; }
        public string Email1Address { get; set; }
        public string Email2Address { get; set; }
        public string Email3Address { get; set; }
        public string BusinessTelephoneNumber { get; set; }
        public string Business2TelephoneNumber { get; set; }
        public string BusinessFaxNumber { get; set; }
        public string HomeTelephoneNumber { get; set; }
        public string Home2TelephoneNumber { get; set; }
        public string HomeFaxNumber { get; set; }
        public string MobileTelephoneNumber { get; set; }
        public string OtherTelephoneNumber { get; set; }
        public string PagerNumber { get; set; }
        public string BusinessAddressStreet { get; set; }
        public string BusinessAddressCity { get; set; }
        public string BusinessAddressState { get; set; }
        public string BusinessAddressPostalCode { get; set; }
        public string BusinessAddressCountry { get; set; }
        public string HomeAddressStreet { get; set; }
        public string HomeAddressCity { get; set; }
        public string HomeAddressState { get; set; }
        public string HomeAddressPostalCode { get; set; }
        public string HomeAddressCountry { get; set; }
        public string OtherAddressStreet { get; set; }
        public string OtherAddressCity { get; set; }
        public string OtherAddressState { get; set; }
        public string OtherAddressPostalCode { get; set; }
        public string OtherAddressCountry { get; set; }
    }

    public class DistListItem : OutlookItem
    {
        /// <summary>
        /// DLName, FileAs and Companies describe the list itself, and the people on it are in
        /// Members.
        /// </summary>
        public string DLName { get; set; }
        public string FileAs { get; set; }
        public string Companies { get; set; }
        public List<Recipient> Members { get; set; }

        public int MemberCount
        {
            // Reads Members.Count directly, so Members must be assigned before MemberCount is
            // read.
            get { return Members.Count; }
        }
    }

    public class AppointmentItem : OutlookItem
    {
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public DateTime StartUTC { get; set; }
        public DateTime EndUTC { get; set; }
        public string Location { get; set; }
        public string RecurrencePattern { get; set; }
        public bool AllDayEvent { get; set; }
        public int BusyStatus { get; set; }
        public bool ReminderSet { get; set; }
        public int ReminderMinutesBeforeStart { get; set; }
        public string RequiredAttendees { get; set; }
        public string OptionalAttendees { get; set; }
    }

    public class TaskItem : OutlookItem
    {
        /// <summary>
        /// Like the base times, these hold DateTime.MinValue when unset.
        /// </summary>
        public DateTime StartDate { get; set; }
        public DateTime DueDate { get; set; }
        /// <summary>0 not started, 1 in progress, 2 completed, 3 waiting, 4 deferred.</summary>
        public int Status { get; set; }
        public int PercentComplete { get; set; }
        public bool IsRecurring { get; set; }
    }

    public class JournalItem : OutlookItem
    {
        public string Type { get; set; }
        /// <summary>
        /// Follows the base rule for times, with DateTime.MinValue meaning unset.
        /// </summary>
        public DateTime Start { get; set; }
        /// <summary>Minutes.</summary>
        public int Duration { get; set; }
    }
}
