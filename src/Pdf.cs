/*
 * Opens the file and passes its underlying byte stream to Tools.Pdf.Parser; the using block closes
 * the stream once parsing returns.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace TextsExtractor
{
    public static class Pdf
    {
        public static List<String> ExtractTexts(String fileName)
        {
            using (StreamReader reader = new StreamReader(fileName))
            {
                return Tools.Pdf.Parser.ExtractText(reader.BaseStream);
            }
        }
    }
}
