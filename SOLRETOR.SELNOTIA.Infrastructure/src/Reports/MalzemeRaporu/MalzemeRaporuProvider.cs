/*
 * Builds label rows for one ERP item. GenerateReportData validates the parameters, opens the firm
 * context named by ERPVeritabani and FirmaNo, and reads the item and its main unit. It returns the
 * row from SatirOlustur repeated Adet times. The barcode comes from the parameters, not from the
 * ERP, and the print time is taken once, so every copy carries the same values.
 */
using SOLRETOR.Logo;
using SOLRETOR.Logo.Models;
using SOLRETOR.SELNOTIA.ApplicationCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Utils;

namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.MalzemeRaporu;

public class MalzemeRaporuProvider : ReportProvider
{
    public MalzemeRaporuParametreler? Parametreler { get; set; }

    public override RaporTasarimiTuru DesignType => RaporTasarimiTuru.Malzeme;
    public override string ReportName => "Malzeme Raporu";
    public override string ReportCategory => "Tanımlar > Malzemeler";
    public override int ReportNo => 0;

    public MalzemeRaporuProvider(SELNOTIAUnitOfWork selnotia)
        : base(selnotia)
    {
        Parametreler = new MalzemeRaporuParametreler();
    }

    public override object CreateEmptyReportData()
    {
        return MockDataGenerator.CreateList<MalzemeRaporuRM>(3);
    }

    public override object GenerateReportData()
    {
        if (Parametreler == null)
            throw new InvalidOperationException("Parametreler gereklidir");

        Parametreler.Validate();

        // A non-positive Adet falls back to one copy.
        int adet = Parametreler.Adet <= 0
            ? 1
            : Parametreler.Adet;

        FirmContext firmContext = _selnotia
            .GetERPContext(Parametreler.ERPVeritabani)
            .GetFirmContext(Parametreler.FirmaNo);

        LG_FFF_ITEMS malzeme = firmContext.ITEMS.IdIleBul(Parametreler.MalzemeId);
        // An unknown item Id throws with the Id in the message.
        if (malzeme == null)
            throw new InvalidOperationException($"Malzeme bulunamadı. Id: {Parametreler.MalzemeId}");

        // The main unit is the first line of the item's unit set with MAINUNIT 1. A UNITSETREF of
        // 0 or less skips the lookup, and no match gives null.
        LG_FFF_UNITSETL? anaBirim = malzeme.UNITSETREF > 0
            ? firmContext.UNITSETL.BirimSetiReferansiIleBul(malzeme.UNITSETREF).FirstOrDefault(x => x.MAINUNIT == 1)
            : null;

        // A null barcode becomes empty; otherwise outer spaces are trimmed, so " 123 " becomes
        // "123".
        string barkod = Parametreler.Barkod?.Trim() ?? string.Empty;
        DateTime basimTarihi = DateTime.Now;

        // Enumerable.Repeat yields the same row reference adet times.
        return Enumerable.Repeat(SatirOlustur(malzeme, anaBirim, barkod, basimTarihi), adet).ToList();
    }

    public override void LoadParameters(string json)
    {
        Parametreler = ReportProviderUtils.ConvertJsonToParameters<MalzemeRaporuParametreler>(json);
    }

    /// <summary>
    /// Null ERP text fields become empty strings, and AnaBirimId stays null when no main unit was
    /// found.
    /// </summary>
    private static MalzemeRaporuRM SatirOlustur(
        LG_FFF_ITEMS malzeme,
        LG_FFF_UNITSETL? anaBirim,
        string barkod,
        DateTime basimTarihi)
    {
        return new MalzemeRaporuRM
        {
            MalzemeId = malzeme.LOGICALREF,
            MalzemeKodu = malzeme.CODE ?? string.Empty,
            MalzemeAciklamasi = malzeme.NAME ?? string.Empty,
            MalzemeAciklamasi2 = malzeme.NAME3 ?? string.Empty,
            MalzemeAciklamasi3 = malzeme.NAME4 ?? string.Empty,
            OzelKod = malzeme.SPECODE ?? string.Empty,
            OzelKod2 = malzeme.SPECODE2 ?? string.Empty,
            OzelKod3 = malzeme.SPECODE3 ?? string.Empty,
            OzelKod4 = malzeme.SPECODE4 ?? string.Empty,
            OzelKod5 = malzeme.SPECODE5 ?? string.Empty,
            UreticiKodu = malzeme.PRODUCERCODE ?? string.Empty,
            GTIPKodu = malzeme.GTIPCODE ?? string.Empty,
            AnaBirimId = anaBirim?.LOGICALREF,
            AnaBirim = anaBirim?.CODE ?? string.Empty,
            Barkod = barkod,
            BasimTarihi = basimTarihi
        };
    }
}
