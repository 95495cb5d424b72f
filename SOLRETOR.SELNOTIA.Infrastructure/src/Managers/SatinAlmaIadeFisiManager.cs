using SOLRETOR.Logo;
using SOLRETOR.Logo.Models;
using SOLRETOR.Logo.Services;
using SOLRETOR.Logo.Views;
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using SOLRETOR.SELNOTIA.ApplicationCore.DTO;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Text.Barcode;
using SOLRETOR.SELNOTIA.ApplicationCore.Views;
using SOLRETOR.SELNOTIA.Infrastructure.Repositories;
using SOLRETOR.SELNOTIA.Storage;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.SELNOTIA.Infrastructure.Managers;

public class SatinAlmaIadeFisiManager
{
    /// <summary>
    /// The ERP database name and the firm and period numbers are read from the slip once in the
    /// constructor, so changing them on the slip later does not move this manager to other
    /// contexts.
    /// </summary>
    readonly SELNOTIAUnitOfWork _selnotia;
    readonly string _erpVeritabani;
    readonly short _firmaNo;
    readonly short _donemNo;
    readonly SatinAlmaIadeFisi _satinAlmaIadeFisi;
    readonly LogoContext _logoContext;
    readonly FirmContext _firmContext;
    readonly PeriodContext _periodContext;
    /// <summary>
    /// Matters only when a new line is inserted: with the user parameter set to IlkSatir, a
    /// terminal caller gets the new line at position 0.
    /// </summary>
    readonly bool _isTerminal;
    /// <summary>
    /// Selects the user parameters read when a new line is created.
    /// </summary>
    readonly int _kullaniciId;

    /// <summary>
    /// Resolves the ERP, firm and period contexts in that order, each from the previous one; the
    /// caller keeps the same slip object and sees every change made through this manager.
    /// </summary>
    public SatinAlmaIadeFisiManager(SELNOTIAUnitOfWork selnotia, SatinAlmaIadeFisi satinAlmaIadeFisi, bool isTerminal, int kullaniciId)
    {
        _selnotia = selnotia;
        _erpVeritabani = satinAlmaIadeFisi.ERPVeritabani;
        _firmaNo = satinAlmaIadeFisi.FirmaNo;
        _donemNo = satinAlmaIadeFisi.DonemNo;
        _satinAlmaIadeFisi = satinAlmaIadeFisi;

        _logoContext = _selnotia.GetERPContext(_erpVeritabani);
        _firmContext = _logoContext.GetFirmContext(_firmaNo);
        _periodContext = _firmContext.GetPeriodContext(_donemNo);
        _isTerminal = isTerminal;
        _kullaniciId = kullaniciId;
    }

    /// <summary>
    /// Callers that divide by the result test it for 0 first, so an unset rate gives currency
    /// amounts of 0 instead of an infinity.
    /// </summary>
    private double SatirDovizKuruDegeriAl(int index)
    {
        // Which rate converts a line's local price to currency depends on the slip's line currency
        // setting: the reporting rate for reporting currency, otherwise the transaction rate.
        return _satinAlmaIadeFisi.DovizTuruSatirlar == DovizTuruSatirlar.RaporlamaDovizi ? _satinAlmaIadeFisi.Satirlar[index].DovizKuruRaporlama : _satinAlmaIadeFisi.Satirlar[index].DovizKuru;
    }

    /// <summary>
    /// Collects the lines owned by the material line at indeks: the consecutive lines after it up
    /// to, but not including, the next material line or the first slip-level line. Example: rows
    /// Malzeme, Indirim, Promosyon, Malzeme with indeks 0 give the Indirim and Promosyon rows. An
    /// empty list means the material is followed directly by another material, a slip-level line or
    /// the end.
    /// </summary>
    public List<SatinAlmaIadeFisSatiri> MalzemeAltSatirlariniAl(int indeks)
    {
        if (indeks >= _satinAlmaIadeFisi.Satirlar.Count)
            throw new InvalidOperationException($"Satır bulunamadı. İndeks: {indeks}");

        if (_satinAlmaIadeFisi.Satirlar[indeks].Tur != SatinAlmaIadeFisSatiriTuru.Malzeme)
            throw new InvalidOperationException($"Satır türü Malzeme olmalıdır. İndeks: {indeks}");

        List<SatinAlmaIadeFisSatiri> satirlar = [];

        for (int i = indeks + 1; i < _satinAlmaIadeFisi.Satirlar.Count; i++)
        {
            SatinAlmaIadeFisSatiri satir = _satinAlmaIadeFisi.Satirlar[i];

            if (satir.Tur == SatinAlmaIadeFisSatiriTuru.Malzeme || satir.FisAltSatiri)
                break;

            satirlar.Add(satir);
        }

        return satirlar;
    }

    /// <summary>
    /// Moves miktar off the material line at indeks into a clone of it, cloning its owned lines
    /// too, and inserts the clone group right after the original group. Example: a material at 2
    /// with two owned lines gives three clones, eklemeIndex 5, and clones at 5 to 7.
    /// </summary>
    public SatinAlmaIadeFisSatiri SatirAyir(int indeks, double miktar)
    {
        if (_satinAlmaIadeFisi.Satirlar[indeks].Tur != SatinAlmaIadeFisSatiriTuru.Malzeme)
            throw new InvalidOperationException($"Satır türü malzeme olmadığı için satır ayırma işlemi yapılamaz. İndeks: {indeks}");

        SatinAlmaIadeFisSatiri malzemeSatiri = _satinAlmaIadeFisi.Satirlar[indeks];
        List<SatinAlmaIadeFisSatiri> kopyaSatirlar = [];
        kopyaSatirlar.Add(malzemeSatiri.Clone());

        foreach (SatinAlmaIadeFisSatiri altSatir in MalzemeAltSatirlariniAl(indeks))
        {
            kopyaSatirlar.Add(altSatir.Clone());
        }

        SatinAlmaIadeFisSatiri ayrilanMalzemeSatiri = kopyaSatirlar[0];
        int eklemeIndex = indeks + kopyaSatirlar.Count;
        // The planned share moved to the clone is capped by the original's plan: plan 10 with
        // miktar 4 leaves 6 and moves 4, while plan 3 leaves 0 and moves 3. Miktar itself moves in
        // full.
        double ayrilanPlanlananMiktar = Math.Min(malzemeSatiri.PlanlamaMiktari, miktar);

        malzemeSatiri.Miktar -= miktar;
        malzemeSatiri.PlanlamaMiktari -= ayrilanPlanlananMiktar;

        ayrilanMalzemeSatiri.Miktar = miktar;
        ayrilanMalzemeSatiri.PlanlamaMiktari = ayrilanPlanlananMiktar;

        // Clones go in at consecutive positions in their original order; eklemeIndex stays fixed,
        // so afterwards it still points at the cloned material line.
        int ekIndeks = eklemeIndex;

        foreach (SatinAlmaIadeFisSatiri kopyaSatir in kopyaSatirlar)
        {
            _satinAlmaIadeFisi.Satirlar.Insert(ekIndeks++, kopyaSatir);
        }

        // Lines before eklemeIndex keep their SiraNo; from the first clone on, every line is
        // renumbered to position + 1.
        for (int i = eklemeIndex; i < _satinAlmaIadeFisi.Satirlar.Count; i++)
        {
            _satinAlmaIadeFisi.Satirlar[i].SiraNo = (short)(i + 1);
        }

        // Both material lines are recomputed; each call also refreshes slip-level lines and
        // totals, so the second call leaves the final totals.
        StokSatiriHesapla(indeks);
        StokSatiriHesapla(eklemeIndex);

        return ayrilanMalzemeSatiri;
    }

    /// <summary>
    /// Only the header setting changes; every stock line is then recomputed.
    /// </summary>
    public void DovizTuruGenelDegistir(DovizTuruGenel dovizTuruGenel)
    {
        _satinAlmaIadeFisi.DovizTuruGenel = dovizTuruGenel;
        Hesapla();
    }

    /// <summary>
    /// Switching between transaction and reporting currency changes the rate SatirDovizKuruDegeriAl
    /// returns, so the currency unit price of each regular material line is derived again from its
    /// local BirimFiyat before everything is recomputed.
    /// </summary>
    public void DovizTuruSatirlarDegistir(DovizTuruSatirlar dovizTuruSatirlar)
    {
        _satinAlmaIadeFisi.DovizTuruSatirlar = dovizTuruSatirlar;

        for (int i = 0; i < _satinAlmaIadeFisi.Satirlar.Count; i++)
        {
            SatinAlmaIadeFisSatiri satir = _satinAlmaIadeFisi.Satirlar[i];

            // Promotion and slip-level lines keep their BirimFiyatDoviz here. Example: BirimFiyat
            // 350 with a line rate of 35 gives 10, and a rate of 0 gives 0.
            if (satir.Tur == SatinAlmaIadeFisSatiriTuru.Malzeme && !satir.FisAltSatiri)
                satir.BirimFiyatDoviz = SatirDovizKuruDegeriAl(i) == 0 ? 0 : (satir.BirimFiyat / SatirDovizKuruDegeriAl(i));
        }

        Hesapla();
    }

