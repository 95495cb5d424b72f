/*
 * Defines the common shape of a report provider and a registry that builds every known provider.
 * Each provider reports its design type, name, category and number, can produce an empty data
 * object for design work or real data from the database, and takes its parameters as a JSON
 * string. GetProviders creates one instance of each of the sixteen provider types, all sharing the
 * unit of work passed in. ConvertJsonToParameters is the shared JSON-to-parameters helper for
 * turning that string into a typed object.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Reports.DepoTransferRaporu;
using SOLRETOR.SELNOTIA.Infrastructure.Reports.KoliPaletRaporu;
using SOLRETOR.SELNOTIA.Infrastructure.Reports.MalCikisBilesenTamamlanmaRaporu;
using SOLRETOR.SELNOTIA.Infrastructure.Reports.MalCikisRaporu;
using SOLRETOR.SELNOTIA.Infrastructure.Reports.MalKabulBarkodRaporu;
using SOLRETOR.SELNOTIA.Infrastructure.Reports.MalKabulRaporu;
using SOLRETOR.SELNOTIA.Infrastructure.Reports.MalzemeBilesenRaporu;
using SOLRETOR.SELNOTIA.Infrastructure.Reports.MalzemeRaporu;
using SOLRETOR.SELNOTIA.Infrastructure.Reports.MalzemeStokYeriRaporlari;
using SOLRETOR.SELNOTIA.Infrastructure.Reports.SatinAlmaIadeRaporu;
using SOLRETOR.SELNOTIA.Infrastructure.Reports.SatisIadeRaporu;
using SOLRETOR.SELNOTIA.Infrastructure.Reports.SevkiyatPlaniCariRaporu;
using SOLRETOR.SELNOTIA.Infrastructure.Reports.SevkiyatPlaniMalzemeRaporu;
using SOLRETOR.SELNOTIA.Infrastructure.Reports.SevkiyatPlaniSiparisRaporu;
using SOLRETOR.SELNOTIA.Infrastructure.Reports.StokYeriRaporu;
using SOLRETOR.SELNOTIA.Infrastructure.Reports.StokYonetimRaporu;
using System.Text.Json;

namespace SOLRETOR.SELNOTIA.Infrastructure.Reports;

/// <summary>
/// Subclasses get database access only through the protected unit of work handed to the
/// constructor; the base class keeps no other state.
/// </summary>
public abstract class ReportProvider
{
    protected readonly SELNOTIAUnitOfWork _selnotia;

    public abstract RaporTasarimiTuru DesignType { get; }

    public abstract string ReportName { get; }

    public abstract string ReportCategory { get; }

    public abstract int ReportNo { get; }

    /// <summary>
    /// Returns an object of the report's data shape without querying, so a layout can be designed
    /// against it.
    /// </summary>
    public abstract object CreateEmptyReportData();

    /// <summary>
    /// Builds the real report data; a provider is expected to have had LoadParameters called first
    /// so its query has filters to use.
    /// </summary>
    public abstract object GenerateReportData();

    public abstract void LoadParameters(string json);

    public ReportProvider(SELNOTIAUnitOfWork selnotia)
    {
        _selnotia = selnotia;
    }
}

public static class ReportProviderUtils
{
    /// <summary>
    /// A new list and new provider instances are built on every call, so callers can filter or keep
    /// the list without affecting others.
    /// </summary>
    public static List<ReportProvider> GetProviders(SELNOTIAUnitOfWork selnotia)
    {
        var reportProviders = new List<ReportProvider>
        {
            new DepoTransferRaporuProvider(selnotia),
            new MalKabulRaporuProvider(selnotia),
            new MalKabulBarkodRaporuProvider(selnotia),
            new MalCikisRaporuProvider(selnotia),
            new MalCikisBilesenTamamlanmaRaporuProvider(selnotia),
            new KoliPaletRaporuProvider(selnotia),
            new SevkiyatPlaniCariRaporuProvider(selnotia),
            new SevkiyatPlaniMalzemeRaporuProvider(selnotia),
            new SevkiyatPlaniSiparisRaporuProvider(selnotia),
            new SatinAlmaIadeRaporuProvider(selnotia),
            new SatisIadeRaporuProvider(selnotia),
            new MalzemeStokYeriRaporuProvider(selnotia),
            new StokYeriRaporuProvider(selnotia),
            new MalzemeBilesenRaporuProvider(selnotia),
            new StokYonetimRaporuProvider(selnotia),
            new MalzemeRaporuProvider(selnotia),
                };

        return reportProviders;
    }

    /// <summary>
    /// Property names match regardless of case, so "firmaNo" and "FirmaNo" both fill FirmaNo. The
    /// JSON text "null" yields null, invalid JSON throws JsonException, and a null string throws
    /// ArgumentNullException.
    /// </summary>
    public static T? ConvertJsonToParameters<T>(string json)
    {
        var options = new JsonSerializerOptions
        {
            PropertyNameCaseInsensitive = true
        };

        return JsonSerializer.Deserialize<T>(json, options);
    }
}
