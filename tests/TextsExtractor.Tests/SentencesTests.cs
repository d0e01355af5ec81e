/*
 * Checks the per-text and total word counts that Sentences.GetWords returns, and its behaviour on
 * an empty list and on a null item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace TextsExtractor.Tests
{
    public class SentencesTests
    {
        [Fact]
        public void GetWords_CountsWordsAndDistinctWords()
        {
            Stats stats = Sentences.GetWords(new List<String> { "The house, the house!", "abc123def 42 House" });

            // "The house, the house!" gives 4 words; "abc123def 42 House" gives 3, because digits
            // split words and "42" gives none.
            Assert.Equal(new long[] { 4, 3 }, stats.TextInfos.Select(info => info.Words));
            Assert.Equal(7, stats.Words);
            // "The", "house", "the", "abc", "def", "House": case-sensitive, digits split words.
            Assert.Equal(6, stats.DifferentsWords);
            Assert.Equal(2, stats.WordsMore3Letters);
        }

        [Fact]
        public void GetWords_EmptyListGivesZerosAndNullItemThrows()
        {
            // An empty list gives zero for every total rather than throwing.
            Stats stats = Sentences.GetWords(new List<String>());

            Assert.Equal(0, stats.Words);
            Assert.Equal(0, stats.DifferentsWords);
            Assert.Equal(0, stats.WordsMore3Letters);
            // A null item is not skipped; the call throws NullReferenceException.
            Assert.Throws<NullReferenceException>(() => Sentences.GetWords(new List<String> { "a", null }));
        }
    }
}
