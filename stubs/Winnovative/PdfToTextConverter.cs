// Stand-in for Winnovative's PdfToTextConverter (a commercial PDF-to-text component that cannot be had here).
// Only the members the callers use; the text is taken from the PDF's pages by PdfPig.
using System.Text;
using UglyToad.PdfPig;

namespace Winnovative
{
    public enum TextLayout
    {
        None
    }

    public class PdfToTextConverter
    {
        public string LicenseKey { get; set; }
        public TextLayout Layout { get; set; }
        public int StartPageNumber { get; set; } = 1;
        // 0 converts up to the last page.
        public int EndPageNumber { get; set; }
        public bool MarkPageBreaks { get; set; }

        public string ConvertToText(string pdfFilePath)
        {
            var text = new StringBuilder();
            using (PdfDocument pdf = PdfDocument.Open(pdfFilePath))
            {
                int last = EndPageNumber <= 0 || EndPageNumber > pdf.NumberOfPages ? pdf.NumberOfPages : EndPageNumber;
                for (int i = System.Math.Max(1, StartPageNumber); i <= last; i++)
                {
                    if (MarkPageBreaks && text.Length > 0) text.Append('\f');
                    text.Append(pdf.GetPage(i).Text);
                }
            }
            return text.ToString();
        }
    }
}
