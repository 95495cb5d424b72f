/*
 * Builds report data for one purchase-return document, identified by its id. LoadParameters turns
 * a JSON string into Parametreler, and GenerateReportData then checks the id, looks the document
 * up through the unit of work and fails if it is missing. CreateEmptyReportData gives three
 * generated items of the same type for use without a real document. LoadParameters should run
 * before GenerateReportData, because the default id of 0 is rejected.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Utils;

namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.SatinAlmaIadeRaporu
{
    /// <summary>
    /// Satın alma iade raporu parametreleri.
    /// </summary>
    public class SatinAlmaIadeRaporuParametreler
    {
        /// <summary>
        /// Satın alma iade fişi kimliği.
        /// </summary>
        public int Id { get; set; }
    }

    /// <summary>
    /// Satın alma iade raporu sağlayıcısı.
    /// </summary>
    public class SatinAlmaIadeRaporuProvider(
        SELNOTIAUnitOfWork selnotia)
        : ReportProvider(selnotia)
    {
        /// <summary>
        /// Parametreler.
        /// </summary>
        public SatinAlmaIadeRaporuParametreler Parametreler { get; set; } = new SatinAlmaIadeRaporuParametreler();

        /// <inheritdoc />
        public override RaporTasarimiTuru DesignType => RaporTasarimiTuru.SatinAlmaIade;

        /// <inheritdoc />
        public override string ReportName => "Satın Alma İade Raporu";

        /// <inheritdoc />
        public override string ReportCategory => "Satın Alma İade";

        /// <inheritdoc />
        public override int ReportNo => 2;

        /// <inheritdoc />
        public override object CreateEmptyReportData() => MockDataGenerator.CreateList<SatinAlmaIadeFisi>(3);

        /// <inheritdoc />
        public override object GenerateReportData()
        {
            // Parametreler has a public setter and is replaced by LoadParameters, so it is checked
            // before use.
            if (Parametreler == null)
                throw new InvalidOperationException("Parametreler gereklidir");

            // Zero, the default when no JSON was loaded, and negative ids both stop here.
            if (Parametreler.Id <= 0)
                throw new InvalidOperationException("Id parametresi gereklidir");

            // A missing document throws with the requested id in the message instead of producing
            // an empty report.
            var fis = _selnotia.SatinAlmaIadeFisiDb.IdIleBul(Parametreler.Id)
                ?? throw new InvalidOperationException($"Satın alma iade fişi bulunamadı. Id: {Parametreler.Id}");

            // A one-item list matches the list shape that CreateEmptyReportData returns.
            return new List<SatinAlmaIadeFisi> { fis };
        }

        /// <inheritdoc />
        public override void LoadParameters(string json) => Parametreler = ReportProviderUtils.ConvertJsonToParameters<SatinAlmaIadeRaporuParametreler>(json);
    }
}
