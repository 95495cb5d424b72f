/*
 * Produces stock location report rows from the location ids in Parametreler. GenerateReportData
 * validates the parameters and loads the locations. It maps each location once through
 * SatirOlustur into a row with its section names and its features sorted by SiraNo, then adds that
 * row Adet times. LoadParameters must run first, because the default empty id list makes Validate
 * throw.
 */
using System;
using System.Collections.Generic;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Utils;
using SOLRETOR.SELNOTIA.Infrastructure;
using System.Linq;

namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.StokYeriRaporu;

public class StokYeriRaporuProvider : ReportProvider
{
    public override RaporTasarimiTuru DesignType => RaporTasarimiTuru.StokYeri;
    public override string ReportName => "Stok Yeri Raporu";
    public override string ReportCategory => "Tanımlar > Stok Yeri";
    public override int ReportNo => 0;
    public StokYeriRaporuParametreler Parametreler { get; set; }

    public StokYeriRaporuProvider(SELNOTIAUnitOfWork selnotia) : base(selnotia)
    {
        Parametreler = new StokYeriRaporuParametreler();
    }

    public override object CreateEmptyReportData()
    {
        return MockDataGenerator.CreateList<StokYeriRaporuRM>(3);
    }

    public override object GenerateReportData()
    {
        // Parametreler has a public setter, so it is checked here before Validate dereferences it.
        if (Parametreler == null)
        {
            throw new InvalidOperationException("Parametreler gereklidir");
        }

        Parametreler.Validate();

        // Adet values of 0 or -2 become 1, while 4 stays 4.
        var adet = Parametreler.Adet <= 0 ? 1 : Parametreler.Adet;

        // Only a completely empty result throws, and the report is built from whatever locations
        // come back.
        var stokYerleri = _selnotia.StokYeriDb.IdlerIleBul(Parametreler.StokYeriIdler);
        if (!stokYerleri.Any())
        {
            throw new InvalidOperationException($"Stok yeri bulunamadı");
        }

        var sonuc = new List<StokYeriRaporuRM>();
        foreach (var stokYeri in stokYerleri)
        {
            // Her rapor satırı için `adet` kadar aynı StokYeri bilgisi üret
            var satir = SatirOlustur(stokYeri);
            // The same row object is added adet times rather than copied. With adet 3 and two
            // locations the list holds six entries, three references to each row, so changing one
            // entry changes its duplicates too.
            for (var i = 0; i < adet; i++)
            {
                sonuc.Add(satir);
            }
        }
        
        return sonuc;
    }

    public override void LoadParameters(string json)
    {
        Parametreler = ReportProviderUtils.ConvertJsonToParameters<StokYeriRaporuParametreler>(json);
    }

    /// <summary>
    /// A location with no Bolum gets empty section names and a null UstBolumId. A Bolum with no
    /// UstBolum gets an empty UstBolumAdi. Ozellikler is enumerated directly, without a null check.
    /// </summary>
    private static StokYeriRaporuRM SatirOlustur(StokYeri stokYeri)
    {
        return new StokYeriRaporuRM
        {
            Id = stokYeri.Id,
            ERPVeritabani = stokYeri.ERPVeritabani,
            FirmaNo = stokYeri.FirmaNo,
            SiraNo = stokYeri.SiraNo,
            Kod = stokYeri.Kod,
            Aciklama = stokYeri.Aciklama,
            StokYeriERPId = stokYeri.StokYeriERPId,
            StokYeriERPKod = stokYeri.StokYeriERPKod,
            StokYeriERPAciklama = stokYeri.StokYeriERPAciklama,
            AmbarNo = stokYeri.AmbarNo,
            AmbarAdi = stokYeri.AmbarAdi,
            Aktif = stokYeri.Aktif,
            Enlem = stokYeri.Enlem,
            Boylam = stokYeri.Boylam,
            BolumId = stokYeri.BolumId,
            BolumAdi = stokYeri.Bolum?.Ad ?? string.Empty,
            UstBolumId = stokYeri.Bolum?.UstBolumId ?? null,
            UstBolumAdi = stokYeri.Bolum?.UstBolum?.Ad ?? string.Empty,
            Ozellikler = stokYeri.Ozellikler
                .OrderBy(x => x.SiraNo)
                .Select(x => new StokYeriRaporuOzellikRM
                {
                    Id = x.Id,
                    StokYeriId = x.StokYeriId,
                    SiraNo = x.SiraNo,
                    Aciklama = x.Aciklama,
                    Tur = x.Tur,
                    Birim = x.Birim,
                    Deger = x.Deger,
                    Aktif = x.Aktif
                })
                .ToList()
        };
    }
}
