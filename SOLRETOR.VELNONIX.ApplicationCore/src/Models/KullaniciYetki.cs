/*
 * Lists user permissions as plain int members with no explicit values, so each number comes from
 * position: ReceteEkle is 0, ReceteDegistir 1, and so on down to TalepFisiDurumDegistir at 62.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum KullaniciYetki
    {
        ReceteEkle,
        ReceteDegistir,
        ReceteSil,
        RecetedenUretimOlustur,
        RecetedenYazdir,
        UretimEkle,
        UretimDegistir,
        UretimSil,
        UretimBaslat,
        UretimTamamla,
        UretimGeriAl,
        UretimIptalEt,
        UretimYazdir,
        Gruplama,
        MasrafEkle,
        MasrafDegistir,
        MasrafSil,
        MaliyetleriGorebilir,
        LogKayitlariniGorebilir,
        Ayarlar,
        RaporTasarimi,
        KullaniciHesaplari,
        ProgramKayit,
        SahaEkrani,
        Devir,
        TeklifEkle,
        TeklifDegistir,
        TeklifSil,
        TeklifERPFisIsle,
        WebHooks,

        /// <summary>
        /// Numbering runs on past the blank lines, so MobilCikisKontrolFormuOnay is 30, right after
        /// WebHooks at 29.
        /// </summary>
        MobilCikisKontrolFormuOnay,

        SahaEkraniDokumanYukle,

        SahaEkraniPaketlemeDuzenle,

        RMESNGKullanimi,

        SevkFisiOlustur,
        SevkFisiERPIsle,

        RotaOperasyonIstasyonDuzenle,

        ReceteRaporlari,
        UretimRaporlari,

        SarfSatirlariniGorebilir,

        MRP,

        LotGirisi,

        KontrolFormTanimlari,

        MRPSatinAlmaSiparisiOlustur,
        MRPTalepFisiOlustur,

        KaliteKontrolEkle,
        KaliteKontrolSil,
        KaliteKontrolDegistir,
        KaliteKontrolYazdir,

        TartiManuelKullanim,

        SahaEkraniSarfMiktarDegistir,

        SahaEkraniFireMiktarOranDegistir,

        SevkUretimMiktarBilgisiGoruntule,
        SevkUretimKayitSil,
        SevkUretimSarfEkle,
        SevkUretimSarfCikisIzle,
        SevkUretimFireCikisIzle,
        SevkUretimTukeimCikisIzle,
        /// <summary>
        /// Inserting or reordering any member above shifts every later number, so a permission kept
        /// as a number would then name a different permission; add new members at the end.
        /// </summary>
        TalepFisiEkle,
        TalepFisiDegistir,
        TalepFisiSil,
        TalepFisiKaydet,
        TalepFisiDurumDegistir,
    }
}
