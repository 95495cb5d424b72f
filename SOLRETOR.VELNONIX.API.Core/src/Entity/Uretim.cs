/*
 * Entity for the URETIM table. Each property carries a Column attribute naming its database
 * column, so property and column names differ; for example UretimNumarasi maps to UNO. Three lists
 * marked NotMapped hold related UretimDetay, UretimMamul and UretimRotaOperasyonIstasyon objects
 * in memory only. The constructor creates these lists empty so they are never null after
 * construction, and their private setters let callers add items but not replace the lists.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.API.Core.Entity
{
    // Veritabanında karşılığını oluşturduğumuz Üretim entity sınıfıdır.

    [Table("URETIM")]
    public class Uretim
    {
        [Column("ID")]
        public int Id { get; set; }

        [Column("FIRMNR")]
        public string LOGOFirmaNumarasi { get; set; }

        [Column("UACK")]
        public string Aciklama { get; set; }

        [Column("ACK2")]
        public string Aciklama2 { get; set; }

        [Column("ACK3")]
        public string Aciklama3 { get; set; }

        [Column("ACK4")]
        public string Aciklama4 { get; set; }

        [Column("UNO")]
        public string UretimNumarasi { get; set; }

        [Column("BNO")]
        public string BelgeNumarasi { get; set; }

        /// <summary>
        /// Stored in DRM as the UretimDurumu enum type; a Durum that was never set holds that
        /// enum's zero value.
        /// </summary>
        [Column("DRM")]
        public UretimDurumu Durum { get; set; }

        [Column("MIKTAR")]
        public double Miktar { get; set; }

        /// <summary>
        /// These four date properties are non-nullable, so an Uretim built in code keeps
        /// DateTime.MinValue in each until it is assigned.
        /// </summary>
        [Column("TARIH")]
        public DateTime KayitTarihi { get; set; }

        [Column("BTARIH")]
        public DateTime BaslangicTarihi { get; set; }

        [Column("ETARIH")]
        public DateTime BitisTarihi { get; set; }

        [Column("TTARIH")]
        public DateTime TerminTarihi { get; set; }

        /// <summary>
        /// Start and end times are kept as strings, separate from the date columns above.
        /// </summary>
        [Column("BSAAT")]
        public string BaslangicSaati { get; set; }

        [Column("ESAAT")]
        public string BitisSaati { get; set; }

        [Column("RREF")]
        public string ReceteId { get; set; }

        [Column("RKOD")]
        public string ReceteKodu { get; set; }

        [Column("ISYERI")]
        public string LOGOIsyeri { get; set; }

        [Column("AMBAR")]
        public string LOGOAmbar { get; set; }

        [Column("UAMBAR")]
        public string LOGOUretimAmbari { get; set; }

        [Column("FBR")]
        public string LOGOFabrika { get; set; }

        [Column("TEKLIFREF")]
        public int TeklifId { get; set; }

        [Column("CRKOD")]
        public string CariKod { get; set; }

        [Column("UNVAN")]
        public string CariUnvan { get; set; }

        [Column("DIZNO")]
        public string DokumanIzlemeNo { get; set; }

        [Column("PRJ")]
        public string ProjeKodu { get; set; }

        [Column("OZKOD1")]
        public string OzelKod1 { get; set; }

        [Column("OZKOD2")]
        public string OzelKod2 { get; set; }

        [Column("OZKOD3")]
        public string OzelKod3 { get; set; }

        [Column("DOSYAVT")]
        public string DosyaVeritabani { get; set; }

        [Column("TARIF")]
        public string Tarif { get; set; }

        [Column("LFIS")]
        public short FislerIslendi { get; set; }

        /// <summary>
        /// NotMapped keeps these lists out of the URETIM column mapping, so code that loads an
        /// Uretim must fill them separately.
        /// </summary>
        [NotMapped]
        public List<UretimDetay> Detaylar { get; private set; }

        [NotMapped]
        public List<UretimMamul> Mamuller { get; private set; }

        [NotMapped]
        public List<UretimRotaOperasyonIstasyon> Operasyonlar { get; private set; }

        public Uretim()
        {
            Detaylar = new List<UretimDetay>();
            Mamuller = new List<UretimMamul>();
            Operasyonlar = new List<UretimRotaOperasyonIstasyon>();
        }
    }
}