    /// <summary>
    /// A new currency clears the header rate and the rate of every line whose currency differs, so
    /// no line keeps a rate of another currency; lines already in that currency keep their own
    /// rate.
    /// </summary>
    public void DovizTuruDegistir(DovizTuru dovizTuru)
    {
        _satinAlmaIadeFisi.DovizTuru = dovizTuru;
        _satinAlmaIadeFisi.DovizKuru = 0;

        _satinAlmaIadeFisi.Satirlar.ForEach(x =>
        {
            if (x.DovizTuru != dovizTuru)
            {
                x.DovizTuru = dovizTuru;
                x.DovizKuru = 0;
            }
        });
        Hesapla();
    }

    /// <summary>
    /// Writes one rate and one shared timestamp to the header and to every line, replacing any
    /// per-line rate. BirimFiyatDoviz is not derived again here; Hesapla recomputes amounts from
    /// the stored prices.
    /// </summary>
    public void DovizKuruDegistir(double dovizKuru)
    {
        DateTime tarih = DateTime.Now;
        _satinAlmaIadeFisi.DovizKuru = dovizKuru;
        _satinAlmaIadeFisi.Satirlar.ForEach(x =>
        {
            x.DovizKuruTarihi = tarih;
            x.DovizKuru = dovizKuru;
        });
        Hesapla();
    }

    /// <summary>
    /// Looks up the daily exchange record for the firm, the current time and the slip currency;
    /// without one the rate becomes 0. The system parameter DovizKurAlani picks which of the four
    /// RATES columns is used, and a value outside Tur1 to Tur4 leaves every rate as it is.
    /// </summary>
    public void GuncelDovizKuruAta()
    {
        L_DAILYEXCHANGES? doviz = _logoContext.DAILYEXCHANGES.Bul(_firmaNo, DateTime.Now, _satinAlmaIadeFisi.DovizTuru.Cast<CURTYPE>());

        if (doviz == null)
        {
            DovizKuruDegistir(0);
            return;
        }

        DovizKurAlani dovizKurAlani = _selnotia.SistemParametreleriniAl(_satinAlmaIadeFisi).DovizKurAlani;

        switch (dovizKurAlani)
        {
            case DovizKurAlani.Tur1:
                DovizKuruDegistir(doviz.RATES1);
                break;
            case DovizKurAlani.Tur2:
                DovizKuruDegistir(doviz.RATES2);
                break;
            case DovizKurAlani.Tur3:
                DovizKuruDegistir(doviz.RATES3);
                break;
            case DovizKurAlani.Tur4:
                DovizKuruDegistir(doviz.RATES4);
                break;
        }
    }

    /// <summary>
    /// Unlike DovizKuruDegistir, no rate date is stamped on the lines.
    /// </summary>
    public void DovizKuruRaporlamaDegistir(double dovizKuruRaporlama)
    {
        DateTime tarih = DateTime.Now;
        _satinAlmaIadeFisi.DovizKuruRaporlama = dovizKuruRaporlama;
        _satinAlmaIadeFisi.Satirlar.ForEach(x =>
        {
            x.DovizKuruRaporlama = dovizKuruRaporlama;
            // Currency unit prices are recomputed from the local price with the reporting rate
            // only when the lines are in reporting currency; otherwise their rate is unchanged.
            if (_satinAlmaIadeFisi.DovizTuruSatirlar == DovizTuruSatirlar.RaporlamaDovizi)
                x.BirimFiyatDoviz = dovizKuruRaporlama == 0 ? 0 : (x.BirimFiyat / dovizKuruRaporlama);
        });
        Hesapla();
    }

    /// <summary>
    /// Uses the firm's reporting currency (FIRMREPCURR) rather than the slip currency and throws
    /// when the firm record is missing; the column choice and the 0 fallback match
    /// GuncelDovizKuruAta.
    /// </summary>
    public void GuncelDovizKuruRaporlamaAta()
    {
        L_CAPIFIRM? firma = _logoContext.CAPIFIRM.FirmaNoIleBul(_firmaNo) ?? throw new InvalidOperationException($"Firma {_firmaNo} numarasıyla bulunamadı.");
        CURTYPE raporlamaDovizTipi = firma.FIRMREPCURR;

        L_DAILYEXCHANGES? doviz = _logoContext.DAILYEXCHANGES.Bul(_firmaNo, DateTime.Now, raporlamaDovizTipi);

        if (doviz == null)
        {
            DovizKuruRaporlamaDegistir(0);
            return;
        }

        DovizKurAlani dovizKurAlani = _selnotia.SistemParametreleriniAl(_satinAlmaIadeFisi).DovizKurAlani;

        switch (dovizKurAlani)
        {
            case DovizKurAlani.Tur1:
                DovizKuruRaporlamaDegistir(doviz.RATES1);
                break;
            case DovizKurAlani.Tur2:
                DovizKuruRaporlamaDegistir(doviz.RATES2);
                break;
            case DovizKurAlani.Tur3:
                DovizKuruRaporlamaDegistir(doviz.RATES3);
                break;
            case DovizKurAlani.Tur4:
                DovizKuruRaporlamaDegistir(doviz.RATES4);
                break;
        }
    }

    /// <summary>
    /// Fills bilgiler.SatirTuru from the material's default row type only when the caller left it
    /// null; SecimYok keeps it null, and a new line then becomes a Malzeme line. Any enum value not
    /// handled here throws.
    /// </summary>
    void VarsayilanParametreleriAyarla(int malzemeId, SatinAlmaIadeFisiManagerMalzemeCikarBilgiler bilgiler)
    {
        if (bilgiler.SatirTuru == null)
        {
            MalzemeParametreleri parametreler = _selnotia.MalzemeParametreleriniAl(_satinAlmaIadeFisi, malzemeId);

            switch (parametreler.VarsayilanMalzemeTuru)
            {
                case VarsayilanMalzemeTuru.SecimYok:
                    break;
                case VarsayilanMalzemeTuru.Malzeme:
                    bilgiler.SatirTuru = SatinAlmaIadeFisSatiriTuru.Malzeme;
                    break;
                case VarsayilanMalzemeTuru.Promosyon:
                    bilgiler.SatirTuru = SatinAlmaIadeFisSatiriTuru.Promosyon;
                    break;
                default:
                    throw new InvalidOperationException($"Varsayılan malzeme türü parametresi tanımlı değil. Malzeme Id: {malzemeId}, Değer: {parametreler.VarsayilanMalzemeTuru}");
            }
        }
    }

    /// <summary>
    /// Adds each entry in turn with one shared bilgiler, so a value written into it for an earlier
    /// entry, such as a default SatirTuru, is still set for later ones. The result holds the line
    /// touched last for each entry.
    /// </summary>
    public List<SatinAlmaIadeFisSatiri> MalzemeEkle(List<MalzemeEkleDto> malzemeler, SatinAlmaIadeFisiManagerMalzemeEkleBilgiler bilgiler)
    {
        List<SatinAlmaIadeFisSatiri> satirlar = [];

        foreach (MalzemeEkleDto dto in malzemeler)
        {
            SatinAlmaIadeFisSatiri satir = MalzemeEkle(dto.MalzemeId, (double)dto.Miktar, bilgiler);
            satirlar.Add(satir);
        }

        return satirlar;
    }

