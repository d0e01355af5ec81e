using System;
using System.Collections.Generic;
using System.IO;

namespace TextsExtractor.Example
{
    public class Program
    {
        /// <summary>
        /// Prints the texts of each file named on the command line, then their word counts.
        /// </summary>
        public static void Main(String[] args)
        {
            foreach (String fileName in args)
            {
                Console.WriteLine(fileName);
                List<String> texts = TextsExtractor.Extract(fileName);

                // Extract leaves PDF to its caller.
                if (texts == null && Path.GetExtension(fileName).ToLowerInvariant() == ".pdf")
                    texts = Pdf.ExtractTexts(fileName);

                if (texts == null)
                {
                    Console.WriteLine("  file type not supported");
                    continue;
                }

                foreach (String text in texts)
                {
                    Console.WriteLine("  " + text);
                }

                Stats stats = Sentences.GetWords(texts);
                Console.WriteLine("  words: {0}, different words: {1}, longer than three letters: {2}", stats.Words, stats.DifferentsWords, stats.WordsMore3Letters);
            }
        }
    }
}
