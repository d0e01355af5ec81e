/*
 * Copies each content.xml entry of an OpenDocument spreadsheet to the temp folder, loads it,
 * deletes the copy and returns the inner text of every text:p paragraph, which is where cell text
 * sits, empty paragraphs included.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Tools.Compressions;

namespace TextsExtractor
{
    public static class Ods
    {
        public static List<String> ExtractTexts(String fileName)
        {
            String tmpDir = Path.GetTempPath();

            List<String> extracteds = Zip.ExtractArchive(fileName, tmpDir, @"content.xml");
            List<String> strings = new List<string>();

            foreach (var item in extracteds)
            {
                XmlDocument doc = new XmlDocument();
                XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
                // Cell text uses the text namespace, not the table one, so that namespace is the
                // one bound to bk for the paragraph query.
                nsmgr.AddNamespace("bk", "urn:oasis:names:tc:opendocument:xmlns:text:1.0");
                doc.Load(item);
                File.Delete(item);
                XmlNodeList items = doc.SelectNodes("//bk:p", nsmgr);

                foreach (XmlNode node in items)
                {
                    strings.Add(node.InnerText);
                }
            }

            return strings; 
        }
    }
}
