using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Content;

namespace Tools.Pdf
{
    public static class Parser
    {
        /// <summary>
        /// Reads the PDF through PdfPig: one entry per page, in order, holding that page's words
        /// separated by single spaces.
        /// </summary>
        public static List<String> ExtractText(Stream stream)
        {
            List<String> pages = new List<String>();

            using (PdfDocument document = PdfDocument.Open(stream))
            {
                foreach (Page page in document.GetPages())
                {
                    pages.Add(String.Join(" ", page.GetWords().Select(word => word.Text)));
                }
            }

            return pages;
        }
    }
}
