/*
 * Reads an HTML file, removes every angle-bracket tag and decodes entities, returning the whole
 * page text as a one-element list.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;

namespace TextsExtractor
{
    public static class Html
    {
        public static List<String> ExtractTexts(String fileName)
        {
            string html = System.IO.File.ReadAllText(fileName);

            Regex r = new Regex("<[^>]+>", RegexOptions.IgnoreCase);

            string text = r.Replace(html, "");

            // Decoding after stripping keeps encoded brackets: "&lt;b&gt;" survives the tag
            // removal and becomes the literal text "<b>".
            string decoded = WebUtility.HtmlDecode(text);

            return new List<string> { decoded };
        }
    }
}
