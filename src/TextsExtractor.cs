/*
 * Picks an extractor by file extension and returns its list of texts, or null for any extension it
 * does not handle.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace TextsExtractor
{
    public static class TextsExtractor
    {
        public static List<String> Extract(String fileName)
        {
            // Lowercasing lets "REPORT.DOCX" match ".docx"; a name without an extension gives an
            // empty string and falls through to null.
            String ext = Path.GetExtension(fileName).ToLowerInvariant();

            switch (ext)
            {
                case ".docx":
                    return Word.ExtractTexts(fileName);
                case ".xlsx":
                    return Excel.ExtractTexts(fileName);
                case ".pptx":
                    return PowerPoint.ExtractTexts(fileName);
                case ".html":
                case ".htm":
                    return Html.ExtractTexts(fileName);
                case ".odp":
                    return Odp.ExtractTexts(fileName);
                case ".ods":
                    return Ods.ExtractTexts(fileName);
                case ".odt":
                    return Odt.ExtractTexts(fileName);
            }

            // Callers must check for null, which is distinct from a recognised file that simply
            // has no text.
            return null;
        }
    }
}
