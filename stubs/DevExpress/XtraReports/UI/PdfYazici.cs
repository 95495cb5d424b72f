// Part of the stand-in for DevExpress.XtraReports.UI.XtraReport (not available here): writes text
// lines as a minimal valid PDF 1.4 (A4 pages of 60 lines, Helvetica 9 pt, WinAnsi encoding).
// Characters outside Latin-1 are written as their closest Latin letter (Turkish ğ, ş, ı, İ) or "?".
using System.Text;

namespace DevExpress.XtraReports.UI
{
    internal static class PdfYazici
    {
        private const int SayfaBasinaSatir = 60;

        public static void Yaz(Stream hedef, IReadOnlyList<string> satirlar)
        {
            var sayfalar = satirlar.Chunk(SayfaBasinaSatir).ToList();
            if (sayfalar.Count == 0)
                sayfalar.Add([]);

            // Objects 1-3 are the catalog, the page tree and the font; each page then takes two
            // objects, the page and its content stream.
            var kids = string.Join(" ", sayfalar.Select((_, i) => $"{4 + 2 * i} 0 R"));
            var nesneler = new List<byte[]>
            {
                Latin("<< /Type /Catalog /Pages 2 0 R >>"),
                Latin($"<< /Type /Pages /Kids [{kids}] /Count {sayfalar.Count} >>"),
                Latin("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>"),
            };
            for (var i = 0; i < sayfalar.Count; i++)
            {
                var icerik = new StringBuilder("BT /F1 9 Tf 12 TL 40 802 Td\n");
                foreach (var satir in sayfalar[i])
                    icerik.Append('(').Append(Kacis(satir)).Append(") Tj T*\n");
                icerik.Append("ET");
                var akis = Latin(icerik.ToString());

                nesneler.Add(Latin($"<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents {5 + 2 * i} 0 R >>"));
                nesneler.Add([.. Latin($"<< /Length {akis.Length} >>\nstream\n"), .. akis, .. Latin("\nendstream")]);
            }

            var pdf = new MemoryStream();
            Ekle(pdf, "%PDF-1.4\n");
            var konumlar = new List<long>();
            for (var i = 0; i < nesneler.Count; i++)
            {
                konumlar.Add(pdf.Position);
                Ekle(pdf, $"{i + 1} 0 obj\n");
                pdf.Write(nesneler[i]);
                Ekle(pdf, "\nendobj\n");
            }
            var xref = pdf.Position;
            Ekle(pdf, $"xref\n0 {nesneler.Count + 1}\n0000000000 65535 f \n");
            foreach (var konum in konumlar)
                Ekle(pdf, $"{konum:D10} 00000 n \n");
            Ekle(pdf, $"trailer\n<< /Size {nesneler.Count + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");

            pdf.Position = 0;
            pdf.CopyTo(hedef);
        }

        private static string Kacis(string satir)
        {
            var sb = new StringBuilder();
            foreach (var c in satir)
            {
                var h = c switch
                {
                    'ğ' => 'g', 'Ğ' => 'G', 'ş' => 's', 'Ş' => 'S', 'ı' => 'i', 'İ' => 'I',
                    _ => c <= '\u00ff' && (c >= ' ' && c < '\u007f' || c >= '\u00a0') ? c : '?',
                };
                if (h == '(' || h == ')' || h == '\\')
                    sb.Append('\\');
                sb.Append(h);
            }
            return sb.ToString();
        }

        private static byte[] Latin(string yazi) => Encoding.Latin1.GetBytes(yazi);

        private static void Ekle(Stream akis, string yazi) => akis.Write(Latin(yazi));
    }
}