    /// <summary>
    /// Adds miktar to existing lines where it can, first filling lines whose quantity is still
    /// below plan, and repeats until nothing remains; the line touched last is returned.
    /// </summary>
    public SatinAlmaIadeFisSatiri MalzemeEkle(int malzemeId, double miktar, SatinAlmaIadeFisiManagerMalzemeEkleBilgiler bilgiler)
    {
        VarsayilanParametreleriAyarla(malzemeId, bilgiler);
        SatinAlmaIadeFisSatiri? sonucSatir = null;

        // The body runs at least once, so a miktar of zero or less still reaches
        // MalzemeEkleInternal once.
        do
        {
            // Four searches in falling preference: open plan with matching row and tracking info,
            // open plan with matching row info, any line with matching row and tracking info, any
            // line with matching row info. Only StokSatiriMi lines of this material count.
            int satirIndex = _satinAlmaIadeFisi.Satirlar.FindIndex(x => x.StokSatiriMi() && x.UrunId == malzemeId && x.Miktar < x.PlanlamaMiktari && bilgiler.SatirBilgileriEslesiyorMu(x) && bilgiler.MalzemeIzlemeBilgileriEslesiyorMu(x.SeriLotlar));

            if (satirIndex < 0)
                satirIndex = _satinAlmaIadeFisi.Satirlar.FindIndex(x => x.StokSatiriMi() && x.UrunId == malzemeId && x.Miktar < x.PlanlamaMiktari && bilgiler.SatirBilgileriEslesiyorMu(x));

            if (satirIndex < 0)
                satirIndex = _satinAlmaIadeFisi.Satirlar.FindIndex(x => x.StokSatiriMi() && x.UrunId == malzemeId && bilgiler.SatirBilgileriEslesiyorMu(x) && bilgiler.MalzemeIzlemeBilgileriEslesiyorMu(x.SeriLotlar));

            if (satirIndex < 0)
                satirIndex = _satinAlmaIadeFisi.Satirlar.FindIndex(x => x.StokSatiriMi() && x.UrunId == malzemeId && bilgiler.SatirBilgileriEslesiyorMu(x));

            // Without a matching line, or with no plan on it, the whole remaining amount goes in
            // one step.
            double miktarTamamla = miktar;

            if (satirIndex >= 0)
            {
                SatinAlmaIadeFisSatiri satirTamamla = _satinAlmaIadeFisi.Satirlar[satirIndex];

                if (satirTamamla.PlanlamaMiktari > 0)
                {
                    // Example in control mode: 10 onto a line with plan 6 and Miktar 2 gives a gap
                    // of 4, so 4 goes in now and 6 remains; on the next pass the line is full, and
                    // if no other line matches, a fallback search finds it again and its gap of 0
                    // sends the remaining 6 there.
                    double kalanPlanlama = Math.Max(0, satirTamamla.PlanlamaMiktari - satirTamamla.Miktar);

                    // The gap is in the row's unit and is converted to the incoming unit before
                    // the cap.
                    if (kalanPlanlama > 0 && bilgiler.BirimId > 0)
                        kalanPlanlama = _firmContext.Services.Birim.BirimMiktariHesapla(satirTamamla.UrunId, kalanPlanlama, satirTamamla.BirimId, bilgiler.BirimId.Value);

                    if (kalanPlanlama > 0)
                        miktarTamamla = Math.Min(kalanPlanlama, miktar);
                }
            }

            miktar -= miktarTamamla;
            sonucSatir = MalzemeEkleInternal(satirIndex, malzemeId, miktarTamamla, bilgiler);
        } while (miktar > 0);

        return sonucSatir!;
    }

    /// <summary>
    /// Either adds miktar to the line at satirIndex or, when no line was found or
    /// bilgiler.YeniSatirOlustur is set, builds a new line from the item record. Both paths convert
    /// miktar from bilgiler.BirimId into the line's unit through the main unit, record tracking
    /// info and recompute the line.
    /// </summary>
    public SatinAlmaIadeFisSatiri MalzemeEkleInternal(int satirIndex, int malzemeId, double miktar, SatinAlmaIadeFisiManagerMalzemeEkleBilgiler bilgiler)
    {
        // A VaryantId of 0 or less means no variant.
        int? varyantId = bilgiler.VaryantId > 0 ? bilgiler.VaryantId : null;

        if (satirIndex >= 0 && !bilgiler.YeniSatirOlustur)
        {
            SatinAlmaIadeFisSatiri satir1 = _satinAlmaIadeFisi.Satirlar[satirIndex];

            // Values already on the line win; bilgiler only fills blanks in these three fields.
            if (string.IsNullOrWhiteSpace(satir1.HareketOzelKodu))
                satir1.HareketOzelKodu = bilgiler.HareketOzelKodu;

            if (string.IsNullOrWhiteSpace(satir1.HareketOzelKodu2))
                satir1.HareketOzelKodu2 = bilgiler.HareketOzelKodu2;

            if (string.IsNullOrWhiteSpace(satir1.CikisIzlemeNumarasi))
                satir1.CikisIzlemeNumarasi = bilgiler.CikisIzlemeNumarasi;

            // The incoming amount is in bilgiler.BirimId; it is taken to the main unit and then to
            // the line's unit, so all quantities on a line stay in one unit.
            if (bilgiler.BirimId > 0 && satir1.BirimId != bilgiler.BirimId)
            {
                MalzemeBirimCarpani gelen = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(satir1.UrunId, bilgiler.BirimId!.Value);
                MalzemeBirimCarpani satirda = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(satir1.UrunId, satir1.BirimId);

                double anaMiktar = gelen.AnaBirimMiktariniHesapla(miktar);
                miktar = satirda.AltBirimMiktariniHesapla(anaMiktar);
            }

            // Planning raises PlanlamaMiktari and control raises Miktar; any other Islem changes
            // neither column.
            switch (_satinAlmaIadeFisi.Islem)
            {
                case SatinAlmaIadeFisiIslem.Planlama:
                    satir1.PlanlamaMiktari += miktar;
                    break;
                case SatinAlmaIadeFisiIslem.Kontrol:
                    satir1.Miktar += miktar;
                    break;
            }

            MalzemeIzlemeBilgisiEkle(satirIndex, miktar, bilgiler);
            StokSatiriHesapla(satirIndex);
            return satir1;
        }

        KullaniciParametreleri kullaniciParametreleri = _selnotia.KullaniciParametreleriniAl(_kullaniciId);
        bool planlamaOlmayanMalzemeKontrolEkleme = kullaniciParametreleri.SatinAlmaIadePlanlamadaOlamayanMalzemeKontrolIslemindeEkleyemez;

        // This user parameter blocks new lines during control, so only materials already on the
        // slip can then be added.
        if (planlamaOlmayanMalzemeKontrolEkleme && _satinAlmaIadeFisi.Islem == SatinAlmaIadeFisiIslem.Kontrol)
            throw new InvalidOperationException($"Planlamada olmayan malzeme eklenemez.");

        LG_FFF_ITEMS oItem = _firmContext.ITEMS.IdIleBul(malzemeId) ?? throw new InvalidOperationException($"Malzeme bulunamadı. Id: {malzemeId}");

        // UNITSETREF 0 means the item has no unit set, so no main unit or factors could be found
        // for it.
        if (oItem.UNITSETREF == 0)
            throw new InvalidOperationException($"Malzeme birim seti bulunamadı. Id: {malzemeId}");

        List<LG_FFF_UNITSETL> birimler = _firmContext.UNITSETL.BirimSetiReferansiIleBul(oItem.UNITSETREF);
        // The main unit is the set entry with MAINUNIT 1; it is the default target unit and the
        // bridge for every conversion.
        LG_FFF_UNITSETL anaBirim = birimler.FirstOrDefault(x => x.MAINUNIT == 1) ?? throw new InvalidOperationException($"Ana birim bulunamadı. Malzeme Id: {malzemeId}");

        MalzemeBirimCarpani anaBirimBilgi = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(malzemeId, anaBirim.LOGICALREF);
        LG_FFF_VARIANT? oVariant = varyantId > 0 ? _firmContext.VARIANT.IdIleBul(varyantId!.Value) : null;

        if (varyantId > 0 && oVariant == null)
            throw new InvalidOperationException($"Varyant bulunamadı. Malzeme Id: {malzemeId}. Varyant Id: {varyantId}");

        // A requested unit must belong to the item's unit set; with no request the main unit is
        // used.
        LG_FFF_UNITSETL hedefBirim = bilgiler.BirimId > 0 ? birimler.FirstOrDefault(x => x.LOGICALREF == bilgiler.BirimId!.Value) ?? throw new InvalidOperationException($"Hedef birim bulunamadı. Malzeme Id: {malzemeId}. Birim Id: {bilgiler.BirimId}") : anaBirim;
        MalzemeBirimCarpani hedefBirimCarpan = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(malzemeId, hedefBirim.LOGICALREF) ?? throw new InvalidOperationException($"Hedef birim çarpanı bulunamadı. Malzeme Id: {malzemeId}. Birim Id: {hedefBirim.LOGICALREF}");

        bool ekleBirim = kullaniciParametreleri.SatinAlmaIadeYeniSatirBiriminiAnaBirimeCevir;

        // With this user parameter every new line is kept in the main unit whatever unit came in.
        if (ekleBirim)
        {
            hedefBirim = anaBirim;
            hedefBirimCarpan = anaBirimBilgi;
        }

        // Conversion runs only when the target differs from the requested unit; with no BirimId,
        // miktar is taken as already being in the main unit.
        if (bilgiler.BirimId > 0 && hedefBirim.LOGICALREF != bilgiler.BirimId)
        {
            double anaMiktar = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(malzemeId, bilgiler.BirimId!.Value).AnaBirimMiktariniHesapla(miktar);
            miktar = hedefBirimCarpan.AltBirimMiktariniHesapla(anaMiktar);
        }

        // The list is sorted by SiraNo and replaced, so positions follow SiraNo order before the
        // insert position is computed; OrderBy keeps the order of equal SiraNo values.
        _satinAlmaIadeFisi.Satirlar = _satinAlmaIadeFisi.Satirlar.OrderBy(x => x.SiraNo).ToList();
        // New lines go after the last regular line, ahead of any trailing slip-level lines; with
        // no regular line FindLastIndex gives -1 and the position is 0.
        int sonEkIndex = _satinAlmaIadeFisi.Satirlar.FindLastIndex(x => !x.FisAltSatiri) + 1;

        if (_isTerminal && kullaniciParametreleri.TerminalYeniFisSatiriEklemeYeri == TerminalYeniFisSatiriEklemeYeri.IlkSatir)
            sonEkIndex = 0;

        // Promotion lines get Oran 100; the amount goes to Miktar in control or to PlanlamaMiktari
        // in planning, the other column starting at 0. Currency and both rates are copied from the
        // header, and the Guid is upper-case.
        SatinAlmaIadeFisSatiri yeniSatir = new()
        {
            FisAltSatiri = false,
            SiraNo = (short)(sonEkIndex + 1),
            Tur = bilgiler.SatirTuru ?? SatinAlmaIadeFisSatiriTuru.Malzeme,
            Oran = bilgiler.SatirTuru == SatinAlmaIadeFisSatiriTuru.Promosyon ? 100 : 0,
            UrunId = oItem.LOGICALREF,
            Kod = oItem.CODE,
            Aciklama = oItem.NAME,
            Aciklama2 = oItem.NAME3,
            Aciklama3 = oItem.NAME4,
            BirimSetiId = oItem.UNITSETREF,
            BirimId = hedefBirim.LOGICALREF,
            Birim = hedefBirim.CODE,
            Carpan1 = hedefBirimCarpan.Carpan1,
            Carpan2 = hedefBirimCarpan.Carpan2,
            Izleme = oItem.TRACKTYPE.Cast<MalzemeIzlemeTuru>(),
            StokYeriTakibi = oItem.LOCTRACKING == 1,
            Varyantli = oItem.CANCONFIGURE == 1,
            VaryantId = varyantId,
            VaryantKodu = oVariant?.CODE ?? string.Empty,
            Miktar = _satinAlmaIadeFisi.Islem == SatinAlmaIadeFisiIslem.Kontrol ? miktar : 0,
            PlanlamaMiktari = _satinAlmaIadeFisi.Islem == SatinAlmaIadeFisiIslem.Planlama ? miktar : 0,
            DovizTuru = _satinAlmaIadeFisi.DovizTuru,
            DovizKuru = _satinAlmaIadeFisi.DovizKuru,
            DovizKuruRaporlama = _satinAlmaIadeFisi.DovizKuruRaporlama,
            KdvOrani = oItem.VAT,
            AmbarNo = _satinAlmaIadeFisi.AmbarNo,
            AmbarAdi = _satinAlmaIadeFisi.AmbarAdi,
            HareketOzelKodu = bilgiler.HareketOzelKodu,
            HareketOzelKodu2 = bilgiler.HareketOzelKodu2,
            CikisIzlemeNumarasi = bilgiler.CikisIzlemeNumarasi,
            Guid = Guid.NewGuid().ToString().ToUpper()
        };

        _satinAlmaIadeFisi.Satirlar.Insert(sonEkIndex, yeniSatir);

        // Lines after the insert moved down by one, so their SiraNo is renumbered to position + 1.
        for (int i = sonEkIndex + 1; i < _satinAlmaIadeFisi.Satirlar.Count; i++)
        {
            _satinAlmaIadeFisi.Satirlar[i].SiraNo = (short)(i + 1);
        }

        MalzemeIzlemeBilgisiEkle(sonEkIndex, miktar, bilgiler);
        StokSatiriHesapla(sonEkIndex);

        return yeniSatir!;
    }

