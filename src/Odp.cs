/*
 * Copies each content.xml entry of an OpenDocument presentation to the temp folder, loads it,
 * deletes the copy and returns the inner text of every text:p paragraph, one string each, empty
 * ones included.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Tools.Compressions;

namespace TextsExtractor
{
    public static class Odp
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
                // The bk prefix is bound to the OpenDocument text namespace so the XPath can reach
                // text:p; InnerText flattens any nested spans into one string.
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
