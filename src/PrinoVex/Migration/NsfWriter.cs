/*
 * Writes migrated mail, calendar, task, contact and journal items as documents into Notes
 * databases through the Domino COM interop. Each public write method loads the interop session and
 * opens or creates the destination database. It then turns the item's folder path into a folder
 * name and hands a new document to an assigning method, which sets items, embeds attachment files,
 * saves the document and files it into that folder. The session is created once and cached in a
 * field. The destination database is reopened on every call and kept in m_NotesDatabase, which the
 * assigning methods read for EnableFolder, so a create method must run before them. Errors are
 * logged through log4net and swallowed, so the public methods never pass an exception back to
 * their caller.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using Domino;
using Entity;
using Microsoft.Win32;
using log4net;

namespace PrinoVex.Migration
{
    /// <summary>
    /// Writes mail, calendar, task, contact and journal items into Notes databases, each filed into
    /// a folder named from its source folder path. The working database is shared through the
    /// m_NotesDatabase field.
    /// </summary>
    public class NsfWriter
    {
        #region Variables
        /// <summary>
        /// Registry data naming the registered Notes session version. loadDominoAssembly switches
        /// on it to pick the interop folder, so readRegistry has to fill it first.
        /// </summary>
        private string m_LotusNotesVer;
        /// <summary>
        /// Holds the last environment value read while creating a database. Only createNSF uses it
        /// afterwards, to open the mail template.
        /// </summary>
        private string mailDBNAme;
        /// <summary>
        /// Source folder path of the item currently being written. Each public write method sets it
        /// before building the folder name.
        /// </summary>
        private string strFolderPath;
        /// <summary>
        /// Folder path with its outer backslashes removed. replaceCharacters reads this field as
        /// its only input, so a write method must set it just before calling that method.
        /// </summary>
        private string strTrim;
        /// <summary>
        /// Session cached for the life of this instance. loadDominoAssembly creates it on the first
        /// call, and createNameNSF and createJournalNSF open databases through it directly.
        /// </summary>
        private NotesSession m_LotesNotesSession = null;

        /// <summary>
        /// Working database for the current item. The create methods set it, the assigning methods
        /// call EnableFolder on it, and it is null after a failed open or copy.
        /// </summary>
        private NotesDatabase m_NotesDatabase = null;
        /// <summary>
        /// Public logger. Every method reports its caught exceptions here instead of rethrowing
        /// them.
        /// </summary>
        public ILog m_objLogFile;
        #endregion
        #region Function which coordinates the write to NSF functionality

        /// <summary>
        /// Constructor
        /// </summary>
        public NsfWriter()
        {
            // Starts every field empty or null. No session or database is opened until a write
            // method runs.
            m_objLogFile = LogManager.GetLogger("NsfWriter class");
            m_LotusNotesVer = "";
            mailDBNAme = "";
            strFolderPath = "";
            strTrim = "";
            m_LotesNotesSession = null;

            m_NotesDatabase = null;
        }

        /// <summary>
        /// Function which identifies and creates NSF
        /// </summary>
        /// <param name="p_objMail">Mail object</param>
        /// <param name="p_strDestinationPath">Complete path of the destination NSF(string)</param>
        /// <param name="p_strMailCount">Mail count(string)</param>
        public void writeMailToNsf(Mail p_objMail, string p_strDestinationPath, string p_strMailCount)
        {
            // Stays empty if the method returns before a folder name is built.
            string strReplace = "";
            try
            {
                // If the session cannot be loaded this is null. createNSF then logs its own error
                // and returns null, and the CreateDocument call further down throws into this
                // method's catch.
                NotesSession notesSession = loadRequiredAssemblies(p_strDestinationPath);
                // The returned database is the same object that createNSF just stored in
                // m_NotesDatabase, so the document created from it and the later EnableFolder call
                // work on one database.
                NotesDatabase notesDatabase = createNSF(p_strDestinationPath, notesSession);

                // Mail items carry their folder in strFolderName, whereas calendar, contact and
                // journal items use strFolderPath.
                strFolderPath = p_objMail.strFolderName;

                // Takes the last segment of the folder path, after the last backslash. For
                // "Inbox\Projects" this gives "Projects"; a path with no backslash is its own last
                // segment. A null folder name throws here, before the empty-path check further down.
                string strFolderName = strFolderPath.Substring(strFolderPath.LastIndexOf("\\") + 1);

                // The limits are applied only when both the path and its last segment are
                // non-empty. A path ending in a backslash, such as "Inbox\", has an empty last
                // segment and skips them, whatever its length.
                if (!string.IsNullOrEmpty(strFolderPath))
                {
                    if (!string.IsNullOrEmpty(strFolderName))
                    {
                        // Paths over 128 characters, or a last segment over 64, are dropped
                        // without writing anything or logging anything.
                        if (strFolderPath.Length > 128 || strFolderName.Length > 64)
                        {
                            return;
                        }
                    }
                }
                // Only an empty string can reach the else branch below, because a null path has
                // already thrown at the Substring call.
                if (!string.IsNullOrEmpty(strFolderPath))
                {
                    // Strips leading and trailing backslashes, so "\Inbox\Work\" becomes
                    // "Inbox\Work" before the escaped characters are replaced.
                    strTrim = strFolderPath.Trim(Path.DirectorySeparatorChar);
                    // For "\Inbox\Q1%2FQ2" the trim gives "Inbox\Q1%2FQ2" and the replacement
                    // gives "Inbox\Q1_Q2". The backslashes between segments are kept in the name
                    // later passed to EnableFolder and PutInFolder.
                    strReplace = replaceCharacters();
                    // This line logs at Error level on the normal path too, so an Error entry from
                    // here does not by itself mean a failure.
                    m_objLogFile.Error("Inside write mails to nsf::::::::::::::");
                }
                else
                {
                    // An empty folder path ends the call before any document is created, so
                    // nothing is saved for that item.
                    m_objLogFile.Error("Function:: NsfWriter->WriteMailToNsf");
                    m_objLogFile.Error("Folder name p_objMail.strFolderName is null, folder not created.");
                    return;
                }
                // The document is created only after the folder name is settled, so every document
                // that reaches the assigning method has a non-empty folder to be filed in.
                NotesDocument MailDoc = notesDatabase.CreateDocument();
                // isAssigned is false only when setting items, saving or filing threw. A failed
                // attachment does not make it false, because each attachment is caught on its own.
                bool isAssigned = assigningPropertiesToMailDoc(MailDoc, p_objMail, strReplace);
                if (isAssigned)
                {
                    // The count string is parsed, incremented and turned back into text, so "5"
                    // becomes "6". A non-numeric string throws FormatException into the catch
                    // below after the document has already been saved.
                    p_strMailCount = (Convert.ToInt32(p_strMailCount) + 1).ToString();
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Function:: NsfWriter->WriteMailToNsf");
                m_objLogFile.Error("Message: " + ex.Message);
                m_objLogFile.Error("StackTrace : " + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Function which coordinates the calendar conversion
        /// </summary>
        /// <param name="p_objCal">Calendar object(Entity.Calendar)</param>
        /// <param name="p_strDestinationPath">Complete path of the destination NSF(string)</param>
        /// <param name="p_strCalCount">Calendar count(string)</param>
        public void writeCalsToNsf(Entity.Calendar p_objCal, string p_strDestinationPath, string p_strCalCount)
        {
            // Stays empty if the folder path is missing, because the method then returns before
            // creating a document.
            string strReplace = "";
            try
            {
                // Follows the same session, database and folder steps as the mail path, but
                // without the length limits or the last-segment split.
                NotesSession notesSession = loadRequiredAssemblies(p_strDestinationPath);
                NotesDatabase notesDatabase = createNSF(p_strDestinationPath, notesSession);
                // Only a null or empty path is rejected here. There is no 128 or 64 character
                // limit for calendar entries.
                if (!string.IsNullOrEmpty(p_objCal.strFolderPath))
                {
                    strFolderPath = p_objCal.strFolderPath;
                    // Removes outer backslashes before replaceCharacters reads strTrim, so
                    // "\Calendar\" is filed as "Calendar".
                    strTrim = strFolderPath.Trim(Path.DirectorySeparatorChar);
                    strReplace = replaceCharacters();
                }
                else
                {
                    m_objLogFile.Error("Function:: NsfWriter->writeCalsToNsf");
                    m_objLogFile.Error("Folder name p_objCal.strFolderPath is null, folder not created");
                    return;
                }
                // A null database from createNSF makes this call throw into the catch below, and
                // no calendar document is written.
                NotesDocument CalDoc = notesDatabase.CreateDocument();
                // The assigning method also sets AppointmentType to 3 on this calendar object when
                // it has resource, required or optional names, so the caller's object is changed
                // by the call.
                bool isAssigned = assigningPropertiesToCalDoc(CalDoc, p_objCal, strReplace);
                if (isAssigned)
                {
                    p_strCalCount = (Convert.ToInt32(p_strCalCount) + 1).ToString();
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Function:: NsfWriter->WriteMailToNsf");
                m_objLogFile.Error("Message: " + ex.Message);
                m_objLogFile.Error("StackTrace : " + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Function which replaces the "%5C", "%2F" and "%25"
        /// </summary>
        /// <returns>string</returns>
        private string replaceCharacters()
        {
            // Works on strTrim only, so a caller must set that field first. "%5C", "%25" and "%2F"
            // are the percent-encoded forms of backslash, percent sign and slash, and each one
            // becomes a single underscore. If strTrim is null the first Replace throws, the error
            // is logged and an empty string is returned.
            string strReplace = "";
            try
            {
                // An encoded backslash becomes an underscore, so "A%5CB" becomes "A_B" and the
                // name keeps a single folder level there.
                strReplace = strTrim.Replace("%5C", "_");
                if (strReplace.Contains("%25"))
                {
                    // "Q%2510" becomes "Q_10".
                    strReplace = strReplace.Replace("%25", "_");
                }

                // "Q1%2FQ2" becomes "Q1_Q2".
                if (strReplace.Contains("%2F"))
                {
                    strReplace = strReplace.Replace("%2F", "_");
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Function:: NsfWriter->replaceCharacters");
                m_objLogFile.Error("String replace = " + strReplace);
                m_objLogFile.Error("Message: " + ex.Message);
                m_objLogFile.Error("StackTrace : " + Environment.NewLine + ex.StackTrace);
            }
            return strReplace;
        }

        /// <summary>
        ///  Function which coordinates the task conversion
        /// </summary>
        /// <param name="obj_Task">Task object(Entity.Task)</param>
        /// <param name="p_strDestinationPath">Complete path of the destination NSF(string)</param>
        /// <param name="p_strTaskCount">Tack count(string)</param>
        public void writeTaskToNsf(Entity.Task obj_Task, string p_strDestinationPath, string p_strTaskCount)
        {
            // Stays empty when the folder name is missing, because the method then returns before
            // creating a document.
            string strReplace = "";
            try
            {
                // Tasks go into the same mail-template database as mail and calendar entries,
                // because they are opened through createNSF.
                NotesSession notesSession = loadRequiredAssemblies(p_strDestinationPath);
                NotesDatabase notesDatabase = createNSF(p_strDestinationPath, notesSession);
                // Task items carry their folder in strFolderName, as mail does. Only an empty or
                // null name is rejected, and no length limit applies.
                if (!string.IsNullOrEmpty(obj_Task.strFolderName))
                {
                    strFolderPath = obj_Task.strFolderName;
                    strTrim = strFolderPath.Trim(Path.DirectorySeparatorChar);
                    strReplace = replaceCharacters();
                }
                else
                {
                    m_objLogFile.Error("Function:: NsfWriter->writeTaskToNsf");
                    m_objLogFile.Error("Folder name obj_Task.strFolderName is null.Folder not created.");
                    return;
                }
                // The document comes from the database createNSF just opened. A null database
                // throws here into the catch below.
                NotesDocument TaskDoc = notesDatabase.CreateDocument();
                bool isAssigned = assigningPropertiesToTaskDoc(TaskDoc, obj_Task, strReplace);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Function:: NsfWriter->WriteMailToNsf");
                m_objLogFile.Error("Message: " + ex.Message);
                m_objLogFile.Error("StackTrace : " + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Function which assigns the properties to Task document
        /// </summary>
        /// <param name="TaskDoc">Notes document object(Domino.NotesDocument)</param>
        /// <param name="obj_Task">Task object</param>
        /// <param name="p_replace">Replace string(string)</param>
        /// <returns>Returns the status</returns>
        private bool assigningPropertiesToTaskDoc(NotesDocument TaskDoc, Entity.Task obj_Task, string p_replace)
        {
            // These stay null when a task has no attachments.
            NotesRichTextItem obj_attachment = null;
            NotesRichTextItem obj_Body = null;
            NotesEmbeddedObject new_obj_attachment = null;
            try
            {
                #region "Properties are being assigned"

                // assigningPropertiesToMail returns the document it was given, so TaskDoc stays
                // the same object. An empty subject writes no Subject item.
                TaskDoc = assigningPropertiesToMail(TaskDoc, "Subject", obj_Task.strSubject);

                // The body goes into a rich text item named Body, separate from the Attachment
                // item created further down.
                obj_Body = TaskDoc.CreateRichTextItem("Body");
                obj_Body.AppendText(obj_Task.strBody);

                // Form is fixed to "Task" for every task document.
                TaskDoc = assigningPropertiesToMail(TaskDoc, "Form", "Task");

                // DateTime.MinValue marks a date the source did not set, so a missing start or due
                // date writes no item instead of storing year 1.
                if (obj_Task.dtStartDate != DateTime.MinValue)
                {
                    TaskDoc.AppendItemValue("StartDate", obj_Task.dtStartDate);
                }

                if (obj_Task.dtEndDate != DateTime.MinValue)
                {
                    TaskDoc.AppendItemValue("DueDate", obj_Task.dtEndDate);
                }
                // Importance 0 maps to "3" and 2 maps to "1". Any other value writes no Importance
                // item.
                if (obj_Task.iImportance >= 0)
                {
                    switch (obj_Task.iImportance)
                    {
                        case 0:
                            TaskDoc.AppendItemValue("Importance", "3");
                            break;
                        case 2:
                            TaskDoc.AppendItemValue("Importance", "1");
                            break;
                    }
                }

                // The attachment list must not be null. Reading Count on null throws into the
                // outer catch, and the task is then neither saved nor filed.
                if (obj_Task.obj_arrTaskAttachPath.Count > 0)
                {
                    // All files are embedded into one rich text item named Attachment.
                    obj_attachment = TaskDoc.CreateRichTextItem("Attachment");
                    for (int iLoop = 0; iLoop < obj_Task.obj_arrTaskAttachPath.Count; iLoop++)
                    {
                        try
                        {
                            // The path comes from each list entry's ToString, so the list can hold
                            // strings or any objects whose text is a file path.
                            new_obj_attachment = obj_attachment.EmbedObject(EMBED_TYPE.EMBED_ATTACHMENT, "", obj_Task.obj_arrTaskAttachPath[iLoop].ToString(), "Attachment");

                            //Delete() method is used to delete the file which is stored in the path //
                            if (File.Exists(obj_Task.obj_arrTaskAttachPath[iLoop].ToString()) == true)
                            {
                                // This line runs only when EmbedObject returned without throwing,
                                // so a file that failed to embed stays on disk.
                                File.Delete(obj_Task.obj_arrTaskAttachPath[iLoop].ToString());
                            }
                        }
                        catch (Exception objException)
                        {
                            // The error is logged and the loop carries on with the next file. The
                            // task is still saved with the attachments that did embed.
                            m_objLogFile.Error("Function:: Exception in processing the attachments of mail");
                            m_objLogFile.Error("Function:: NsfWriter->AssigningPropertiesToCalendarDoc");
                            m_objLogFile.Error("Message: " + objException.Message);
                            m_objLogFile.Error("StackTrace : " + Environment.NewLine + objException.StackTrace);
                        }

                    }
                }

                #endregion

                // Tasks are saved with the read flag on, whatever their state in the source.
                TaskDoc.Save(false, false, true);
                // m_NotesDatabase is the database createNSF opened for this call, which is the one
                // the document was created in.
                m_NotesDatabase.EnableFolder(p_replace);
                TaskDoc.PutInFolder(p_replace, true);
                // True means the document was saved and filed. Individual attachment failures are
                // not reflected in this result.
                return true;
            }
            catch (Exception exc)
            {
                m_objLogFile.Error("Function:: NsfWriter->assigningPropertiesToTaskDoc");
                m_objLogFile.Error("Message: " + exc.Message);
                m_objLogFile.Error("StackTrace : " + Environment.NewLine + exc.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Function which assigns the properties to calendar document
        /// </summary>
        /// <param name="CalDoc">Notes document object(Domino.NotesDocument)</param>
        /// <param name="p_objCal">Calendar object</param>
        /// <param name="p_replace">Replace string(string)</param>
        /// <returns>Returns the status</returns>
        private bool assigningPropertiesToCalDoc(NotesDocument CalDoc, Entity.Calendar p_objCal, string p_replace)
        {
            // These stay null when the entry has no attachments. The release step at the end
            // checks them before releasing.
            NotesRichTextItem obj_attachment = null;
            NotesRichTextItem obj_Body = null;
            NotesEmbeddedObject new_obj_attachment = null;
            try
            {
                #region "Properties are being assigned"

                // Each call below skips a null or empty value, so any item the calendar object
                // leaves blank is absent from the document.
                CalDoc = assigningPropertiesToMail(CalDoc, "Subject", p_objCal.strSubject);
                // SendTo, From, CopyTo and BlindCopyTo are written here as single text values,
                // whereas the mail path splits recipients on ';' into lists.
                CalDoc = assigningPropertiesToMail(CalDoc, "SendTo", p_objCal.strSendTo);

                obj_Body = CalDoc.CreateRichTextItem("Body");
                obj_Body.AppendText(p_objCal.strBody);

                CalDoc = assigningPropertiesToMail(CalDoc, "From", p_objCal.strFrom);
                CalDoc = assigningPropertiesToMail(CalDoc, "CopyTo", p_objCal.strCopyTo);
                CalDoc = assigningPropertiesToMail(CalDoc, "BlindCopyTo", p_objCal.strBlindCopyTo);

                // Form and Type are both fixed to "Appointment" for every calendar document.
                CalDoc = assigningPropertiesToMail(CalDoc, "Form", "Appointment");

                CalDoc = assigningPropertiesToMail(CalDoc, "Type", "Appointment");
                // An entry without a confidential value is marked public instead.
                if (!string.IsNullOrEmpty(p_objCal.strConfidentail))
                {
                    CalDoc = assigningPropertiesToMail(CalDoc, "OrgConfidential", p_objCal.strConfidentail);
                }
                else
                {
                    CalDoc = assigningPropertiesToMail(CalDoc, "$PublicAccess", "1");
                }

                // An empty busy priority writes no $BusyPriority item.
                CalDoc = assigningPropertiesToMail(CalDoc, "$BusyPriority", p_objCal.strBusyPriority);

                if (p_objCal.strResources != null && p_objCal.strResources != "")
                {
                    // Entries are split on ';' with no trimming, so "a; b" keeps the leading space
                    // in " b".
                    string[] arrResourceNames = p_objCal.strResources.Split(';');
                    CalDoc = assigningPropertiesToMail(CalDoc, "AltFYINames", arrResourceNames);
                    CalDoc = assigningPropertiesToMail(CalDoc, "FYIAttendees", arrResourceNames);
                    CalDoc = assigningPropertiesToMail(CalDoc, "INetFYINames", arrResourceNames);
                    CalDoc = assigningPropertiesToMail(CalDoc, "tmpFYIAttendees", arrResourceNames);
                    // Any non-empty resource, required or optional list sets AppointmentType to 3
                    // on the caller's calendar object. Otherwise its own value is kept.
                    p_objCal.intAppointmentType = 3;
                }

                // Required names fill four items, including RequiredAttendees. Optional names
                // below fill only three items, and no OptionalAttendees item is written.
                if (p_objCal.strAltRequiredNames != null && p_objCal.strAltRequiredNames != "")
                {

                    string[] arrResourceNames = p_objCal.strAltRequiredNames.Split(';');
                    CalDoc = assigningPropertiesToMail(CalDoc, "RequiredAttendees", arrResourceNames);
                    CalDoc = assigningPropertiesToMail(CalDoc, "AltRequiredNames", arrResourceNames);
                    CalDoc = assigningPropertiesToMail(CalDoc, "INetRequiredNames", arrResourceNames);
                    CalDoc = assigningPropertiesToMail(CalDoc, "tmpRequiredAttendees", arrResourceNames);
                    p_objCal.intAppointmentType = 3;
                }
                if (p_objCal.strAltOptionalNames != null && p_objCal.strAltOptionalNames != "")
                {

                    string[] arrResourceNames = p_objCal.strAltOptionalNames.Split(';');
                    CalDoc = assigningPropertiesToMail(CalDoc, "AltOptionalNames", arrResourceNames);
                    CalDoc = assigningPropertiesToMail(CalDoc, "INetOptionalNames", arrResourceNames);
                    CalDoc = assigningPropertiesToMail(CalDoc, "tmpOptionalAttendees", arrResourceNames);
                    p_objCal.intAppointmentType = 3;
                }

                // This is written after all three name lists so it sees any 3 they set. With no
                // lists, the object's own AppointmentType is stored as text, for example 0 becomes
                // "0".
                CalDoc.AppendItemValue("AppointmentType", p_objCal.intAppointmentType.ToString());
                // Location and Categories are each a single text value. Categories is not split
                // into a list.
                CalDoc = assigningPropertiesToMail(CalDoc, "Location", p_objCal.strLocation);
                CalDoc = assigningPropertiesToMail(CalDoc, "Categories", p_objCal.strCategories);

                // The start time fills CalendarDateTime, STARTDATETIME, STARTDATE and StartTime,
                // and the end time fills EndDateTime, EndDate and EndTime. Each item gets the full
                // DateTime, and there is no MinValue check here as there is for tasks.
                CalDoc.AppendItemValue("CalendarDateTime", p_objCal.dtStartDateTime);
                CalDoc.AppendItemValue("STARTDATETIME", p_objCal.dtStartDateTime);
                CalDoc.AppendItemValue("EndDateTime", p_objCal.dtEndDateTime);
                CalDoc.AppendItemValue("STARTDATE", p_objCal.dtStartDateTime);
                CalDoc.AppendItemValue("EndDate", p_objCal.dtEndDateTime);
                CalDoc.AppendItemValue("StartTime", p_objCal.dtStartDateTime);
                CalDoc.AppendItemValue("EndTime", p_objCal.dtEndDateTime);

                // An empty alarm value writes no $Alarm item, but the offset and unit below are
                // still written.
                CalDoc = assigningPropertiesToMail(CalDoc, "$Alarm", p_objCal.strAlarmSet);
                // The offset is in minutes, because the unit item below is fixed to "M".
                CalDoc.AppendItemValue("$AlarmOffset", p_objCal.intAlarmOffset);
                CalDoc.AppendItemValue("$AlarmUnit", "M");

                // This runs for every calendar entry, whether or not it recurs. The entry's
                // intRepeats value decides what Repeats holds.
                setRecurrance(ref CalDoc, p_objCal);

                // The attachment list must not be null. Reading Count on null throws into the
                // outer catch, and the entry is then not saved.
                if (p_objCal.obj_arrAttachmentPath.Count > 0)
                {
                    // All files are embedded into one rich text item named Attachment.
                    obj_attachment = CalDoc.CreateRichTextItem("Attachment");
                    for (int iLoop = 0; iLoop < p_objCal.obj_arrAttachmentPath.Count; iLoop++)
                    {
                        try
                        {
                            // The path comes from each list entry's ToString.
                            new_obj_attachment = obj_attachment.EmbedObject(EMBED_TYPE.EMBED_ATTACHMENT, "", p_objCal.obj_arrAttachmentPath[iLoop].ToString(), "Attachment");

                            //Delete() method is used to delete the file which is stored in the path //
                            if (File.Exists(p_objCal.obj_arrAttachmentPath[iLoop].ToString()) == true)
                            {
                                // A file is removed only after its embed succeeded. A failed embed
                                // leaves it on disk for a later attempt.
                                File.Delete(p_objCal.obj_arrAttachmentPath[iLoop].ToString());
                            }
                        }
                        catch (Exception objException)
                        {
                            // The error is logged and the loop moves on, so one bad file does not
                            // stop the other attachments or the save.
                            m_objLogFile.Error("Function:: Exception in processing the attachments of mail");
                            m_objLogFile.Error("Function:: NsfWriter->AssigningPropertiesToCalendarDoc");
                            m_objLogFile.Error("Message: " + objException.Message);
                            m_objLogFile.Error("StackTrace : " + Environment.NewLine + objException.StackTrace);
                        }

                    }
                }

                #endregion

                // Runs the form over the items set so far. This happens before saving and before
                // filing, so the folder exists only for saved documents.
                CalDoc.ComputeWithForm(true, false);

                // Calendar documents are always saved with the read flag on.
                CalDoc.Save(false, false,true);

                // The folder name is the cleaned path from replaceCharacters, for example
                // "Calendar" or "Calendar\Team".
                m_NotesDatabase.EnableFolder(p_replace);
                CalDoc.PutInFolder(p_replace, true);

                // Releases the document, then the database, then the last embedded object and the
                // attachment item. The database released here is reopened by createNSF on the next
                // write call.
                Marshal.ReleaseComObject(CalDoc);
                Marshal.ReleaseComObject(m_NotesDatabase);
                // Only the last file's embedded object is still held in this variable, so at most
                // one embedded object is released here.
                if (new_obj_attachment != null)
                {
                    Marshal.ReleaseComObject(new_obj_attachment);
                }
                if (obj_attachment != null)
                {
                    Marshal.ReleaseComObject(obj_attachment);
                }
                return true;
            }
            catch (Exception exc)
            {
                m_objLogFile.Error("Function:: NsfWriter->AssigningPropertiesToMailDoc");
                m_objLogFile.Error("Message: " + exc.Message);
                m_objLogFile.Error("StackTrace : " + Environment.NewLine + exc.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Function which sets the recursion for recurring appointments
        /// </summary>
        /// <param name="CalDoc">Notes document object(Domino.NotesDocument)</param>
        /// <param name="p_objCal">Calendar object</param>
        private void setRecurrance(ref NotesDocument CalDoc, Entity.Calendar p_objCal)
        {
            // Every repeat item below is appended before any recurrence-specific logic runs, so a
            // failure further down still leaves the general items on the document.
            try
            {

                // Repeats gets the calendar object's value as text. OrgRepeats is always "1" and
                // RepeatHow is always "U", whatever the pattern.
                CalDoc.AppendItemValue("Repeats", p_objCal.intRepeats.ToString());
                CalDoc.AppendItemValue("OrgRepeats", "1");
                CalDoc.AppendItemValue("RepeatForUnit", p_objCal.strRepeatForUnit);
                // RepeatUnit gets the same value as RepeatForUnit.
                CalDoc.AppendItemValue("RepeatUnit", p_objCal.strRepeatForUnit);
                // The interval is written as text, so an interval of 2 becomes "2".
                CalDoc.AppendItemValue("RepeatInterval", p_objCal.intInterval.ToString());
                CalDoc.AppendItemValue("RepeatHow", "U");

                // Only the "W", "MD" and "MP" units get a RepeatAdjust item. Other units leave it
                // unset.
                if (p_objCal.strRepeatForUnit == "W")
                {
                    // For weekly patterns the mask becomes a list of day digits. Mask 42 (2 + 8 +
                    // 32) gives "1", "3" and "5".
                    determineRecurrence(p_objCal.intDayOfWeekMask, ref CalDoc);
                }
                if (p_objCal.strRepeatForUnit == "MD")
                {
                    // For "MD" the day of the month is written as text, so day 15 becomes "15".
                    CalDoc.AppendItemValue("RepeatAdjust", p_objCal.intDayofMonth.ToString());
                }
                if (p_objCal.strRepeatForUnit == "MP")
                {
                    int count = 0;
                    // Only the flags array is used on this path. The mask is decoded the same way
                    // as for weekly patterns.
                    int[] arr = getWeekDay(p_objCal.intDayOfWeekMask ,out count);
                    // CalculateMday keeps only the highest-numbered set day, so a mask with
                    // several days comes down to one day digit.
                    string appDay = CalculateMday(arr);
                    // A mask with no day bits gives an empty day, and then no RepeatAdjust item is
                    // written.
                    if (!string.IsNullOrEmpty(appDay))
                    {
                        // Builds the "instance.day" form. With intInstance 2 and mask 42 this
                        // gives "2.5".
                        string repeat = p_objCal.intInstance.ToString() + "." + appDay;
                        CalDoc.AppendItemValue("RepeatAdjust", repeat);
                    }
                }
                // These dates and the occurrence count are written for every entry. RepeatEndDates
                // and RepeatUntil both get the pattern end date.
                CalDoc.AppendItemValue("RepeatStartDate", p_objCal.dtPatternStartDate);
                CalDoc.AppendItemValue("RepeatEndDates", p_objCal.dtPatternEndDate);
                CalDoc.AppendItemValue("RepeatUntil", p_objCal.dtPatternEndDate);
                // RepeatFor is appended as a number, unlike Repeats and RepeatInterval, which are
                // appended as text.
                CalDoc.AppendItemValue("RepeatFor", p_objCal.intOccurrences);
            }
            
            catch (Exception exc)
            {
                // The error is logged and swallowed, so the calendar document is still saved with
                // whatever repeat items were appended before the failure.
                m_objLogFile.Error("Function:: NsfWriter->setRecurrance");
                m_objLogFile.Error("Message: " + exc.Message);
                m_objLogFile.Error("StackTrace : " + Environment.NewLine + exc.StackTrace);
            }
        }

        /// <summary>
        /// Function which identifies the weekday calendar frequency
        /// </summary>
        /// <param name="arr">array having weekdays as true</param>
        /// <returns>weekday</returns>
        private string CalculateMday(int[] arr)
        {
            // Scans slots 0 to 6 in order and overwrites day each time a slot is 1, so the result
            // is the highest set day. Flags {0,1,0,0,0,1,0} give "5", and all zeros give "". Slots
            // past index 6 are ignored, and the catch returns null.
            string day = "";
            try
            {
                for (int iLoop = 0; iLoop < arr.Length; iLoop++)
                {
                    // Each case writes its own index as a digit, so the switch turns slot 3 into
                    // "3" and so on.
                    switch (iLoop)
                    {
                        case 0:
                            {
                                if (arr[iLoop] == 1)
                                {
                                    day = "0";
                                }
                                break;

                            }
                        case 1:
                            {
                                if (arr[iLoop] == 1)
                                {
                                    day = "1";
                                }
                                break;
                            }
                        case 2:
                            {
                                if (arr[iLoop] == 1)
                                {
                                    day = "2";
                                }
                                break;
                            }
                        case 3:
                            {
                                if (arr[iLoop] == 1)
                                {
                                    day = "3";
                                }
                                break;
                            }
                        case 4:
                            {
                                if (arr[iLoop] == 1)
                                {
                                    day = "4";
                                }
                                break;
                            }
                        case 5:
                            {
                                if (arr[iLoop] == 1)
                                {
                                    day = "5";
                                }
                                break;
                            }
                        case 6:
                            {
                                if (arr[iLoop] == 1)
                                {
                                    day = "6";
                                }
                                break;
                            }
                    }
                }
                return day;

            }
            catch (Exception ex)
            {
                m_objLogFile.Error("CalendarCreater class -> CalculateWeeklyBDAy() : " + ex.Message);
                m_objLogFile.Error("CalendarCreater class -> CalculateWeeklyBDAy() : " + ex.StackTrace);
                return null;
            }
        }

        /// <summary>
        /// Function which identifies the weekday calendar frequency
        /// </summary>
        /// <param name="arr">array having weekdays as true</param>
        /// <param name="CalDoc">notes document object</param>
        private void CalculateWday(int[] arr, ref NotesDocument CalDoc,int count)
        {
            // arrDays is sized by count from getWeekDay, which equals the number of slots set to
            // 1, so each slot of the array is filled exactly once.
            string[] arrDays = new string[count];
            // j is the next free position in arrDays and goes up by one for every set day.
            int j=0;
            try
            {
                // Days are visited in index order, so the digits come out ascending: Sunday "0"
                // first, Saturday "6" last.
                for (int iLoop = 0; iLoop < arr.Length; iLoop++)
                {
                    switch (iLoop)
                    {
                        case 0:
                            {
                                if (arr[iLoop] == 1)
                                {
                                    arrDays[j] = "0";
                                    j++;
                                }
                                break;

                            }
                        case 1:
                            {
                                if (arr[iLoop] == 1)
                                {
                                    arrDays[j] = "1";
                                    j++;
                                }
                                break;
                            }
                        case 2:
                            {
                                if (arr[iLoop] == 1)
                                {
                                    arrDays[j] = "2";
                                    j++;
                                }
                                break;
                            }
                        case 3:
                            {
                                if (arr[iLoop] == 1)
                                {
                                    arrDays[j] = "3";
                                    j++;
                                }
                                break;
                            }
                        case 4:
                            {
                                if (arr[iLoop] == 1)
                                {
                                    arrDays[j] = "4";
                                    j++;
                                }
                                break;
                            }
                        case 5:
                            {
                                if (arr[iLoop] == 1)
                                {
                                    arrDays[j] = "5";
                                    j++;
                                }
                                break;
                            }
                        case 6:
                            {
                                if (arr[iLoop] == 1)
                                {
                                    arrDays[j] = "6";
                                    j++;
                                }
                                break;
                            }
                    }
                }
                // Written as a multi-value text item with one entry per chosen day. Mask 65 (1 +
                // 64) gives "0" and "6", and a mask with no day bits gives an empty list.
                CalDoc.AppendItemValue("RepeatAdjust", arrDays);

            }
            catch (Exception ex)
            {
                m_objLogFile.Error("CalendarCreater class -> CalculateWeeklyBDAy() : " + ex.Message);
                m_objLogFile.Error("CalendarCreater class -> CalculateWeeklyBDAy() : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Function which identifies the weekday calendar frequency
        /// </summary>
        /// <param name="num">day of week mask</param>
        /// <param name="CalDoc">notes document object</param>
        private void determineRecurrence(int num, ref NotesDocument CalDoc)
        {
            try
            {
                // Splits the weekly case into two steps: getWeekDay decodes the mask into flags
                // and a count, and CalculateWday turns those into day digits on the document.
                int count = 0;
                int[] arrBdays = getWeekDay(num, out count);
                // CalDoc is passed by reference, but only items are added to the same document
                // object.
                CalculateWday(arrBdays, ref CalDoc,count);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("CalendarCreater class -> determineRecurrence() : " + ex.Message);
                m_objLogFile.Error("CalendarCreater class -> determineRecurrence() : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Function which identifies the weekday calendar frequency
        /// </summary>
        /// <param name="num">day of week mask</param>
        /// <param name="count">number of days set in the mask</param>
        /// <returns>array</returns>
        private int[] getWeekDay(int num,out int count)
        {
            // Tests each of the low seven bits in turn. The bit worth 2 to the power i sets
            // arrD[i] to 1 and adds one to count.
            count = 0;
            int[] arrD = new int[7]; // index0 =sunday , index1 =monday, index2 =tuesday ,index3 =wednesday ,  index4 = thursday ,index5 = friday, index6 = saturday
            try
            {
                // Mask 5 (1 + 4) sets slots 0 and 2 and gives count 2. Bits above 64 are not
                // tested, so mask 128 gives all zeros and count 0.
                if ((1 & num) == 1)
                {
                    arrD[0] = 1;
                    count = count + 1;
                }

                if ((2 & num) == 2)
                {
                    arrD[1] = 1;
                    count = count + 1;
                }

                if ((4 & num) == 4)
                {
                    arrD[2] = 1;
                    count = count + 1;
                }

                if ((8 & num) == 8)
                {
                    arrD[3] = 1;
                    count = count + 1;
                }

                if ((16 & num) == 16)
                {
                    arrD[4] = 1;
                    count = count + 1;
                }

                if ((32 & num) == 32)
                {
                    arrD[5] = 1;
                    count = count + 1;
                }

                if ((64 & num) == 64)
                {
                    arrD[6] = 1;
                    count = count + 1;
                }
                // The array always has seven slots, so the callers' loops over arr.Length cover
                // indexes 0 to 6.
                return arrD;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("CalendarCreater class -> getWeekDay() : " + ex.Message);
                m_objLogFile.Error("CalendarCreater class -> getWeekDay() : " + ex.StackTrace);
                return arrD;
            }
        }

        /// <summary>
        /// Function to check if the folder exists
        /// </summary>
        private void checkIfFolderExists(Mail p_objMail)
        {
            try
            {
            }
            catch (Exception exc)
            {
                m_objLogFile.Error("Function:: NsfWriter->checkIfFolderExists");
                m_objLogFile.Error("Message: " + exc.Message);
                m_objLogFile.Error("StackTrace : " + Environment.NewLine + exc.StackTrace);
            }
        }

        /// <summary>
        /// Function which assigns the properties to mail document
        /// </summary>
        /// <param name="MailDoc">Notes document object(Domino.NotesDocument)</param>
        /// <param name="p_objMail">Mail object(Entity.Mail)</param>
        /// <param name="p_replace">Replace string(string)</param>
        /// <returns>bool</returns>
        private bool assigningPropertiesToMailDoc(NotesDocument MailDoc, Mail p_objMail, string p_replace)
        {
            // These stay null when the mail has no attachments. The release step at the end checks
            // them before releasing.
            NotesRichTextItem obj_attachment = null;
            NotesEmbeddedObject new_obj_attachment = null;
            try
            {
                #region "Properties are being assigned"

                // An empty subject writes no Subject item.
                MailDoc = assigningPropertiesToMail(MailDoc, "Subject", p_objMail.strSubject);
                
                // Recipients are split on ';' into multi-value items without trimming. "a;;b"
                // keeps an empty middle entry, and "a; b" keeps the space before "b".
                if (!string.IsNullOrEmpty(p_objMail.strTo))
                {
                    string[] arrSendTo = p_objMail.strTo.Split(';');
                    MailDoc = assigningPropertiesToMail(MailDoc, "SendTo", arrSendTo);
                }
                
                // BlindCopyTo and CopyTo follow the same split rule, and an empty source string
                // writes no item at all.
                if (!string.IsNullOrEmpty(p_objMail.strBCC))
                {
                    string[] arrBlindCopyTo = p_objMail.strBCC.Split(';');
                    MailDoc = assigningPropertiesToMail(MailDoc, "BlindCopyTo", arrBlindCopyTo);
                }

                if (!string.IsNullOrEmpty(p_objMail.strCC))
                {
                    string[] arrCopyTo = p_objMail.strCC.Split(';');
                    MailDoc = assigningPropertiesToMail(MailDoc, "CopyTo", arrCopyTo);
                }

                // The body goes into rich text, while Subject, From and the recipient lists are
                // plain items.
                NotesRichTextItem obj_Body = MailDoc.CreateRichTextItem("Body");
                obj_Body.AppendText(p_objMail.strBody);

                // The sender address fills both From and INetFrom. An empty address writes neither
                // item.
                MailDoc = assigningPropertiesToMail(MailDoc, "From", p_objMail.strFromAddress);
                MailDoc = assigningPropertiesToMail(MailDoc, "INetFrom", p_objMail.strFromAddress);

                //Appending Item Value for the Document//
                MailDoc = assigningPropertiesToMail(MailDoc, "Form", "Memo");
                // Form and Type are both fixed to "Memo" for every mail document.
                MailDoc = assigningPropertiesToMail(MailDoc, "Type", "Memo");

                // Importance 0 gives low delivery priority, and 2 gives high priority with
                // Importance "1". Value 1 writes neither item.
                if (p_objMail.iImportance >= 0)
                {
                    switch (p_objMail.iImportance)
                    {
                        case 0:
                            MailDoc.AppendItemValue("DeliveryPriority", "L");
                            break;
                        case 2:
                            MailDoc.AppendItemValue("DeliveryPriority", "H");
                            MailDoc.AppendItemValue("Importance", "1");
                            break;
                    }
                }
                // Sensitivity values 1, 2 and 3 all mark the mail private and confidential. Value
                // 0 writes nothing.
                if (p_objMail.iSensitivity >= 0)
                {
                    switch (p_objMail.iSensitivity)
                    {
                        case 1:
                            MailDoc.AppendItemValue("$KeepPrivate", "1");
                            MailDoc.AppendItemValue("OrgConfidential", "1");
                            break;
                        case 2:
                            MailDoc.AppendItemValue("$KeepPrivate", "1");
                            MailDoc.AppendItemValue("OrgConfidential", "1");
                            break;
                        case 3:
                            MailDoc.AppendItemValue("$KeepPrivate", "1");
                            MailDoc.AppendItemValue("OrgConfidential", "1");
                            break;
                    }
                }

                // Computed before the date items below are added, so the form's formulas do not
                // see the delivered, posted or created dates.
                MailDoc.ComputeWithForm(true, false);

                // The date items depend on the last folder segment, compared case-insensitively.
                // Sent items get only PostedDate, drafts get creation and display dates, and all
                // other folders get DeliveredDate, plus PostedDate when a sent time is known.
                string[] arrFolderArray = p_objMail.strFolderName.Split('\\');
                // The raw folder name is split again here, not the trimmed one. A trailing
                // backslash gives an empty last element, so "Sent Items\" writes no date items at
                // all.
                if (!string.IsNullOrEmpty(arrFolderArray[arrFolderArray.Length-1]))
                {
                    // Only the case is ignored in this match. "Sent" or "Sent Items " with a
                    // trailing space fall to the default branch.
                    switch (arrFolderArray[arrFolderArray.Length - 1].ToUpper())
                    {
                        case "SENT ITEMS":
                            MailDoc.AppendItemValue("PostedDate", p_objMail.dtSentOn);
                            break;
                        case "DRAFTS":
                            MailDoc.AppendItemValue("DocCreatedDate", p_objMail.dtCreatedTime);
                            MailDoc.AppendItemValue("DisplayDate", p_objMail.dtCreatedTime);
                            break;
                        default:
                            // DeliveredDate is written even when the received time is MinValue.
                            // Only the sent time is checked before use.
                            MailDoc.AppendItemValue("DeliveredDate", p_objMail.dtRecievedTime);
                            if (p_objMail.dtSentOn != DateTime.MinValue)
                            {
                                MailDoc.AppendItemValue("PostedDate", p_objMail.dtSentOn);
                            }
                            break;
                    }
                }
                #endregion

                #region Checking the attachments

                //Appending Attachments to the Document//
                if (p_objMail.obj_arrAttachmentPath.Count > 0)
                {
                    // All files are embedded into one rich text item named Attachment, separate
                    // from the Body item.
                    obj_attachment = MailDoc.CreateRichTextItem("Attachment");
                    for (int iLoop = 0; iLoop < p_objMail.obj_arrAttachmentPath.Count; iLoop++)
                    {
                        try
                        {
                            // The source file is deleted only after a successful embed. If
                            // EmbedObject throws, the file is kept, the error is logged and the
                            // loop moves on to the next attachment.
                            new_obj_attachment = obj_attachment.EmbedObject(EMBED_TYPE.EMBED_ATTACHMENT, "", p_objMail.obj_arrAttachmentPath[iLoop].ToString(), "Attachment");

                            //Delete() method is used to delete the file which is stored in the path //
                            if (File.Exists(p_objMail.obj_arrAttachmentPath[iLoop].ToString()) == true)
                            {
                                File.Delete(p_objMail.obj_arrAttachmentPath[iLoop].ToString());
                            }
                        }
                        catch (Exception objException)
                        {
                            // The failure is logged per file, and the mail is still saved with
                            // whichever attachments did embed.
                            m_objLogFile.Error("Function:: Exception in processing the attachments of mail");
                            m_objLogFile.Error("Function:: NsfWriter->AssigningPropertiesToMailDoc");
                            m_objLogFile.Error("Message: " + objException.Message);
                            m_objLogFile.Error("StackTrace : " + Environment.NewLine + objException.StackTrace);
                        }

                    }
                }

                #endregion

                // Save's third argument is the mark-read flag, so mail that was unread in the
                // source stays unread in Notes.
                if (p_objMail.bIsUnread == true)
                {
                 
                    MailDoc.Save(false, false, false);
                    // EnableFolder comes before PutInFolder, and PutInFolder is told to create the
                    // folder if it is missing. A first item in a new folder therefore still gets
                    // filed.
                    m_NotesDatabase.EnableFolder(p_replace);
                    MailDoc.PutInFolder(p_replace, true);
                }
                else
                {
                    // Mail that was read in the source is saved with the read flag on, and is then
                    // filed the same way as unread mail.
                    MailDoc.Save(false, false, true);
                    m_NotesDatabase.EnableFolder(p_replace);
                    MailDoc.PutInFolder(p_replace, true);
                }
                // The database released here is the one createNSF stored for this call. The next
                // mail call reopens it through createNSF before using it again.
                Marshal.ReleaseComObject(MailDoc);
                Marshal.ReleaseComObject(m_NotesDatabase);
                // Only the last embedded object is still referenced here, so only that one is
                // released.
                if (new_obj_attachment != null)
                {
                    Marshal.ReleaseComObject(new_obj_attachment);
                }
                if (obj_attachment != null)
                {
                    Marshal.ReleaseComObject(obj_attachment);
                }
                // True means the document was saved and filed, even if some attachments failed.
                return true;
            }
            catch (Exception exc)
            {
                m_objLogFile.Error("Function:: NsfWriter->AssigningPropertiesToMailDoc");
                m_objLogFile.Error("Message: " + exc.Message);
                m_objLogFile.Error("StackTrace : " + Environment.NewLine + exc.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Function which appends a text item to the notes document
        /// </summary>
        /// <param name="MailDoc">Notes Document object(Domino.NotesDocument)</param>
        /// <param name="p_fieldName">Item name(string)</param>
        /// <param name="p_fieldValue">Item value</param>
        /// <returns>Notes document object(Domino.NotesDocument)</returns>
        private NotesDocument assigningPropertiesToMail(NotesDocument MailDoc, string p_fieldName, string p_fieldValue)
        {
            // Skips null and empty values, so an item with no source value is left off the
            // document rather than stored empty. The method returns the same document it received,
            // even after an error, which is why callers can keep reassigning the result.
            try
            {
                if (!string.IsNullOrEmpty(p_fieldValue))
                {
                    // AppendItemValue adds a new item on each call, so writing the same name twice
                    // leaves two items with that name.
                    MailDoc.AppendItemValue(p_fieldName, p_fieldValue);
                }
                return MailDoc;
            }
            catch (Exception exc)
            {
                m_objLogFile.Error("Function:: NsfWriter->assigningPropertiesToMail");
                m_objLogFile.Error("Message: " + exc.Message);
                m_objLogFile.Error("StackTrace : " + Environment.NewLine + exc.StackTrace);
            }
            return MailDoc;
        }

        /// <summary>
        /// Function which appends a multi-value item to the notes document
        /// </summary>
        /// <param name="MailDoc">Notes Document object(Domino.NotesDocument)</param>
        /// <param name="p_fieldName">Item name(string)</param>
        /// <param name="p_fieldValue">Item value</param>
        /// <returns>Notes document object(Domino.NotesDocument)</returns>
        private NotesDocument assigningPropertiesToMail(NotesDocument MailDoc, string p_fieldName, string[] p_fieldValue)
        {
            // Unlike the string overload, this one has no empty check. An empty array, or one
            // holding empty strings, is still appended.
            try
            {
                // Each array element becomes one entry of the multi-value item, in split order.
                MailDoc.AppendItemValue(p_fieldName, p_fieldValue);
                return MailDoc;
            }
            catch (Exception exc)
            {
                m_objLogFile.Error("Function:: NsfWriter->assigningPropertiesToMail");
                m_objLogFile.Error("Message: " + exc.Message);
                m_objLogFile.Error("StackTrace : " + Environment.NewLine + exc.StackTrace);
            }
            return MailDoc;
        }

        /// <summary>
        /// Function which resturns the memory/resources used by COM object
        /// </summary>
        /// <param name="p_MailDoc">Notes Document object(Domino.NotesDocument)</param>
        /// <param name="obj_notesEmbeddedObject">Notes Embedded Object object(Domino.NotesEmbeddedObject)></param>
        private void releasingResources(NotesDocument p_MailDoc, NotesEmbeddedObject obj_notesEmbeddedObject)
        {
            // Releases the document, the shared database and one embedded object, in that order.
            // If a release throws, for example on a null argument, the remaining releases are
            // skipped and the error is logged.
            try
            {
                Marshal.ReleaseComObject(p_MailDoc);
                Marshal.ReleaseComObject(m_NotesDatabase);
                Marshal.ReleaseComObject(obj_notesEmbeddedObject);
            }
            catch (Exception exc)
            {
                m_objLogFile.Error("Function:: NsfWriter->ReleasingResources");
                m_objLogFile.Error("Message: " + exc.Message);
                m_objLogFile.Error("StackTrace : " + Environment.NewLine + exc.StackTrace);
                return;
            }

        }
        #endregion
        #region Function to initialize the NSF

        /// <summary>
        /// Function which coordinates the loading of the required assemblies
        /// </summary>
        /// <param name="p_strDestinationPath">The destination path of the NSF</param>
        /// <returns>NotesSession</returns> 
        private NotesSession loadRequiredAssemblies(string p_strDestinationPath)
        {
            // Reads the Notes version from the registry, then loads the matching interop assembly
            // and returns its session. Returns null if either step throws.
            NotesSession notesSession = null;
            try
            {
                // The version has to be read first, because loadDominoAssembly switches on
                // m_LotusNotesVer to pick the assembly.
                m_LotusNotesVer = readRegistry();
                notesSession = loadDominoAssembly();
                // loadDominoAssembly catches its own errors, so this line also runs when the
                // returned session is null.
                m_objLogFile.Info("Able to load the assemblies:::");
                return notesSession;
            }
            catch (Exception exc)
            {
                m_objLogFile.Error("Function:: NsfWriter->WriteToNsf");
                m_objLogFile.Error("Message: " + exc.Message);
                m_objLogFile.Error("StackTrace : " + Environment.NewLine + exc.StackTrace);
            }
            return null;
        }

        /// <summary>
        /// Function which creates the destination NSF
        /// </summary>
        /// <param name="p_strDestinationPath">The destination path of the NSF</param>
        /// <returns>NotesDatabase</returns> 
        private NotesDatabase createNSF(string p_strDestinationPath, NotesSession notesSession)
        {
            NotesDatabase ReturnValue = null;
            try
            {
                // A missing destination file is created as a copy of the client's default mail
                // template. An existing file is opened instead. Either way the result is also kept
                // in m_NotesDatabase, which is what gets returned. After an error it is null, so
                // nothing is written into the template.
                if (!File.Exists(p_strDestinationPath))
                {
                    // The template file name comes from the client's DefaultMailTemplate setting,
                    // and it is trimmed before the template is opened.
                    mailDBNAme = notesSession.GetEnvironmentString("DefaultMailTemplate", true);
                    m_NotesDatabase = notesSession.GetDatabase("", mailDBNAme.Trim(), false);
                    ReturnValue = m_NotesDatabase.CreateCopy("", p_strDestinationPath, 13369344);
                    
                    // The title is set only on newly created copies. An existing destination file
                    // keeps its own title.
                    ReturnValue.Title = "Converted NSF";
                    m_NotesDatabase = ReturnValue;
                    
                }
                else
                {
                    // An existing file is opened by its full path, with an empty server name.
                    m_NotesDatabase = notesSession.GetDatabase("", p_strDestinationPath, false);
                }
            }
            catch (Exception exc)
            {
                m_objLogFile.Error("Function:: NsfWriter->CreateNSF");
                m_objLogFile.Error("Message: " + exc.Message);
                m_objLogFile.Error("StackTrace : " + Environment.NewLine + exc.StackTrace);
                // Clearing the field keeps a database from an earlier call from being used for
                // this item.
                m_NotesDatabase = null;
            }
            return m_NotesDatabase;
        }

        /// <summary>
        /// Function to read the lotus notes version from registry
        /// </summary>
        /// <returns>string</returns>
        private string readRegistry()
        {
            // Reads the key Lotus.NotesSession\CurVer under the classes root and returns the data
            // of whichever value GetValueNames lists first. A missing key, or a key with no
            // values, gives null.
            string strLotusNotesVer = null;
            string strPath = @"Lotus.NotesSession\CurVer";
            try
            {
                RegistryKey objRegKey = Registry.ClassesRoot.OpenSubKey(strPath);
                // With no key, null goes back, and loadDominoAssembly then falls through to the
                // Default assembly folder.
                if (objRegKey == null)
                {
                    return strLotusNotesVer;
                }
                string[] strNames = objRegKey.GetValueNames();
                foreach (string value in strNames)
                {
                    // The loop stops after the first value, so any other values under the key are
                    // ignored.
                    strLotusNotesVer = objRegKey.GetValue(value).ToString();
                    break;
                }
                objRegKey.Close();

            }
            catch (Exception exc)
            {
                m_objLogFile.Error("Function:: NsfWriter->WriteToNsf");
                m_objLogFile.Error("Message: " + exc.Message);
                m_objLogFile.Error("StackTrace : " + Environment.NewLine + exc.StackTrace);
            }
            return strLotusNotesVer;
        }

        /// <summary>
        /// Function to load the domino assembly
        /// </summary>
        /// <returns>NotesSession</returns>
        private NotesSession loadDominoAssembly()
        {
            try
            {
                // Stays null only if LoadFrom throws, and that goes straight to the catch.
                Assembly ObjAssembly = null;
                // Picks the interop folder that matches the registered version. Any other value,
                // including null, uses the Default folder.
                switch (m_LotusNotesVer)
                {
                    case "Lotus.NotesSession.6.5":
                        // Paths are built from the application's base folder, so each version's
                        // interop DLL has to sit under Assembly\<version> beside the executable.
                        ObjAssembly = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Assembly\6.5\Interop.Domino.dll"));
                        break;
                    case "Lotus.NotesSession.6.53":
                        ObjAssembly = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Assembly\6.53\Interop.Domino.dll"));
                        break;
                    case "Lotus.NotesSession.7.0":
                        ObjAssembly = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Assembly\7.0\Interop.Domino.dll"));
                        break;
                    default:
                        ObjAssembly = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Assembly\Default\Interop.Domino.dll"));
                        break;
                }

                // GetTypes throws if any type in the assembly fails to load. The catch logs that
                // and returns the cached session, which may be null.
                Type[] calleeTypes = ObjAssembly.GetTypes();
                Type oTypeNotesSession = null;
                // serverName is never assigned, so Initialize always receives null.
                string serverName = null;
                // The session class is found by type name in the loaded assembly, not taken from
                // the compile-time reference.
                foreach (Type ObjType in calleeTypes)
                {
                    if (ObjType.Name == "NotesSessionClass")
                    {
                        oTypeNotesSession = ObjType;
                        break;
                    }
                }
                // A session is created and initialized once per NsfWriter. Later calls reuse the
                // one stored in the field.
                if (m_LotesNotesSession == null)
                {
                    // If no NotesSessionClass type was found, oTypeNotesSession is null and
                    // CreateInstance throws. The catch logs this and the field stays null.
                    m_LotesNotesSession = (NotesSession)Activator.CreateInstance(oTypeNotesSession);
                    m_LotesNotesSession.Initialize(serverName);
                }
            }
            catch (Exception exc)
            {
                m_objLogFile.Error("NsfWriter class -> loadDominoAssembly() : " + exc.Message);
                m_objLogFile.Error("NsfWriter class -> loadDominoAssembly() : " + exc.StackTrace);
            }
            // The cached field is returned, so after a failure on a later call the session created
            // earlier is still handed back.
            return m_LotesNotesSession;
        }


        /// <summary>
        /// Function which writes the resolved contacts
        /// </summary>
        /// <param name="p_objContacts">Contacts object</param>
        /// <param name="p_strDestinationPath">Desitnation path</param>
        /// <param name="p_strContactsCount">count</param>
        public void writeContactsToNsf(Contacts p_objContacts, string p_strDestinationPath, string p_strContactsCount)
        {
            // Stays empty when the folder path is missing, because the method then returns before
            // creating a document.
            string strReplace = "";
            try
            {
                NotesSession notesSession = loadRequiredAssemblies(p_strDestinationPath);
                // Contacts go into an address book database built by createNameNSF, not into the
                // mail database used for mail, calendar and tasks.
                NotesDatabase notesDatabase = createNameNSF(p_strDestinationPath, notesSession);
                // Only a null or empty path is rejected. There is no length limit for contacts.
                if (!string.IsNullOrEmpty(p_objContacts.strFolderPath))
                {
                    strFolderPath = p_objContacts.strFolderPath;
                    strTrim = strFolderPath.Trim(Path.DirectorySeparatorChar);
                    strReplace = replaceCharacters();
                }
                else
                {
                    m_objLogFile.Error("Function:: NsfWriter->writeContactsToNsf");
                    m_objLogFile.Error("Folder name p_objContacts.strFolderPath is null, folder no created.");
                    return;
                }
                // A null database from createNameNSF makes this call throw into the catch below,
                // and no contact is written.
                NotesDocument ContactDoc = notesDatabase.CreateDocument();
                bool isAssigned = false;
                // Distribution lists become Group documents, and everything else becomes a Person
                // document.
                if (!p_objContacts.boolIsDist)
                {
                    // The person path also embeds attachments and deletes the source files. The
                    // group path handles no attachments.
                    isAssigned = assigningPropertiesToContactDoc(ContactDoc, p_objContacts, strReplace);
                }
                else
                {
                    isAssigned = assigningPropertiesToContactGroupDoc(ContactDoc, p_objContacts, strReplace);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("NsfWriter class -> writeContactsToNsf() : " + ex.Message);
                m_objLogFile.Error("NsfWriter class -> writeContactsToNsf() : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Function which assigns the properties to contact group document
        /// </summary>
        /// <param name="MailDoc">Notes Document object(Domino.NotesDocument)</param>
        /// <param name="p_objContacts">Contacts object</param>
        /// <param name="p_replace">The folder string which needs to be replaced</param>
        private bool assigningPropertiesToContactGroupDoc(NotesDocument MailDoc, Contacts p_objContacts, string p_replace)
        {
            try
            {
                #region "Properties are being assigned"

                // Type and Form are both fixed to "Group".
                MailDoc = assigningPropertiesToMail(MailDoc, "Type", "Group");

                //Appending Item Value for the Document//
                MailDoc = assigningPropertiesToMail(MailDoc, "Form", "Group");

                MailDoc = assigningPropertiesToMail(MailDoc, "ListName", p_objContacts.strGroupName);
                // "Sales" becomes "Sales Group". A null group name still gives " Group", which is
                // not empty and so is written.
                MailDoc = assigningPropertiesToMail(MailDoc, "FirstName", p_objContacts.strGroupName + " Group");
                MailDoc = assigningPropertiesToMail(MailDoc, "DisplayName", p_objContacts.strGroupName);
                // Members is written as a single text value, not split into a list.
                MailDoc = assigningPropertiesToMail(MailDoc, "Members", p_objContacts.strMemberList);

                #endregion

                // Group documents are saved with the read flag on, and are then filed the same way
                // as other item kinds.
                MailDoc.Save(false, false, true);
                m_NotesDatabase.EnableFolder(p_replace);
                MailDoc.PutInFolder(p_replace, true);
                return true;
            }
            catch (Exception exc)
            {
                m_objLogFile.Error("NsfWriter class -> assigningPropertiesToContactGroupDoc() : " + exc.Message);
                m_objLogFile.Error("NsfWriter class -> assigningPropertiesToContactGroupDoc() : " + exc.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Writes one journal entry through createJournalNSF and assigningPropertiesToJourDoc. It
        /// uses the same folder-path cleaning as the calendar and contact paths, an empty path ends
        /// the call without a document, and no count is changed.
        /// </summary>
        public void writeJourToNsf(Journal p_objJournal, string p_strDestinationPath, string p_strJourCount)
        {
            string strReplace = "";
            try
            {
                NotesSession notesSession = loadRequiredAssemblies(p_strDestinationPath);
                // Journal entries go into a database built from the notebook template, separate
                // from the mail and address book databases.
                NotesDatabase notesDatabase = createJournalNSF(p_strDestinationPath, notesSession);
                if (!string.IsNullOrEmpty(p_objJournal.strFolderPath))
                {
                    strFolderPath = p_objJournal.strFolderPath;
                    strTrim = strFolderPath.Trim(Path.DirectorySeparatorChar);
                    strReplace = replaceCharacters();
                }
                else
                {
                    m_objLogFile.Error("Function:: NsfWriter->writeJourToNsf");
                    m_objLogFile.Error("Folder name p_objJournal.strFolderName is null.Folder not created.");
                    return;
                }
                // A null database from createJournalNSF makes this call throw into the catch
                // below, and no entry is written.
                NotesDocument JourDoc = notesDatabase.CreateDocument();
                bool isAssigned = false;
                isAssigned = assigningPropertiesToJourDoc(JourDoc, p_objJournal, strReplace);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("NsfWriter class -> writeContactsToNsf() : " + ex.Message);
                m_objLogFile.Error("NsfWriter class -> writeContactsToNsf() : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Function which creates the destination Journal NSF
        /// </summary>
        /// <param name="p_strDestinationPath">The destination path of the NSF</param>
        /// <returns></returns>
        private NotesDatabase createJournalNSF(string p_strDestinationPath, NotesSession notesSession)
        {
            // ReturnValue is set only when a new copy is made. Both branches store their database
            // in m_NotesDatabase, which is what gets returned.
            NotesDatabase ReturnValue = null;
            try
            {
                // A new journal database is copied from notebook8.ntf, not from the JOURNAL
                // environment value read above it.
                if (!File.Exists(p_strDestinationPath))
                {
                    mailDBNAme = notesSession.GetEnvironmentString("JOURNAL", true);
                    // The template and any existing file are opened through the cached
                    // m_LotesNotesSession. The notesSession parameter is only used for the
                    // environment lookup.
                    m_NotesDatabase = m_LotesNotesSession.GetDatabase("", @"notebook8.ntf", false);
                    ReturnValue = m_NotesDatabase.CreateCopy("", p_strDestinationPath, 13369344);
                    // The title is set only on a newly created copy.
                    ReturnValue.Title = "Converted Journal NSF";
                    m_NotesDatabase = ReturnValue;
                }
                else
                {
                    m_NotesDatabase = m_LotesNotesSession.GetDatabase("", p_strDestinationPath, false);
                }
            }
            catch (Exception exc)
            {
                m_objLogFile.Error("NsfWriter class -> createJournalNSF() : " + exc.Message);
                m_objLogFile.Error("NsfWriter class -> createJournalNSF() : " + exc.StackTrace);
                // Clearing the field keeps an earlier call's database from being written to for
                // this entry.
                m_NotesDatabase = null;
            }
            return m_NotesDatabase;
        }

        /// <summary>
        /// Function which assigns the properties to journal document
        /// </summary>
        /// <param name="MailDoc">Notes Document object(Domino.NotesDocument)</param>
        /// <param name="p_objJournal">Journal object</param>
        /// <param name="p_replace">The folder string which needs to be replaced</param>
        private bool assigningPropertiesToJourDoc(NotesDocument MailDoc, Journal p_objJournal, string p_replace)
        {
            // These stay null when the entry has no attachments. Nothing is released at the end of
            // this method.
            NotesRichTextItem obj_attachment = null;
            NotesEmbeddedObject new_obj_attachment = null;
            try
            {
                #region "Properties are being assigned"

                //Appending Item Value for the Document//
                MailDoc = assigningPropertiesToMail(MailDoc, "Form", "JournalEntry");

                // Subject and Body are plain text items here, and an empty value writes no item.
                MailDoc = assigningPropertiesToMail(MailDoc, "Subject", p_objJournal.strSubject);
                // Unlike mail, task and calendar documents, the journal body is not written as
                // rich text.
                MailDoc = assigningPropertiesToMail(MailDoc, "Body", p_objJournal.strBody);
                // Dates are stored as text from DateTime.ToString, so their format follows the
                // current culture. Both the "DairyDate" and the "DiaryDate" spellings are written.
                MailDoc = assigningPropertiesToMail(MailDoc, "DairyDate", p_objJournal.dtStart.ToString());
                MailDoc = assigningPropertiesToMail(MailDoc, "DiaryDate", p_objJournal.dtStart.ToString());
                // TimeCreated gets the same start date as the diary items.
                MailDoc = assigningPropertiesToMail(MailDoc, "TimeCreated", p_objJournal.dtStart.ToString());
                // The journal type is stored under Categories as a single text value.
                MailDoc = assigningPropertiesToMail(MailDoc, "Categories", p_objJournal.strType);

                #endregion

                #region Checking the attachments

                //Appending Attachments to the Document//
                if (p_objJournal.obj_ArrayList.Count > 0)
                {
                    // All files are embedded into one rich text item named Attachment, separate
                    // from the plain Body item.
                    obj_attachment = MailDoc.CreateRichTextItem("Attachment");
                    for (int iLoop = 0; iLoop < p_objJournal.obj_ArrayList.Count; iLoop++)
                    {
                        try
                        {
                            // Journal attachments are embedded without deleting the source files.
                            new_obj_attachment = obj_attachment.EmbedObject(EMBED_TYPE.EMBED_ATTACHMENT, "", p_objJournal.obj_ArrayList[iLoop].ToString(), "Attachment");
                        }
                        catch (Exception objException)
                        {
                            // The error is logged per file, and the entry is still saved with the
                            // attachments that did embed.
                            m_objLogFile.Error("Function:: Exception in processing the attachments of mail");
                            m_objLogFile.Error("Function:: NsfWriter->AssigningPropertiesToMailDoc");
                            m_objLogFile.Error("Message: " + objException.Message);
                            m_objLogFile.Error("StackTrace : " + Environment.NewLine + objException.StackTrace);
                        }
                    }
                }

                #endregion

                // Journal entries are saved with the read flag on and then filed into the cleaned
                // folder name.
                MailDoc.Save(false, false, true);
                m_NotesDatabase.EnableFolder(p_replace);
                MailDoc.PutInFolder(p_replace, true);
                return true;
            }
            catch (Exception exc)
            {
                m_objLogFile.Error("NsfWriter class -> assigningPropertiesToJour() : " + exc.Message);
                m_objLogFile.Error("NsfWriter class -> assigningPropertiesToJour() : " + exc.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Function which assigns the properties to contact document
        /// </summary>
        /// <param name="MailDoc">Notes Document object(Domino.NotesDocument)</param>
        /// <param name="p_objContacts">Contacts object</param>
        /// <param name="p_replace">The folder string which needs to be replaced</param>
        private bool assigningPropertiesToContactDoc(NotesDocument MailDoc, Contacts p_objContacts, string p_replace)
        {
            // These stay null when the contact has no attachments.
            NotesRichTextItem obj_attachment = null;
            NotesEmbeddedObject new_obj_attachment = null;
            try
            {
                #region "Properties are being assigned"
                // The numbered Info messages trace progress through the steps, so the last number
                // in the log shows how far a failed contact got.
                m_objLogFile.Info("1");
                //Appending Item Value for the Document//
                MailDoc = assigningPropertiesToMail(MailDoc, "Form", "Person");
                m_objLogFile.Info("2");

                MailDoc = assigningPropertiesToMail(MailDoc, "FirstName", p_objContacts.strFirstName);
                m_objLogFile.Info("3");
                MailDoc = assigningPropertiesToMail(MailDoc, "MiddleInitial", p_objContacts.strMiddleName);
                m_objLogFile.Info("4");
                MailDoc = assigningPropertiesToMail(MailDoc, "LastName", p_objContacts.strLastName);
                m_objLogFile.Info("5");
                // The nickname is stored as AltFullName.
                MailDoc = assigningPropertiesToMail(MailDoc, "AltFullName", p_objContacts.strNickName);
                m_objLogFile.Info("6");
                MailDoc = assigningPropertiesToMail(MailDoc, "Comment", p_objContacts.strBody);
                m_objLogFile.Info("7");
                MailDoc = assigningPropertiesToMail(MailDoc, "Department", p_objContacts.strDepartment);
                m_objLogFile.Info("8");
                MailDoc = assigningPropertiesToMail(MailDoc, "CompanyName", p_objContacts.strCompanyName);
                m_objLogFile.Info("9");
                MailDoc = assigningPropertiesToMail(MailDoc, "JobTitle", p_objContacts.strJobTitle);
                m_objLogFile.Info("10");
                // The free/busy address is what fills InternetAddress.
                MailDoc = assigningPropertiesToMail(MailDoc, "InternetAddress", p_objContacts.strInternetFreeBusyAddress);
                m_objLogFile.Info("11");
                // The pager number goes into PhoneNumber_6.
                MailDoc = assigningPropertiesToMail(MailDoc, "PhoneNumber_6", p_objContacts.strPagerNumber);
                m_objLogFile.Info("12");
                MailDoc = assigningPropertiesToMail(MailDoc, "OfficePhoneNumber", p_objContacts.strBuisnessTelNumber);
                m_objLogFile.Info("13");
                MailDoc = assigningPropertiesToMail(MailDoc, "OfficePhoneNumber2", p_objContacts.strBuisness2TelNumber);
                m_objLogFile.Info("14");
                MailDoc = assigningPropertiesToMail(MailDoc, "OfficeFaxPhoneNumber", p_objContacts.strBuisnessFax);
                m_objLogFile.Info("15");
                MailDoc = assigningPropertiesToMail(MailDoc, "OfficeCity", p_objContacts.strBuisnessAddressCity);
                m_objLogFile.Info("16");
                MailDoc = assigningPropertiesToMail(MailDoc, "OfficeZip", p_objContacts.strBuisnessAddressPostalCode);
                m_objLogFile.Info("17");
                MailDoc = assigningPropertiesToMail(MailDoc, "OfficeState", p_objContacts.strBuisnessAddressState);
                m_objLogFile.Info("18");
                MailDoc = assigningPropertiesToMail(MailDoc, "OfficeStreetAddress", p_objContacts.strBuisnessAddressStreet);
                m_objLogFile.Info("19");
                MailDoc = assigningPropertiesToMail(MailDoc, "OfficeCountry", p_objContacts.strBuisnessAddressCountry);
                m_objLogFile.Info("20");
                // The home telephone number goes into PhoneNumber, and the second home number into
                // HomePhoneNumber2.
                MailDoc = assigningPropertiesToMail(MailDoc, "PhoneNumber", p_objContacts.strHomeTelephoneNumber);
                m_objLogFile.Info("21");
                MailDoc = assigningPropertiesToMail(MailDoc, "HomePhoneNumber2", p_objContacts.strHome2TelNumber);
                m_objLogFile.Info("22");
                MailDoc = assigningPropertiesToMail(MailDoc, "HomeFaxPhoneNumber", p_objContacts.strHomeFaxNumber);
                m_objLogFile.Info("23");
                MailDoc = assigningPropertiesToMail(MailDoc, "City", p_objContacts.strHomeAddressCity);
                m_objLogFile.Info("24");
                MailDoc = assigningPropertiesToMail(MailDoc, "Country", p_objContacts.strHomeAddressCountry);
                m_objLogFile.Info("25");
                MailDoc = assigningPropertiesToMail(MailDoc, "Zip", p_objContacts.strHomeAddressPostalCode);
                m_objLogFile.Info("26");
                MailDoc = assigningPropertiesToMail(MailDoc, "State", p_objContacts.strHomeAddressState);
                m_objLogFile.Info("27");
                MailDoc = assigningPropertiesToMail(MailDoc, "StreetAddress", p_objContacts.strHomeAddressStreet);
                m_objLogFile.Info("28");
                MailDoc = assigningPropertiesToMail(MailDoc, "OtherCity", p_objContacts.strOtherAddressCity);
                m_objLogFile.Info("29");
                MailDoc = assigningPropertiesToMail(MailDoc, "OtherCountry", p_objContacts.strOtherAddressCountry);
                m_objLogFile.Info("30");
                MailDoc = assigningPropertiesToMail(MailDoc, "OtherZip", p_objContacts.strOtherAddressPostalCode);
                m_objLogFile.Info("31");
                MailDoc = assigningPropertiesToMail(MailDoc, "OtherState", p_objContacts.strOtherAddressState);
                m_objLogFile.Info("32");
                MailDoc = assigningPropertiesToMail(MailDoc, "OtherStreetAddress", p_objContacts.strOtherAddressStreet);
                m_objLogFile.Info("33");
                // Email address 1 goes to MailAddress. Addresses 2 and 3 are each written twice,
                // once to a dspEmail item and once to a MiscPhone item.
                MailDoc = assigningPropertiesToMail(MailDoc, "MailAddress", p_objContacts.strEmailAddress1);
                m_objLogFile.Info("34");
                MailDoc = assigningPropertiesToMail(MailDoc, "dspEmail1", p_objContacts.strEmailAddress2);
                m_objLogFile.Info("35");
                MailDoc = assigningPropertiesToMail(MailDoc, "dspEmail2", p_objContacts.strEmailAddress3);
                m_objLogFile.Info("36");
                MailDoc = assigningPropertiesToMail(MailDoc, "MiscPhone1", p_objContacts.strEmailAddress2);
                m_objLogFile.Info("37");
                MailDoc = assigningPropertiesToMail(MailDoc, "MiscPhone2", p_objContacts.strEmailAddress3);
                m_objLogFile.Info("38");

                MailDoc = assigningPropertiesToMail(MailDoc, "CellPhoneNumber", p_objContacts.strCellPhoneNumber);
                m_objLogFile.Info("39");
                #endregion
                // The attachment list must not be null. Reading Count on null throws into the
                // outer catch, and the contact is then not saved.
                if (p_objContacts.obj_arrContactAttchPath.Count > 0)
                {
                    m_objLogFile.Info("40");
                    // All files are embedded into one rich text item named Attachment.
                    obj_attachment = MailDoc.CreateRichTextItem("Attachment");
                    for (int iLoop = 0; iLoop < p_objContacts.obj_arrContactAttchPath.Count; iLoop++)
                    {
                        try
                        {
                            m_objLogFile.Info("41");
                            // The path comes from each list entry's ToString.
                            new_obj_attachment = obj_attachment.EmbedObject(EMBED_TYPE.EMBED_ATTACHMENT, "", p_objContacts.obj_arrContactAttchPath[iLoop].ToString(), "Attachment");
                            m_objLogFile.Info("42");
                            //Delete() method is used to delete the file which is stored in the path //
                            if (File.Exists(p_objContacts.obj_arrContactAttchPath[iLoop].ToString()) == true)
                            {
                                // A file is removed only after its embed succeeded, so a failed
                                // embed keeps the file.
                                File.Delete(p_objContacts.obj_arrContactAttchPath[iLoop].ToString());
                            }
                            m_objLogFile.Info("43");
                        }

                        catch (Exception objException)
                        {
                            // The error is logged per file and the loop continues with the next
                            // attachment.
                            m_objLogFile.Error("Function:: Exception in processing the attachments of mail");
                            m_objLogFile.Error("Function:: NsfWriter->AssigningPropertiesToMailDoc");
                            m_objLogFile.Error("Message: " + objException.Message);
                            m_objLogFile.Error("StackTrace : " + Environment.NewLine + objException.StackTrace);
                        }

                    }
                }

                m_objLogFile.Info("44");
                // For contacts the folder is enabled before saving, and the document is saved with
                // the mark-read flag off.
                m_NotesDatabase.EnableFolder(p_replace);
                MailDoc.Save(false, false, false);
                m_objLogFile.Info("45");
                m_objLogFile.Info("46");
                // Filing comes after the save, as on the other paths.
                MailDoc.PutInFolder(p_replace, true);
                m_objLogFile.Info("47");
                return true;
            }
            catch (Exception exc)
            {
                m_objLogFile.Error("NsfWriter class -> assigningPropertiesToContactDoc() : " + exc.Message);
                m_objLogFile.Error("NsfWriter class -> assigningPropertiesToContactDoc() : " + exc.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Function which creates the destination Name NSF
        /// </summary>
        /// <param name="p_strDestinationPath">The destination path of the NSF</param>
        /// <returns></returns>
        private NotesDatabase createNameNSF(string p_strDestinationPath, NotesSession notesSession)
        {
            // ReturnValue is set only when a new copy is made. Both branches store their database
            // in m_NotesDatabase, which is what gets returned.
            NotesDatabase ReturnValue = null;
            try
            {
                // A new contacts database is copied from pernames.ntf, not from the NAMES
                // environment value read above it.
                if (!File.Exists(p_strDestinationPath))
                {
                    mailDBNAme = notesSession.GetEnvironmentString("NAMES", true);
                    // The template is opened through the cached m_LotesNotesSession. The
                    // notesSession parameter is used only for the environment lookup above.
                    m_NotesDatabase = m_LotesNotesSession.GetDatabase("", @"pernames.ntf", false);
                    ReturnValue = m_NotesDatabase.CreateCopy("", p_strDestinationPath, 13369344);
                    // The title is set only on newly created copies. An existing destination keeps
                    // its own title.
                    ReturnValue.Title = "Converted Names NSF";
                    m_NotesDatabase = ReturnValue;
                }
                else
                {
                    // An existing destination file is opened by its full path, with an empty
                    // server name.
                    m_NotesDatabase = m_LotesNotesSession.GetDatabase("", p_strDestinationPath, false);
                }
            }
            catch (Exception exc)
            {
                m_objLogFile.Error("NsfWriter class -> loadDominoAssembly() : " + exc.Message);
                m_objLogFile.Error("NsfWriter class -> loadDominoAssembly() : " + exc.StackTrace);
                // Clearing the field keeps an earlier call's database from being written to for
                // this contact.
                m_NotesDatabase = null;
            }
            return m_NotesDatabase;
        }
        #endregion
    }
}
