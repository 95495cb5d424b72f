/*
 * Returns one MalKabulFisi, looked up by the Id in the parameters, as the whole report data set.
 * CreateEmptyReportData returns three generated fis records instead.
 */
using SOLRETOR.SELNOTIA.ApplicationCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Utils;

namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.MalKabulRaporu;

public class MalKabulRaporuProvider : ReportProvider
{
    public MalKabulRaporuParametreler? Parametreler { get; set; }

    public override RaporTasarimiTuru DesignType => RaporTasarimiTuru.MalKabul;
    public override string ReportName => "Mal Kabul Raporu";
    public override string ReportCategory => "Mal Kabul";
    public override int ReportNo => 1;

    public MalKabulRaporuProvider(SELNOTIAUnitOfWork selnotia)
        : base(selnotia)
    {
        // The default Id is 0, which GenerateReportData rejects, so an Id must be loaded or set
        // first.
        Parametreler = new MalKabulRaporuParametreler();
    }

    public override object CreateEmptyReportData()
    {
        return MockDataGenerator.CreateList<MalKabulFisi>(3);
    }

    public override object GenerateReportData()
    {
        if (Parametreler == null)
            throw new InvalidOperationException("Parametreler gereklidir");

        // Ids of 0 or below are rejected before any database lookup.
        if (Parametreler.Id <= 0)
            throw new InvalidOperationException("Id parametresi gereklidir");

        // A missing fis throws with the Id in the message instead of returning an empty list.
        MalKabulFisi? fis = _selnotia.MalKabulFisiDb.IdIleBul(Parametreler.Id);
        if (fis == null)
            throw new InvalidOperationException($"Mal kabul fişi bulunamadı. Id: {Parametreler.Id}");

        return new List<MalKabulFisi>
        {
            fis
        };
    }

    public override void LoadParameters(string json)
    {
        Parametreler = ReportProviderUtils.ConvertJsonToParameters<MalKabulRaporuParametreler>(json);
    }
}
