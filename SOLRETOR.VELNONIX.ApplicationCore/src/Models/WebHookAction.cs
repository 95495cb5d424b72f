using System.ComponentModel;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    /// <summary>
    /// Numbers are grouped by hundreds per subject: 1xx production, 2xx recipe, 3xx offer, 4xx
    /// order, 5xx SOLRETOR order. Keep new values in their group and never change existing numbers,
    /// since stored settings may refer to them.
    /// </summary>
    public enum WebHookAction
    {
        /// <summary>
        /// 0 - Bu değer sadece test amaçlıdır. Sadece bunu yapılandırıp dönen cevabı kontrol edebilirsiniz.
        /// </summary>
        [Description("Test.")]
        Test = 0,



        /// <summary>
        /// 101 - Yeni bir üretim eklendiği zaman
        /// </summary>
        [Description("Üretim eklendi.")]
        UretimEkle = 101,
        /// <summary>
        /// 102 - Bir üretim düzenlendiği zaman
        /// </summary>
        [Description("Üretim düzenlendi.")]
        UretimDuzenle = 102,
        /// <summary>
        /// 103 - Bir üretim silindiği zaman
        /// </summary>
        [Description("Üretim silindi.")]
        UretimSil = 103,

        /// <summary>
        /// 120 - Bir operasyon Hareketi iptal edildiği zaman
        /// </summary>
        [Description("Operasyon iptal edildi.")]
        UretimOperasyonHareketIptalEdildi = 120,
        /// <summary>
        /// 121 - Bir operasyon hareketi başlatıldığı zaman
        /// </summary>
        [Description("Operasyon başlatıldı.")]
        UretimOperasyonHareketBaslatildi = 121,
        /// <summary>
        /// 122 - Bir operasyon hareketi tamamlandığı zaman
        /// </summary>
        [Description("Operasyon tamamlandı.")]
        UretimOperasyonHareketTamamlandi = 122,
        /// <summary>
        /// 123 - Bir operasyon hareketi durdurulduğu zaman
        /// </summary>
        [Description("Operasyon durduruldu.")]
        UretimOperasyonHareketDurduruldu = 123,
        /// <summary>
        /// 124 - Bir operasyon hareketi parka alındığı zaman
        /// Yani önceki istasyondan alınıp üretilmeden bekleme istasyonu geçildiğinde
        /// </summary>
        [Description("Operasyon parka alındı.")]
        UretimOperasyonHareketParkaAlindi = 124,



        /// <summary>
        /// 201 - Yeni bir reçete eklendiği zaman
        /// </summary>
        [Description("Reçete eklendi.")]
        ReceteEkle = 201,
        /// <summary>
        /// 202 - Bir reçete düzenlendiği zaman
        /// </summary>
        [Description("Reçete düzenlendi.")]
        ReceteDuzenle = 202,
        /// <summary>
        /// 203 - Bir reçete silindiği zaman
        /// </summary>
        [Description("Reçete silindi.")]
        ReceteSil = 203,



        /// <summary>
        /// 301 - Yeni bir teklif eklendiği zaman
        /// </summary>
        [Description("Teklif eklendi.")]
        TeklifEkle = 301,
        /// <summary>
        /// 302 - Bir teklif düzenlendiği zaman
        /// </summary>
        [Description("Teklif düzenlendi.")]
        TeklifDuzenle = 302,
        /// <summary>
        /// 303 - Bir teklif silindiği zaman
        /// </summary>
        [Description("Teklif silindi.")]
        TeklifSil = 303,



        /// <summary>
        /// 401 - Yeni bir sipariş eklendiği zaman
        /// </summary>
        [Description("Sipariş eklendi.")]
        SiparisEkle = 401,
        /// <summary>
        /// 402 - Bir sipariş düzenlendiği zaman
        /// </summary>
        [Description("Sipariş düzenlendi.")]
        SiparisDuzenle = 402,
        /// <summary>
        /// 403 - Bir sipariş silindiği zaman
        /// </summary>
        [Description("Sipariş silindi.")]
        SiparisSil = 403,



        /// <summary>
        /// 501 - Yeni bir SOLRETOR sipariş eklendiği zaman
        /// </summary>
        [Description("SOLRETOR Sipariş eklendi.")]
        SOLRETORSiparisEkle = 501,
        /// <summary>
        /// 502 - Bir SOLRETOR sipariş düzenlendiği zaman
        /// </summary>
        [Description("SOLRETOR Sipariş düzenlendi.")]
        SOLRETORSiparisDuzenle = 502,
        /// <summary>
        /// 503 - Bir SOLRETOR sipariş silindiği zaman
        /// </summary>
        [Description("SOLRETOR Sipariş silindi.")]
        SOLRETORSiparisSil = 503
    }
}
