// Stand-in for Itenso's RTF converter (Itenso.Rtf.*), which no registry serves. It holds only the
// types and members FieldMapper calls: the parser keeps the RTF text, the interpreter wraps it
// into a document, and the HTML converter hands the conversion to RtfPipe. Image extraction and
// the file loggers are not part of it: their settings are accepted and left unused.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Itenso.Rtf.Converter.Image;
using Itenso.Rtf.Interpreter;
using Itenso.Rtf.Parser;

namespace Itenso.Rtf
{
    public interface IRtfGroup
    {
        string Text { get; }
    }

    public interface IRtfDocument
    {
        string Text { get; }
    }

    public interface IRtfSource
    {
        TextReader Reader { get; }
    }

    public interface IRtfVisualImageAdapter
    {
    }
}

namespace Itenso.Rtf.Support
{
    public class RtfVisualImageAdapter : IRtfVisualImageAdapter
    {
        public RtfVisualImageAdapter(string imageFileNamePattern, ImageFormat imageFormat)
        {
        }
    }
}

namespace Itenso.Rtf.Parser
{
    public interface IRtfParserListener
    {
    }

    public class RtfSource : IRtfSource
    {
        public RtfSource(Stream rtfStream)
        {
            Reader = new StreamReader(rtfStream);
        }

        public TextReader Reader { get; private set; }
    }

    public class RtfParserListenerFileLogger : IRtfParserListener
    {
        public RtfParserListenerFileLogger(string fileName)
        {
        }
    }

    public class RtfParserListenerStructureBuilder : IRtfParserListener
    {
        private class Group : IRtfGroup
        {
            public string Text { get; set; }
        }

        public IRtfGroup StructureRoot { get; internal set; }

        internal void Build(string text)
        {
            StructureRoot = new Group { Text = text };
        }
    }

    public class RtfParser
    {
        private readonly List<IRtfParserListener> m_Listeners = new List<IRtfParserListener>();

        public RtfParser(params IRtfParserListener[] listeners)
        {
            m_Listeners.AddRange(listeners);
        }

        /// <summary>
        /// Stored but never read by Parse here.
        /// </summary>
        public bool IgnoreContentAfterRootGroup { get; set; }

        public void AddParserListener(IRtfParserListener listener)
        {
            m_Listeners.Add(listener);
        }

        /// <summary>Reads the source; a text that is not an RTF group is refused.</summary>
        public void Parse(IRtfSource rtfTextSource)
        {
            string text = rtfTextSource.Reader.ReadToEnd();
            if (!text.TrimStart().StartsWith("{\\rtf"))
            {
                throw new InvalidDataException("The source is not RTF.");
            }
            // Unlike Itenso's parser, which tokenizes the RTF and reports its groups and tags to
            // every listener, this hands the whole raw text to structure builders and skips all
            // other listeners.
            foreach (IRtfParserListener listener in m_Listeners)
            {
                RtfParserListenerStructureBuilder builder = listener as RtfParserListenerStructureBuilder;
                if (builder != null)
                {
                    builder.Build(text);
                }
            }
        }
    }
}

namespace Itenso.Rtf.Interpreter
{
    public class RtfInterpreterListenerFileLogger
    {
        public RtfInterpreterListenerFileLogger(string fileName)
        {
        }
    }

    public static class RtfInterpreterTool
    {
        private class Document : IRtfDocument
        {
            public string Text { get; set; }
        }

        /// <summary>
        /// Does no interpretation: the document's Text is the raw RTF text held by the group.
        /// </summary>
        public static IRtfDocument BuildDoc(IRtfGroup rtfDocument, RtfInterpreterListenerFileLogger logger, RtfImageConverter imageConverter)
        {
            return new Document { Text = rtfDocument.Text };
        }
    }
}

namespace Itenso.Rtf.Converter.Image
{
    public class RtfImageConvertSettings
    {
        public RtfImageConvertSettings(IRtfVisualImageAdapter imageAdapter)
        {
        }

        public string ImagesPath { get; set; }
        public Color? BackgroundColor { get; set; }
        public float ScaleExtension { get; set; }
    }

    public class RtfImageConverter
    {
        public RtfImageConverter(RtfImageConvertSettings settings)
        {
        }
    }
}

namespace Itenso.Rtf.Converter.Html
{
    public enum RtfHtmlConvertScope
    {
        None = 0,
        All = 0xff
    }

    public class RtfHtmlConvertSettings
    {
        public RtfHtmlConvertSettings(IRtfVisualImageAdapter imageAdapter)
        {
            StyleSheetLinks = new List<string>();
            ConvertScope = RtfHtmlConvertScope.All;
        }

        public string CharacterSet { get; set; }
        public string Title { get; set; }
        public string ImagesPath { get; set; }
        public bool IsShowHiddenText { get; set; }
        public bool UseNonBreakingSpaces { get; set; }
        public RtfHtmlConvertScope ConvertScope { get; set; }
        public List<string> StyleSheetLinks { get; private set; }
        public bool ConvertVisualHyperlinks { get; set; }
        public string VisualHyperlinkPattern { get; set; }
        public string SpecialCharsRepresentation { get; set; }
    }

    public class RtfHtmlConverter
    {
        private readonly IRtfDocument m_Document;

        /// <summary>
        /// The settings are dropped. Itenso's converter applies options such as the title,
        /// character set and convert scope, while this one uses RtfPipe's default settings.
        /// </summary>
        public RtfHtmlConverter(IRtfDocument rtfDocument, RtfHtmlConvertSettings settings)
        {
            m_Document = rtfDocument;
        }

        public string Convert()
        {
            return RtfPipe.Rtf.ToHtml(m_Document.Text, new RtfPipe.RtfHtmlSettings());
        }
    }
}
