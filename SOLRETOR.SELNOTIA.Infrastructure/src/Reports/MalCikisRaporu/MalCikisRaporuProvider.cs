/*
 * Report provider that loads one MalCikisFisi by Parametreler.Id and returns it as the report data
 * without reshaping it. LoadParameters fills Parametreler from JSON before GenerateReportData
 * reads it.
 */
using System;
using System.Collections.Generic;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Utils;

namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.MalCikisRaporu
{
    public class MalCikisRaporuProvider : ReportProvider
    {
        public MalCikisRaporuParametreler Parametreler { get; set; }

        public override RaporTasarimiTuru DesignType => RaporTasarimiTuru.MalCikis;
        public override string ReportName => "Mal Çıkış Raporu";
        public override string ReportCategory => "Mal Çıkış";
        public override int ReportNo => 2;

        public MalCikisRaporuProvider(SELNOTIAUnitOfWork selnotia) : base(selnotia)
        {
            Parametreler = new MalCikisRaporuParametreler();
        }

        public override object CreateEmptyReportData()
        {
            // Sample data uses the document type itself, matching the real data, which is the
            // entity rather than a separate report model.
            return MockDataGenerator.CreateList<MalCikisFisi>(3);
        }

        public override object GenerateReportData()
        {
            // A null parameter object, an Id of zero or below, or an Id with no document each
            // throw InvalidOperationException.
            if (Parametreler == null)
            {
                throw new InvalidOperationException("Parametreler gereklidir");
            }

            if (Parametreler.Id <= 0)
            {
                throw new InvalidOperationException("Id parametresi gereklidir");
            }

            MalCikisFisi fis = _selnotia.MalCikisFisiDb.IdIleBul(Parametreler.Id);

            if (fis == null)
            {
                throw new InvalidOperationException($"Mal çıkış fişi bulunamadı. Id: {Parametreler.Id}");
            }

            // Wrapped in a one-item list to match the list shape of the sample data.
            return new List<MalCikisFisi> { fis };
        }

        public override void LoadParameters(string json)
        {
            Parametreler = ReportProviderUtils.ConvertJsonToParameters<MalCikisRaporuParametreler>(json);
        }
    }
}
