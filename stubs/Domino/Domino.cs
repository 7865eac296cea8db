// Stand-in for Lotus Notes' COM interop (Interop.Domino.dll), which needs a Notes client that
// this machine cannot have. It holds only the members NsfWriter calls. A database is a plain
// text file at its path: CreateCopy writes its header from the template, and each saved
// document is appended with its items, its embedded attachments and the folders it is put in.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Domino
{
    public enum EMBED_TYPE
    {
        EMBED_ATTACHMENT = 1454
    }

    public class NotesSession
    {
        /// <summary>
        /// Ignores the password and opens no session; the real NotesSession.Initialize starts the
        /// session with the current user ID's password.
        /// </summary>
        public void Initialize(string pPassword)
        {
        }

        public string GetEnvironmentString(string name, bool system)
        {
            return name == "DefaultMailTemplate" ? "mail8.ntf" : "";
        }

        /// <summary>An existing file is opened; any other name is taken as a template.</summary>
        public NotesDatabase GetDatabase(string server, string file, bool createOnFail)
        {
            return File.Exists(file) ? new NotesDatabase(file, null) : new NotesDatabase(null, file);
        }
    }

    public class NotesSessionClass : NotesSession
    {
    }

    public class NotesDatabase
    {
        private readonly string m_Path;
        private readonly string m_Template;
        private string m_Title;

        internal NotesDatabase(string path, string template)
        {
            m_Path = path;
            m_Template = template;
            m_Title = template == null ? null : Path.GetFileNameWithoutExtension(template);
        }

        public string Title
        {
            get { return m_Title; }
            set
            {
                m_Title = value;
                if (m_Path != null)
                {
                    string[] lines = File.ReadAllLines(m_Path);
                    lines[1] = "Title: " + value;
                    File.WriteAllLines(m_Path, lines);
                }
            }
        }

        public NotesDatabase CreateCopy(string server, string path, int maxSize)
        {
            File.WriteAllLines(path, new[] { "Notes database (plain-text stand-in)", "Title: " + m_Title, "Template: " + m_Template });
            return new NotesDatabase(path, null) { m_Title = m_Title };
        }

        public NotesDocument CreateDocument()
        {
            if (m_Path == null)
            {
                throw new InvalidOperationException("A template cannot hold documents.");
            }
            return new NotesDocument(m_Path);
        }

        /// <summary>
        /// Does nothing here; the real method creates the folder when it does not exist.
        /// </summary>
        public void EnableFolder(string folderName)
        {
        }
    }

    public class NotesDocument
    {
        private readonly string m_Path;
        private readonly List<string> m_Items = new List<string>();
        private readonly List<NotesRichTextItem> m_RichText = new List<NotesRichTextItem>();

        internal NotesDocument(string path)
        {
            m_Path = path;
        }

        public object AppendItemValue(string itemName, object value)
        {
            m_Items.Add(itemName + ": " + Format(value));
            return value;
        }

        public NotesRichTextItem CreateRichTextItem(string name)
        {
            NotesRichTextItem item = new NotesRichTextItem(name);
            m_RichText.Add(item);
            return item;
        }

        /// <summary>
        /// Always returns true without running any form; the real call evaluates the document's
        /// form formulas and can report failure.
        /// </summary>
        public bool ComputeWithForm(bool doDataTypes, bool raiseError)
        {
            return true;
        }

        public bool Save(bool force, bool createResponse, bool markRead)
        {
            int number = File.ReadAllLines(m_Path).Count(l => l.StartsWith("Document ")) + 1;
            List<string> lines = new List<string> { "", "Document " + number };
            lines.AddRange(m_Items.Select(i => "  " + i));
            foreach (NotesRichTextItem item in m_RichText)
            {
                lines.AddRange(item.Lines().Select(l => "  " + l));
            }
            File.AppendAllLines(m_Path, lines);
            return true;
        }

        public void PutInFolder(string folderName, bool createOnFail)
        {
            File.AppendAllLines(m_Path, new[] { "  $Folder: " + folderName });
        }

        private static string Format(object value)
        {
            if (value is string[])
            {
                return string.Join("; ", (string[])value);
            }
            if (value is DateTime)
            {
                return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss");
            }
            return Convert.ToString(value);
        }
    }

    public class NotesRichTextItem
    {
        private readonly string m_Name;
        private string m_Text;
        private readonly List<string> m_Embedded = new List<string>();

        internal NotesRichTextItem(string name)
        {
            m_Name = name;
        }

        public void AppendText(string text)
        {
            m_Text += text;
        }

        /// <summary>
        /// Only the file name and size are recorded; the real call embeds the file's content in the
        /// document.
        /// </summary>
        public NotesEmbeddedObject EmbedObject(EMBED_TYPE type, string className, string source, string name)
        {
            byte[] data = File.ReadAllBytes(source);
            string fileName = source.Substring(source.LastIndexOfAny(new[] { '\\', '/' }) + 1);
            m_Embedded.Add(fileName + " (" + data.Length + " bytes)");
            return new NotesEmbeddedObject();
        }

        internal IEnumerable<string> Lines()
        {
            if (m_Text != null)
            {
                yield return m_Name + ": " + m_Text.Replace("\r\n", "\n").Replace('\r', '\n').Replace("\n", "\n    ");
            }
            foreach (string embedded in m_Embedded)
            {
                yield return m_Name + " (embedded): " + embedded;
            }
        }
    }

    public class NotesEmbeddedObject
    {
    }
}
