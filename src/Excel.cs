/*
 * Copies the shared string table of an .xlsx workbook to the temp folder, parses it, deletes the
 * copy and returns the content of every t element in document order, which covers all strings the
 * cells reference.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Tools.Compressions;

namespace TextsExtractor
{
    public static class Excel
    {
        public static List<String> ExtractTexts(String fileName)
        {
            String tmpDir = Path.GetTempPath();

            List<String> extracteds = Zip.ExtractArchive(fileName, tmpDir, @"xl/sharedStrings.xml");

            // A workbook with only numbers or inline strings has no sharedStrings.xml: no texts.
            if (extracteds.Count == 0)
                return new List<String>();

            XmlDocument doc = new XmlDocument();
            XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
            // XPath 1.0 cannot match a default namespace without a prefix, so the spreadsheet
            // namespace is bound to bk for the query below.
            nsmgr.AddNamespace("bk", "http://schemas.openxmlformats.org/spreadsheetml/2006/main");
            doc.Load(extracteds[0]);
            File.Delete(extracteds[0]);
            XmlNodeList items = doc.SelectNodes("//bk:t", nsmgr);
            List<String> strings = new List<string>();

            foreach (XmlNode node in items)
            {
                strings.Add(node.InnerText);
            }

            return strings;
        }
    }
}
