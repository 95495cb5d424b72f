using SOLRETOR.SELNOTIA.ApplicationCore.Extensions;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Views;
using SOLRETOR.SELNOTIA.Infrastructure.Data;
using Microsoft.EntityFrameworkCore;

namespace SOLRETOR.SELNOTIA.Infrastructure.Managers
{
    /// <summary>
    /// Toplama / malzeme ekleme / malzeme çıkarma için request objesi
    /// </summary>
    public class MalCikisFisiManagerMalzemeEkleBilgiler : MalCikisFisiManagerMalzemeCikarBilgiler
    {
        /// <summary>
        /// Yeni satır oluşturulsun mu
        /// </summary>
        public bool YeniSatirOlustur { get; set; }
        /// <summary>
        /// SELNOTIA stok yeri otomatik seçilsin mi
        /// </summary>
        public bool SELNOTIAStokYeriOtomatikSec { get; set; }

        /// <summary>
        /// Açık koli/palet kullanılsın mı
        /// </summary>
        public bool AcikKoliPaletiKullan { get; set; } = true; // varsayılan olarak açık koli/palet kullanılacak.
    }

    /// <summary>
    /// Toplama / malzeme ekleme / malzeme çıkarma için request objesi
    /// </summary>
    public class MalCikisFisiManagerMalzemeCikarBilgiler : IBarkodMalzemeBilgileri
    {
        /// <summary>
        /// Satır türü
        /// </summary>
        public MalCikisFisSatiriTuru? SatirTuru { get; set; }

        /// <summary>
        /// Stok kartı varyant id'si
        /// </summary>
        public int? VaryantId { get; set; }

        /// <summary>
        /// Birim id'si
        /// </summary>
        public int? BirimId { get; set; }

        /// <summary>
        /// Hareket özel kodu
        /// </summary>
        public string HareketOzelKodu { get; set; }

        /// <summary>
        /// Hareket özel kodu 2
        /// </summary>
        public string HareketOzelKodu2 { get; set; }

        /// <summary>
        /// Çıkış izleme numarası
        /// </summary>
        public string CikisIzlemeNumarasi { get; set; }

        /// <summary>
        /// Compared only when non-blank; it is matched against the order number of the order whose
        /// ERP id equals the line's order ERP id.
        /// </summary>
        public string SiparisNo { get; set; }

        /// <summary>
        /// Palet ID
        /// </summary>
        public int? PaletId { get; set; }

        /// <summary>
        /// Koli ID
        /// </summary>
        public int? KoliId { get; set; }

        /// <summary>
        /// Son kullanma tarihi
        /// </summary>
        public DateTime? SonKullanmaTarihi { get; set; }

        /// <summary>
        /// Seri lot ID'si
        /// </summary>
        public int? SeriLotId { get; set; }

        /// <summary>
        /// ERP Stok Yeri
        /// </summary>
        public int? ERPStokYeriId { get; set; }

        /// <summary>
        /// SELNOTIA Stok Yeri
        /// </summary>
        public int? SELNOTIAStokYeriId { get; set; }

        /// <summary>
        /// Malzeme izleme numarası
        /// </summary>
        public string MalzemeIzlemeNumarasi { get; set; }

        /// <summary>
        /// Yapıcı metot
        /// </summary>
        public MalCikisFisiManagerMalzemeCikarBilgiler()
        {
            // Text criteria start empty rather than null so an unset value never matches a line
            // that carries a value.
            HareketOzelKodu = string.Empty;
            HareketOzelKodu2 = string.Empty;
            CikisIzlemeNumarasi = string.Empty;
            SiparisNo = string.Empty;
            MalzemeIzlemeNumarasi = string.Empty;
        }

        /// <summary>
        /// Satır bilgileri eşleşiyor mu
        /// </summary>
        /// <param name="satir"></param>
        /// <returns></returns>
        public bool SatirBilgileriEslesiyorMu(MalCikisFisSatiri satir, MalCikisFisi fis)
        {
            // Variant ids compare with null and 0 treated alike, so a request without a variant
            // matches only lines whose variant is null or 0. For text fields a blank value on the
            // line acts as a wildcard; a filled value must equal the request exactly, including
            // case.
            return
                (!SatirTuru.HasValue || satir.Tur == SatirTuru.Value) && // Satır türü null ise tüm satırlarda ara, değilse belirtilen satır türünde ara
                (satir.VaryantId.GetValueOrDefault() == VaryantId.GetValueOrDefault()) && // Satırdaki stok kartı varyant Id'si ile gönderilen stok kartı varyant Id'si eşleşmeli
                (string.IsNullOrWhiteSpace(satir.HareketOzelKodu) || satir.HareketOzelKodu == HareketOzelKodu) && // Satırda hareket özel kodu dolu ise hareket özel kodu eşleşmeli, değilse fark etmez
                (string.IsNullOrWhiteSpace(satir.HareketOzelKodu2) || satir.HareketOzelKodu2 == HareketOzelKodu2) && // Satırda hareket özel kodu 2 dolu ise hareket özel kodu 2 eşleşmeli, değilse fark etmez
                (string.IsNullOrWhiteSpace(satir.CikisIzlemeNumarasi) || satir.CikisIzlemeNumarasi == CikisIzlemeNumarasi) && // Satırda çıkış izleme numarası dolu ise çıkış izleme numarası eşleşmeli, değilse fark etmez
                SiparisNoEslesiyorMu(satir, fis);
        }

