/*
 * Builds report rows for selected MalzemeBilesen records of one main material. GenerateReportData
 * validates the parameters and fetches the components that match AnaMalzemeId and the listed Ids.
 * It turns each component into a row through SatirOlustur, which picks a barcode with
 * VarsayilanBarkod. Each row is repeated Adet times in place, so two components with Adet 3 give
 * A, A, A, B, B, B, in the order the components come back.
 */
using SOLRETOR.SELNOTIA.ApplicationCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Utils;

namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.MalzemeBilesenRaporu;

public class MalzemeBilesenRaporuProvider : ReportProvider
{
    public MalzemeBilesenRaporuParametreler? Parametreler { get; set; }

    public override RaporTasarimiTuru DesignType =>
        RaporTasarimiTuru.MalzemeBilesen;

    public override string ReportName =>
        "Malzeme Bileşen Raporu";

    public override string ReportCategory =>
        "Tanımlar > Malzeme Bileşenleri";

    public override int ReportNo => 0;

    public MalzemeBilesenRaporuProvider(SELNOTIAUnitOfWork selnotia)
        : base(selnotia)
    {
        Parametreler = new MalzemeBilesenRaporuParametreler();
    }

    public override object CreateEmptyReportData()
    {
        return MockDataGenerator.CreateList<MalzemeBilesenRaporuRM>(3);
    }

    public override object GenerateReportData()
    {
        if (Parametreler == null)
            throw new InvalidOperationException(
                "Parametreler gereklidir");

        // Throws for a non-positive main Id or an empty component list, before any lookup.
        Parametreler.Validate();

        // An Adet of 0 or less still prints one copy.
        int adet =
            Parametreler.Adet <= 0
            ? 1
            : Parametreler.Adet;

        List<MalzemeBilesen> bilesenler =
            _selnotia.MalzemeBilesenDb
                .AnaMalzemeIdVeIdlerIleBul(
                    Parametreler.AnaMalzemeId,
                    Parametreler.MalzemeBilesenIdler);

        // Zero matches raise an error rather than returning an empty report.
        if (!bilesenler.Any())
            throw new InvalidOperationException(
                "Malzeme bileşeni bulunamadı");

        List<MalzemeBilesenRaporuRM> sonuc = new();

        foreach (MalzemeBilesen bilesen in bilesenler)
        {
            MalzemeBilesenRaporuRM satir =
                SatirOlustur(bilesen);

            // Each copy is the same row instance, not a clone.
            for (int i = 0;
                 i < adet;
                 i++)
            {
                sonuc.Add(satir);
            }
        }

        return sonuc;
    }

    public override void LoadParameters(
        string json)
    {
        Parametreler =
            ReportProviderUtils
                .ConvertJsonToParameters<
                    MalzemeBilesenRaporuParametreler>(
                    json);
    }

    /// <summary>
    /// Makes a flat copy of the component; OlusturmaTarihi is read through a cast to KayitBilgisi.
    /// </summary>
    private static MalzemeBilesenRaporuRM SatirOlustur(
        MalzemeBilesen bilesen)
    {
        return new MalzemeBilesenRaporuRM
        {
            Id = bilesen.Id,
            ERPVeritabani = bilesen.ERPVeritabani,
            FirmaNo = bilesen.FirmaNo,
            AnaMalzemeId = bilesen.AnaMalzemeId,
            AnaMalzemeKodu = bilesen.AnaMalzemeKodu,
            AnaMalzemeAciklamasi =
                bilesen.AnaMalzemeAciklamasi,

            BilesenMalzemeId =
                bilesen.BilesenMalzemeId,

            BilesenMalzemeKodu =
                bilesen.BilesenMalzemeKodu,

            BilesenMalzemeAciklamasi =
                bilesen.BilesenMalzemeAciklamasi,

            Barkod = VarsayilanBarkod(bilesen),

            En = bilesen.En,
            Boy = bilesen.Boy,
            Derinlik = bilesen.Derinlik,
            Kalinlik = bilesen.Kalinlik,

            Yon = bilesen.Yon,
            Sekil = bilesen.Sekil,
            Ozellik = bilesen.Ozellik,
            Birim = bilesen.Birim,

            Aktif = bilesen.Aktif,

            OlusturmaTarihi =
                ((KayitBilgisi)bilesen).OlusturmaTarihi
        };
    }

    /// <summary>
    /// Picks the first barcode flagged Varsayilan, otherwise the first barcode in the list,
    /// otherwise an empty string. For example, barcodes X (not default) and Y (default) give Y.
    /// </summary>
    private static string VarsayilanBarkod(
        MalzemeBilesen bilesen)
    {
        MalzemeBilesenBarkod? barkod =
            bilesen.Barkodlar.FirstOrDefault(
                x => x.Varsayilan)
            ?? bilesen.Barkodlar.FirstOrDefault();

        return barkod?.Barkod
            ?? string.Empty;
    }
}
