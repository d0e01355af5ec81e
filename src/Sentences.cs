/*
 * Splits each input string into words on a fixed separator set, records a per-string count and
 * sums them, then counts distinct words overall and distinct words longer than three characters.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TextsExtractor
{
    public static class Sentences
    {
        public static Stats GetWords(List<String> items)
        {
            Stats stats = new Stats();
            List<String> lWords = new List<string>();
            stats.TextInfos = new List<StringInfo>();

            foreach (var str in items)
            {
                // Digits count as separators, so "Hello, world 42!" yields ["Hello", "world"] and
                // 2 words.
                var words = str.Split(separators, StringSplitOptions.RemoveEmptyEntries);
                stats.TextInfos.Add(new StringInfo() { Words = words.Length, Text = str });
                stats.Words += words.Length;
                lWords.AddRange(words);
            }

            // Distinct uses the default case-sensitive string comparison, so "The" and "the" count
            // as two words.
            stats.DifferentsWords = lWords.Distinct().Count();
            // Length above 3 means at least four characters: words "the", "house", "house" give 1
            // here and 2 different words.
            stats.WordsMore3Letters = lWords.Where(x => x.Length > 3).Distinct().Count();

            return stats;
        }

        private static char[] separators = "\n\r\t'’«» .%1234567890,;!?:/\\=*_()[]{}#\"&".ToArray();
    }
}
