// Stand-in for org.pdfbox (a PDF library): loads a PDF and strips its text, handing on to PdfPig.
using System.Text;
using UglyToad.PdfPig;

namespace org.pdfbox.pdmodel
{
    public class PDDocument
    {
        internal readonly string Path;

        PDDocument(string path) { Path = path; }

        public void close() { }

        /// <summary>
        /// Unlike PDFBox, whose load parses the file, this keeps only the path, so a missing or bad
        /// file fails in getText.
        /// </summary>
        public static PDDocument load(string path)
        {
            return new PDDocument(path);
        }
    }
}

namespace org.pdfbox.util
{
    public class PDFTextStripper
    {
        string lineSeparator = "\n";

        public void setLineSeparator(string separator) { lineSeparator = separator; }

        public string getText(pdmodel.PDDocument doc)
        {
            var text = new StringBuilder();
            using (PdfDocument pdf = PdfDocument.Open(doc.Path))
                foreach (var page in pdf.GetPages())
                    text.Append(string.Join(" ", System.Linq.Enumerable.Select(page.GetWords(), w => w.Text))).Append(lineSeparator);
            return text.ToString();
        }
    }
}