        /// <summary>
        /// Malzeme izleme bilgileri var mı
        /// </summary>
        /// <returns></returns>
        public bool MalzemeIzlemeBilgileriVarMi()
        {
            // Zero counts as unset for ids, so only positive ids or a non-empty tracking number
            // make the request carry tracking details.
            return
                (SeriLotId > 0) || // Seri lot dolu ise
                (!string.IsNullOrEmpty(MalzemeIzlemeNumarasi)) || // Malzeme izleme numarası dolu ise
                (ERPStokYeriId > 0) || // ERP stok yeri dolu ise
                (SELNOTIAStokYeriId > 0); // SELNOTIA stok yeri dolu ise
        }

        /// <summary>
        /// Gönderilen seri lot satırı, malzeme izleme bilgileriyle eşleşiyor mu
        /// </summary>
        /// <param name="seriLotSatiri"></param>
        /// <returns></returns>
        public bool MalzemeIzlemeBilgileriEslesiyorMu(MalCikisFisSatiriSeriLot seriLotSatiri)
        {
            // Each criterion left null or 0 (or empty for the tracking number) is skipped. Note
            // that the request's tracking number is compared with the entry's exit tracking
            // number, not a material field.
            return
                ((!SeriLotId.HasValue || SeriLotId == 0) || seriLotSatiri.SeriLotId == SeriLotId) && // Seri lot id'si belirtilmemiş veya 0 ise atla, belirtilmiş ise SeriLotId'ler eşleşmeli
                (string.IsNullOrEmpty(MalzemeIzlemeNumarasi) || seriLotSatiri.CikisIzlemeNumarasi == MalzemeIzlemeNumarasi) && // Eğer malzeme izleme numarası belirtilmemiş ise atla
                (ERPStokYeriId == null || ERPStokYeriId == 0 || seriLotSatiri.ERPStokYeriId == ERPStokYeriId) && // Eğer ERP stok yeri belirtilmemiş veya 0 ise atla
                (SELNOTIAStokYeriId == null || SELNOTIAStokYeriId == 0 || seriLotSatiri.SELNOTIAStokYeriId == SELNOTIAStokYeriId); // Eğer SELNOTIA stok yeri belirtilmemiş veya 0 ise atla
        }

        /// <summary>
        /// Gönderilen seri lot satırlarından biri, malzeme izleme bilgileriyle eşleşiyor mu
        /// </summary>
        /// <param name="seriLotlar"></param>
        /// <returns></returns>
        public bool MalzemeIzlemeBilgileriEslesiyorMu(List<MalCikisFisSatiriSeriLot> seriLotlar)
        {
            // Eğer malzeme izleme bilgileri yoksa, eşleşiyor kabul edilir.
            if (!MalzemeIzlemeBilgileriVarMi())
            {
                // With no tracking details any list passes, including an empty one; with details
                // an empty list never matches.
                return true;
            }

            // Eğer malzeme izleme bilgileri varsa, eşleşen seri lot satırını bulmaya çalışalım.
            return (seriLotlar.Any(seriLotSatiri => MalzemeIzlemeBilgileriEslesiyorMu(seriLotSatiri)));
        }

        /// <summary>
        /// Sipariş no eşleşiyor mu
        /// </summary>
        /// <param name="satir"></param>
        /// <returns></returns>
        public bool SiparisNoEslesiyorMu(MalCikisFisSatiri satir, MalCikisFisi fis)
        {
            // A blank order number disables the check.
            if (string.IsNullOrWhiteSpace(SiparisNo))
            {
                return true;
            }
            // When no order on the slip has the line's order ERP id, the order number becomes
            // empty, which never equals a non-blank request value, so the line is rejected.
            var siparis = fis.Siparisler.FirstOrDefault(x => x.SiparisERPId == satir.SiparisERPId);
            var siparisNo = siparis?.SiparisNo ?? string.Empty;
            return siparisNo == SiparisNo;
        }

    }
}
