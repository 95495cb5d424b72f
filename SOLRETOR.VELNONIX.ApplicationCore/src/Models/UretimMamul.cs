/*
 * Maps a URETIMMAMUL row tied to an Uretim through UretimId and the Uretim reference, with its
 * UretimSeriLot entries in UretimSeriLotlar. Every property is a stored column or reference.
 * Nothing here derives Miktar, TamamlananMiktar, TamamlananOran, the cost columns, or MiktarM2 and
 * MiktarM3 from one another. The constructor and the Istasyon initializer set every text column to
 * an empty string and create the lot list, so none of these starts as null. AmbarNoAl is the only
 * method and reads a short number from the start of Ambar.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    // Bu sýnýfta var olan Uretim deðeri  IsUretimMamul
    [Table("URETIMMAMUL")]
    public class UretimMamul
    {
        [Column("ID")]
        public int Id { get; set; }


        [Column("TUR")]
        public MamulTuru Tur { get; set; }    //F - Fiyatlandýrýlan, D Daðýtýlan
        /// <summary>
        /// URETIM tablosunda ID ile Baðlantý Alanýý
        /// </summary>
        [Column("UREF")]
        public int UretimId { get; set; }

        /// <summary>
        /// Durum is stored as a plain short rather than an enum, so nothing in this class limits it
        /// to the three values listed.
        /// </summary>
        [Column("DRM")]
        public short Durum { get; set; }   //0 Açýk, 1 Iptal, 2 Kapalý

        [Column("MREF")]
        public int MamulERPId { get; set; }   // ERP Alterofis Malzeme Tablosu Id deðeri


        [Column("MKOD")]
        [MaxLength(25)]
        public string MamulKodu { get; set; }

        [Column("MACK")]
        [MaxLength(60)]
        public string MamulAciklamasi { get; set; }

        [Column("MACK2")]
        [MaxLength(201)]
        public string MamulAciklamasi2 { get; set; }

        [Column("MACK3")]
        [MaxLength(201)]
        public string MamulAciklamasi3 { get; set; }


        [Column("CARPAN1")]
        public double Carpan1 { get; set; }    // Referans Eden Ürün Birimi Çarpaný, SPECODE

        [Column("CARPAN2")]
        public double Carpan2 { get; set; }    // Baðlý Eden Ürün Birimi Çarpaný, SPECODE

        [Column("IZLEME")]
        public MalzemeIzlemeTuru MalzemeIzlemeTuru { get; set; }

        [Column("MALZEME_TURU")]
        public MalzemeTuru MalzemeTuru { get; set; }

        [Column("ISTKOD")]
        [MaxLength(50)]
        public string Istasyon { get; set; } = string.Empty;

        [Column("MBRSET")]
        public int BirimSetiId { get; set; }

        [Column("MBREF")]
        public int BirimId { get; set; }

        [Column("MBIRIM")]
        [MaxLength(25)]
        public string Birim { get; set; }

        /// <summary>
        /// Sipariþ / Bakýye Miktar 
        /// </summary>
        [Column("MIKTAR")]
        public double Miktar { get; set; }

        /// <summary>
        ///     Tamamlanan Ürün Miktarý
        /// </summary>
        [Column("TMIKTAR")]
        public double TamamlananMiktar { get; set; }

        /// <summary>
        /// Tamamlanan Ürün Oraný (%)
        /// </summary>
        [Column("TORAN")]
        public double TamamlananOran { get; set; }

        [Column("MFIYAT")]
        public double Maliyet { get; set; }

        [Column("DMFIYAT")]
        public double MaliyetDoviz{ get; set; }

        [Column("ORAN")]
        public double MaliyetDagitimOrani { get; set; }

        /// <summary>
        /// MiktarOran, EkMaliyet, DovizKuru, DovizTuru and IslemSira are nullable, so code reading
        /// them must handle null. The other numeric properties of a new instance start at zero.
        /// </summary>
        [Column("MIKORAN")]
        public double? MiktarOran { get; set; }

        [Column("EKFIYAT")]
        public double? EkMaliyet { get; set; } // Malzeme Fiyatý + Ekler

        [Column("DKUR")]
        public double? DovizKuru { get; set; }

        /// <summary>
        /// DovizTuru here is a short?, not the DovizTuru enum used by UretimFisSatir, so values
        /// move between the two only by cast.
        /// </summary>
        [Column("DTUR")]
        public short? DovizTuru { get; set; }


        [Column("ISSIRA")]
        public int? IslemSira { get; set; }

        /// <summary>
        /// AmbarNoAl relies on the first three characters of Ambar holding a number.
        /// </summary>
        [Column("AMBAR")]
        [MaxLength(150)]
        public string Ambar { get; set; }

        [Column("EXACK")]
        [MaxLength(250)]
        public string EkAciklama { get; set; }

        [Column("EN")]
        public double En { get; set; }   // Desi bilgisi için Mmm cinsinden (10^-4)

        [Column("BOY")]
        public double Boy { get; set; }   // Santim cinsinden

        [Column("YUKSEKLIK")]
        public double Yukseklik { get; set; }   // Santim cinsinden

        [Column("EN_BIRIMID")]
        public int EnBirimId { get; set; }

        [Column("BOY_BIRIMID")]
        public int BoyBirimId { get; set; }

        [Column("YUKSEKLIK_BIRIMID")]
        public int YukseklikBirimId { get; set; }

        /// <summary>
        /// MiktarM2 and MiktarM3 are stored as given; no member derives them from En, Boy and
        /// Yukseklik.
        /// </summary>
        [Column("MIKTAR_M2")]
        public double MiktarM2 { get; set; }
        [Column("MIKTAR_M3")]
        public double MiktarM3 { get; set; }

        [Column("PAKETMIKTARI")]
        public int? PaketMiktari { get; set; }


        [Column("UINFO1")]
        public double? Uinfo1 { get; set; }

        [Column("UINFO2")]
        public double?  Uinfo2 { get; set; }


        /// <summary>
        /// The column names here differ from the property names, so the [Column] strings, not the
        /// property names, must match the table.
        /// </summary>
        [Column("LOGOHAREKETOZELKOD")]
        [MaxLength(17)]
        public string ERPHareketOzelKodu { get; set; }

        [Column("LOGOHAREKETOZELKOD2")]
        [MaxLength(41)]
        public string ERPHareketOzelKodu2 { get; set; }




        [Column("VARIANT_CODE")]
        [MaxLength(25)]
        public string VaryantKodu { get; set; }

        [Column("VARIANT_NAME")]
        [MaxLength(51)]
        public string VaryantAdi { get; set; }


        [Column("KONTROL")]
        public short Kontrol { get; set; }

        [Column("RTZ")]
        public bool RotaTamamlamaZorunlulugu { get; set; }

        [Column("MasrafMerkeziId")]
        public int MasrafMerkeziId { get; set; }


        /// <summary>
        /// Uretim and UretimSeriLotlar carry no [Column] attribute. Only the list is created by the
        /// constructor, so Uretim is null until it is assigned or loaded.
        /// </summary>
        public Uretim Uretim { get; set; }

        /// <summary>
        /// Üretime baðlý Mamul
        /// </summary>
        public List<UretimSeriLot> UretimSeriLotlar { get; set; }


        public UretimMamul()
        {
            MamulKodu = string.Empty;
            MamulAciklamasi = string.Empty;
            MamulAciklamasi2 = string.Empty;
            MamulAciklamasi3 = string.Empty;
            Birim = string.Empty;
            Ambar = string.Empty;
            EkAciklama = string.Empty;
            ERPHareketOzelKodu = string.Empty;
            ERPHareketOzelKodu2 = string.Empty;
            VaryantKodu = string.Empty;
            VaryantAdi = string.Empty;
            UretimSeriLotlar = new List<UretimSeriLot>();

        }


        /// <summary>
        /// Takes the first three characters of Ambar and parses them as a short; for example,
        /// "012-A" gives 12. An Ambar shorter than three characters, such as the empty default,
        /// throws ArgumentOutOfRangeException. Text that is not a number, such as "A12", throws
        /// FormatException.
        /// </summary>
        public short AmbarNoAl()
        {
            return Int16.Parse(Ambar.Substring(0, 3));
        }
    }
}
