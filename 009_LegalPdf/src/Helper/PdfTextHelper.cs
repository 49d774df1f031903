/*
 * Supports laying out text with a Syncfusion PDF font by counting line breaks and breaking text
 * into lines that fit a width. Both methods catch every exception and return a fallback instead.
 */
using System;
using System.Linq;
using System.Text;
using Syncfusion.Pdf.Graphics;

namespace LegalPdf.Helper
{
    internal class PdfTextHelper
    {
        /// <summary>
        /// Count new (\n) lines in a text element
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static int CountNewLines(string input)
        {
            try
            {
                return input.Count(f => f == '\n');
            }
            catch (Exception ex)
            {
                // Any exception, such as null input, reports one line rather than zero.
                return 1;
            }
        }

        public static string WrapText(string text, int width, PdfFont font)
        {
            try
            {
                string[] words = text.Split(' ');
                StringBuilder actualLine = new StringBuilder();
                string actualString = "";
                foreach (string item in words)
                {
                    // A line is flushed when adding the next word would pass the width minus 50
                    // units. If the first word alone is too wide, an empty line comes before it.
                    if (font.MeasureString(actualString + item).Width > width - 50)
                    {
                        actualLine.AppendLine(actualString.Trim());
                        actualString = "";
                    }
                    // Each word keeps a trailing space, which Trim removes when the line is
                    // flushed.
                    actualString += $"{item} ";
                }
                if (actualString.Length > 0) actualLine.AppendLine(actualString.Trim());
                return actualLine.ToString();
            }
            catch (Exception ex)
            {
                // On failure the text is returned unwrapped.
                return text;
            }
        }
    }
}
