/*
 * Checks a shipment plan slip, held with a user id, against the rules for three operations: saving
 * it, reverting its goods issue slips, and deleting it. Each public method returns a list of
 * user-facing messages, and an empty list means the operation may proceed. The save check runs
 * three private checks over every line of every subgroup. Each of these checks stops at its first
 * failure, so a save yields at most three messages. The revert and delete checks query related
 * slips through the shared unit of work.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Utils;

namespace SOLRETOR.SELNOTIA.Infrastructure.Validators;

public class SevkiyatPlaniFisiValidator
{
    private readonly SevkiyatPlaniFisi _sevkiyatPlaniFisi;
    private readonly SELNOTIAUnitOfWork _selnotia;
    private readonly int _kullaniciId;

    public SevkiyatPlaniFisiValidator(SELNOTIAUnitOfWork selnotia, SevkiyatPlaniFisi sevkiyatPlaniFisi, int kullaniciId)
    {
        _selnotia = selnotia;
        _sevkiyatPlaniFisi = sevkiyatPlaniFisi;
        _kullaniciId = kullaniciId;
    }

    /// <summary>
    /// All three checks run even when an earlier one fails, so the user sees the variant, quantity
    /// and line number problems together, in that order.
    /// </summary>
    public List<string> KayitIslemiHatalariniAl()
    {
        var hatalar = new List<string>();

        var varyantKontrolu = VaryantKontrolu();
        var planlamaMiktariLimitKontrolu = PlanlamaMiktariLimitKontrolu();
        var siraNoHataKontrolu = SiraNoHataKontrolu();

        if (varyantKontrolu.Hata)
            hatalar.Add(varyantKontrolu.HataMesaji);

        if (planlamaMiktariLimitKontrolu.Hata)
            hatalar.Add(planlamaMiktariLimitKontrolu.HataMesaji);

        if (siraNoHataKontrolu.Hata)
            hatalar.Add(siraNoHataKontrolu.HataMesaj);

        return hatalar;
    }

    public List<string> MalCikisFisiGeriAlmaHatalariniAl()
    {
        List<string> hatalar = new List<string>();

        // Each linked goods issue slip adds at most one message. If the slip is already processed
        // in the ERP, that message wins. Otherwise the slip fails when any preparation slip refers
        // to it.
        foreach (var malCikisFisi in _selnotia.MalCikisFisiDb.SevkiyatPlaniFisiIdIleBul(_sevkiyatPlaniFisi.Id))
        {
            if (malCikisFisi.ERPFisiIslendi)
            {
                hatalar.Add($"'{malCikisFisi.FisNo}' numaralı fiş işlendiği için geri alınamaz.");
            }
            else if(_selnotia.MalCikisHazirlikFisiDb.MalCikisFisiIdIleBul(malCikisFisi.Id).Any())
            {
                hatalar.Add($"'{malCikisFisi.FisNo}' numaralı fiş hazırlık/yükleme aşamasında olduğu için geri alınamaz.");
            }
        }

        return hatalar;
    }

    /// <summary>
    /// The three conditions are independent, so one slip can collect all three messages.
    /// </summary>
    public List<string> FisSilmeIslemiHatalariniAl()
    {
        List<string> hatalar = new List<string>();

        if (_sevkiyatPlaniFisi.MalCikisFisleriOlusturuldu)
            hatalar.Add("Mal Çıkış Fişi oluşturulmuş fiş silinemez.");

        if (_sevkiyatPlaniFisi.Durum == SevkiyatPlaniFisiDurumu.Planlandi)
            hatalar.Add("Planlandı durumunda olan fiş silinemez.");

        if (_selnotia.DepoTransferFisiDb.SevkiyatPlaniFisiIdIleBul(_sevkiyatPlaniFisi.Id).Any())
            hatalar.Add("Depo transfer fişleri oluşturulmuş fiş silinemez. Önce depo transfer fişleri geri alınmalıdır.");

        return hatalar;
    }

    /// <summary>
    /// A line's variant id and variant code must both be present or both be absent, and an id of 0
    /// counts as invalid. Example: a line with VaryantId null and VaryantKodu "A1" fails with the
    /// third message. The scan stops at the first failing line, in subgroup order and then line
    /// order.
    /// </summary>
    private (bool Hata, string HataMesaji) VaryantKontrolu()
    {
        for (int altGrupIndex = 0; altGrupIndex < _sevkiyatPlaniFisi.AltGruplar.Count; altGrupIndex++)
        {
            SevkiyatPlaniFisiAltGrup altGrup = _sevkiyatPlaniFisi.AltGruplar[altGrupIndex];

            for (int satirIndex = 0; satirIndex < altGrup.Satirlar.Count; satirIndex++)
            {
                SevkiyatPlaniFisSatiri satir = altGrup.Satirlar[satirIndex];

                if (satir.VaryantId != null)
                {
                    if (satir.VaryantId == 0)//varyant referansı 0 olmamalı
                        return (true, $"'{satir.Kod}' kodlu malzeme için varyant referansı 0 olmamalıdır");

                    if (string.IsNullOrWhiteSpace(satir.VaryantKodu))
                        return (true, $"'{satir.Kod}' kodlu malzeme için varyant kodu bulunmuyor");
                }
                else if (!string.IsNullOrWhiteSpace(satir.VaryantKodu))
                    return (true, $"'{satir.Kod}' kodlu malzeme için varyant referansı bulunmuyor ama varyant kodu mevcut");
            }
        }

        return (false, string.Empty);
    }

    /// <summary>
    /// User parameters are read once for all lines. The first flag rejects a planned quantity below
    /// the order quantity, and the second rejects one above it. Example: order 10, planned 8, first
    /// flag set gives the "altındadır" message.
    /// </summary>
    private (bool Hata, string HataMesaji) PlanlamaMiktariLimitKontrolu()
    {
        KullaniciParametreleri kullaniciParametre = _selnotia.KullaniciParametreleriniAl(_kullaniciId);

        for (int altGrupIndex = 0; altGrupIndex < _sevkiyatPlaniFisi.AltGruplar.Count; altGrupIndex++)
        {
            SevkiyatPlaniFisiAltGrup altGrup = _sevkiyatPlaniFisi.AltGruplar[altGrupIndex];

            for (int satirIndex = 0; satirIndex < altGrup.Satirlar.Count; satirIndex++)
            {
                SevkiyatPlaniFisSatiri satir = altGrup.Satirlar[satirIndex];

                // The skip tests Miktar, not the planned or ordered quantity, so a line whose
                // Miktar is 0 is never compared.
                if (satir.Miktar == 0)
                    continue;

                if (kullaniciParametre.SevkiyatPlaniFisiSiparisMiktarindanFazlaPlanlamaMiktariGirisineIzinVerme
                    && satir.PlanlamaMiktari < satir.SiparisMiktari)
                    return (true, $"'{satir.Kod}' kodlu malzeme için planlama miktarı sipariş miktarının altındadır.");

                if (kullaniciParametre.SevkiyatPlaniFisiSiparisMiktarindanAzPlanlamaMiktariGirisineIzinVerme
                && satir.PlanlamaMiktari > satir.SiparisMiktari)
                    return (true, $"'{satir.Kod}' kodlu malzeme için planlama miktarı sipariş miktarının üstündedir.");
            }
        }

        return (false, string.Empty);
    }

    /// <summary>
    /// Line numbers are checked within each subgroup on its own through SiraNoKontrolu, using each
    /// line's SiraNo. The first subgroup that fails stops the check, and its description is
    /// reported together with the plan code.
    /// </summary>
    private (bool Hata, string HataMesaj) SiraNoHataKontrolu()
    {
        for (int altGrupIndex = 0; altGrupIndex < _sevkiyatPlaniFisi.AltGruplar.Count; altGrupIndex++)
        {
            SevkiyatPlaniFisiAltGrup altGrup = _sevkiyatPlaniFisi.AltGruplar[altGrupIndex];

            var sonuc = SiraNoKontrolu.SiraNoKontrolEt(altGrup.Satirlar, x => x.SiraNo);

            if (sonuc.hataVar)
                return (true, $"{_sevkiyatPlaniFisi.SevkiyatPlaniKodu} numaralı sevkiyat planı fişinde satır numarası hatası bulunmaktadır: {sonuc.hataAciklama}");
        }

        return (false, string.Empty);
    }
}
