/*
 * Copies each slide part of a .pptx file to the temp folder, loads it, deletes the copy and
 * returns the content of every DrawingML t run in extraction order, so one slide line split across
 * runs yields several strings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Tools.Compressions;

namespace TextsExtractor
{
    public static class PowerPoint
    {
        public static List<String> ExtractTexts(String fileName)
        {
            String tmpDir = Path.GetTempPath();

            List<String> extracteds = Zip.ExtractArchive(fileName, tmpDir, @"ppt/slides/slide.*.xml");
            List<String> strings = new List<string>();

            foreach (var item in extracteds)
            {
                XmlDocument doc = new XmlDocument();
                XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
                // Slide text lives in DrawingML runs, so the drawingml namespace is bound to bk,
                // not the presentationml one.
                nsmgr.AddNamespace("bk", "http://schemas.openxmlformats.org/drawingml/2006/main");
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
