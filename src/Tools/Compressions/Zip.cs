using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text.RegularExpressions;

namespace Tools.Compressions
{
    public static class Zip
    {
        /// <summary>
        /// Writes each entry whose whole path inside the archive matches the regular expression under
        /// destDir at that path, overwriting an earlier file; returns the full paths written, in archive
        /// order.
        /// </summary>
        public static List<String> ExtractArchive(String fileName, String destDir, String pattern)
        {
            Regex regex = new Regex("^(?:" + pattern + ")$");
            List<String> extracteds = new List<String>();

            using (ZipArchive archive = ZipFile.OpenRead(fileName))
            {
                foreach (ZipArchiveEntry entry in archive.Entries)
                {
                    if (!regex.IsMatch(entry.FullName))
                        continue;

                    String path = Path.GetFullPath(Path.Combine(destDir, entry.FullName));
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    entry.ExtractToFile(path, true);
                    extracteds.Add(path);
                }
            }

            return extracteds;
        }
    }
}
