/*
 * Copies the main document, footer and header parts of a .docx file to the temp folder, loads
 * each, deletes the copy and returns the content of every w:t run in extraction order, so one word
 * split across runs comes back as several strings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Tools.Compressions;

namespace TextsExtractor
{
    public static class Word
    {
        public static List<String> ExtractTexts(String fileName)
        {
            String tmpDir = Path.GetTempPath();

            // The pattern selects document.xml plus every numbered footer and header part, so text
            // from all of them is included.
            List<String> extracteds = Zip.ExtractArchive(fileName, tmpDir, @"(word/document.xml|word/footer.*.xml|word/header.*.xml)");
            List<String> strings = new List<string>();

            foreach (var item in extracteds)
            {
                XmlDocument doc = new XmlDocument();
                XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
                nsmgr.AddNamespace("bk", "http://schemas.openxmlformats.org/wordprocessingml/2006/main");
                doc.Load(item);
                File.Delete(item);
                XmlNodeList items = doc.SelectNodes("//bk:t", nsmgr);

                foreach (XmlNode node in items)
                {
                    strings.Add(node.InnerText);
                }
            }

            return strings;
        }
    }
}
