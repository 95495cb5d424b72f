/*
 * Connects the box report to the report framework by giving its name, category and design type,
 * reading parameters from JSON and building the data. LoadParameters replaces Parametreler;
 * GenerateReportData then picks one of three converters by Modul and calls it Adet times,
 * collecting the results in a list. CreateEmptyReportData returns the same list type with no
 * items.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Reports.MalCikisKoliRaporu.Converters;

namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.MalCikisKoliRaporu
{
    public class MalCikisKoliRaporuProvider : ReportProvider
    {
        public MalCikisKoliRaporuParametreler Parametreler { get; set; }

        public override RaporTasarimiTuru DesignType => RaporTasarimiTuru.MalCikisKoli;

        public override string ReportName => "Koli Raporu";

        public override string ReportCategory => "Lojistik > Koli Raporu";

        public override int ReportNo => 0;

        public MalCikisKoliRaporuProvider(SELNOTIAUnitOfWork selnotia) : base(selnotia)
        {
            // A fresh parameter object gives GenerateReportData something to read even before
            // LoadParameters runs.
            Parametreler = new();
        }

        public override object CreateEmptyReportData()
        {
            return new List<MalCikisKoliRaporuRM>();
        }

        public override object GenerateReportData()
        {
            // -1 olsa da 0 olsa da 1 dene
            int adet = Parametreler.Adet <= 0 ? 1 : Parametreler.Adet;

            List<MalCikisKoliRaporuRM> rm = [];
            for (int i = 0; i < adet; i++)
            {
                // Each pass creates a new converter and hands it the same Parametreler, so Adet 3
                // yields three entries from three separate Convert calls.
                switch (Parametreler.Modul)
                {
                    case MalCikisKoliRaporuModul.MalCikis:
                        MalCikisFisiKoliRaporuConverter malCikisFisiConverter = new();
                        rm.Add(malCikisFisiConverter.Convert(Parametreler));
                        break;
                    case MalCikisKoliRaporuModul.MalCikisHazirlik:
                        MalCikisHazirlikFisiKoliRaporuConverter malCikisHazirlikFisiConverter = new();
                        rm.Add(malCikisHazirlikFisiConverter.Convert(Parametreler));
                        break;
                    case MalCikisKoliRaporuModul.MalCikisYukleme:
                        MalCikisYuklemeFisiKoliRaporuConverter malCikisYuklemeFisiConverter = new();
                        rm.Add(malCikisYuklemeFisiConverter.Convert(Parametreler));
                        break;
                    default:
                        // A Modul outside the three handled values throws, so no partial list is
                        // returned.
                        throw new InvalidOperationException($"Modül tanımlı değil: {Parametreler.Modul}");
                }
            }

            return rm;
        }

        public override void LoadParameters(string json)
        {
            Parametreler = ReportProviderUtils.ConvertJsonToParameters<MalCikisKoliRaporuParametreler>(json);
        }
    }
}
