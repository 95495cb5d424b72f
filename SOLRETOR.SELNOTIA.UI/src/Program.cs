using System.Text;
using System.Text.Json;
using SOLRETOR.SELNOTIA.ApplicationCore.Reports.Onizleme;
using SOLRETOR.SELNOTIA.UI.Reports;

namespace SOLRETOR.SELNOTIA.UI
{
    internal static class Program
    {
        /// <summary>
        /// Exit code of a failure not meant for the user; the API logs its stderr text and shows a
        /// general message instead.
        /// </summary>
        private const int BeklenmeyenHataCikisKodu = 2;

        [STAThread]
        static int Main(string[] args)
        {
            // Started by the API's PDF preview: --mode=pdf <istek.json> <rapor.pdf>
            if (args.Length > 0 && args[0] == RaporOnizlemeIstek.PdfModu)
            {
                return PdfUret(args);
            }

            ApplicationConfiguration.Initialize();
            Application.Run(new AnaForm());
            return 0;
        }

        /// <summary>
        /// Exit 0 once the PDF is written; exit 1 with a message for the user on stderr (design or
        /// report provider not found, missing parameters), any other failure with its details.
        /// </summary>
        private static int PdfUret(string[] args)
        {
            // The API reads stderr as UTF-8.
            using var hata = new StreamWriter(Console.OpenStandardError(), new UTF8Encoding(false)) { AutoFlush = true };

            if (args.Length != 3)
            {
                hata.Write($"Kullanım: {RaporOnizlemeIstek.PdfModu} <istek.json> <rapor.pdf>");
                return RaporOnizlemeIstek.HataCikisKodu;
            }

            try
            {
                var istek = JsonSerializer.Deserialize<RaporOnizlemeIstek>(File.ReadAllText(args[1]));

                byte[] pdf;
                using (var raporYazdir = new RaporYazdir())
                {
                    pdf = raporYazdir.PdfUret(istek.TasarimId, istek.Parametreler);
                }

                File.WriteAllBytes(args[2], pdf);
                return 0;
            }
            catch (InvalidOperationException ex)
            {
                hata.Write(ex.Message);
                return RaporOnizlemeIstek.HataCikisKodu;
            }
            catch (Exception ex)
            {
                hata.Write(ex.ToString());
                return BeklenmeyenHataCikisKodu;
            }
        }
    }
}
