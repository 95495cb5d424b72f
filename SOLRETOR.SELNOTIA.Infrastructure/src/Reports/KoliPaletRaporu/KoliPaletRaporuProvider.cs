/*
 * Report provider for the box-or-pallet report: LoadParameters reads the JSON into Parametreler,
 * and GenerateReportData hands them to the converter for the chosen module and returns a list of
 * built reports. CreateEmptyReportData asks MockDataGenerator for a sample list of the same report
 * type, called with 3.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SOLRETOR.SELNOTIA.Infrastructure.Reports.KoliPaletRaporu.Converters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Utils;


namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.KoliPaletRaporu
{
    public class KoliPaletRaporuProvider : ReportProvider
    {
        public KoliPaletRaporuParametreler Parametreler { get; set; }
        public override RaporTasarimiTuru DesignType => RaporTasarimiTuru.KoliPalet;
        public override string ReportName => "Koli Palet Raporu";
        public override string ReportCategory => "Lojistik > Koli Palet Raporu";
        public override int ReportNo => 0;

        public KoliPaletRaporuProvider(SELNOTIAUnitOfWork selnotia) : base(selnotia)
        {
            Parametreler = new KoliPaletRaporuParametreler();
        }

        public override object CreateEmptyReportData()
        {
            return MockDataGenerator.CreateList<KoliPaletRaporuRM>(3);
        }

        public override object GenerateReportData()
        {
            // An Adet of zero or below still produces one report; an Adet of 3 runs the loop three
            // times.
            int adet = Parametreler.Adet <= 0 ? 1 : Parametreler.Adet;
            List<KoliPaletRaporuRM> raporlar = new List<KoliPaletRaporuRM>();

            for (int i = 0; i < adet; i++)
            {
                // A new converter runs on each pass with the same parameters; a module outside the
                // four listed throws before any list is returned.
                raporlar.Add(
                    Parametreler.Modul switch
                    {
                        KoliPaletRaporuModul.MalCikis => new MalCikisFisiKoliPaletRaporuConverter().Convert(Parametreler),
                        KoliPaletRaporuModul.MalCikisHazirlik => new MalCikisHazirlikFisiKoliPaletRaporuConverter().Convert(Parametreler),
                        KoliPaletRaporuModul.MalCikisYukleme => new MalCikisYuklemeFisiKoliPaletRaporuConverter().Convert(Parametreler),
                        KoliPaletRaporuModul.Paketleme => new PaketlemeFisiKoliPaletRaporuConverter().Convert(Parametreler),
                        _ => throw new InvalidOperationException($"Modül tanımlı değil: {Parametreler.Modul}")
                    });
            }

            return raporlar;
        }

        public override void LoadParameters(string json)
        {
            // Replaces the whole parameter object, so values set earlier on Parametreler are lost.
            Parametreler = ReportProviderUtils.ConvertJsonToParameters<KoliPaletRaporuParametreler>(json);
        }
    }
}
