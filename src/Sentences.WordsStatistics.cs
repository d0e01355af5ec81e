/*
 * Data holders filled by Sentences.GetWords: one StringInfo per input string with its word count,
 * and a Stats with totals.
 */
using System;
using System.Collections.Generic;

namespace TextsExtractor
{
    public class StringInfo
    {
        public String Text { get; set; }
        public Int64 Words { get; set; }
    }

    public class Stats
    {
        public Int64 Words { get; set; }
        public Int64 DifferentsWords { get; set; }
        public Int64 WordsMore3Letters { get; set; }

        /// <summary>
        /// Stays null until GetWords assigns it.
        /// </summary>
        public List<StringInfo> TextInfos { get; set; }
    }
}
