/*
 * Builds barcode report data for one line of a MalKabulFisi passed in through the parameters.
 * GenerateReportData checks the parameters, copies the header of the fis into a
 * MalKabulBarkodRaporuRM, then copies the line at SatirIndeks into a single row object. For
 * Malzeme lines it reads the item's producer code and unit barcodes from the ERP firm context
 * chosen by the fis's ERPVeritabani and FirmaNo. The row is added Adet times and its serial/lot
 * list is filled afterwards. The serial/lots still reach every copy because all copies are the
 * same instance.
 */
using SOLRETOR.Logo;
using SOLRETOR.Logo.Models;
using SOLRETOR.SELNOTIA.ApplicationCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Utils;

namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.MalKabulBarkodRaporu;

public class MalKabulBarkodRaporuProvider : ReportProvider
{
    /// <summary>
    /// LoadParameters replaces this object wholesale; GenerateReportData reads it and rejects null.
    /// </summary>
    public MalKabulBarkodRaporuParametreler? Parametreler { get; set; }

    public override RaporTasarimiTuru DesignType => RaporTasarimiTuru.MalKabulBarkod;
    public override string ReportName => "Mal Kabul Barkod Raporu";
    public override string ReportCategory => "Mal Kabul > Barkod Raporu";
    public override int ReportNo => 0;

    public MalKabulBarkodRaporuProvider(SELNOTIAUnitOfWork selnotia)
        : base(selnotia)
    {
        // Fis is required, so the default instance sets it to null! to compile. GenerateReportData
        // rejects that null, so a real fis must be supplied through LoadParameters or the setter
        // before generating.
        Parametreler = new MalKabulBarkodRaporuParametreler
        {
            Fis = null!
        };
    }

    public override object CreateEmptyReportData()
    {
        // Returns three generated MalKabulBarkodRaporuRM records instead of data read from a fis.
        return MockDataGenerator.CreateList<MalKabulBarkodRaporuRM>(3);
    }

