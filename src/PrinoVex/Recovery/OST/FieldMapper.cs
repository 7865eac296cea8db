/*
 * Turns recovered mail, contact, appointment, task, distribution-list and journal items into the
 * matching Entity objects and passes each one to an NsfWriter for the given destination path. Each
 * public migrate method copies fields, picks a plain-text body, saves the item's attachments as
 * files and then calls the writer. Errors are logged through MainControl.m_objLogFile and are
 * never rethrown to the caller. An RTF body always takes one path: it is written to Temp.rtf in a
 * temp folder beside the entry assembly, run through ParseRtf, InterpretRtf, ConvertHmtl and then
 * StripHTML, and the file is deleted. Every call that reaches this path writes the same Temp.rtf,
 * so one RTF conversion must finish before the next begins.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Net.Mail;
using System.Reflection;
using Microsoft.Win32;
using System.Globalization;
using System.Runtime.CompilerServices;


using Redemption;
using EDBToEMLExporter;
using Itenso.Rtf;
using Itenso.Rtf.Converter.Html;
using Itenso.Rtf.Converter.Image;
using Itenso.Rtf.Interpreter;
using Itenso.Rtf.Parser;
using Itenso.Rtf.Support;

namespace PrinoVex.Recovery.OST
{
    /// <summary>
    /// Keeps no item data between calls; each migrate call builds a fresh Entity object and stores
    /// the writer it was given in obj_NSFWriter before using it.
    /// </summary>
    class FieldMapper
    {
        #region Program Variables

        // superconverter variables
        private PrinoVex.Migration.NsfWriter obj_NSFWriter;
        /// <summary>
        /// Static, so a single ProgramSettings instance is read by every FieldMapper object. Only
        /// the RTF helpers read it, for image naming, parser logging and the HTML conversion
        /// options.
        /// </summary>
        private static ProgramSettings settings = new ProgramSettings();

        #endregion

        #region Email Item Migration

        /// <summary>
        /// Builds an Entity.Mail from the item and writes it into p_strDestFilePath under the
        /// folder p_strFolderPath. The body comes from the first usable source, in this order: HTML
        /// bytes, then plain Body, then RTFBody. Everything runs inside one outer try, so a failure
        /// before the write is logged and the mail is not written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void migrateEmailItemToNSF(PrinoVex.Recovery.Email.EmailItem p_ItemObj
            , bool p_bIsDraft, String p_strDestFilePath, String p_strFolderPath, PrinoVex.Migration.NsfWriter p_objNSFWriter)
        {
            try
            {
                String strTO = "";
                String strCC = "";

                obj_NSFWriter = p_objNSFWriter;

                // A null item still produces a mail in the folder. An Entity.Mail that carries
                // only the folder name and the subject "Dummy Mail" is written, and the method
                // returns.
                if (p_ItemObj == null)
                {
                    Entity.Mail l_obj_Mail = new Entity.Mail();
                    l_obj_Mail.strFolderName = p_strFolderPath;
                    l_obj_Mail.strSubject = "Dummy Mail";
                    obj_NSFWriter.writeMailToNsf(l_obj_Mail, p_strDestFilePath, "0");
                    return;
                }

                Entity.Mail l_obj_Mail1 = new Entity.Mail();

                // To, CC and sender are copied only when they are non-null, so a null leaves
                // whatever Entity.Mail holds by default. Subject, on the other hand, is copied as
                // is, null included.
                strTO = p_ItemObj.To;
                if (strTO != null)
                    l_obj_Mail1.strTo = strTO;

                strCC = p_ItemObj.CC;
                if (strCC != null)
                    l_obj_Mail1.strCC = strCC;

                var strAddr = p_ItemObj.SenderEmailAddress;
                if (strAddr != null)
                    l_obj_Mail1.strFromAddress = strAddr;

                l_obj_Mail1.strSubject = p_ItemObj.Subject;

                l_obj_Mail1.strFolderName = p_strFolderPath;

                // The HTML bytes are decoded twice. The first pass, as UTF-8, is only used to find
                // a charset= declaration; the second pass uses the encoding chosen below to get
                // the real text.
                if ((p_ItemObj.ByteArrHtmlBody != null) && (p_ItemObj.ByteArrHtmlBody.Length > 0))
                {
                    string l_s_htmlBody
                        = new System.Text.UTF8Encoding().GetString(p_ItemObj.ByteArrHtmlBody);

                    string charset = String.Empty;

                    string charcheck = "charset=";
                    // The search ignores case and takes the first occurrence anywhere in the
                    // decoded text, whether that is in a meta tag or in the body.
                    int c_position = l_s_htmlBody.IndexOf(charcheck, StringComparison.OrdinalIgnoreCase);
                    int endposition = -1;
                    int count = 0;
                    if (c_position != -1)
                    {
                        // Skip past "charset=", and past a quote right after the '=', so the name
                        // starts at its first character. For example, charset="utf-8" gives
                        // c_position at the 'u' and endposition at the closing quote.
                        c_position += charcheck.Length;
                        if (c_position < l_s_htmlBody.Length && l_s_htmlBody[c_position] == '"')
                            c_position++;

                        // The end of the charset name is the nearest of the three delimiters
                        // quote, semicolon and space.
                        endposition = l_s_htmlBody.IndexOfAny(new char[] { '"', ';', ' ' }, c_position);

                        // When no delimiter follows, as in text that ends with charset=utf-8,
                        // count stays 0 and no name is taken. The same happens when the delimiter
                        // comes right after the '=', as in charset=;, and charset then stays
                        // empty.
                        if ((endposition != -1) && (endposition > c_position))
                            count = endposition - c_position;

                        if (count > 0)
                            charset = l_s_htmlBody.Substring(c_position, count);
                    }

                    System.Text.Encoding l_s_encode = null;

                    // The item's InternetCodepage wins over the declared charset whenever it is
                    // not -1. Otherwise an empty name, or one containing lowercase "unicode",
                    // falls back to UTF-8. Any other name goes to Encoding.GetEncoding, which
                    // throws for a name or code page it does not support; the outer catch then
                    // logs the error and this mail is not written.
                    if (p_ItemObj.InternetCodepage != -1)
                        l_s_encode = Encoding.GetEncoding(p_ItemObj.InternetCodepage);
                    else
                    if (charset.Contains("unicode") || charset.Trim() == "")
                        l_s_encode = System.Text.Encoding.GetEncoding("utf-8");
                    else
                        l_s_encode = System.Text.Encoding.GetEncoding(charset);

                    var bodyStr = l_s_encode.GetString(p_ItemObj.ByteArrHtmlBody);
                    // StripHTML reduces the decoded HTML to plain text. The plain Body and RTF
                    // branches below are only reached when there are no HTML bytes.
                    string strbody = StripHTML(bodyStr);
                    l_obj_Mail1.strBody = strbody;
                }
                else if (!String.IsNullOrEmpty(p_ItemObj.Body))
                    l_obj_Mail1.strBody = p_ItemObj.Body;
                else if (!String.IsNullOrEmpty(p_ItemObj.RTFBody))
                {
                    string l_s_BaseDirectory;
                    FileInfo fileinfo;
                    // Builds the temp folder by cutting the file name off the entry assembly path.
                    // For example, C:\App\Tool.exe gives the name Tool.exe; cutting it leaves
                    // C:\App\, and the folder becomes C:\App\temp.
                    l_s_BaseDirectory = Assembly.GetEntryAssembly().Location;
                    fileinfo = new FileInfo(l_s_BaseDirectory);
                    l_s_BaseDirectory = l_s_BaseDirectory.Remove(l_s_BaseDirectory.IndexOf(fileinfo.Name));
                    l_s_BaseDirectory += "temp";

                    if (!Directory.Exists(l_s_BaseDirectory))
                        Directory.CreateDirectory(l_s_BaseDirectory);

                    // The RTF text goes into the fixed file Temp.rtf, which ParseRtf then opens by
                    // path. Each call overwrites the file and deletes it once the body has been
                    // built.
                    using (StreamWriter l_tw = new StreamWriter(l_s_BaseDirectory + "\\Temp.rtf"))
                    {
                        l_tw.Write(p_ItemObj.RTFBody);
                        l_tw.Close();
                    }

                    // The same adapter is handed to both InterpretRtf and ConvertHmtl, so both
                    // steps use the image file-name pattern and format taken from settings.
                    RtfVisualImageAdapter l_s_image_adapter = new RtfVisualImageAdapter(settings.ImageFileNamePattern, settings.ImageFormat);

                    // ParseRtf, InterpretRtf and ConvertHmtl each return null on failure rather
                    // than throw (ParseRtf logs it). A null then reaches StripHTML, which returns
                    // "" for it, so a broken RTF body becomes an empty body instead of an error.
                    IRtfGroup rtfStructure = ParseRtf(l_s_BaseDirectory + "\\Temp.rtf");
                    IRtfDocument rtfDocument = InterpretRtf(rtfStructure, l_s_image_adapter);
                    string body = ConvertHmtl(rtfDocument, l_s_image_adapter);
                    string strbody = StripHTML(body);
                    l_obj_Mail1.strBody = strbody;

                    // The helpers above catch their own exceptions, so this delete is still
                    // reached when conversion fails and the body ends up empty.
                    if (File.Exists(l_s_BaseDirectory + "\\Temp.rtf"))
                        File.Delete(l_s_BaseDirectory + "\\Temp.rtf");
                }

                // Times, sensitivity and importance are copied straight across with no conversion.
                l_obj_Mail1.dtRecievedTime = p_ItemObj.ReceivedTime;

                l_obj_Mail1.dtSentOn = p_ItemObj.SentOn;

                l_obj_Mail1.iSensitivity = p_ItemObj.Sensitivity;

                l_obj_Mail1.iImportance = p_ItemObj.Importance;

                // Attachments are saved after the body is set. Each saved path is added to
                // obj_arrAttachmentPath, which the writer receives along with the mail.
                if (p_ItemObj.Attachments != null && p_ItemObj.Attachments.Count > 0)
                {
                    String attPath;
                    String attFileName;
                    Byte[] allAttachmentData;
                    // One bad attachment must not drop the rest or the mail, so each one is
                    // handled on its own. A failure is logged and the loop goes on.
                    foreach (PrinoVex.Recovery.Email.Attachment att in p_ItemObj.Attachments)
                    {
                        try
                        {

                            // An exception from reading AsArray or FileName, or from creating the
                            // folder, goes to the outer catch below, which logs it and moves on to
                            // the next attachment.
                            allAttachmentData = att.AsArray;
                            attFileName = att.FileName;

                            // All item types share this one folder, and the file is named only
                            // from the attachment name. A name that is already on disk goes into a
                            // numbered subfolder (see GetAttachmentPath), so two attachments with
                            // the same name keep their own data.
                            String tempDir = AppDomain.CurrentDomain.BaseDirectory + "Attachment";

                            if (!Directory.Exists(tempDir))
                                Directory.CreateDirectory(tempDir);

                            try
                            {
                                // Throws for a name that would resolve outside the folder. The
                                // inner catch logs and skips that attachment.
                                attPath = GetAttachmentPath(tempDir, attFileName);
                                // If the write fails, the inner catch logs it before Add runs, so
                                // the mail never lists a path whose file was not written.
                                File.WriteAllBytes(attPath, allAttachmentData);
                                l_obj_Mail1.obj_arrAttachmentPath.Add(attPath);
                            }
                            catch (Exception e) { MainControl.m_objLogFile.Error(e.Message); continue; }
                        }
                        catch (Exception e)
                        {
                            MainControl.m_objLogFile.Error("Attachments:::");
                            MainControl.m_objLogFile.Error("migrateEmailItemToNSF");
                            MainControl.m_objLogFile.Error(e.Message);
                        }
                    }
                }

                // The writer call has its own try, so a failure there is logged under this
                // method's name. Nothing else runs after it either way.
                try
                {
                    obj_NSFWriter.writeMailToNsf(l_obj_Mail1, p_strDestFilePath, "0");
                }
                catch (Exception e)
                {
                    MainControl.m_objLogFile.Error("migrateEmailItemToNSF");
                    MainControl.m_objLogFile.Error(e.Message);
                }

            }
            catch (Exception e1)
            {
                MainControl.m_objLogFile.Error("migrateEmailItemToNSF");
                MainControl.m_objLogFile.Error(e1.Message);
            }
        }

        #endregion

        #region Contacts

        /// <summary>
        /// Copies the contact's names, up to three e-mail addresses, its phone numbers and its
        /// business, home and other addresses field by field into an Entity.Contacts, then writes
        /// it with writeContactsToNsf. Unlike the mail path, each field is copied as is, nulls
        /// included. A null p_objContact fails on the first read and is logged by the outer catch.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void migrateContactsToNSF(PrinoVex.Recovery.Email.ContactItem p_objContact, String p_strFilePath, String p_strFolderPath, PrinoVex.Migration.NsfWriter p_objNSFWriter)
        {
            try
            {
                obj_NSFWriter = p_objNSFWriter;
                Entity.Contacts l_obj_Contacts = new Entity.Contacts();
                PrinoVex.Recovery.Email.ContactItem contact = p_objContact;
                l_obj_Contacts.strFirstName = contact.FirstName;
                l_obj_Contacts.strLastName = contact.LastName;
                l_obj_Contacts.strEmailAddress1 = contact.Email1Address;
                l_obj_Contacts.strEmailAddress2 = contact.Email2Address;
                l_obj_Contacts.strEmailAddress3 = contact.Email3Address;
                l_obj_Contacts.strCellPhoneNumber = contact.MobileTelephoneNumber;
                l_obj_Contacts.strBuisnessAddressCountry = contact.BusinessAddressCountry;
                l_obj_Contacts.strBuisnessAddressPostalCode = contact.BusinessAddressPostalCode;
                l_obj_Contacts.strBuisnessAddressCity = contact.BusinessAddressCity;
                l_obj_Contacts.strBuisnessAddressStreet = contact.BusinessAddressStreet;
                l_obj_Contacts.strBuisnessAddressState = contact.BusinessAddressState;
                l_obj_Contacts.strBuisnessTelNumber = contact.BusinessTelephoneNumber;
                l_obj_Contacts.strBuisness2TelNumber = contact.Business2TelephoneNumber;
                l_obj_Contacts.strHomeAddressCountry = contact.HomeAddressCountry;
                l_obj_Contacts.strHomeAddressCity = contact.HomeAddressCity;
                l_obj_Contacts.strHomeAddressPostalCode = contact.HomeAddressPostalCode;
                l_obj_Contacts.strHomeAddressState = contact.HomeAddressState;
                l_obj_Contacts.strHomeAddressStreet = contact.HomeAddressStreet;
                l_obj_Contacts.strHomeFaxNumber = contact.HomeFaxNumber;
                l_obj_Contacts.strHomeTelephoneNumber = contact.HomeTelephoneNumber;
                l_obj_Contacts.strHome2TelNumber = contact.Home2TelephoneNumber;
                l_obj_Contacts.strJobTitle = contact.JobTitle;
                l_obj_Contacts.strOtherAddressCity = contact.OtherAddressCity;
                l_obj_Contacts.strOtherAddressCountry = contact.OtherAddressCountry;
                l_obj_Contacts.strOtherAddressState = contact.OtherAddressState;
                l_obj_Contacts.strOtherAddressStreet = contact.OtherAddressStreet;
                l_obj_Contacts.strOtherAddressPostalCode = contact.OtherAddressPostalCode;
                l_obj_Contacts.strOtherTelNumber = contact.OtherTelephoneNumber;
                l_obj_Contacts.strPagerNumber = contact.PagerNumber;
                // The contact's Location is stored as the office location.
                l_obj_Contacts.strOfficeLocation = contact.Location;

                l_obj_Contacts.strFolderPath = p_strFolderPath;
                string body = contact.HTMLBody;
                // Only HTMLBody is used for the body. When it is null, StripHTML returns an empty
                // string, because its first Replace throws and its catch returns the initial "".
                l_obj_Contacts.strBody = StripHTML(body);



                // Attachments get the same per-attachment handling as mail: one file each in the
                // shared Attachment folder, with each written path added to
                // obj_arrContactAttchPath.
                if (contact.Attachments != null && contact.Attachments.Count > 0)
                {
                    String attPath;
                    String attFileName;
                    Byte[] allAttachmentData;
                    foreach (PrinoVex.Recovery.Email.Attachment att in contact.Attachments)
                    {
                        try
                        {
                            allAttachmentData = att.AsArray;
                            attFileName = att.FileName;

                            String tempDir = AppDomain.CurrentDomain.BaseDirectory + "Attachment";

                            if (!Directory.Exists(tempDir))
                                Directory.CreateDirectory(tempDir);


                            try
                            {
                                attPath = GetAttachmentPath(tempDir, attFileName);
                                File.WriteAllBytes(attPath, allAttachmentData);
                                l_obj_Contacts.obj_arrContactAttchPath.Add(attPath);
                            }
                            catch (Exception e) { MainControl.m_objLogFile.Error(e.Message); continue; }
                        }
                        catch (Exception e)
                        {
                            MainControl.m_objLogFile.Error("Attachmnet Contacts");
                            MainControl.m_objLogFile.Error("migrateContactsToNSF");
                            MainControl.m_objLogFile.Error(e.Message);
                        }

                    }
                }
                // The write has its own try, so a writer failure is logged under this method's
                // name.
                try
                {
                    obj_NSFWriter.writeContactsToNsf(l_obj_Contacts, p_strFilePath, "0");
                }
                catch (Exception e)
                {
                    MainControl.m_objLogFile.Error("migrateContactsToNSF");
                    MainControl.m_objLogFile.Error(e.Message);
                }

            }
            catch (Exception e1)
            {
                MainControl.m_objLogFile.Error("migrateContactsToNSF");
                MainControl.m_objLogFile.Error(e1.Message);
            }
        }

        #endregion

        #region Support Methods

        /// <summary>
        /// Reduces HTML to plain text through a fixed run of regex replacements. It flattens line
        /// breaks and tabs, drops head, script and style blocks, turns layout tags into breaks and
        /// tabs, removes all other tags, decodes a few named entities and then tidies the
        /// whitespace. Line breaks in the output are carriage returns only. On any exception it
        /// returns the text as far as it had got, and a null source gives "".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static String StripHTML(String source)
        {
            String result = "";

            try
            {
                // Newlines become spaces first because the later .* patterns do not cross a
                // newline without Singleline. With them gone, a head, script or style block that
                // spans many lines can be removed in a single match. Tabs are dropped, so the only
                // tabs left at the end are the ones made from td tags.
                result = source.Replace("\r", " ");
                result = result.Replace("\n", " ");
                result = result.Replace("\t", string.Empty);

                // Collapses each run of spaces to a single space, so "a   b" becomes "a b".
                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"( )+", " ");

                // Head, script and style tags are first rewritten to a bare form, so the removal
                // pattern that follows only has to match bare tags. For example, < head lang="x">
                // becomes <head> and < / head > becomes </head>.
                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"<( )*head([^>])*>", "<head>",
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"(<( )*(/)( )*head( )*>)", "</head>",
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                // The .* is greedy, so everything from the first <head> to the last </head> is
                // removed. The same holds for the script and style removals below.
                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"(<head>).*(</head>)", string.Empty,
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"<( )*script([^>])*>", "<script>",
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"(<( )*(/)( )*script( )*>)", "</script>",
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"(<script>).*(</script>)", string.Empty,
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);


                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"<( )*style([^>])*>", "<style>",
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"(<( )*(/)( )*style( )*>)", "</style>",
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"(<style>).*(</style>)", string.Empty,
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);


                // Layout tags are mapped before the generic tag removal, which would otherwise
                // delete them without a trace. A table cell start becomes a tab and a br or li
                // becomes one carriage return. A div, tr or p start becomes two carriage returns,
                // so rows and paragraphs are set off by a blank line.
                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"<( )*td([^>])*>", "\t",
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"<( )*br( )*>", "\r",
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"<( )*li( )*>", "\r",
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"<( )*div([^>])*>", "\r\r",
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"<( )*tr([^>])*>", "\r\r",
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"<( )*p([^>])*>", "\r\r",
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);


                // Removes every tag that is still left, closing tags included, so for example </p>
                // leaves nothing behind.
                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"<[^>]*>", string.Empty,
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                // Named entities are decoded one at a time, ignoring case. &lsaquo; and &rsaquo;
                // become plain < and >, and &bull; becomes an asterisk with a space on each side.
                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"&nbsp;", " ",
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"&bull;", " * ",
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"&lsaquo;", "<",
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"&rsaquo;", ">",
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"&trade;", "(tm)",
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"&frasl;", "/",
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"&lt;", "<",
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"&gt;", ">",
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"&copy;", "(c)",
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"&reg;", "(r)",
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"&quot;", "\"",
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                // Any entity not handled above, but &amp;, is dropped. It matches '&' plus 2–6
                // characters plus ';', so text such as "a&b;" is cut as well. This must come after
                // the named rules so they still get their turn. &amp; is decoded last, so the '&'
                // it gives is not read as the start of another entity.
                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"&(?!amp;)(.{2,6});", string.Empty,
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"&amp;", "&",
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                result = result.Replace("\n", "\r");

                // Removes spaces left between break and tab characters, so a blank line or an
                // empty cell holds no stray spaces. For example, a carriage return, two spaces and
                // a tab become a carriage return followed directly by the tab.
                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"(\r)( )+(\r)", "\r\r",
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"(\t)( )+(\t)", "\t\t",
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"(\t)( )+(\r)", "\t\r",
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"(\r)( )+(\t)", "\r\t",
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                // A run of tabs between two breaks is dropped, and tabs right after a break shrink
                // to one. As a result, an empty table row leaves only line breaks.
                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"(\r)(\t)+(\r)", "\r\r",
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"(\r)(\t)+", "\r\t",
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                // Each pass replaces, from the left, every match of the current pattern with two
                // breaks or four tabs, then lengthens both patterns by one character. For example,
                // a run of five breaks becomes four in the first pass, where three are replaced by
                // two, and two in the second pass. The loop bound re-reads result.Length, which
                // shrinks as text is replaced.
                string breaks = "\r\r\r";
                string tabs = "\t\t\t\t\t";
                for (int index = 0; index < result.Length; index++)
                {
                    result = result.Replace(breaks, "\r\r");
                    result = result.Replace(tabs, "\t\t\t\t");
                    breaks = breaks + "\r";
                    tabs = tabs + "\t";
                }

                return result;
            }
            catch (System.Exception)
            { }
            // Reached only after an exception. Result then holds the last step that completed, or
            // "" when the first Replace failed on a null source.
            return result;
        }

        /// <summary>
        /// Keeps only the final part of the stored name, then checks that the full path still lies
        /// inside the folder. For example, "..\\x.dat" becomes "x.dat". A name that is already on
        /// disk is placed in the first numbered subfolder that does not hold it. A name that is
        /// empty or made only of separators resolves to the folder itself, which the
        /// trailing-separator check turns away with an IOException.
        /// </summary>
        private static String GetAttachmentPath(String p_strDir, String p_strFileName)
        {
            String l_strName = Path.GetFileName(p_strFileName);
            String l_strPath = p_strDir + "\\" + l_strName;
            // With a.pdf already in the folder, the loop creates subfolder 1 and tries 1\a.pdf,
            // then 2\a.pdf, and so on. Directory.CreateDirectory returns an existing folder
            // unchanged, so numbered folders made by earlier calls are reused.
            for (int l_iCopy = 1; File.Exists(l_strPath); l_iCopy++)
                l_strPath = Directory.CreateDirectory(p_strDir + "\\" + l_iCopy).FullName + "\\" + l_strName;
            // The base ends in a separator so that a sibling folder whose name starts the same
            // way, such as Attachment2, does not pass the prefix test. Both sides go through
            // GetFullPath, so any . and .. segments are resolved before the comparison, which
            // ignores case.
            String l_strBase = Path.GetFullPath(p_strDir.TrimEnd('\\') + "\\");
            if (!Path.GetFullPath(l_strPath).StartsWith(l_strBase, StringComparison.OrdinalIgnoreCase))
                throw new IOException("Invalid attachment file name: " + p_strFileName);
            return l_strPath;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static IRtfGroup ParseRtf(String Path)
        {
            try
            {
                RtfParserListenerFileLogger l_s_logListener = null;
                if (settings.LogParser)
                {
                    String path = settings.BuildDestinationFileName
                                                (settings.LogDirectory, ".parser.log");
                    l_s_logListener
                        = new RtfParserListenerFileLogger(path);
                }
                using (FileStream fs = File.Open(Path, FileMode.Open, FileAccess.Read,
                                                FileShare.ReadWrite))
                {
                    RtfParserListenerStructureBuilder listener
                        = new RtfParserListenerStructureBuilder();
                    RtfParser parser = new RtfParser(listener);
                    // Anything after the closing brace of the root group is ignored instead of
                    // being treated as an error.
                    parser.IgnoreContentAfterRootGroup = true;
                    if (l_s_logListener != null)
                    {
                        parser.AddParserListener(l_s_logListener);
                    }
                    parser.Parse(new RtfSource(fs));
                    // Returned from inside the using block, so the stream is closed before the
                    // caller deletes Temp.rtf.
                    return (listener.StructureRoot);
                }
            }
            catch (System.Exception e)
            {
                MainControl.m_objLogFile.Error("ParseRtf");
                MainControl.m_objLogFile.Error(e.Message);
            }
            // A parse failure of any kind is logged and comes back as null, not as an exception.
            // The next step gets that null.
            return null;
        }

        /// <summary>
        /// Turns the parsed group into an RTF document model with RtfInterpreterTool.BuildDoc.
        /// Images are converted only when settings.SaveImage is set: they go into
        /// settings.DestinationDirectory with the configured background colour, and get a scale
        /// extension of 0.5 when ExtendedImageScale is on. Any exception is swallowed without
        /// logging and gives null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static IRtfDocument InterpretRtf(IRtfGroup rtfStructure, IRtfVisualImageAdapter imageAdapter)
        {
            IRtfDocument rtfDocument = null;
            RtfInterpreterListenerFileLogger l_s_logListener = null;

            try
            {
                RtfImageConverter l_s_image_converter = null;
                if (settings.SaveImage)
                {
                    RtfImageConvertSettings l_s_image_convert_settings
                        = new RtfImageConvertSettings(imageAdapter);
                    l_s_image_convert_settings.ImagesPath = settings.DestinationDirectory;
                    l_s_image_convert_settings.BackgroundColor = settings.ImageBackgroundColor;
                    if (settings.ExtendedImageScale)
                    {
                        l_s_image_convert_settings.ScaleExtension = 0.5f;
                    }
                    l_s_image_converter
                        = new RtfImageConverter(l_s_image_convert_settings);
                }
                rtfDocument = RtfInterpreterTool.BuildDoc(rtfStructure,
                                 l_s_logListener, l_s_image_converter);
            }
            catch (System.Exception)
            {
                return null;
            }
            return rtfDocument;
        }

        /// <summary>
        /// Copies the HTML options from settings into an RtfHtmlConvertSettings and converts the
        /// document into an HTML string. Options whose setting is null, empty or None are skipped,
        /// so the library default stays. Hidden text, non-breaking spaces, visual hyperlinks and
        /// the special-character handling are copied every time. Any exception returns null without
        /// logging.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static String ConvertHmtl(IRtfDocument rtfDocument, IRtfVisualImageAdapter imageAdapter)
        {
            try
            {
                RtfHtmlConvertSettings l_s_convert_settings = new RtfHtmlConvertSettings(imageAdapter);
                if (settings.CharacterSet != null)
                {
                    l_s_convert_settings.CharacterSet = settings.CharacterSet;
                }
                l_s_convert_settings.Title = settings.SourceFileNameWithoutExtension;
                l_s_convert_settings.ImagesPath = settings.ImagesPath;
                l_s_convert_settings.IsShowHiddenText = settings.ShowHiddenText;
                l_s_convert_settings.UseNonBreakingSpaces = settings.UseNonBreakingSpaces;
                if (settings.ConvertScope != RtfHtmlConvertScope.None)
                {
                    l_s_convert_settings.ConvertScope = settings.ConvertScope;
                }
                if (!String.IsNullOrEmpty(settings.StyleSheets))
                {
                    // Stylesheet links come from one comma-separated setting, so "a.css,b.css"
                    // adds two links. Spaces around the commas are kept as part of the link text.
                    String[] StyleSheetLinks
                        = settings.StyleSheets.Split(new char[] { ',' });
                    l_s_convert_settings.StyleSheetLinks.AddRange(StyleSheetLinks);
                }
                l_s_convert_settings.ConvertVisualHyperlinks
                                                = settings.ConvertVisualHyperlinks;
                if (!String.IsNullOrEmpty(settings.VisualHyperlinkPattern))
                {
                    l_s_convert_settings.VisualHyperlinkPattern
                                                = settings.VisualHyperlinkPattern;
                }
                l_s_convert_settings.SpecialCharsRepresentation
                                            = settings.SpecialCharsRepresentation;
                RtfHtmlConverter immutableRtfhmtlconverter
                    = new RtfHtmlConverter(rtfDocument, l_s_convert_settings);
                return immutableRtfhmtlconverter.Convert();
            }
            catch (System.Exception)
            { }
            return null;
        }

        #endregion

        #region Calender
        /// <summary>
        /// Copies an appointment into an Entity.Calendar and writes it with writeCalsToNsf. Start
        /// and end take the UTC values, while To, CC and sender fill the send-to, copy-to and from
        /// fields. The write sits inside the single outer try, so a writer failure is logged the
        /// same way as a mapping failure.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void migrateCalToNSF(PrinoVex.Recovery.Email.AppointmentItem p_objCal, String p_strFilePath, String p_strFolderPath, PrinoVex.Migration.NsfWriter p_objNSFWriter)
        {
            try
            {
                obj_NSFWriter = p_objNSFWriter;
                Entity.Calendar l_obj_Cal = new Entity.Calendar();

                l_obj_Cal.dtStartDateTime = p_objCal.StartUTC;

                l_obj_Cal.dtEndDateTime = p_objCal.EndUTC;

                l_obj_Cal.strSubject = p_objCal.Subject;

                l_obj_Cal.strCategories = p_objCal.Categories;

                l_obj_Cal.strFolderPath = p_strFolderPath;
                String temp = p_objCal.CC;
                l_obj_Cal.strCopyTo = temp;

                temp = p_objCal.To;
                l_obj_Cal.strSendTo = temp;

                temp = p_objCal.SenderEmailAddress;
                l_obj_Cal.strFrom = temp;

                l_obj_Cal.strLocation = p_objCal.Location;

                l_obj_Cal.strAltRequiredNames = p_objCal.RequiredAttendees;

                l_obj_Cal.strAltOptionalNames = p_objCal.OptionalAttendees;



                l_obj_Cal.strAlarmSet = p_objCal.ReminderSet.ToString();

                // Only sensitivity 2 marks the entry confidential; any other value leaves
                // strConfidentail unset.
                var sensitivity = p_objCal.Sensitivity;
                if (sensitivity == 2) // Private
                    l_obj_Cal.strConfidentail = "1";

                // Only busy status 2 and 0 are mapped, to "1" and "2" respectively. Any other
                // status leaves strBusyPriority at its default.
                switch (p_objCal.BusyStatus)
                {
                    case 2: l_obj_Cal.strBusyPriority = "1";
                        break;
                    case 0: l_obj_Cal.strBusyPriority = "2";
                        break;

                }

                if (p_objCal.ReminderSet)
                {
                    l_obj_Cal.strAlarmSet = "1";
                    // Minutes before start are stored as a negative offset, so a 15-minute
                    // reminder gives -15.
                    l_obj_Cal.intAlarmOffset = p_objCal.ReminderMinutesBeforeStart * (-1);
                }
                else l_obj_Cal.strAlarmSet = "";

                // An all-day event gets appointment type 2; every other appointment gets type 0.
                if (p_objCal.AllDayEvent)
                    l_obj_Cal.intAppointmentType = 2;
                else
                    l_obj_Cal.intAppointmentType = 0;



                // Here attachments are saved before the body, with the same per-attachment
                // handling as mail. Each written path goes to obj_arrAttachmentPath.
                if (p_objCal.Attachments != null && p_objCal.Attachments.Count > 0)
                {
                    String attPath;
                    String attFileName;
                    Byte[] allAttachmentData;
                    foreach (PrinoVex.Recovery.Email.Attachment att in p_objCal.Attachments)
                    {
                        try
                        {
                            allAttachmentData = att.AsArray;
                            attFileName = att.FileName;
                            String tempDir = AppDomain.CurrentDomain.BaseDirectory + "Attachment";

                            if (!Directory.Exists(tempDir))
                                Directory.CreateDirectory(tempDir);


                            try
                            {
                                attPath = GetAttachmentPath(tempDir, attFileName);
                                File.WriteAllBytes(attPath, allAttachmentData);
                                l_obj_Cal.obj_arrAttachmentPath.Add(attPath);
                            }
                            catch (Exception e) { MainControl.m_objLogFile.Error(e.Message); continue; }
                        }
                        catch (Exception e)
                        {
                            MainControl.m_objLogFile.Error("Attach Cal");
                            MainControl.m_objLogFile.Error(e.Message);

                        }
                    }
                }

                // The RTF body wins when it is present. Otherwise the plain Body is used as is,
                // without going through StripHTML.
                if (!String.IsNullOrEmpty(p_objCal.RTFBody))
                {
                    string l_s_BaseDirectory;
                    FileInfo fileinfo;
                    l_s_BaseDirectory = Assembly.GetEntryAssembly().Location;
                    fileinfo = new FileInfo(l_s_BaseDirectory);
                    l_s_BaseDirectory = l_s_BaseDirectory.Remove(l_s_BaseDirectory.IndexOf(fileinfo.Name));
                    l_s_BaseDirectory += "temp";


                    if (!Directory.Exists(l_s_BaseDirectory))
                        Directory.CreateDirectory(l_s_BaseDirectory);



                    using (StreamWriter l_tw = new StreamWriter(l_s_BaseDirectory + "\\Temp.rtf"))
                    {
                        l_tw.Write(p_objCal.RTFBody);
                        l_tw.Close();
                    }

                    RtfVisualImageAdapter l_s_image_adapter = new RtfVisualImageAdapter(settings.ImageFileNamePattern, settings.ImageFormat);

                    IRtfGroup rtfStructure = ParseRtf(l_s_BaseDirectory + "\\Temp.rtf");
                    IRtfDocument rtfDocument = InterpretRtf(rtfStructure, l_s_image_adapter);
                    string body = ConvertHmtl(rtfDocument, l_s_image_adapter);
                    string strbody = StripHTML(body);
                    l_obj_Cal.strBody = strbody;


                    if (File.Exists(l_s_BaseDirectory + "\\Temp.rtf"))
                        File.Delete(l_s_BaseDirectory + "\\Temp.rtf");
                }
                else
                    l_obj_Cal.strBody = p_objCal.Body;

                // The write is not wrapped in its own try, so a writer exception reaches the outer
                // catch.
                obj_NSFWriter.writeCalsToNsf(l_obj_Cal, p_strFilePath, "0");
            }
            catch (Exception e)
            {
                MainControl.m_objLogFile.Error("migrateCalToNSF");
                MainControl.m_objLogFile.Error(e.Message);
            }
        }
        #endregion



        #region Task
        /// <summary>
        /// Copies a task into an Entity.Task, with DueDate stored as the end date, and writes it
        /// with writeTaskToNsf. The body comes from RTFBody through the temp-file RTF conversion
        /// when present, and from the plain Body otherwise. Attachments are saved after the body,
        /// and their paths are added to obj_arrTaskAttachPath.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void migrateTaskToNSF(PrinoVex.Recovery.Email.TaskItem p_objTask, String p_strFilePath, String p_strFolderPath, PrinoVex.Migration.NsfWriter p_objNSFWriter)
        {
            try
            {
                obj_NSFWriter = p_objNSFWriter;
                Entity.Task l_obj_Task = new Entity.Task();

                l_obj_Task.dtStartDate = p_objTask.StartDate;

                l_obj_Task.dtEndDate = p_objTask.DueDate;

                l_obj_Task.strSubject = p_objTask.Subject;

                l_obj_Task.strFolderName = p_strFolderPath;

                l_obj_Task.iImportance = p_objTask.Importance;
                l_obj_Task.iSensitivity = p_objTask.Sensitivity;
                l_obj_Task.isRecurring = p_objTask.IsRecurring;

                if (!String.IsNullOrEmpty(p_objTask.RTFBody))
                {
                    string l_s_BaseDirectory;
                    FileInfo fileinfo;
                    l_s_BaseDirectory = Assembly.GetEntryAssembly().Location;
                    fileinfo = new FileInfo(l_s_BaseDirectory);
                    l_s_BaseDirectory = l_s_BaseDirectory.Remove(l_s_BaseDirectory.IndexOf(fileinfo.Name));
                    l_s_BaseDirectory += "temp";


                    if (!Directory.Exists(l_s_BaseDirectory))
                        Directory.CreateDirectory(l_s_BaseDirectory);



                    using (StreamWriter l_tw = new StreamWriter(l_s_BaseDirectory + "\\Temp.rtf"))
                    {
                        l_tw.Write(p_objTask.RTFBody);
                        l_tw.Close();
                    }

                    RtfVisualImageAdapter l_s_image_adapter = new RtfVisualImageAdapter(settings.ImageFileNamePattern, settings.ImageFormat);

                    IRtfGroup rtfStructure = ParseRtf(l_s_BaseDirectory + "\\Temp.rtf");
                    IRtfDocument rtfDocument = InterpretRtf(rtfStructure, l_s_image_adapter);
                    string body = ConvertHmtl(rtfDocument, l_s_image_adapter);
                    string strbody = StripHTML(body);
                    l_obj_Task.strBody = strbody;

                    if (File.Exists(l_s_BaseDirectory + "\\Temp.rtf"))
                        File.Delete(l_s_BaseDirectory + "\\Temp.rtf");
                }
                else
                    l_obj_Task.strBody = p_objTask.Body;

                if (p_objTask.Attachments != null && p_objTask.Attachments.Count > 0)
                {
                    String attPath;
                    String attFileName;
                    Byte[] allAttachmentData;
                    foreach (PrinoVex.Recovery.Email.Attachment att in p_objTask.Attachments)
                    {
                        try
                        {
                            allAttachmentData = att.AsArray;
                            attFileName = att.FileName;
                            // Builds the folder path inline but gives the same folder as the other
                            // item types.
                            if (!Directory.Exists(AppDomain.CurrentDomain.BaseDirectory + "Attachment"))
                                Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "Attachment");

                            try
                            {
                                attPath = GetAttachmentPath(AppDomain.CurrentDomain.BaseDirectory + "Attachment", attFileName);
                                File.WriteAllBytes(attPath, allAttachmentData);
                                l_obj_Task.obj_arrTaskAttachPath.Add(attPath);
                            }
                            catch (Exception e) { MainControl.m_objLogFile.Error(e.Message); continue; }
                        }
                        catch (Exception e)
                        {
                            MainControl.m_objLogFile.Error("Attachment Task");
                            MainControl.m_objLogFile.Error(e.Message);

                        }
                    }
                }
                obj_NSFWriter.writeTaskToNsf(l_obj_Task, p_strFilePath, "0");
            }
            catch (Exception e)
            {
                MainControl.m_objLogFile.Error("migrateTaskToNSF");
                MainControl.m_objLogFile.Error(e.Message);
            }
        }

        #endregion

        #region DistList
        /// <summary>
        /// Writes a distribution list as an Entity.Contacts with boolIsDist set, using
        /// writeContactsToNsf just as for ordinary contacts. Member names are joined with a
        /// semicolon after each one, so members A and B give "A;B;". The same string fills both the
        /// member list and the member address field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void migrateDistListToNSF(PrinoVex.Recovery.Email.DistListItem p_objDL, String p_strFilePath, String p_strFolderPath, PrinoVex.Migration.NsfWriter p_objNSFWriter)
        {
            try
            {
                obj_NSFWriter = p_objNSFWriter;
                Entity.Contacts l_obj_Contacts = new Entity.Contacts();

                String l_sz_tempValue = "";
                String l_sz_distListMembers = "";
                l_obj_Contacts.strGroupName = p_objDL.DLName;

                // The loop runs up to MemberCount and indexes Members directly. A member that
                // throws on access is skipped without logging, so the list holds only the names
                // that could be read. With a MemberCount of 0, both fields are empty strings.
                for (int i = 0; i < p_objDL.MemberCount; i++)
                {
                    try
                    {
                        l_sz_tempValue = p_objDL.Members[i].Name;
                        l_sz_distListMembers = l_sz_distListMembers + l_sz_tempValue + ";";
                    }
                    catch
                    {
                    }
                }
                l_obj_Contacts.boolIsDist = true;
                l_obj_Contacts.strMemberList = l_sz_distListMembers;
                l_obj_Contacts.strMemberEmailAddresses = l_sz_distListMembers;

                l_obj_Contacts.strFolderPath = p_strFolderPath;

                obj_NSFWriter.writeContactsToNsf(l_obj_Contacts, p_strFilePath, "0");
            }
            catch (Exception e)
            {
                MainControl.m_objLogFile.Error("migrateDistListToNSF");
                MainControl.m_objLogFile.Error(e.Message);
            }
        }


        #endregion

        #region Journal
        /// <summary>
        /// Copies a journal entry's start time, subject and folder into an Entity.Journal and saves
        /// its attachments, adding their paths to obj_ArrayList. The body comes from RTFBody
        /// through the RTF conversion, or else from the plain Body, and the entry is then written
        /// with writeJourToNsf.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void migrateJournalToNSF(PrinoVex.Recovery.Email.JournalItem p_objJournal, String p_strFilePath, String p_strFolderPath, PrinoVex.Migration.NsfWriter p_objNSFWriter)
        {
            try
            {
                obj_NSFWriter = p_objNSFWriter;
                Entity.Journal l_obj_Journal = new Entity.Journal();

                l_obj_Journal.dtStart = p_objJournal.Start;

                l_obj_Journal.strSubject = p_objJournal.Subject;

                l_obj_Journal.strFolderPath = p_strFolderPath;

                if (p_objJournal.Attachments != null && p_objJournal.Attachments.Count > 0)
                {
                    String attPath;
                    String attFileName;
                    Byte[] allAttachmentData;
                    foreach (PrinoVex.Recovery.Email.Attachment att in p_objJournal.Attachments)
                    {
                        try
                        {
                            allAttachmentData = att.AsArray;
                            attFileName = att.FileName;
                            String tempDir = AppDomain.CurrentDomain.BaseDirectory + "Attachment";

                            if (!Directory.Exists(tempDir))
                                Directory.CreateDirectory(tempDir);


                            try
                            {
                                attPath = GetAttachmentPath(tempDir, attFileName);
                                File.WriteAllBytes(attPath, allAttachmentData);
                                l_obj_Journal.obj_ArrayList.Add(attPath);
                            }
                            catch (Exception e) { MainControl.m_objLogFile.Error(e.Message); continue; }
                        }
                        catch (Exception e)
                        {
                            MainControl.m_objLogFile.Error("Attach Journal");
                            MainControl.m_objLogFile.Error(e.Message);

                        }
                    }
                }

                if (!String.IsNullOrEmpty(p_objJournal.RTFBody))
                {
                    string l_s_BaseDirectory;
                    FileInfo fileinfo;
                    l_s_BaseDirectory = Assembly.GetEntryAssembly().Location;
                    fileinfo = new FileInfo(l_s_BaseDirectory);
                    l_s_BaseDirectory = l_s_BaseDirectory.Remove(l_s_BaseDirectory.IndexOf(fileinfo.Name));
                    l_s_BaseDirectory += "temp";


                    if (!Directory.Exists(l_s_BaseDirectory))
                        Directory.CreateDirectory(l_s_BaseDirectory);



                    using (StreamWriter l_tw = new StreamWriter(l_s_BaseDirectory + "\\Temp.rtf"))
                    {
                        l_tw.Write(p_objJournal.RTFBody);
                        l_tw.Close();
                    }
                    RtfVisualImageAdapter l_s_image_adapter = new RtfVisualImageAdapter(settings.ImageFileNamePattern, settings.ImageFormat);

                    IRtfGroup rtfStructure = ParseRtf(l_s_BaseDirectory + "\\Temp.rtf");
                    IRtfDocument rtfDocument = InterpretRtf(rtfStructure, l_s_image_adapter);
                    string body = ConvertHmtl(rtfDocument, l_s_image_adapter);
                    string strbody = StripHTML(body);
                    l_obj_Journal.strBody = strbody;

                    if (File.Exists(l_s_BaseDirectory + "\\Temp.rtf"))
                        File.Delete(l_s_BaseDirectory + "\\Temp.rtf");
                }
                else
                    l_obj_Journal.strBody = p_objJournal.Body;




                obj_NSFWriter = new PrinoVex.Migration.NsfWriter();
                obj_NSFWriter.writeJourToNsf(l_obj_Journal, p_strFilePath, "0");
            }
            catch (Exception e)
            {
                MainControl.m_objLogFile.Error("migrateJournalToNSF");
                MainControl.m_objLogFile.Error(e.Message);
            }
        }

        #endregion
    }
}
