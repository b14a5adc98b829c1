// Stand-in for the Microsoft Office Word interop assembly; it is not Word. It keeps only the types
// and members the export in WireViewModel.Export.cs uses. SaveAs2 and ExportAsFixedFormat write the
// document's paragraphs as plain text, with a line naming each added picture file.
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Microsoft.Office.Interop.Word
{
    public enum WdSaveFormat { wdFormatDocumentDefault = 16 }
    public enum WdExportFormat { wdExportFormatPDF = 17 }
    public enum WdUnderline { wdUnderlineNone = 0, wdUnderlineSingle = 1 }
    public enum WdParagraphAlignment { wdAlignParagraphCenter = 1 }

    public class Application
    {
        public Documents Documents { get; } = new Documents();

        /// <summary>
        /// Drops every open document; the stand-in never saves on quit.
        /// </summary>
        public void Quit(bool SaveChanges)
        {
            Documents.Open.Clear();
        }
    }

    public class Documents
    {
        internal readonly List<Document> Open = new List<Document>();

        public Document Add()
        {
            var doc = new Document(this);
            Open.Add(doc);
            return doc;
        }
    }

    public class Document
    {
        private readonly Documents _Owner;

        internal Document(Documents owner)
        {
            _Owner = owner;
        }

        public PageSetup PageSetup { get; } = new PageSetup();
        public Paragraphs Paragraphs { get; } = new Paragraphs();

        public void SaveAs2(string FileName, WdSaveFormat FileFormat)
        {
            WriteText(FileName);
        }

        public void ExportAsFixedFormat(string OutputFileName, WdExportFormat ExportFormat)
        {
            WriteText(OutputFileName);
        }

        /// <summary>
        /// Drops the document; the stand-in never saves on close.
        /// </summary>
        public void Close(bool SaveChanges)
        {
            _Owner.Open.Remove(this);
        }

        private void WriteText(string path)
        {
            var text = new StringBuilder();
            foreach (var paragraph in Paragraphs.Items)
            {
                foreach (var shape in paragraph.Range.InlineShapes.Items)
                {
                    text.Append("Picture: " + shape.FileName + "\n");
                }
                text.Append(paragraph.Range.Text);
            }
            File.WriteAllText(path, text.ToString());
        }
    }

    /// <summary>
    /// Margins, font and paragraph format are only stored. WriteText never reads them, so the
    /// written file carries no layout, whereas Word applies these settings to the saved document.
    /// </summary>
    public class PageSetup
    {
        public float LeftMargin { get; set; }
        public float RightMargin { get; set; }
        public float TopMargin { get; set; }
        public float BottomMargin { get; set; }
    }

    public class Paragraphs
    {
        internal readonly List<Paragraph> Items = new List<Paragraph>();

        public Paragraph Add()
        {
            var paragraph = new Paragraph();
            Items.Add(paragraph);
            return paragraph;
        }
    }

    public class Paragraph
    {
        public Range Range { get; } = new Range();
    }

    public class Range
    {
        public Font Font { get; } = new Font();
        public ParagraphFormat ParagraphFormat { get; } = new ParagraphFormat();
        public InlineShapes InlineShapes { get; } = new InlineShapes();
        public string Text { get; set; }
    }

    public class Font
    {
        public string Name { get; set; }
        public float Size { get; set; }
        public int Bold { get; set; }
        public int Italic { get; set; }
        public WdUnderline Underline { get; set; }
    }

    public class ParagraphFormat
    {
        public float RightIndent { get; set; }
        public float LineSpacing { get; set; }
        public float SpaceAfter { get; set; }
        public WdParagraphAlignment Alignment { get; set; }
    }

    public class InlineShapes
    {
        internal readonly List<InlineShape> Items = new List<InlineShape>();

        /// <summary>
        /// Only the file name is kept and the file is never opened, so a missing picture goes
        /// unnoticed here, while Word raises an error when it cannot insert the file.
        /// </summary>
        public InlineShape AddPicture(string FileName)
        {
            var shape = new InlineShape { FileName = FileName };
            Items.Add(shape);
            return shape;
        }
    }

    public class InlineShape
    {
        internal string FileName { get; set; }
    }
}
