// Stand-in for Vintasoft.Imaging.Pdf: a PDF file and the compression of its images, read through PDFsharp.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PdfSharp.Pdf.IO;

namespace Vintasoft.Imaging.Pdf
{
    public enum PdfCompression
    {
        None,
        Flate,
        Jpeg,
        CcittG3,
        Jbig2,
        Other
    }

    public class PdfImageResource
    {
        public PdfCompression Compression { get; internal set; }
    }

    public class PdfDocument
    {
        private readonly byte[] _bytes;

        public PdfDocument(string fileName)
        {
            _bytes = File.ReadAllBytes(fileName);
        }

        /// <summary>
        /// The images of every page, each with the filter its data is stored under.
        /// </summary>
        public IEnumerable<PdfImageResource> GetResources()
        {
            var document = PdfReader.Open(new MemoryStream(_bytes), PdfDocumentOpenMode.Import);
            return document.Pages.Cast<PdfSharp.Pdf.PdfPage>().SelectMany(PdfPages.Images)
                .Select(image => new PdfImageResource { Compression = ToCompression(PdfPages.Filter(image), image.Elements.GetDictionary("/DecodeParms")) })
                .ToList();
        }

        private static PdfCompression ToCompression(string filter, PdfSharp.Pdf.PdfDictionary parameters)
        {
            switch (filter)
            {
                case "": return PdfCompression.None;
                case "/FlateDecode": return PdfCompression.Flate;
                case "/DCTDecode": return PdfCompression.Jpeg;
                case "/JBIG2Decode": return PdfCompression.Jbig2;
                // CCITT with K = 0 or more is group 3; a negative K is group 4.
                case "/CCITTFaxDecode": return parameters != null && parameters.Elements.GetInteger("/K") < 0 ? PdfCompression.Other : PdfCompression.CcittG3;
                default: return PdfCompression.Other;
            }
        }
    }
}
