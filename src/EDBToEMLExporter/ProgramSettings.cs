/*
 * Holds the options for the RTF-to-HTML conversion as a plain property bag. The constructor sets
 * the few values that differ from the type defaults, and every other property keeps its .NET
 * default of false or null. BuildDestinationFileName is its only logic.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Itenso.Rtf.Converter.Html;

namespace EDBToEMLExporter
{
    /// <summary>
    /// Settings of the RTF conversion that FieldMapper runs: the converter's defaults, with no
    /// logging and no images saved.
    /// </summary>
    public class ProgramSettings
    {
        public ProgramSettings()
        {
            // A composite format with two placeholders and nothing between them, so the two values
            // it is filled with are simply joined.
            ImageFileNamePattern = "{0}{1}";
            ImageFormat = ImageFormat.Jpeg;
            // Both directories default to the current user's temp folder.
            LogDirectory = Path.GetTempPath();
            DestinationDirectory = Path.GetTempPath();
            ConvertScope = RtfHtmlConvertScope.All;
        }

        public string ImageFileNamePattern { get; set; }
        public ImageFormat ImageFormat { get; set; }
        public bool LogParser { get; set; }
        public string LogDirectory { get; set; }
        public bool SaveImage { get; set; }
        public string DestinationDirectory { get; set; }
        public Color? ImageBackgroundColor { get; set; }
        public bool ExtendedImageScale { get; set; }
        public string CharacterSet { get; set; }
        public string SourceFileNameWithoutExtension { get; set; }
        public string ImagesPath { get; set; }
        public bool ShowHiddenText { get; set; }
        public bool UseNonBreakingSpaces { get; set; }
        public RtfHtmlConvertScope ConvertScope { get; set; }
        public string StyleSheets { get; set; }
        public bool ConvertVisualHyperlinks { get; set; }
        public string VisualHyperlinkPattern { get; set; }
        public string SpecialCharsRepresentation { get; set; }

        public string BuildDestinationFileName(string directory, string extension)
        {
            // A null directory is treated as empty. ("out", ".html") gives "out" joined with
            // "Converted.html", and (null, ".html") gives just "Converted.html". The name never
            // depends on the source file.
            return Path.Combine(directory ?? "", "Converted" + extension);
        }
    }
}
