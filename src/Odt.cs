/*
 * Copies the content.xml and styles.xml entries of an OpenDocument text file to the temp folder,
 * loads each, deletes the copy and returns the inner text of every non-empty text:p paragraph from
 * both parts, in extraction order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Tools.Compressions;

namespace TextsExtractor
{
    public static class Odt
    {
        public static List<String> ExtractTexts(String fileName)
        {
            String tmpDir = Path.GetTempPath();

            List<String> extracteds = Zip.ExtractArchive(fileName, tmpDir, @"(content.xml|styles.xml)");
            List<String> strings = new List<string>();

            foreach (var item in extracteds)
            {
                XmlDocument doc = new XmlDocument();
                XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
                nsmgr.AddNamespace("bk", "urn:oasis:names:tc:opendocument:xmlns:text:1.0");
                doc.Load(item);
                File.Delete(item);
                XmlNodeList items = doc.SelectNodes("//bk:p", nsmgr);

                foreach (XmlNode node in items)
                {
                    // Empty paragraphs such as blank lines are dropped here, unlike the Odp and
                    // Ods extractors, which keep them.
                    if (node.InnerText != "")
                        strings.Add(node.InnerText);
                }
            }

            return strings;
        }
    }
}
