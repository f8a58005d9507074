/*
 * Pulls readable text out of a PDF with iTextSharp's PdfReader by scanning each page's raw content
 * bytes. ExtractText walks the pages and appends each page's text followed by a space.
 * ExtractTextFromPDFBytes is a byte-by-byte state machine: it tracks BT…ET text objects, copies
 * characters from (…) string operands, and turns positioning operators into line breaks or spaces.
 * CheckToken spots operators in a sliding window of the most recent characters. Only literal
 * strings in parentheses produce text, and any exception leads to an empty result rather than an
 * error.
 */
using System.IO;
using iTextSharp.text.pdf;

namespace SolriMex
{
    public class PDFParser
    {
        /// <summary>
        /// Size of the sliding character window shared by ExtractTextFromPDFBytes and CheckToken.
        /// CheckToken reads the last four slots, so the value must stay at least 4.
        /// </summary>
        static int _numberOfCharsToKeep = 15;


        /// <summary>
        /// Returns the text of every page joined by spaces, or "" if opening or reading the file
        /// throws.
        /// </summary>
        public string ExtractText(string inFileName)
        {
            StreamWriter objstream = null;
            string content = "";
            try
            {
                PdfReader reader = new PdfReader(inFileName);
                int pagenumbers = 68;
                float available = (float)pagenumbers / (float)reader.NumberOfPages;
                int StillNeed = 0;
                float decimalstore = 0;
                // PdfReader numbers pages from 1, so the loop runs from 1 to NumberOfPages
                // inclusive.
                for (int page = 1; page <= reader.NumberOfPages; page++)
                {
                    content += ExtractTextFromPDFBytes(reader.GetPageContent(page)) + " ";
                    if (available >= 1)
                    {
                        for (int count = 0; count < (int)available; count++)
                        {
                            StillNeed++;
                        }
                    }
                    else
                    {
                        decimalstore += available;
                        if (decimalstore >= 1)
                        {
                            for (int count = 0; count < (int)decimalstore; count++)
                            {
                                StillNeed++;
                            }
                            decimalstore = 0;
                        }
                    }
                }
                //check wether still needed page available
                if (StillNeed < pagenumbers)
                {
                    for (int count = 0; count < pagenumbers - StillNeed; count++)
                    {
                    }
                }
                
            }

            catch
            {
                content = "";
                return content;
            }
            finally
            {
            }

            return content;
        }



        private string ExtractTextFromPDFBytes(byte[] input)
        {
            try{
                // Null or empty page content yields "" instead of reaching the loop.
                if (input == null || input.Length == 0) return "";
                string content = "";

                // True between a BT operator and the matching ET. Only bytes seen in this state
                // can add text.
                bool inTextObject = false;

                // should PDFcommand handle escaped "(" characters
                bool nextLiteral = false;

                // determine the level of parenthesis "()" we are embedded in. 
                int parenthesisLevel = 0;

                // The window starts filled with spaces, so a token at the very start of the stream
                // still has whitespace before it.
                char[] recent = new char[_numberOfCharsToKeep];
                for (int i = 0; i < _numberOfCharsToKeep; i++)
                    recent[i] = ' ';

                for (int i = 0; i < input.Length; i++)
                {
                    // Each byte is cast straight to a char, so byte values 0–255 map one to one
                    // onto the same char codes.
                    char c = (char)input[i];

                    if (inTextObject)
                    {
                        // Position the text
                        if (parenthesisLevel == 0)
                        {
                            // Operator checks run before the current byte is shifted in, so the
                            // window already ends with the operator and the whitespace after it.
                            // TD or Td adds "\n\r".
                            if (CheckToken(new string[] { "TD", "Td" }, recent))
                            {
                                content += "\n\r";
                            }
                            else if (CheckToken(new string[] { "'", "T*", "\"" }, recent))
                            {
                                content += "\n";
                            }
                            else if (CheckToken(new string[] { "Tj" }, recent))
                            {
                                content += " ";
                            }
                        }

                        // End of a text object, also go to a new line.
                        if (parenthesisLevel == 0 &&
                            CheckToken(new string[] { "ET" }, recent))
                        {
                            inTextObject = false;
                            content += " ";
                        }
                        else if ((c == '(') && (parenthesisLevel == 0) && (!nextLiteral))
                        {
                            // An unescaped "(" outside a string opens a string operand. Only one
                            // level is tracked.
                            parenthesisLevel = 1;
                        }
                        else if ((c == ')') && (parenthesisLevel == 1) && (!nextLiteral))
                        {
                            parenthesisLevel = 0;
                        }
                        else if (parenthesisLevel == 1)
                        {
                            // A backslash is not copied. It marks the next byte as literal, so an
                            // escaped ")" is copied instead of closing the string.
                            if (c == '\\' && !nextLiteral)
                            {
                                nextLiteral = true;
                            }
                            else
                            {
                                // Only printable ASCII (space to ~) and bytes 128–254 are kept.
                                // Other bytes inside the string are dropped but still clear
                                // nextLiteral.
                                if (((c >= ' ') && (c <= '~')) ||
                                    ((c >= 128) && (c < 255)))
                                {
                                    content += c.ToString();
                                }

                                nextLiteral = false;
                            }
                        }
                    }

                    // Shift the recents chars to accomodate the new char.
                    for (int j = 0; j < _numberOfCharsToKeep - 1; j++)
                    {
                        recent[j] = recent[j + 1];
                    }
                    recent[_numberOfCharsToKeep - 1] = c;

                    // Start of a text object.
                    if (!inTextObject && CheckToken(new string[] { "BT" }, recent))
                    {
                        inTextObject = true;
                    }
                }
                return content;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// A token counts only when it stands alone between whitespace (space, CR 0x0d or LF 0x0a).
        /// For a two-char token the last four slots must read whitespace, token[0], token[1],
        /// whitespace. For example "…q BT\n" matches BT, but "ABT\n" does not.
        /// </summary>
        private bool CheckToken(string[] tokens, char[] recent)
        {
            foreach (string token in tokens)
            {
                if (token.Length == 1)
                {
                    // Single-char tokens such as ' or " need whitespace in the slot before them
                    // and in the last slot.
                    if ((recent[_numberOfCharsToKeep - 2] == token[0]) &&
                        ((recent[_numberOfCharsToKeep - 1] == ' ') ||
                        (recent[_numberOfCharsToKeep - 1] == 0x0d) ||
                        (recent[_numberOfCharsToKeep - 1] == 0x0a)) &&
                        ((recent[_numberOfCharsToKeep - 3] == ' ') ||
                        (recent[_numberOfCharsToKeep - 3] == 0x0d) ||
                        (recent[_numberOfCharsToKeep - 3] == 0x0a)))
                    {
                        return true;
                    }
                    continue;
                }
                if ((recent[_numberOfCharsToKeep - 3] == token[0]) &&
                    (recent[_numberOfCharsToKeep - 2] == token[1]) &&
                    ((recent[_numberOfCharsToKeep - 1] == ' ') ||
                    (recent[_numberOfCharsToKeep - 1] == 0x0d) ||
                    (recent[_numberOfCharsToKeep - 1] == 0x0a)) &&
                    ((recent[_numberOfCharsToKeep - 4] == ' ') ||
                    (recent[_numberOfCharsToKeep - 4] == 0x0d) ||
                    (recent[_numberOfCharsToKeep - 4] == 0x0a)))
                {
                    return true;
                }
            }
            return false;

        }
    }
}
