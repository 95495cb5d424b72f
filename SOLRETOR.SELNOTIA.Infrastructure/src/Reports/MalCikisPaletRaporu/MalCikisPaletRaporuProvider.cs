/*
 * Report provider that builds a list of MalCikisPaletRaporuRM rows from its parameters.
 * LoadParameters replaces Parametreler from JSON. GenerateReportData then runs the converter
 * chosen by Modul once per requested copy, passing it the whole parameter object, and
 * CreateEmptyReportData returns an empty list of the same row type.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Reports.MalCikisPaletRaporu.Converters;
using System;
using System.Collections.Generic;
using System.Text;

namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.MalCikisPaletRaporu;

public class MalCikisPaletRaporuProvider : ReportProvider
{
    /// <summary>
    /// Initialised so GenerateReportData can run even if LoadParameters is never called; Adet then
    /// defaults to 0, which still yields one row.
    /// </summary>
    public MalCikisPaletRaporuParametreler Parametreler { get; set; } = new();

    public override RaporTasarimiTuru DesignType
    {
        get => RaporTasarimiTuru.MalCikisPalet;
    }

    public override string ReportName
    {
        get => "Palet Raporu";
    }

    public override string ReportCategory
    {
        get => "Lojistik > Palet Raporu";
    }

    public override int ReportNo
    {
        get => 0;
    }

    public MalCikisPaletRaporuProvider(SELNOTIAUnitOfWork selnotia) : base(selnotia)
    {
    }

    public override object CreateEmptyReportData()
    {
        // Same element type as the result of GenerateReportData, but with no rows.
        return new List<MalCikisPaletRaporuRM>();
    }

    public override object GenerateReportData()
    {
        // Non-positive counts mean one copy: Adet 0 or -2 gives 1 row, and Adet 3 gives 3 rows.
        int adet = Parametreler.Adet <= 0 ? 1 : Parametreler.Adet;
        List<MalCikisPaletRaporuRM> dataList = [];

        for (int i = 0; i < adet; i++)
        {
            switch (Parametreler.Modul)
            {
                case MalCikisPaletRaporuModul.MalCikis:
                    MalCikisFisiPaletRaporuConverter cikisConverter = new();
                    dataList.Add(cikisConverter.Convert(Parametreler));
                    break;
                case MalCikisPaletRaporuModul.MalCikisHazirlik:
                    MalCikisHazirlikFisiPaletRaporuConverter hazirlikConverter = new();
                    dataList.Add(hazirlikConverter.Convert(Parametreler));
                    break;
                case MalCikisPaletRaporuModul.MalCikisYukleme:
                    MalCikisYuklemeFisiPaletRaporuConverter yuklemeConverter = new();
                    dataList.Add(yuklemeConverter.Convert(Parametreler));
                    break;
                default:
                    // An unknown Modul throws on the first iteration, so no partial list is ever
                    // returned.
                    throw new InvalidOperationException($"Modül tanımlı değil: {Parametreler.Modul}");
            }
        }

        return dataList;
    }

    public override void LoadParameters(string json)
    {
        Parametreler = ReportProviderUtils.ConvertJsonToParameters<MalCikisPaletRaporuParametreler>(json);
    }
}
