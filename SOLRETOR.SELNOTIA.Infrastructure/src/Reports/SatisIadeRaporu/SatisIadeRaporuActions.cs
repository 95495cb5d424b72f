/*
 * Builds report data for one sales-return document chosen by id. LoadParameters fills Parametreler
 * from a JSON string, and GenerateReportData checks the id, fetches the document through the unit
 * of work and throws if none is found. CreateEmptyReportData returns three generated documents so
 * the report can be shown without real data. Parameters must be loaded before generating, since an
 * unset id stays 0 and is refused.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Utils;

namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.SatisIadeRaporu
{
    /// <summary>
    /// Satış iade raporu parametreleri.
    /// </summary>
    public class SatisIadeRaporuParametreler
    {
        /// <summary>
        /// Satış iade fişi kimliği.
        /// </summary>
        public int Id { get; set; }
    }

    /// <summary>
    /// Satış iade raporu sağlayıcısı.
    /// </summary>
    public class SatisIadeRaporuProvider(
        SELNOTIAUnitOfWork selnotia)
        : ReportProvider(selnotia)
    {
        /// <summary>
        /// Parametreler.
        /// </summary>
        public SatisIadeRaporuParametreler Parametreler { get; set; } = new SatisIadeRaporuParametreler();

        /// <inheritdoc />
        public override RaporTasarimiTuru DesignType => RaporTasarimiTuru.SatisIade;

        /// <inheritdoc />
        public override string ReportName => "Satış İade Raporu";

        /// <inheritdoc />
        public override string ReportCategory => "Satış İade";

        /// <inheritdoc />
        public override int ReportNo => 2;

        /// <inheritdoc />
        public override object CreateEmptyReportData() => MockDataGenerator.CreateList<SatisIadeFisi>(3);

        /// <inheritdoc />
        public override object GenerateReportData()
        {
            // The property can be reassigned from outside or by LoadParameters, so null is checked
            // first.
            if (Parametreler == null)
                throw new InvalidOperationException("Parametreler gereklidir");

            // An id of 0 (never loaded) or below is rejected before any lookup.
            if (Parametreler.Id <= 0)
                throw new InvalidOperationException("Id parametresi gereklidir");

            // A lookup returning null becomes an exception naming the id, so no empty list is
            // returned.
            var fis = _selnotia.SatisIadeFisiDb.IdIleBul(Parametreler.Id)
                ?? throw new InvalidOperationException($"Satış iade fişi bulunamadı. Id: {Parametreler.Id}");

            // Wrapped in a list so real data has the same shape as the three mock items.
            return new List<SatisIadeFisi> { fis };
        }

        /// <inheritdoc />
        public override void LoadParameters(string json) => Parametreler = ReportProviderUtils.ConvertJsonToParameters<SatisIadeRaporuParametreler>(json);
    }
}
