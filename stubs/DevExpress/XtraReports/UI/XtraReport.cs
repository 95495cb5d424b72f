// Stand-in for DevExpress.XtraReports.UI.XtraReport (DevExpress XtraReports, not available here).
// It does not read or lay out DevExpress report designs: FromStream only keeps the layout bytes.
// The report it prints and exports is a plain listing of DataSource: one block per row with each
// simple property as "Name: value", and the rows of a row's list properties indented beneath it.
// ExportToPdf writes that listing as a minimal valid PDF (see PdfYazici); Print sends it to
// PrinterName (the default printer when empty) through System.Drawing.Printing.
using System.Collections;
using System.ComponentModel;
using System.Drawing.Printing;

namespace DevExpress.XtraReports.UI
{
    public class XtraReport : Component
    {
        private byte[] _layout = [];

        [DefaultValue(null)]
        public object DataSource { get; set; }

        [DefaultValue("")]
        public string PrinterName { get; set; } = string.Empty;

        public static XtraReport FromStream(Stream stream, bool loadState)
        {
            using var ms = new MemoryStream();
            stream.CopyTo(ms);
            return new XtraReport { _layout = ms.ToArray() };
        }

        public void ExportToPdf(Stream stream)
        {
            PdfYazici.Yaz(stream, Satirlar());
        }

        public void Print()
        {
            var satirlar = Satirlar();
            var siradaki = 0;
            using var font = new Font("Arial", 9);
            using var belge = new PrintDocument();
            if (!string.IsNullOrEmpty(PrinterName))
                belge.PrinterSettings.PrinterName = PrinterName;
            belge.PrintPage += (s, e) =>
            {
                var y = (float)e.MarginBounds.Top;
                var yukseklik = font.GetHeight(e.Graphics);
                while (siradaki < satirlar.Count && y + yukseklik <= e.MarginBounds.Bottom)
                {
                    e.Graphics.DrawString(satirlar[siradaki++], font, Brushes.Black, e.MarginBounds.Left, y);
                    y += yukseklik;
                }
                e.HasMorePages = siradaki < satirlar.Count;
            };
            belge.Print();
        }

        private List<string> Satirlar()
        {
            var satirlar = new List<string>();
            foreach (var kayit in Kayitlar(DataSource))
            {
                KayitEkle(satirlar, kayit, string.Empty, true);
                satirlar.Add(string.Empty);
            }
            return satirlar;
        }

        private static IEnumerable<object> Kayitlar(object kaynak)
        {
            if (kaynak is IListSource listSource)
                kaynak = listSource.GetList();
            if (kaynak == null)
                return [];
            if (kaynak is IEnumerable liste && kaynak is not string)
                return liste.Cast<object>().Where(x => x != null);
            return [kaynak];
        }

        /// <summary>
        /// List properties are followed one level down only, so navigations back to the parent
        /// cannot loop.
        /// </summary>
        private static void KayitEkle(List<string> satirlar, object kayit, string girinti, bool altListeler)
        {
            foreach (PropertyDescriptor ozellik in TypeDescriptor.GetProperties(kayit))
            {
                var deger = ozellik.GetValue(kayit);
                if (deger == null || Basit(deger.GetType()))
                {
                    satirlar.Add($"{girinti}{ozellik.Name}: {deger}");
                }
                else if (deger is byte[] baytlar)
                {
                    satirlar.Add($"{girinti}{ozellik.Name}: [{baytlar.Length} bayt]");
                }
                else if (altListeler && deger is IEnumerable)
                {
                    satirlar.Add($"{girinti}{ozellik.Name}:");
                    foreach (var alt in Kayitlar(deger))
                        KayitEkle(satirlar, alt, girinti + "    ", false);
                }
            }
        }

        private static bool Basit(Type tur)
        {
            return tur.IsPrimitive || tur.IsEnum || tur == typeof(string) || tur == typeof(decimal)
                || tur == typeof(DateTime) || tur == typeof(DateTimeOffset) || tur == typeof(TimeSpan) || tur == typeof(Guid);
        }
    }
}
