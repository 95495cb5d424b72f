/*
 * Supplies the data for a report on a single DepoTransferFisi. The constructor sets an empty
 * DepoTransferRaporuParametreler, and LoadParameters can replace it from JSON. GenerateReportData
 * checks the parameters, looks up the fişi by Parametreler.Id and wraps it in a one-item list.
 * CreateEmptyReportData instead returns three items built by MockDataGenerator, without a lookup.
 */
using System.Collections.Generic;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Utils;

namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.DepoTransferRaporu {
    public class DepoTransferRaporuProvider : ReportProvider {
        public DepoTransferRaporuParametreler Parametreler { get; set; }

        public override RaporTasarimiTuru DesignType => RaporTasarimiTuru.DepoTransfer;
        public override string ReportName => "Depo Transfer Raporu";
        public override string ReportCategory => "Depo Transfer";
        public override int ReportNo => 0;

        public DepoTransferRaporuProvider(SELNOTIAUnitOfWork selnotia) : base(selnotia) {
            Parametreler = new DepoTransferRaporuParametreler();
        }

        public override object CreateEmptyReportData() {
            return MockDataGenerator.CreateList<DepoTransferFisi>(3);
        }

        public override object GenerateReportData() {
            // Validate parameters
            if (Parametreler == null) {
                throw new System.InvalidOperationException("Parametreler gereklidir");
            }

            // A zero or negative Id is rejected before any database lookup.
            if (Parametreler.Id <= 0) {
                throw new System.InvalidOperationException("Id parametresi gereklidir");
            }

            // Fetch the depo transfer fisi by ID
            var depoTransferFisi = _selnotia.DepoTransferFisiDb.IdIleBul(Parametreler.Id);

            // A missing record raises an exception that names the requested Id, instead of
            // returning an empty list.
            if (depoTransferFisi == null) {
                throw new System.InvalidOperationException($"Depo transfer fişi bulunamadı. Id: {Parametreler.Id}");
            }

            // Return as a list for report rendering
            return new List<DepoTransferFisi> { depoTransferFisi };
        }

        /// <summary>
        /// Replaces the whole Parametreler object. If the conversion yields null,
        /// GenerateReportData fails at its first check.
        /// </summary>
        public override void LoadParameters(string json) {
            Parametreler = ReportProviderUtils.ConvertJsonToParameters<DepoTransferRaporuParametreler>(json);
        }
    }
}
