// Stand-in for EPocalipse.IFilter.FilterReader, a reader over Windows' IFilter text extraction (COM), which Mono lacks.
// It reads the text of plain-text files itself and of PDF files through PdfPig; for any other type it throws,
// as the real reader does where no filter is registered, so the caller's own fallback runs.
using System;
using System.IO;
using System.Text;
using UglyToad.PdfPig;

namespace EPocalipse.IFilter
{
    public class FilterReader : StringReader
    {
        public FilterReader(string fileName) : base(ExtractText(fileName))
        {
        }

        static string ExtractText(string fileName)
        {
            switch (Path.GetExtension(fileName).ToLowerInvariant())
            {
                case ".txt": case ".text": case ".xml": case ".htm": case ".html": case ".csv": case ".rtf":
                    return File.ReadAllText(fileName);
                case ".pdf":
                    var text = new StringBuilder();
                    using (PdfDocument pdf = PdfDocument.Open(fileName))
                        foreach (var page in pdf.GetPages())
                            text.Append(page.Text).Append(' ');
                    return text.ToString();
                default:
                    throw new ArgumentException("No filter is registered for " + fileName);
            }
        }
    }
}
