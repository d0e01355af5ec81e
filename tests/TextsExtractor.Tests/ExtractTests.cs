/*
 * Builds small Word, Excel, PowerPoint, OpenDocument, HTML and PDF files in the temp folder and
 * checks the lists of texts that TextsExtractor.Extract and Pdf.ExtractTexts return for them.
 * WriteZip builds each zip container from name and content pairs, so a test decides which entries
 * exist and in what order. The expected lists then show which entries are read, which are skipped,
 * and the order of the results. The PDF is built with PdfPig's document builder. Every file gets a
 * GUID name and is left in the temp folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;
using Xunit;

namespace TextsExtractor.Tests
{
    // One class, so that the extractors, which all write into the shared temp folder, run one at a time.
    public class ExtractTests
    {
        /// <summary>
        /// Namespace declarations spliced into root elements so that the w:, a: and text: prefixes
        /// in the test XML resolve.
        /// </summary>
        const String W = "xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\"";
        const String A = "xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\"";
        const String T = "xmlns:text=\"urn:oasis:names:tc:opendocument:xmlns:text:1.0\"";

        // Writes a zip of the given entry names and contents to a new file with the extension.
        static String WriteZip(String extension, params String[] namesAndContents)
        {
            String fileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + extension);
            using (ZipArchive archive = ZipFile.Open(fileName, ZipArchiveMode.Create))
            {
                // Arguments must come in name, content pairs; an odd count makes
                // namesAndContents[i + 1] throw IndexOutOfRangeException.
                for (int i = 0; i < namesAndContents.Length; i += 2)
                {
                    // Disposing the writer closes the entry stream before the next CreateEntry,
                    // which ZipArchive needs in Create mode.
                    using (StreamWriter writer = new StreamWriter(archive.CreateEntry(namesAndContents[i]).Open()))
                    {
                        writer.Write(namesAndContents[i + 1]);
                    }
                }
            }
            return fileName;
        }

        [Fact]
        public void Word_ReadsDocumentHeaderAndFooterRuns()
        {
            String file = WriteZip(".docx",
                "word/document.xml", "<w:document " + W + "><w:t>Body</w:t><w:t>text</w:t></w:document>",
                "word/styles.xml", "<w:styles " + W + "><w:t>Style</w:t></w:styles>",
                "word/header1.xml", "<w:hdr " + W + "><w:t>Head</w:t></w:hdr>",
                "word/footer1.xml", "<w:ftr " + W + "><w:t>Foot</w:t></w:ftr>");

            // Expects document runs first, then header, then footer; the text in styles.xml must
            // not appear.
            Assert.Equal(new List<String> { "Body", "text", "Head", "Foot" }, TextsExtractor.Extract(file));
        }

        [Fact]
        public void Excel_ReadsSharedStringsAndNoneWithoutThem()
        {
            String file = WriteZip(".xlsx",
                "xl/worksheets/sheet1.xml", "<worksheet><v>17</v></worksheet>",
                "xl/sharedStrings.xml", "<sst xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><si><t>Fruit</t></si><si><t>Ripe pears</t></si></sst>");

            // The worksheet's numeric value 17 is absent; only the shared strings are expected, in
            // file order.
            Assert.Equal(new List<String> { "Fruit", "Ripe pears" }, TextsExtractor.Extract(file));
            // Without sharedStrings.xml the result is an empty list, not null.
            Assert.Empty(TextsExtractor.Extract(WriteZip(".xlsx", "xl/worksheets/sheet1.xml", "<worksheet><v>17</v></worksheet>")));
        }

        [Fact]
        public void PowerPoint_ReadsSlidesNotLayouts()
        {
            // The layout entry sits between the two slides, so the expected list also checks that
            // slide order is kept and that layout text is left out.
            String file = WriteZip(".pptx",
                "ppt/slides/slide1.xml", "<p:sld " + A + " xmlns:p=\"p\"><a:t>First</a:t></p:sld>",
                "ppt/slideLayouts/slideLayout1.xml", "<p:sldLayout " + A + " xmlns:p=\"p\"><a:t>Layout</a:t></p:sldLayout>",
                "ppt/slides/slide2.xml", "<p:sld " + A + " xmlns:p=\"p\"><a:t>Second</a:t></p:sld>");

            Assert.Equal(new List<String> { "First", "Second" }, TextsExtractor.Extract(file));
        }

        [Fact]
        public void Odt_ReadsContentAndStylesSkippingEmptyAndSubfolders()
        {
            String file = WriteZip(".odt",
                "styles.xml", "<s " + T + "><text:p>Header</text:p></s>",
                "content.xml", "<c " + T + "><text:p>Body</text:p><text:p/></c>",
                "Object 1/content.xml", "<c " + T + "><text:p>Chart</text:p></c>");

            // Styles text comes before content text, the empty paragraph is dropped, and the
            // content.xml under "Object 1/" is not read.
            Assert.Equal(new List<String> { "Header", "Body" }, TextsExtractor.Extract(file));
        }

        [Theory]
        [InlineData(".ods")]
        [InlineData(".odp")]
        public void OdsAndOdp_KeepEmptyParagraphs(String extension)
        {
            String file = WriteZip(extension,
                "styles.xml", "<s " + T + "><text:p>Header</text:p></s>",
                "content.xml", "<c " + T + "><text:p>Fruit</text:p><text:p/><text:p>17</text:p></c>");

            // Unlike .odt, the empty paragraph stays as "" and the styles.xml header is not in the
            // expected list.
            Assert.Equal(new List<String> { "Fruit", "", "17" }, TextsExtractor.Extract(file));
        }

        [Fact]
        public void Html_StripsTagsThenDecodesEntities()
        {
            // The upper-case ".HTM" extension checks that extension matching ignores case.
            String file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".HTM");
            File.WriteAllText(file, "<html><body><p class=\"x\">Fish &amp; &lt;chips&gt;</p></body></html>");

            // "&lt;chips&gt;" survives as text because tags are stripped before entities are
            // decoded.
            Assert.Equal(new List<String> { "Fish & <chips>" }, TextsExtractor.Extract(file));
        }

        [Fact]
        public void Pdf_GivesOneEntryPerPage()
        {
            PdfDocumentBuilder builder = new PdfDocumentBuilder();
            PdfDocumentBuilder.AddedFont font = builder.AddStandard14Font(Standard14Font.Helvetica);
            builder.AddPage(PageSize.A4).AddText("First page", 12, new PdfPoint(50, 700), font);
            builder.AddPage(PageSize.A4).AddText("Second", 12, new PdfPoint(50, 700), font);
            String file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf");
            File.WriteAllBytes(file, builder.Build());

            // A page's words are joined by single spaces, so "First page" is one entry.
            Assert.Equal(new List<String> { "First page", "Second" }, Pdf.ExtractTexts(file));
        }

        [Fact]
        public void Extract_ReturnsNullForPdfAndUnknownExtensions()
        {
            // These files do not exist, so null is expected from the extension alone, before any
            // file is opened.
            Assert.Null(TextsExtractor.Extract("a.pdf"));
            Assert.Null(TextsExtractor.Extract("a.txt"));
        }
    }
}
