/*
 * Reads text from every page of a PDF with iTextSharp. It returns the Item3 text of the extracted
 * entries whose Item1 lies strictly between 70 and 85, and throws PdfParseException when there are
 * none or when any of them is shorter than six characters, with a null treated as empty.
 */
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.parser;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALSAREL.Common.Helpers
{
    public class PDFReadHelper
    {
        public static List<string> ReceteNumaralariOku(string dosyaPath)
        {
            PdfReader reader = new PdfReader(dosyaPath);
            int sayac = 1;
            TextAsParagraphsExtractionStrategy extractedText = new TextAsParagraphsExtractionStrategy();
            // iText page numbers start at 1, hence i+1. The same strategy object is passed for
            // every page, and its coordinates are read only after the loop.
            for (int i = 0; i < reader.NumberOfPages; i++)
            {
                var n = PdfTextExtractor.GetTextFromPage(reader, i+1, extractedText);
                sayac++;
            }

            var turetilenPdf = extractedText.coordinates.Where(x => x.Item1 < 85 && x.Item1 > 70);
            if(!turetilenPdf.Any() || turetilenPdf.Any(x=>(x.Item3??"").Length < 6))
            {
                throw new PdfParseException()
                {
                    HataMesaj = "Pdf formatı hatalı."
                };
            }
            return turetilenPdf.Select(x => x.Item3).ToList();
        }

    }


    /// <summary>
    /// The error text is carried in HataMesaj, not in the base Exception message.
    /// </summary>
    public class PdfParseException : Exception
    {
        public string HataMesaj { get; set; }
    }
}
