/*
 * Action codes, declared without a base type, so the values are int. The 108 members run 0–107
 * with no gaps and are grouped by entity. Most groups are an added, changed, deleted triple in
 * that order, so a group's first code plus 0, 1 or 2 gives its action: RotaEklendi is 44, so
 * RotaSilindi is 46. C# accepts duplicate values without warning, so a new action should take 108
 * or above.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum VELNONIXIslemTuru
    {
        // Recete
        ReceteEklendi = 0,
        ReceteDegistirildi = 1,
        ReceteSilindi = 2,

        // Teklif
        TeklifEklendi = 3,
        TeklifDegistirildi = 4,
        TeklifSilindi = 5,

        // Maliyet
        MaliyetFisiEklendi = 6,
        MaliyetFisiDegistirildi = 7,
        MaliyetFisiSilindi = 8,
        MaliyetDagitimFisiEklendi = 9,
        MaliyetDagitimFisiDegistirildi = 10,
        MaliyetDagitimFisiSilindi = 11,
        /// <summary>
        /// 12 and 13 record a cost distribution being run and undone, outside the add/change/delete
        /// pattern of 6–11.
        /// </summary>
        MaliyetDagitimiYapildi = 12,
        MaliyetDagitimiGeriAlindi = 13,

        // Uretim
        UretimEklendi = 14,
        UretimDegistirildi = 15,
        UretimSilindi = 16,
        /// <summary>
        /// Production goes beyond the triple: 17–23 cover cancel, start, complete and stop, plus
        /// posting, undoing and updating ERP slips.
        /// </summary>
        UretimIptalEdildi = 17,
        UretimBaslatildi = 18,
        UretimTamamlandi = 19,
        UretimDurduruldu = 20,
        UretimERPFisiIslendi = 21,
        UretimERPFisiGeriAlindi = 22,
        UretimERPFisleriGuncellendi = 23,

        // IsEmri
        IsEmriIptalEdildi = 24,
        /// <summary>
        /// Work orders have no add/change/delete codes here; 24–29 cover only state changes.
        /// </summary>
        IsEmriBaslatildi = 25,
        IsEmriTamamlandi = 26,
        IsEmriDurduruldu = 27,
        IsEmriParkaAlindi = 28,
        IsEmriIstasyonuKapatildi = 29,

        // Sevk
        IsEmriSevkEklendi = 30,
        /// <summary>
        /// Shipment codes 30–35 pair each add with a delete, and each ERP posting with its undo,
        /// instead of forming triples.
        /// </summary>
        IsEmriSevkSilindi = 31,
        SevkFisiEklendi = 32,
        SevkFisiSilindi = 33,
        SevkERPFisiIslendi = 34,
        SevkERPFisiGeriAlindi = 35,

        // IsEmriMakine
        IsEmriMakineDurduruldu = 36,
        /// <summary>
        /// A work order's machine has only stop and start, as 36 then 37.
        /// </summary>
        IsEmriMakineBaslatildi = 37,

        // Kullanici
        KullaniciEklendi = 38,
        KullaniciDegistirildi = 39,
        KullaniciSilindi = 40,

        // Masraf
        MasrafEklendi = 41,
        MasrafDegistirildi = 42,
        MasrafSilindi = 43,

        // Rota
        RotaEklendi = 44,
        RotaDegistirildi = 45,
        RotaSilindi = 46,

        // Operasyon
        OperasyonEklendi = 47,
        OperasyonDegistirildi = 48,
        OperasyonSilindi = 49,

        // Istasyon
        IstasyonEklendi = 50,
        IstasyonDegistirildi = 51,
        IstasyonSilindi = 52,

        // Rota Plani
        RotaPlaniDegistirildi = 53,

        // Webhook
        WebhookEklendi = 54,
        /// <summary>
        /// The route plan has the single code 53, so the triples from here on start at 54, 57, 60
        /// and so on, up to 99.
        /// </summary>
        WebhookDegistirildi = 55,
        WebhookSilindi = 56,

        // Operator
        OperatorEklendi = 57,
        OperatorDegistirildi = 58,
        OperatorSilindi = 59,

        // Bolum
        BolumEklendi = 60,
        BolumDegistirildi = 61,
        BolumSilindi = 62,

        // Tarif
        TarifEklendi = 63,
        TarifDegistirildi = 64,
        TarifSilindi = 65,

        // HareketOzelKod
        HareketOzelKodEklendi = 66,
        HareketOzelKodDegistirildi = 67,
        HareketOzelKodSilindi = 68,

        // Statu
        StatuEklendi = 69,
        StatuDegistirildi = 70,
        StatuSilindi = 71,

        // OzelKod
        OzelKodEklendi = 72,
        OzelKodDegistirildi = 73,
        OzelKodSilindi = 74,

        // YetkiOzelKod
        YetkiOzelKodEklendi = 75,
        YetkiOzelKodDegistirildi = 76,
        YetkiOzelKodSilindi = 77,

        // TartiMamulTanm
        TartiMamulTanimEklendi = 78,
        TartiMamulTanimDegistirildi = 79,
        TartiMamulTanimSilindi = 80,

        // TartiOzellik
        TartiOzellikEklendi = 81,
        TartiOzellikDegistirildi = 82,
        TartiOzellikSilindi = 83,

        // Tarti
        TartiEklendi = 84,
        TartiDegistirildi = 85,
        TartiSilindi = 86,

        // Ozellik
        OzellikEklendi = 87,
        OzellikDegistirildi = 88,
        OzellikSilindi = 89,

        // KaliteKontrolTanim
        KaliteKontrolTanimEklendi = 90,
        KaliteKontrolTanimDegistirildi = 91,
        KaliteKontrolTanimSilindi = 92,

        // Paket
        PaketEklendi = 93,
        PaketDegistirildi = 94,
        PaketSilindi = 95,

        // TeklifDurumu
        TeklifDurumuEklendi = 96,
        TeklifDurumuDegistirildi = 97,
        TeklifDurumuSilindi = 98,

        // HariciVeriTanim
        HariciVeriTanimEklendi = 99,
        HariciVeriTanimDegistirildi = 100,
        HariciVeriTanimSilindi = 101,

        // Uretim Plani
        UretimPlanlandi = 102,
        /// <summary>
        /// 102 and 103 are a plan/undo pair for production, not a triple.
        /// </summary>
        UretimPlaniGeriAlindi = 103,
        
        // Is Emri
        IsEmriPlanlamaDurumuDegistirildi = 104,
        /// <summary>
        /// IsEmriPlanlamaDurumuDegistirildi (104) comes just before the work-order plan/undo pair,
        /// 105 and 106.
        /// </summary>
        IsEmriPlanlandi = 105,
        IsEmriPlaniGeriAlindi = 106,

        // Revizyon Takip Ayarları
        RevizyonTakipAyariDegistirildi = 107
    }
}