    /// <summary>
    /// Records how miktar on a line is spread over serial/lot entries. With no SeriLotId the whole
    /// amount forms one part without an entry movement; with one, the FIFO distributor splits it
    /// across entry movements, given what every line of the slip already uses. Each part is added
    /// to a matching entry of the line or to a new entry that starts at 0.
    /// </summary>
    public void MalzemeIzlemeBilgisiEkle(int satirIndex, double miktar, SatinAlmaIadeFisiManagerMalzemeEkleBilgiler bilgiler)
    {
        if (!bilgiler.MalzemeIzlemeBilgileriVarMi())
            return;

        SatinAlmaIadeFisSatiri satir = _satinAlmaIadeFisi.Satirlar[satirIndex];

        List<(SeriLotGirisHareketi? girisHareketi, double miktar)> gridegiSatirlar;

        if (!(bilgiler.SeriLotId > 0))
        {
            gridegiSatirlar = [];
            gridegiSatirlar.Add((null, miktar));
        }
        else
        {
            // Amounts already on the slip are passed in main units as lot Miktar / Carpan1 *
            // Carpan2; for example 24 / 12 * 1 gives 2.
            gridegiSatirlar = SeriLotGirisHareketiFIFODagitici.Dagit(_periodContext, satir.UrunId, satir.BirimId, satir.Carpan1, satir.Carpan2, satir.AmbarNo, satir.VaryantId ?? 0, bilgiler.ERPStokYeriId, bilgiler.SeriLotId.GetValueOrDefault(), miktar, _satinAlmaIadeFisi.Satirlar.SelectMany(s => s.SeriLotlar.Select(x => (x.GirisSeriLotHareketiId, x.Miktar / s.Carpan1 * s.Carpan2))));
        }

        foreach ((SeriLotGirisHareketi? girisHareketi, double miktarGrid) in gridegiSatirlar)
        {
            // An entry matches on the tracking info and, when the part comes from an entry
            // movement, also on that movement's id, so parts from different movements stay in
            // separate entries.
            SatinAlmaIadeFisSatiriSeriLot? gridSeriLotSatiri = satir.SeriLotlar.FirstOrDefault(x => bilgiler.MalzemeIzlemeBilgileriEslesiyorMu(x) && (girisHareketi == null || x.GirisSeriLotHareketiId == girisHareketi.Id));

            if (gridSeriLotSatiri == null)
            {
                LG_FFF_PP_SERILOTN? oSerilot = bilgiler.SeriLotId > 0 ? _periodContext.SERILOTN.IdIleBul(bilgiler.SeriLotId!.Value) : null;
                // The location comes from the entry movement first, then from bilgiler, else 0 for
                // none; the expiry date falls back to the current time.
                int erpStokYeriId = girisHareketi?.StokYeriId ?? bilgiler.ERPStokYeriId ?? 0;
                LG_FFF_LOCATION oErpStokYeri = erpStokYeriId > 0 ? _firmContext.LOCATION.IdIleBul(erpStokYeriId)! : null!;
                StokYeri? oSelnotiaStokYeri = bilgiler.SELNOTIAStokYeriId > 0 ? _selnotia.StokYeriDb.IdIleBul(bilgiler.SELNOTIAStokYeriId.Value)! : null!;

                gridSeriLotSatiri = new()
                {
                    MalzemeId = satir.UrunId,
                    BirimId = satir.BirimId,
                    SeriLotId = oSerilot?.LOGICALREF ?? 0,
                    SeriLotTuru = (short?)oSerilot?.SLTYPE ?? 0,
                    SeriLotKodu = oSerilot?.CODE ?? string.Empty,
                    Miktar = 0,
                    GirisStokFisSatiriId = girisHareketi?.GirisFisSatiriId ?? 0,
                    GirisSeriLotHareketiId = girisHareketi?.Id ?? 0,
                    ERPStokYeriId = oErpStokYeri?.LOGICALREF ?? 0,
                    ERPStokYeriKodu = oErpStokYeri?.CODE ?? string.Empty,
                    SELNOTIAStokYeriId = oSelnotiaStokYeri?.Id,
                    SELNOTIAStokYeri = oSelnotiaStokYeri,
                    CikisIzlemeNumarasi = bilgiler.MalzemeIzlemeNumarasi,
                    SonKullanmaTarihi = girisHareketi?.SonKullanmaTarihi ?? DateTime.Now
                };

                satir.SeriLotlar.Add(gridSeriLotSatiri);
            }

            gridSeriLotSatiri.Miktar += miktarGrid;
        }
    }

