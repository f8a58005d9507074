// Stand-in for simOCR, an OCR engine for scanned images: hands on to the tesseract program (Debian's tesseract-ocr),
// one result per page (tesseract ends each page of a multi-page TIFF with a form feed).
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;

namespace simOCR
{
    // The caller compares this with its own file-kind code, where 3 is an image.
    public enum fileTypes { TIF = 3 }

    public class pageOCRResult
    {
        public int pageNumber;
        public string ocrResult;
    }

    public class Simple_OCR_Handler
    {
        public delegate void progress(string progress);
        public event progress OnProgress;

        public string tempLocation = Path.GetTempPath();
        public bool Successed;
        public ArrayList OCRResult = new ArrayList();

        public void DoOCR(string fileName)
        {
            Successed = false;
            OCRResult.Clear();
            string outBase = Path.Combine(tempLocation, "ocr" + Guid.NewGuid().ToString("N"));
            try
            {
                OnProgress?.Invoke("OCR: " + fileName);
                var psi = new ProcessStartInfo("tesseract", "\"" + fileName + "\" \"" + outBase + "\"")
                {
                    UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true
                };
                using (Process p = Process.Start(psi))
                {
                    p.StandardOutput.ReadToEnd();
                    p.StandardError.ReadToEnd();
                    p.WaitForExit();
                    if (p.ExitCode != 0 || !File.Exists(outBase + ".txt"))
                        return;
                }
                string[] pages = File.ReadAllText(outBase + ".txt").Split('\f');
                for (int i = 0; i < pages.Length; i++)
                    if (i < pages.Length - 1 || pages[i].Trim() != "")
                        OCRResult.Add(new pageOCRResult { pageNumber = i, ocrResult = pages[i].Trim() });
                Successed = true;
                OnProgress?.Invoke("OCR done: " + fileName);
            }
            finally
            {
                if (File.Exists(outBase + ".txt")) File.Delete(outBase + ".txt");
            }
        }
    }
}
