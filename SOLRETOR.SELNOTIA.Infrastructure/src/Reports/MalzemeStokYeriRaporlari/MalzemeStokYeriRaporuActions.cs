using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.MalzemeStokYeriRaporlari
{
    /// <summary>
    /// Malzeme stok yeri raporu için kullanılacak barkod bilgisini taşır.
    /// </summary>
    public class MalzemeStokYeriRaporuBarkodRM
    {
        /// <summary>
        /// Barkod.
        /// </summary>
        public required string Barkod { get; set; }

        /// <summary>
        /// Barkod tipi.
        /// </summary>
        public Logo.Models.UNITBARCODE_TYP BarkodTipi { get; set; }

        /// <summary>
        /// Birim kimliği.
        /// </summary>
        public int BirimId { get; set; }

        /// <summary>
        /// Birim adı.
        /// </summary>
        public required string Birim { get; set; }
    }

    /// <summary>
    /// Malzeme stok yeri raporu için satırları ve ad haritalarını taşır.
    /// </summary>
    public class MalzemeStokYeriRaporuHareketSonuc
    {
        /// <summary>
        /// Firma numarası.
        /// </summary>
        public short FirmaNo { get; set; }

        /// <summary>
        /// Dönem numarası.
        /// </summary>
        public short DonemNo { get; set; }

        /// <summary>
        /// ERP veritabanı adı.
        /// </summary>
        public string ERPVeritabani { get; set; } = string.Empty;

        /// <summary>
        /// Stok yeri hareketlerinden raporlanacak grup satırları.
        /// </summary>
        public List<MalzemeStokYeriRaporuMalzemeSatiri> Satirlar { get; set; } = [];

        /// <summary>
        /// Malzeme kimliği üzerinden malzeme kodu ve açıklaması haritası.
        /// </summary>
        public Dictionary<int, (string Kod, string Aciklama)> Malzemeler { get; set; } = [];

        /// <summary>
        /// Birim kimliği üzerinden birim adı haritası.
        /// </summary>
        public Dictionary<int, string> Birimler { get; set; } = [];

        /// <summary>
        /// Ambar numarası üzerinden ambar adı haritası.
        /// </summary>
        public Dictionary<short, string> Ambarlar { get; set; } = [];
    }

    /// <summary>
    /// Malzeme stok yeri raporu için birim-ambar satırını taşır.
    /// </summary>
    public class MalzemeStokYeriRaporuMalzemeSatiri
    {
        /// <summary>
        /// Malzeme kimliği.
        /// </summary>
        public int MalzemeId { get; set; }

        /// <summary>
        /// Malzeme kodu.
        /// </summary>
        public string MalzemeKodu { get; set; } = string.Empty;

        /// <summary>
        /// Malzeme açıklaması.
        /// </summary>
        public string MalzemeAciklamasi { get; set; } = string.Empty;

        /// <summary>
        /// Fişte kullanılan birim kimliği.
        /// </summary>
        public int BirimId { get; set; }

        /// <summary>
        /// Fişte kullanılan birim adı.
        /// </summary>
        public string Birim { get; set; } = string.Empty;

        /// <summary>
        /// Ambar numarası.
        /// </summary>
        public short AmbarNo { get; set; }

        /// <summary>
        /// Ambar adı.
        /// </summary>
        public string AmbarAdi { get; set; } = string.Empty;

        /// <summary>
        /// Fişteki toplam miktar.
        /// </summary>
        public double Miktar { get; set; }
    }

    /// <summary>
    /// Malzeme stok yeri raporu için fiş türü.
    /// </summary>
    public enum MalzemeStokYeriRaporuFisTuru
    {
        /// <summary>
        /// Members come in pairs: the plain name means the parameters carry the fiş object itself,
        /// and the Referansi name means they carry only its id. Numeric values follow declaration
        /// order, so inserting a member in the middle shifts every later value for callers that
        /// store or send the number.
        /// </summary>
        DepoTransferFisi,
        DepoTransferFisReferansi,
        MalKabulFisi,
        MalKabulFisReferansi,
        SevkiyatPlaniFisi,
        SevkiyatPlaniFisReferansi,
        MalCikisFisi,
        MalCikisFisReferansi,
        MalCikisHazirlikFisi,
        MalCikisHazirlikFisReferansi,
        MalCikisYuklemeFisi,
        MalCikisYuklemeFisReferansi,
        SatisIadeFisi,
        SatisIadeFisReferansi,
        SatinAlmaIadeFisi,
        SatinAlmaIadeFisReferansi
    }

    /// <summary>
    /// Malzeme stok yeri raporu fiş parametreleri.
    /// </summary>
    public class MalzemeStokYeriRaporuFisParametreler
    {
        /// <summary>
        /// Fiş türü.
        /// </summary>
        public MalzemeStokYeriRaporuFisTuru Tur { get; set; }

        /// <summary>
        /// Depo transfer fişi.
        /// </summary>
        public DepoTransferFisi DepoTransferFisi { get; set; }

        /// <summary>
        /// Depo transfer fişi referansı.
        /// </summary>
        public int? DepoTransferFisReferansiId { get; set; }

        /// <summary>
        /// Mal kabul fişi.
        /// </summary>
        public MalKabulFisi MalKabulFisi { get; set; }

        /// <summary>
        /// Mal kabul fişi referansı.
        /// </summary>
        public int? MalKabulFisReferansiId { get; set; }

        /// <summary>
        /// Sevkiyat planı fişi.
        /// </summary>
        public SevkiyatPlaniFisi SevkiyatPlaniFisi { get; set; }

        /// <summary>
        /// Sevkiyat planı fişi referansı.
        /// </summary>
        public int? SevkiyatPlaniFisReferansiId { get; set; }

        /// <summary>
        /// Mal çıkış fişi.
        /// </summary>
        public MalCikisFisi MalCikisFisi { get; set; }

        /// <summary>
        /// Mal çıkış fişi referansı.
        /// </summary>
        public int? MalCikisFisReferansiId { get; set; }

        /// <summary>
        /// Mal çıkış hazırlık fişi.
        /// </summary>
        public MalCikisHazirlikFisi MalCikisHazirlikFisi { get; set; }

        /// <summary>
        /// Mal çıkış hazırlık fişi referansı.
        /// </summary>
        public int? MalCikisHazirlikFisReferansiId { get; set; }

        /// <summary>
        /// Mal çıkış yükleme fişi.
        /// </summary>
        public MalCikisYuklemeFisi MalCikisYuklemeFisi { get; set; }

        /// <summary>
        /// Mal çıkış yükleme fişi referansı.
        /// </summary>
        public int? MalCikisYuklemeFisReferansiId { get; set; }

        /// <summary>
        /// Satış iade fişi.
        /// </summary>
        public SatisIadeFisi SatisIadeFisi { get; set; }

        /// <summary>
        /// Satış iade fişi referansı.
        /// </summary>
        public int? SatisIadeFisReferansiId { get; set; }

        /// <summary>
        /// Satın alma iade fişi.
        /// </summary>
        public SatinAlmaIadeFisi SatinAlmaIadeFisi { get; set; }

        /// <summary>
        /// Satın alma iade fişi referansı.
        /// </summary>
        public int? SatinAlmaIadeFisReferansiId { get; set; }

        /// <summary>
        /// Parametreleri doğrular.
        /// </summary>
        public void Validate()
        {
            // Only the field that matches Tur is checked; every other fiş field and id may be set
            // or left null without effect. A Tur value outside the enum matches no case and passes
            // without any check, as does the default value, which is DepoTransferFisi and so still
            // requires that fiş.
            switch (Tur)
            {
                // The object cases only check for null; the contents of the fiş are not validated
                // here.
                case MalzemeStokYeriRaporuFisTuru.DepoTransferFisi:
                    if (DepoTransferFisi == null)
                        throw new InvalidOperationException("Depo Transfer Fişi zorunludur");
                    break;

                // The id cases reject both a missing id and zero or negative values, so an id of 0
                // fails the same way as null.
                case MalzemeStokYeriRaporuFisTuru.DepoTransferFisReferansi:
                    if (DepoTransferFisReferansiId == null || DepoTransferFisReferansiId <= 0)
                        throw new InvalidOperationException("Depo Transfer Fişi Referansı zorunludur");
                    break;

                // Same rule as the transfer fiş: the Mal Kabul fiş object must be present when Tur
                // selects it.
                case MalzemeStokYeriRaporuFisTuru.MalKabulFisi:
                    if (MalKabulFisi == null)
                        throw new InvalidOperationException("Mal Kabul Fişi zorunludur");
                    break;

                // The Mal Kabul reference id must be a positive number; null, 0 or a negative id
                // throws.
                case MalzemeStokYeriRaporuFisTuru.MalKabulFisReferansi:
                    if (MalKabulFisReferansiId == null || MalKabulFisReferansiId <= 0)
                        throw new InvalidOperationException("Mal Kabul Fişi Referansı zorunludur");
                    break;

                // The Sevkiyat Planı fiş object must be present when Tur selects it.
                case MalzemeStokYeriRaporuFisTuru.SevkiyatPlaniFisi:
                    if (SevkiyatPlaniFisi == null)
                        throw new InvalidOperationException("Sevkiyat Planı Fişi zorunludur");
                    break;

                // The Sevkiyat Planı reference id must be a positive number; null, 0 or a negative
                // id throws.
                case MalzemeStokYeriRaporuFisTuru.SevkiyatPlaniFisReferansi:
                    if (SevkiyatPlaniFisReferansiId == null || SevkiyatPlaniFisReferansiId <= 0)
                        throw new InvalidOperationException("Sevkiyat Planı Fişi Referansı zorunludur");
                    break;

                // The Mal Çıkış fiş object must be present when Tur selects it.
                case MalzemeStokYeriRaporuFisTuru.MalCikisFisi:
                    if (MalCikisFisi == null)
                        throw new InvalidOperationException("Mal Çıkış Fişi zorunludur");
                    break;

                // The Mal Çıkış reference id must be a positive number; null, 0 or a negative id
                // throws.
                case MalzemeStokYeriRaporuFisTuru.MalCikisFisReferansi:
                    if (MalCikisFisReferansiId == null || MalCikisFisReferansiId <= 0)
                        throw new InvalidOperationException("Mal Çıkış Fişi Referansı zorunludur");
                    break;

                // The hazırlık fiş object must be present when Tur selects it.
                case MalzemeStokYeriRaporuFisTuru.MalCikisHazirlikFisi:
                    if (MalCikisHazirlikFisi == null)
                        throw new InvalidOperationException("Mal Çıkış Hazırlık Fişi zorunludur");
                    break;

                // The hazırlık reference id must be a positive number; null, 0 or a negative id
                // throws.
                case MalzemeStokYeriRaporuFisTuru.MalCikisHazirlikFisReferansi:
                    if (MalCikisHazirlikFisReferansiId == null || MalCikisHazirlikFisReferansiId <= 0)
                        throw new InvalidOperationException("Mal Çıkış Hazırlık Fişi Referansı zorunludur");
                    break;

                // The yükleme fiş object must be present when Tur selects it.
                case MalzemeStokYeriRaporuFisTuru.MalCikisYuklemeFisi:
                    if (MalCikisYuklemeFisi == null)
                        throw new InvalidOperationException("Mal Çıkış Yükleme Fişi zorunludur");
                    break;

                // The yükleme reference id must be a positive number; null, 0 or a negative id
                // throws.
                case MalzemeStokYeriRaporuFisTuru.MalCikisYuklemeFisReferansi:
                    if (MalCikisYuklemeFisReferansiId == null || MalCikisYuklemeFisReferansiId <= 0)
                        throw new InvalidOperationException("Mal Çıkış Yükleme Fişi Referansı zorunludur");
                    break;

                // The sales-return fiş object must be present when Tur selects it.
                case MalzemeStokYeriRaporuFisTuru.SatisIadeFisi:
                    if (SatisIadeFisi == null)
                        throw new InvalidOperationException("Satış İade Fişi zorunludur");
                    break;

                // The sales-return reference id must be a positive number; null, 0 or a negative
                // id throws.
                case MalzemeStokYeriRaporuFisTuru.SatisIadeFisReferansi:
                    if (SatisIadeFisReferansiId == null || SatisIadeFisReferansiId <= 0)
                        throw new InvalidOperationException("Satış İade Fişi Referansı zorunludur");
                    break;

                // The purchase-return fiş object must be present when Tur selects it.
                case MalzemeStokYeriRaporuFisTuru.SatinAlmaIadeFisi:
                    if (SatinAlmaIadeFisi == null)
                        throw new InvalidOperationException("Satın Alma İade Fişi zorunludur");
                    break;

                // The purchase-return reference id must be a positive number; null, 0 or a
                // negative id throws.
                case MalzemeStokYeriRaporuFisTuru.SatinAlmaIadeFisReferansi:
                    if (SatinAlmaIadeFisReferansiId == null || SatinAlmaIadeFisReferansiId <= 0)
                        throw new InvalidOperationException("Satın Alma İade Fişi Referansı zorunludur");
                    break;
            }
        }
    }
}