    /// <summary>
    /// Resolves the barcode, refuses a repeat-check number already used, adds miktar times the
    /// barcode's own quantity, and copies smart-barcode fields onto the resulting line and the
    /// header. Example: miktar 2 on a barcode whose Miktar is 12 adds 24.
    /// </summary>
    public SatinAlmaIadeFisSatiri BarkodIleMalzemeEkle(string barkod, double miktar, int? barkodSablonuId, SatinAlmaIadeFisiManagerMalzemeEkleBilgiler bilgiler)
    {
        BarkodMalzemesi barkodMalzemesi = BarkodMalzemesiniBul(barkod, barkodSablonuId, bilgiler);

        // A repeat-check number already on this slip or already stored blocks the scan before any
        // quantity is added.
        if ((barkodMalzemesi.AkilliBarkod?.AlanVarMi(BarkodSablonAlaniVeriTuru.TekrarKontrolu)).GetValueOrDefault())
        {
            string tekrarKontrolNo = barkodMalzemesi.AkilliBarkod!.DegerBul(BarkodSablonAlaniVeriTuru.TekrarKontrolu);
            // Both the control records on this slip's lines and the stored control records are
            // checked.
            bool barkodTekrarEdiyor = _satinAlmaIadeFisi.Satirlar.Any(x => x.Kontroller.Any(y => y.KontrolNo == tekrarKontrolNo)) || _selnotia.SatinAlmaIadeFisSatiriKontrolDb.TekrarKontrolNoVarMi(tekrarKontrolNo);

            if (barkodTekrarEdiyor)
                throw new InvalidOperationException("Bu barkod daha önce okutulduğu için işlem yapılamaz");
        }

        SatinAlmaIadeFisSatiri sonucSatir = MalzemeEkle(barkodMalzemesi.MalzemeId, miktar * barkodMalzemesi.Miktar, bilgiler);

        if (barkodMalzemesi.AkilliBarkod != null)
            AkilliBarkodAlanlariniAta(barkodMalzemesi.AkilliBarkod, sonucSatir);

        return sonucSatir;
    }

    /// <summary>
    /// Also copies the barcode result into bilgiler; a smart barcode with an output tracking number
    /// replaces any value the caller set there.
    /// </summary>
    BarkodMalzemesi BarkodMalzemesiniBul(string barkod, int? barkodSablonuId, SatinAlmaIadeFisiManagerMalzemeCikarBilgiler bilgiler)
    {
        BarkodMalzemesi barkodMalzemesi = _selnotia.ServiceContext.MalzemeService.BarkodIleMalzemeBul(_erpVeritabani, _firmaNo, _donemNo, barkod, barkodSablonuId, _satinAlmaIadeFisi.AmbarNo);

        bilgiler.BarkodMalzemesiniAta(barkodMalzemesi);

        if (barkodMalzemesi.AkilliBarkod?.AlanVarMi(BarkodSablonAlaniVeriTuru.CikisIzlemeNumarasi) ?? false)
            bilgiler.CikisIzlemeNumarasi = barkodMalzemesi.AkilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.CikisIzlemeNumarasi);