    public override object GenerateReportData()
    {
        if (Parametreler == null)
            throw new InvalidOperationException("Parametre tanımlanmalıdır");

        if (Parametreler.Fis == null)
            throw new InvalidOperationException("Fiş parametresi zorunludur");

        // The firm context is opened before any line is read, but it is used only below for
        // Malzeme lines, to read ITEMS and UNITBARCODE.
        FirmContext firmContext = _selnotia.GetERPContext(Parametreler.Fis.ERPVeritabani).GetFirmContext(Parametreler.Fis.FirmaNo);

        MalKabulFisi fis = Parametreler.Fis;
        // The copy count is clamped to at least one: Adet 0 or -2 gives one row, and Adet 3 gives
        // three.
        int adet = Parametreler.Adet <= 0 ? 1 : Parametreler.Adet;

        // Header fields are copied one by one from the fis; a new field on MalKabulBarkodRaporuRM
        // needs its own assignment here.
        MalKabulBarkodRaporuRM rapor = new MalKabulBarkodRaporuRM
        {
            Id = fis.Id,
            ERPVeritabani = fis.ERPVeritabani,
            FirmaNo = fis.FirmaNo,
            DonemNo = fis.DonemNo,
            Durum = fis.Durum,
            ERPFisiIslendi = fis.ERPFisiIslendi,
            IrsaliyeERPId = fis.IrsaliyeERPId,
            ERPIrsaliyeNo = fis.ERPIrsaliyeNo,
            EIrsaliye = fis.EIrsaliye,
            FisTarihi = fis.FisTarihi,
            FisNo = fis.FisNo,
            BelgeNo = fis.BelgeNo,
            Aciklama = fis.Aciklama,
            OzelKod = fis.OzelKod,
            CariId = fis.CariId,
            CariKod = fis.CariKod,
            CariUnvan = fis.CariUnvan,
            IsyeriNo = fis.IsyeriNo,
            IsyeriAdi = fis.IsyeriAdi,
            AmbarNo = fis.AmbarNo,
            AmbarAdi = fis.AmbarAdi,
            KdvDahil = fis.KdvDahil,
            DovizTuruGenel = fis.DovizTuruGenel,
            DovizTuruSatirlar = fis.DovizTuruSatirlar,
            DovizTuru = fis.DovizTuru,
            DovizKuru = fis.DovizKuru,
            BrutTutar = fis.BrutTutar,
            ToplamIndirim = fis.ToplamIndirim,
            ToplamEkIndirim = fis.ToplamEkIndirim,
            ToplamKdv = fis.ToplamKdv,
            NetTutar = fis.NetTutar,
            BrutTutarDoviz = fis.BrutTutarDoviz,
            ToplamIndirimDoviz = fis.ToplamIndirimDoviz,
            ToplamKdvDoviz = fis.ToplamKdvDoviz,
            NetTutarDoviz = fis.NetTutarDoviz,
            SurucuId = fis.SurucuId,
            SurucuTCNo = fis.SurucuTCNo,
            SurucuAd = fis.SurucuAd,
            SurucuSoyad = fis.SurucuSoyad,
            Plaka = fis.Plaka,
            DorseNo = fis.DorseNo,
            TasiyiciId = fis.TasiyiciId,
            TasiyiciKodu = fis.TasiyiciKodu,
            Islem = fis.Islem,
            GenelAciklama1 = fis.GenelAciklama1,
            GenelAciklama2 = fis.GenelAciklama2,
            GenelAciklama3 = fis.GenelAciklama3,
            GenelAciklama4 = fis.GenelAciklama4,
            GenelAciklama5 = fis.GenelAciklama5,
            GenelAciklama6 = fis.GenelAciklama6,
            OdemeTahsilatPlaniId = fis.OdemeTahsilatPlaniId,
            OdemeTahsilatPlaniKodu = fis.OdemeTahsilatPlaniKodu,
            TicariIslemGrubuKodu = fis.TicariIslemGrubuKodu,
            SatisElemaniId = fis.SatisElemaniId,
            SatisElemaniKodu = fis.SatisElemaniKodu
        };

        // Only one line is reported, and it is picked by its position in fis.Satirlar, not by its
        // Id.
        MalKabulFisSatiri satir = fis.Satirlar[Parametreler.SatirIndeks];
        // UreticiKodu starts empty and is overwritten below only for Malzeme lines.
        MalKabulBarkodRaporuFisSatiriRM satirRM = new MalKabulBarkodRaporuFisSatiriRM
        {
            Id = satir.Id,
            FisId = satir.FisId,
            SiparisERPId = satir.SiparisERPId,
            SiparisSatiriERPId = satir.SiparisSatiriERPId,
            IrsaliyeSatiriERPId = satir.IrsaliyeSatiriERPId,
            FisAltSatiri = satir.FisAltSatiri,
            SiraNo = satir.SiraNo,
            Tur = satir.Tur,
            UrunId = satir.UrunId,
            Kod = satir.Kod,
            Aciklama = satir.Aciklama,
            Aciklama2 = satir.Aciklama2,
            Aciklama3 = satir.Aciklama3,
            BirimSetiId = satir.BirimSetiId,
            BirimId = satir.BirimId,
            Birim = satir.Birim,
            Carpan1 = satir.Carpan1,
            Carpan2 = satir.Carpan2,
            Izleme = satir.Izleme,
            StokYeriTakibi = satir.StokYeriTakibi,
            Varyantli = satir.Varyantli,
            VaryantId = satir.VaryantId,
            VaryantKodu = satir.VaryantKodu,
            Miktar = satir.Miktar,
            PlanlamaMiktari = satir.PlanlamaMiktari,
            SiparisMiktari = satir.SiparisMiktari,
            Oran = satir.Oran,
            BirimFiyat = satir.BirimFiyat,
            Tutar = satir.Tutar,
            DovizTuru = satir.DovizTuru,
            DovizKuru = satir.DovizKuru,
            DovizKuruTarihi = satir.DovizKuruTarihi,
            BirimFiyatDoviz = satir.BirimFiyatDoviz,
            TutarDoviz = satir.TutarDoviz,
            DagitilanMaliyetTutari = satir.DagitilanMaliyetTutari,
            DagitilanIndirimTutari = satir.DagitilanIndirimTutari,
            KdvOrani = satir.KdvOrani,
            KdvMatrahi = satir.KdvMatrahi,
            KdvMatrahiDoviz = satir.KdvMatrahiDoviz,
            KdvTutari = satir.KdvTutari,
            KdvTutariDoviz = satir.KdvTutariDoviz,
            NetTutar = satir.NetTutar,
            NetTutarDoviz = satir.NetTutarDoviz,
            AmbarNo = satir.AmbarNo,
            AmbarAdi = satir.AmbarAdi,
            GirisIzlemeNumarasi = satir.GirisIzlemeNumarasi,
            HareketOzelKodu = satir.HareketOzelKodu,
            HareketOzelKodu2 = satir.HareketOzelKodu2,
            SatirAciklamasi = satir.SatirAciklamasi,
            SatisElemaniId = satir.SatisElemaniId,
            SatisElemaniKodu = satir.SatisElemaniKodu,
            Guid = satir.Guid,
            UreticiKodu = String.Empty
        };

        // Only Malzeme lines have an ERP item to look up; other Tur values keep an empty producer
        // code and an empty barcode list.
        if (satir.Tur == MalKabulFisSatiriTuru.Malzeme)
        {
            LG_FFF_ITEMS? item = firmContext.ITEMS.IdIleBul(satir.UrunId);

            // A missing item or a null PRODUCERCODE both leave an empty string.
            satirRM.UreticiKodu = item?.PRODUCERCODE ?? string.Empty;

            // Every unit barcode of the item is copied in the order returned, with no filtering by
            // the line's BirimId.
            List<LG_FFF_UNITBARCODE> barkodlar = firmContext.UNITBARCODE.MalzemeIdIleBul(satir.UrunId);
            foreach (LG_FFF_UNITBARCODE barkodRow in barkodlar)
            {
                MalKabulBarkodRaporuFisSatiriBarkodRM barkod = new MalKabulBarkodRaporuFisSatiriBarkodRM
                {
                    Barkod = barkodRow.BARCODE,
                    BarkodTipi = barkodRow.TYP
                };

                satirRM.Barkodlar.Add(barkod);
            }
        }

        // The same satirRM reference is added adet times, so with adet 3 the report has three
        // entries that point at one object.
        for (int i = 0; i < adet; i++)
            rapor.Satirlar.Add(satirRM);

        // With SeriLotIndeks null, every serial/lot of the line is used; otherwise a one-item list
        // holds just the entry at that position.
        IEnumerable<MalKabulFisSatiriSeriLot> seriLotlar =
            Parametreler.SeriLotIndeks is null
                ? satir.SeriLotlar
                : new List<MalKabulFisSatiriSeriLot> { satir.SeriLotlar[Parametreler.SeriLotIndeks.Value] };

        // This list is filled after the copies are added, and it still affects every copy because
        // each entry is the same satirRM instance.
        foreach (MalKabulFisSatiriSeriLot seriLot in seriLotlar)
            satirRM.SeriLotlar.Add(new MalKabulBarkodRaporuFisSatiriSeriLotRM
            {
                Id = seriLot.Id,
                MalKabulFisSatiriId = seriLot.MalKabulFisSatiriId,
                MalzemeId = seriLot.MalzemeId,
                ERPStokYeriId = seriLot.ERPStokYeriId,
                ERPStokYeriKodu = seriLot.ERPStokYeriKodu,
                SeriLotId = seriLot.SeriLotId,
                SeriLotTuru = seriLot.SeriLotTuru,
                SeriLotKodu = seriLot.SeriLotKodu,
                GirisStokFisSatiriId = seriLot.GirisStokFisSatiriId,
                GirisSeriLotHareketiId = seriLot.GirisSeriLotHareketiId,
                BirimId = seriLot.BirimId,
                Miktar = seriLot.Miktar,
                SonKullanmaTarihi = seriLot.SonKullanmaTarihi,
                GirisIzlemeNumarasi = seriLot.GirisIzlemeNumarasi,
                SELNOTIAStokYeriId = seriLot.SELNOTIAStokYeriId,
                SELNOTIAStokYeriKodu = seriLot.SELNOTIAStokYeri?.Kod ?? string.Empty
            });

        // The report is a one-element list: one header whose Satirlar holds the repeated line.
        return new List<MalKabulBarkodRaporuRM>
        {
            rapor
        };
    }

    public override void LoadParameters(string json)
    {
        // Overwrites the current parameters, including the default built in the constructor.
        Parametreler = ReportProviderUtils.ConvertJsonToParameters<MalKabulBarkodRaporuParametreler>(json);
    }
}