        return barkodMalzemesi;
    }

    /// <summary>
    /// BelgeNo, OzelKod and Aciklama on the header are overwritten by each scan that carries them,
    /// so the last such scan wins; the repeat-check number is kept as a control record on the line.
    /// </summary>
    void AkilliBarkodAlanlariniAta(AkilliBarkodOkuSonuc akilliBarkod, SatinAlmaIadeFisSatiri satir)
    {
        if (akilliBarkod.AlanVarMi(BarkodSablonAlaniVeriTuru.TekrarKontrolu))
        {
            string tekrarKontrolNo = akilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.TekrarKontrolu);

            // BarkodIleMalzemeEkle has already refused a repeat-check number on this slip or stored.
            satir.Kontroller.Add(new SatinAlmaIadeFisSatiriKontrol()
            {
                KontrolNo = tekrarKontrolNo,
                Tarih = DateTime.Now
            });
        }

        if (akilliBarkod.AlanVarMi(BarkodSablonAlaniVeriTuru.BelgeNo))
            _satinAlmaIadeFisi.BelgeNo = akilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.BelgeNo);

        if (akilliBarkod.AlanVarMi(BarkodSablonAlaniVeriTuru.OzelKod))
            _satinAlmaIadeFisi.OzelKod = akilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.OzelKod);

        if (akilliBarkod.AlanVarMi(BarkodSablonAlaniVeriTuru.FisAciklamasi))
            _satinAlmaIadeFisi.Aciklama = akilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.FisAciklamasi);

        if (akilliBarkod.AlanVarMi(BarkodSablonAlaniVeriTuru.SatirAciklamasi))
            satir.SatirAciklamasi = akilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.SatirAciklamasi);
    }

    /// <summary>
    /// Removes the same miktar for each id in turn with one shared bilgiler and returns the touched
    /// line for each.
    /// </summary>
    public List<SatinAlmaIadeFisSatiri> MalzemeCikar(IEnumerable<int> malzemeIdleri, double miktar, SatinAlmaIadeFisiManagerMalzemeCikarBilgiler bilgiler)
    {
        List<SatinAlmaIadeFisSatiri> satirlar = [];

        foreach (int malzemeId in malzemeIdleri)
        {
            SatinAlmaIadeFisSatiri satir = MalzemeCikar(malzemeId, miktar, bilgiler);
            satirlar.Add(satir);
        }

        return satirlar;
    }

    /// <summary>
    /// Fills the default SatirTuru first, so it is set before MalzemeCikar does any matching.
    /// </summary>
    void MalzemeIzlemeBilgisineAitBirdenFazlaSatirVarsaHataVer(int malzemeId, SatinAlmaIadeFisiManagerMalzemeCikarBilgiler bilgiler)
    {
        VarsayilanParametreleriAyarla(malzemeId, bilgiler);

        //Eğer malzeme izleme bilgileri varsa, bu bilgilere ait tek bir satır bulunmak zorunda
        if (!bilgiler.MalzemeIzlemeBilgileriVarMi())
            return;

        if (_satinAlmaIadeFisi.Satirlar.Count(x => x.Tur == SatinAlmaIadeFisSatiriTuru.Malzeme && x.UrunId == malzemeId && bilgiler.SatirBilgileriEslesiyorMu(x) && bilgiler.MalzemeIzlemeBilgileriEslesiyorMu(x.SeriLotlar)) > 1)
            throw new InvalidOperationException($"Bu malzeme için birden fazla malzeme izleme bilgisine ait satır bulunmaktadır. Çıkarma işlemini miktar değiştirerek yapmalısınız. Malzeme Id: {malzemeId}");
    }

    /// <summary>
    /// Takes miktar off one Malzeme line found by two searches, with and then without a tracking
    /// match, among lines holding a positive amount in the column Islem works on. With tracking
    /// info the amount also comes off the first matching serial/lot entry that holds enough. Throws
    /// when no line is found or Islem is neither planning nor control.
    /// </summary>
    public SatinAlmaIadeFisSatiri MalzemeCikar(int malzemeId, double miktar, SatinAlmaIadeFisiManagerMalzemeCikarBilgiler bilgiler)
    {
        //Eğer malzeme izleme bilgileri varsa, bu bilgilere ait tek bir satır bulunmak zorunda
        MalzemeIzlemeBilgisineAitBirdenFazlaSatirVarsaHataVer(malzemeId, bilgiler);

        if (_satinAlmaIadeFisi.Islem == SatinAlmaIadeFisiIslem.Planlama)
        {
            int index = _satinAlmaIadeFisi.Satirlar.FindIndex(x => x.Tur == SatinAlmaIadeFisSatiriTuru.Malzeme && x.UrunId == malzemeId && x.PlanlamaMiktari > 0 && bilgiler.SatirBilgileriEslesiyorMu(x) && bilgiler.MalzemeIzlemeBilgileriEslesiyorMu(x.SeriLotlar));

            if (index < 0)
                index = _satinAlmaIadeFisi.Satirlar.FindIndex(x => x.Tur == SatinAlmaIadeFisSatiriTuru.Malzeme && x.UrunId == malzemeId && x.PlanlamaMiktari > 0 && bilgiler.SatirBilgileriEslesiyorMu(x));

            if (index >= 0)
            {
                SatinAlmaIadeFisSatiri satir = _satinAlmaIadeFisi.Satirlar[index];

                // miktar is converted into the line's unit before it is checked against entries
                // and subtracted.
                if (bilgiler.BirimId > 0 && satir.BirimId != bilgiler.BirimId)
                {
                    MalzemeBirimCarpani gelen = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(satir.UrunId, bilgiler.BirimId!.Value);
                    MalzemeBirimCarpani satirda = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(satir.UrunId, satir.BirimId);

                    double anaMiktar = gelen.AnaBirimMiktariniHesapla(miktar);
                    miktar = satirda.AltBirimMiktariniHesapla(anaMiktar);
                }

                if (bilgiler.MalzemeIzlemeBilgileriVarMi() && satir.SeriLotlar.Count > 0)
                {
                    // The amount is never split over entries: with matching entries holding 3 and
                    // 8 and miktar 5, it comes off the 8, leaving 3; with miktar 9 it throws.
                    SatinAlmaIadeFisSatiriSeriLot seriLotSatir = satir.SeriLotlar.FirstOrDefault(x => x.Miktar >= miktar && bilgiler.MalzemeIzlemeBilgileriEslesiyorMu(x)) ?? throw new InvalidOperationException("Malzeme izleme satırında yeterli malzeme bulunmuyor");
                    seriLotSatir.Miktar = seriLotSatir.Miktar - miktar;
                }

                satir.PlanlamaMiktari -= miktar;
                StokSatiriHesapla(index);
                return satir;
            }
        }
        else if (_satinAlmaIadeFisi.Islem == SatinAlmaIadeFisiIslem.Kontrol)
        {
            // Same steps as planning, on Miktar instead of PlanlamaMiktari.
            int index = _satinAlmaIadeFisi.Satirlar.FindIndex(x => x.Tur == SatinAlmaIadeFisSatiriTuru.Malzeme && x.UrunId == malzemeId && x.Miktar > 0 && bilgiler.SatirBilgileriEslesiyorMu(x) && bilgiler.MalzemeIzlemeBilgileriEslesiyorMu(x.SeriLotlar));

            if (index < 0)
                index = _satinAlmaIadeFisi.Satirlar.FindIndex(x => x.Tur == SatinAlmaIadeFisSatiriTuru.Malzeme && x.UrunId == malzemeId && x.Miktar > 0 && bilgiler.SatirBilgileriEslesiyorMu(x));

            if (index >= 0)
            {
                SatinAlmaIadeFisSatiri satir = _satinAlmaIadeFisi.Satirlar[index];

                if (bilgiler.BirimId > 0 && satir.BirimId != bilgiler.BirimId)
                {
                    MalzemeBirimCarpani gelen = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(satir.UrunId, bilgiler.BirimId!.Value);
                    MalzemeBirimCarpani satirda = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(satir.UrunId, satir.BirimId);

                    double anaMiktar = gelen.AnaBirimMiktariniHesapla(miktar);
                    miktar = satirda.AltBirimMiktariniHesapla(anaMiktar);
                }

                if (bilgiler.MalzemeIzlemeBilgileriVarMi() && satir.SeriLotlar.Count > 0)
                {
                    SatinAlmaIadeFisSatiriSeriLot seriLotSatir = satir.SeriLotlar.FirstOrDefault(x => x.Miktar >= miktar && bilgiler.MalzemeIzlemeBilgileriEslesiyorMu(x)) ?? throw new InvalidOperationException("Malzeme izleme satırında yeterli malzeme bulunmuyor");
                    seriLotSatir.Miktar = seriLotSatir.Miktar - miktar;
                }

                satir.Miktar -= miktar;
                StokSatiriHesapla(index);
                return satir;
            }
        }

        throw new InvalidOperationException($"Malzemeye ait bir satır bulunamadı. Id: {malzemeId}");
    }

    /// <summary>
    /// Barcode resolution and quantity multiplication are the same as in BarkodIleMalzemeEkle.
    /// </summary>
    public SatinAlmaIadeFisSatiri BarkodIleMalzemeCikar(string barkod, double miktar, int? barkodSablonuId, SatinAlmaIadeFisiManagerMalzemeCikarBilgiler bilgiler)
    {
        BarkodMalzemesi barkodMalzemesi = BarkodMalzemesiniBul(barkod, barkodSablonuId, bilgiler);

        // On removal the repeat-check number must already be on the slip before any quantity is
        // taken off; the number is then taken off the row it was removed from.
        if ((barkodMalzemesi.AkilliBarkod?.AlanVarMi(BarkodSablonAlaniVeriTuru.TekrarKontrolu)).GetValueOrDefault() && !_satinAlmaIadeFisi.Satirlar.Any(x => x.Kontroller.Any(y => y.KontrolNo == barkodMalzemesi.AkilliBarkod!.DegerBul(BarkodSablonAlaniVeriTuru.TekrarKontrolu))))
            throw new InvalidOperationException("Bu barkod daha önce okutulduğu için işlem yapılamaz");

        SatinAlmaIadeFisSatiri sonucSatir = MalzemeCikar(barkodMalzemesi.MalzemeId, miktar * barkodMalzemesi.Miktar, bilgiler);

        if ((barkodMalzemesi.AkilliBarkod?.AlanVarMi(BarkodSablonAlaniVeriTuru.TekrarKontrolu)).GetValueOrDefault())
        {
            string tekrarKontrolNo = barkodMalzemesi.AkilliBarkod!.DegerBul(BarkodSablonAlaniVeriTuru.TekrarKontrolu);

            // Only the returned line's control records are searched.
            sonucSatir.Kontroller.RemoveAll(x => x.KontrolNo == tekrarKontrolNo);
        }

        return sonucSatir;
    }

    /// <summary>
    /// Switches a stock line between material and promotion while keeping the layout that
    /// MalzemeAltSatirlariniAl relies on.
    /// </summary>
    public void SatirTuruDegistir(int index, SatinAlmaIadeFisSatiriTuru yeniTur)
    {
        if (index >= _satinAlmaIadeFisi.Satirlar.Count)
            throw new InvalidOperationException($"Satır bulunamadı. İndeks: {index}");

        SatinAlmaIadeFisSatiri satir = _satinAlmaIadeFisi.Satirlar[index];

        if (!satir.StokSatiriMi())
            throw new InvalidOperationException($"Yalnızca malzeme ve promosyon satırlarının türleri değiştirilebilir. İndeks: {index}");

        if (satir.Tur == yeniTur)
            return;

        if (yeniTur is not SatinAlmaIadeFisSatiriTuru.Malzeme and not SatinAlmaIadeFisSatiriTuru.Promosyon)
            throw new InvalidOperationException($"Sadece malzeme veya promosyon satır türüne değiştirebilirsiniz. Yeni Satır Türü: {yeniTur}");

        if (yeniTur == SatinAlmaIadeFisSatiriTuru.Promosyon)
        {
            // A promotion at position 0 would have no material line before it, and a material that
            // owns lines cannot become a promotion because those lines would lose their owner.
            if (index == 0)
                throw new InvalidOperationException($"İlk satırın türü promosyon yapılamaz");

            if (MalzemeAltSatirlariniAl(index).Count > 0)
                throw new InvalidOperationException($"Alt satırı bulunan malzeme, promosyon olarak değiştirilemez. İndeks: {index}");
        }
        else if (yeniTur == SatinAlmaIadeFisSatiriTuru.Malzeme)
        {
            // A line becoming material must not be followed by regular non-material lines, since
            // MalzemeAltSatirlariniAl would then count lines of the material above as this line's
            // own.
            SatinAlmaIadeFisSatiri? sonraki = index + 1 < _satinAlmaIadeFisi.Satirlar.Count ? _satinAlmaIadeFisi.Satirlar[index + 1] : null;

            if (sonraki != null && !sonraki.FisAltSatiri && sonraki.Tur != SatinAlmaIadeFisSatiriTuru.Malzeme)
                throw new InvalidOperationException($"Bu satırdan sonra ana malzeme ait satırlar bulunduğu için türü değiştiremezsiniz. İndeks: {index}");
        }

        satir.Tur = yeniTur;
        // Promotions carry Oran 100 and materials 0, as on new lines.
        satir.Oran = yeniTur == SatinAlmaIadeFisSatiriTuru.Promosyon ? 100 : 0;

        StokSatiriHesapla(index);
    }

    public void SatirSil(int index)
    {
        if (index >= _satinAlmaIadeFisi.Satirlar.Count)
            throw new InvalidOperationException($"Satır bulunamadı. İndeks: {index}");

        if (!_satinAlmaIadeFisi.Satirlar[index].StokSatiriMi())
            throw new InvalidOperationException($"Satır türü 'Malzeme' veya 'Promosyon' olmalıdır. İndeks: {index}");

        // Removes the row together with its child lines, then renumbers the lines after it. A
        // promotion row has no child lines.
        int sayi = _satinAlmaIadeFisi.Satirlar[index].Tur == SatinAlmaIadeFisSatiriTuru.Malzeme ? MalzemeAltSatirlariniAl(index).Count() : 0;

        // RemoveAt at the same index repeats sayi + 1 times because each removal shifts the next
        // line into place. Example: a material at 3 with two owned lines takes three calls at 3.
        for (int i = 0; i <= sayi; i++)
        {
            _satinAlmaIadeFisi.Satirlar.RemoveAt(index);
        }

        for (int i = index; i < _satinAlmaIadeFisi.Satirlar.Count; i++)
        {
            _satinAlmaIadeFisi.Satirlar[i].SiraNo = (short)(i + 1);
        }

        // Only the slip-level line amounts are recomputed here.
        AltIndirimSatirlariniHesapla();
    }

    /// <summary>
    /// Changes only the unit and its factors; Miktar keeps its number, now read in the new unit,
    /// and amounts are not recomputed.
    /// </summary>
    public void BirimDegistir(int index, int birimId)
    {
        if (index >= _satinAlmaIadeFisi.Satirlar.Count)
            throw new InvalidOperationException($"Satır bulunamadı. İndeks: {index}");

        SatinAlmaIadeFisSatiri satir = _satinAlmaIadeFisi.Satirlar[index];

        LG_FFF_UNITSETL yeniBirim = _firmContext.UNITSETL.IdIleBul(birimId) ?? throw new InvalidOperationException($"Birim bulunamadı. Id: {birimId}");

        // The new unit must come from the line's own unit set.
        if (satir.BirimSetiId != yeniBirim.UNITSETREF)
            throw new InvalidOperationException($"Birim seti referansları uyuşmuyor. Satır Birim Seti Id: {satir.BirimSetiId}. Birim Id: {birimId}");

        MalzemeBirimCarpani yeniCarpan = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(satir.UrunId, birimId) ?? throw new InvalidOperationException($"Birim çarpanları bilgisi bulunamadı. Malzeme Id: {satir.UrunId}. Id: {birimId}");

        satir.BirimId = yeniBirim.LOGICALREF;
        satir.Birim = yeniBirim.CODE;
        satir.Carpan1 = yeniCarpan.Carpan1;
        satir.Carpan2 = yeniCarpan.Carpan2;

        // Serial/lot entries are dropped, since each stores the unit the line had when it was
        // created.
        satir.SeriLotlar?.Clear();
    }

    /// <summary>
    /// Sets a discount line's percentage and recomputes every material line, since a discount
    /// line's amount comes from the material line before it.
    /// </summary>
    public void OranDegistir(int index, double oran)
    {
        if (index >= _satinAlmaIadeFisi.Satirlar.Count)
            throw new InvalidOperationException($"Satır bulunamadı. İndeks: {index}");

        SatinAlmaIadeFisSatiri satir = _satinAlmaIadeFisi.Satirlar[index];

        if (satir.Tur != SatinAlmaIadeFisSatiriTuru.Indirim)
            throw new InvalidOperationException($"Satır türü İndirim olmalıdır. İndeks: {index}");

        satir.Oran = oran;

        for (int i = 0; i < _satinAlmaIadeFisi.Satirlar.Count; i++)
        {
            if (_satinAlmaIadeFisi.Satirlar[i].Tur == SatinAlmaIadeFisSatiriTuru.Malzeme)
                StokSatiriHesapla(i);
        }
    }

    /// <summary>
    /// Always writes Miktar, in planning mode too. In control a single serial/lot entry follows the
    /// new quantity, while a line with several entries throws.
    /// </summary>
    public void MiktarDegistir(int index, double miktar)
    {
        if (index >= _satinAlmaIadeFisi.Satirlar.Count)
            throw new InvalidOperationException($"Satır bulunamadı. İndeks: {index}");

        SatinAlmaIadeFisSatiri satir = _satinAlmaIadeFisi.Satirlar[index];

        if (!satir.StokSatiriMi())
            throw new InvalidOperationException($"Satır türü 'Malzeme' veya 'Promosyon' olmalıdır. İndeks: {index}");

        satir.Miktar = miktar;

        if (_satinAlmaIadeFisi.Islem == SatinAlmaIadeFisiIslem.Kontrol)
        {
            if (satir.SeriLotlar.Count == 1)
            {
                satir.SeriLotlar[0].Miktar = miktar;
            }
            else if (satir.SeriLotlar.Count > 1)
            {
                throw new InvalidOperationException("Birden fazla malzeme takip bilgisi bulunan satır miktarı değişimi için Seri/Lot ekranını kullanınız.");
            }
        }

        StokSatiriHesapla(index);
    }

    /// <summary>
    /// The currency price is derived with the line's current rate: 350 at rate 35 gives 10, and
    /// rate 0 gives 0.
    /// </summary>
    public void BirimFiyatDegistir(int index, double birimFiyat)
    {
        if (index >= _satinAlmaIadeFisi.Satirlar.Count)
            throw new InvalidOperationException($"Satır bulunamadı. İndeks: {index}");

        SatinAlmaIadeFisSatiri satir = _satinAlmaIadeFisi.Satirlar[index];

        if (!satir.StokSatiriMi())
            throw new InvalidOperationException($"Satır türü 'Malzeme' veya 'Promosyon' olmalıdır. İndeks: {index}");

        satir.BirimFiyat = birimFiyat;
        satir.BirimFiyatDoviz = SatirDovizKuruDegeriAl(index) == 0 ? 0 : (birimFiyat / SatirDovizKuruDegeriAl(index));

        StokSatiriHesapla(index);
    }

    /// <summary>
    /// The reverse of BirimFiyatDegistir: 10 at rate 35 gives a local price of 350, and a rate of 0
    /// gives 0.
    /// </summary>
    public void BirimFiyatDovizDegistir(int index, double birimFiyatDoviz)
    {
        if (index >= _satinAlmaIadeFisi.Satirlar.Count)
            throw new InvalidOperationException($"Satır bulunamadı. İndeks: {index}");

        SatinAlmaIadeFisSatiri satir = _satinAlmaIadeFisi.Satirlar[index];

        if (!satir.StokSatiriMi())
            throw new InvalidOperationException($"Satır türü 'Malzeme' veya 'Promosyon' olmalıdır. İndeks: {index}");

        satir.BirimFiyat = birimFiyatDoviz * SatirDovizKuruDegeriAl(index);
        satir.BirimFiyatDoviz = birimFiyatDoviz;

        StokSatiriHesapla(index);
    }

    public void KdvOraniDegistir(int index, double kdvOrani)
    {
        if (index >= _satinAlmaIadeFisi.Satirlar.Count)
            throw new InvalidOperationException($"Satır bulunamadı. İndeks: {index}");

        SatinAlmaIadeFisSatiri satir = _satinAlmaIadeFisi.Satirlar[index];

        if (!satir.StokSatiriMi())
            throw new InvalidOperationException($"Satır türü 'Malzeme' veya 'Promosyon' olmalıdır. İndeks: {index}");

        satir.KdvOrani = kdvOrani;

        StokSatiriHesapla(index);
    }

    /// <summary>
    /// Recomputes one line. For a material line its own discount lines and the slip-level lines are
    /// first cascaded over its amount; then net, currency net and VAT follow, and slip-level lines
    /// and slip totals are refreshed.
    /// </summary>
    public void StokSatiriHesapla(int index)
    {
        if (index >= _satinAlmaIadeFisi.Satirlar.Count)
            throw new InvalidOperationException($"Satır bulunamadı. İndeks: {index}");

        SatinAlmaIadeFisSatiri satir = _satinAlmaIadeFisi.Satirlar[index];

        satir.Tutar = satir.BirimFiyat * satir.Miktar;
        // Tutar is left unrounded; the currency amount is rounded to 2 places.
        satir.TutarDoviz = Math.Round(satir.BirimFiyatDoviz * satir.Miktar, 2);
        satir.DagitilanIndirimTutari = 0;

        if (satir.Tur == SatinAlmaIadeFisSatiriTuru.Malzeme)
        {
            // Walks the lines after the material: promotions are skipped, each regular discount
            // line takes its Oran of what is left, and any other line ends the walk. Example:
            // Tutar 1000 with 10% and 5% discount lines gives 100 and 45, so 145 is distributed.
            for (int i = index + 1; i < _satinAlmaIadeFisi.Satirlar.Count; i++)
            {
                SatinAlmaIadeFisSatiri indirimSatir = _satinAlmaIadeFisi.Satirlar[i];

                if (indirimSatir.Tur == SatinAlmaIadeFisSatiriTuru.Promosyon)
                    continue;
                else if (indirimSatir.Tur == SatinAlmaIadeFisSatiriTuru.Indirim && !indirimSatir.FisAltSatiri)
                {
                    indirimSatir.Tutar = Math.Round((satir.Tutar - satir.DagitilanIndirimTutari) * indirimSatir.Oran / 100, 2);
                    satir.DagitilanIndirimTutari += indirimSatir.Tutar;
                }
                else
                    break;
            }

            // Each slip-level line then takes its Oran of the line's remainder, cascading on: with
            // 145 taken, a 2% slip line takes 17.10 of 855, for 162.10. Those lines' own Tutar is
            // set in AltIndirimSatirlariniHesapla.
            foreach (SatinAlmaIadeFisSatiri indirimSatir in _satinAlmaIadeFisi.Satirlar.Where(x => x.FisAltSatiri))
            {
                double dagitilan = Math.Round((satir.Tutar - satir.DagitilanIndirimTutari) * indirimSatir.Oran / 100, 2);
                satir.DagitilanIndirimTutari += dagitilan;
            }
        }

        // Continuing the example, NetTutar is 837.90, and VAT at 20% gives 167.58.
        satir.DagitilanMaliyetTutari = satir.DagitilanIndirimTutari;
        satir.NetTutar = satir.Tutar - satir.DagitilanMaliyetTutari;
        // The currency net comes from the local net and the line rate rather than from TutarDoviz,
        // so a rate of 0 gives 0 even when TutarDoviz is set.
        satir.NetTutarDoviz = SatirDovizKuruDegeriAl(index) == 0 ? 0 : (Math.Round(satir.NetTutar / SatirDovizKuruDegeriAl(index), 2));

        satir.KdvMatrahi = satir.NetTutar;
        satir.KdvMatrahiDoviz = satir.NetTutarDoviz;

        satir.KdvTutari = Math.Round(satir.KdvMatrahi * satir.KdvOrani / 100, 2);
        satir.KdvTutariDoviz = Math.Round(satir.KdvMatrahiDoviz * satir.KdvOrani / 100, 2);

        // Both run on every call, so recomputing many lines repeats this work once per line.
        AltIndirimSatirlariniHesapla();
        FisToplamlariniHesapla();
    }

    /// <summary>
    /// Slip-level lines cascade over a slip amount: the Tutar of all regular non-promotion lines,
    /// with discount lines subtracted. Example: materials 1000 and 500 and a 100 discount line give
    /// 1400; a 10% slip line takes 140 and a following 5% line takes 63 of the 1260 left.
    /// </summary>
    void AltIndirimSatirlariniHesapla()
    {
        double indirimEdilecekTutar = _satinAlmaIadeFisi.Satirlar.Where(x => !x.FisAltSatiri && x.Tur != SatinAlmaIadeFisSatiriTuru.Promosyon).Sum(x => (x.Tutar * (x.Tur == SatinAlmaIadeFisSatiriTuru.Indirim ? -1 : 1)));

        foreach (SatinAlmaIadeFisSatiri satir in _satinAlmaIadeFisi.Satirlar.Where(x => x.FisAltSatiri))
        {
            satir.Tutar = Math.Round(indirimEdilecekTutar * satir.Oran / 100, 2);
            indirimEdilecekTutar -= satir.Tutar;
        }
    }

    /// <summary>
    /// Gross totals cover StokSatiriMi lines; the discount total is distributed discounts plus
    /// promotion amounts, with slip-level line amounts kept apart in ToplamEkIndirim; VAT,
    /// ToplamTutar and NetTutar cover material lines only, and NetTutar adds VAT to the net.
    /// </summary>
    public void FisToplamlariniHesapla()
    {
        _satinAlmaIadeFisi.BrutTutar = _satinAlmaIadeFisi.Satirlar.Where(x => x.StokSatiriMi()).Sum(x => x.Tutar);
        _satinAlmaIadeFisi.BrutTutarDoviz = _satinAlmaIadeFisi.Satirlar.Where(x => x.StokSatiriMi()).Sum(x => x.TutarDoviz);
        _satinAlmaIadeFisi.ToplamIndirim = _satinAlmaIadeFisi.Satirlar.Sum(x => x.DagitilanIndirimTutari) + _satinAlmaIadeFisi.Satirlar.Where(x => x.Tur == SatinAlmaIadeFisSatiriTuru.Promosyon).Sum(x => x.Tutar);
        _satinAlmaIadeFisi.ToplamEkIndirim = _satinAlmaIadeFisi.Satirlar.Where(x => x.FisAltSatiri).Sum(x => x.Tutar);
        _satinAlmaIadeFisi.ToplamIndirimDoviz = 0;

        // Promotion lines add their TutarDoviz; other lines add their distributed discount divided
        // by their rate, adding nothing at rate 0, and the sum is rounded once at the end.
        for (int i = 0; i < _satinAlmaIadeFisi.Satirlar.Count; i++)
        {
            SatinAlmaIadeFisSatiri satir = _satinAlmaIadeFisi.Satirlar[i];
            double kur = SatirDovizKuruDegeriAl(i);

            if (satir.Tur == SatinAlmaIadeFisSatiriTuru.Promosyon)
                _satinAlmaIadeFisi.ToplamIndirimDoviz += satir.TutarDoviz;
            else
                _satinAlmaIadeFisi.ToplamIndirimDoviz += kur == 0 ? 0 : satir.DagitilanIndirimTutari / kur;
        }

        _satinAlmaIadeFisi.ToplamIndirimDoviz = Math.Round(_satinAlmaIadeFisi.ToplamIndirimDoviz, 2);
        _satinAlmaIadeFisi.ToplamKdv = _satinAlmaIadeFisi.Satirlar.Where(x => x.Tur == SatinAlmaIadeFisSatiriTuru.Malzeme).Sum(x => x.KdvTutari);
        _satinAlmaIadeFisi.ToplamKdvDoviz = _satinAlmaIadeFisi.Satirlar.Where(x => x.Tur == SatinAlmaIadeFisSatiriTuru.Malzeme).Sum(x => x.KdvTutariDoviz);

        _satinAlmaIadeFisi.ToplamTutar = _satinAlmaIadeFisi.Satirlar.Where(x => x.Tur == SatinAlmaIadeFisSatiriTuru.Malzeme).Sum(x => x.NetTutar);
        _satinAlmaIadeFisi.NetTutar = _satinAlmaIadeFisi.Satirlar.Where(x => x.Tur == SatinAlmaIadeFisSatiriTuru.Malzeme).Sum(x => x.NetTutar + x.KdvTutari);

        _satinAlmaIadeFisi.NetTutarDoviz = _satinAlmaIadeFisi.Satirlar.Where(x => x.Tur == SatinAlmaIadeFisSatiriTuru.Malzeme).Sum(x => x.NetTutarDoviz + x.KdvTutariDoviz);
    }

    /// <summary>
    /// Recomputes each stock line in list order, each call also refreshing slip totals, and
    /// refreshes the totals once more at the end.
    /// </summary>
    public void Hesapla()
    {
        for (int i = 0; i < _satinAlmaIadeFisi.Satirlar.Count; i++)
        {
            if (_satinAlmaIadeFisi.Satirlar[i].StokSatiriMi())
                StokSatiriHesapla(i);
        }

        FisToplamlariniHesapla();
    }

    /// <summary>
    /// Builds or refreshes one outgoing movement per serial/lot entry from the entry, its line and
    /// the slip header, reusing and overwriting existing movement objects. The main-unit quantity
    /// is Miktar / Carpan1 * Carpan2; for example 24 / 12 * 1 gives 2.
    /// </summary>
    public void MalzemeIzlemeHareketiBilgileriniDoldur()
    {
        foreach (SatinAlmaIadeFisSatiri satir in _satinAlmaIadeFisi.Satirlar)
        {
            foreach (SatinAlmaIadeFisSatiriSeriLot seriLot in satir.SeriLotlar)
            {
                seriLot.MalzemeIzlemeHareketi ??= new MalzemeIzlemeHareketi();

                seriLot.MalzemeIzlemeHareketi.ERPVeritabani = _satinAlmaIadeFisi.ERPVeritabani;
                seriLot.MalzemeIzlemeHareketi.FirmaNo = _satinAlmaIadeFisi.FirmaNo;
                seriLot.MalzemeIzlemeHareketi.DonemNo = _satinAlmaIadeFisi.DonemNo;
                seriLot.MalzemeIzlemeHareketi.Tur = MalzemeIzlemeHareketiTuru.Cikis;
                seriLot.MalzemeIzlemeHareketi.Tarih = _satinAlmaIadeFisi.FisTarihi;
                seriLot.MalzemeIzlemeHareketi.MalzemeId = seriLot.MalzemeId;
                seriLot.MalzemeIzlemeHareketi.VaryantId = satir.VaryantId;
                seriLot.MalzemeIzlemeHareketi.SeriLotId = seriLot.SeriLotId;
                seriLot.MalzemeIzlemeHareketi.SeriLotTuru = seriLot.SeriLotTuru;
                seriLot.MalzemeIzlemeHareketi.SeriLotKodu = seriLot.SeriLotKodu;
                seriLot.MalzemeIzlemeHareketi.ERPStokYeriId = seriLot.ERPStokYeriId;
                seriLot.MalzemeIzlemeHareketi.ERPStokYeriKodu = seriLot.ERPStokYeriKodu;
                seriLot.MalzemeIzlemeHareketi.SELNOTIAStokYeriId = seriLot.SELNOTIAStokYeriId;
                seriLot.MalzemeIzlemeHareketi.IzlemeNumarasi = seriLot.CikisIzlemeNumarasi;
                seriLot.MalzemeIzlemeHareketi.BirimId = seriLot.BirimId;
                seriLot.MalzemeIzlemeHareketi.Miktar = seriLot.Miktar;
                seriLot.MalzemeIzlemeHareketi.AnaBirimMiktari = (seriLot.Miktar / satir.Carpan1) * satir.Carpan2;
                seriLot.MalzemeIzlemeHareketi.Carpan1 = satir.Carpan1;
                seriLot.MalzemeIzlemeHareketi.Carpan2 = satir.Carpan2;
                seriLot.MalzemeIzlemeHareketi.AmbarNo = satir.AmbarNo;
                seriLot.MalzemeIzlemeHareketi.SonKullanmaTarihi = seriLot.SonKullanmaTarihi;
            }
        }
    }

    /// <summary>
    /// Returns the same slip object the manager edits, not a copy.
    /// </summary>
    public SatinAlmaIadeFisi Get()
    {
        return _satinAlmaIadeFisi;
    }
}
