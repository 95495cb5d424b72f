/*
 * Maps one URETIMDETAY row, a consumption line of a production record (UretimId) placed by SiraNo.
 * It holds item codes, units, quantities, waste, cost in local and foreign currency, reservation
 * state and dimensions. SarfMiktari derives net usage from stored columns, and AmbarNoAl reads a
 * warehouse number from the Ambar text. The constructor sets every string column to empty and both
 * child lists to empty lists, so a new row can be filled or saved without null checks on them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("URETIMDETAY")]
    public class UretimSarf
    {
        [Column("ID")]
        public int Id { get; set; }

        [Column("URREF")]
        public int UretimId { get; set; }

        [Column("SIRANO")]
        public short SiraNo { get; set; }

        [Column("TUR")]
        public SarfTuru Tur { get; set; }

        [Column("REF")]
        public int SarfERPId { get; set; }

        [MaxLength(25)]
        [Column("KOD")]
        public string SarfKodu { get; set; }

        [MaxLength(100)]
        [Column("ACK")]
        public string SarfAciklamasi { get; set; }

        [MaxLength(201)]
        [Column("ACK2")]
        public string SarfAciklamasi2 { get; set; }

        [MaxLength(201)]
        [Column("ACK3")]
        public string SarfAciklamasi3 { get; set; }

        [Column("IZLEME")]
        public MalzemeIzlemeTuru MalzemeIzlemeTuru { get; set; }

        [Column("MALZEME_TURU")]
        public MalzemeTuru? MalzemeTuru { get; set; }

        [Column("CARPAN1")]
        public double Carpan1 { get; set; }

        [Column("CARPAN2")]
        public double Carpan2 { get; set; }

        /// <summary>
        /// Starts at 1 on new instances, while every other numeric column starts at 0.
        /// </summary>
        [Column("MASRAF_CARPAN")]
        public double MasrafCarpani { get; set; } = 1;

        [Column("UREF")]
        public int BirimSetiId { get; set; }

        [Column("BREF")]
        public int BirimId { get; set; }

        [MaxLength(20)]
        [Column("BIRIM")]
        public string Birim { get; set; }

        [Column("MIKTAR")]
        public double Miktar { get; set; }

        /// <summary>
        /// Computed on read and never stored: Miktar minus FireMiktari, e.g. Miktar 10 and
        /// FireMiktari 1.5 give 8.5. FireOrani plays no part, so setting only the rate leaves this
        /// equal to Miktar.
        /// </summary>
        [NotMapped]
        public double SarfMiktari { get { return Miktar - FireMiktari; } }

        /// <summary>
        /// The waste rate and the waste quantity are separate columns and nothing in this class
        /// keeps them in step, so code that changes one must set the other itself.
        /// </summary>
        [Column("FIRE")]
        public double FireOrani { get; set; }

        [Column("FIREM")]
        public double FireMiktari { get; set; }

        [Column("FYT")]
        public SarfMaliyetTuru MaliyetTuru { get; set; }

        /// <summary>
        /// The four cost columns are nullable, so a missing cost stays null rather than reading as
        /// zero.
        /// </summary>
        [Column("FIYAT")]
        public double? BirimMaliyet { get; set; }

        [Column("DFIYAT")]
        public double? BirimMaliyetDoviz { get; set; }

        [Column("TUTAR")]
        public double? Maliyet { get; set; }

        [Column("DTUTAR")]
        public double? MaliyetDoviz { get; set; }

        [Column("DTUR")]
        public short? DovizTuru { get; set; }

        [Column("DTARIH")]
        public DateTime? DovizTarihi { get; set; }

        [Column("DKUR")]
        public double DovizKuru { get; set; }

        [Column("MRKP")]
        public MarkupTuru? MarkUp { get; set; }

        [Column("MRKPORAN")]
        public double? MarkUpOrani { get; set; }

        [Column("PAKETMIKTARI")]
        public int? PaketMiktari { get; set; }

        [Column("MIKTARDEPOKONTROL")]
        public double? MiktarDepoKontrol { get; set; }

        [Column("HAREKETOZELKODID")]
        public int? HareketOzelKodId { get; set; }

        [MaxLength(150)]
        [Column("AMBAR")]
        public string Ambar { get; set; }

        [MaxLength(250)]
        [Column("EXACK")]
        public string EkAciklama { get; set; }

        [MaxLength(17)]
        [Column("LOGOHAREKETOZELKOD")]
        public string ERPHareketOzelKodu { get; set; }

        [MaxLength(41)]
        [Column("LOGOHAREKETOZELKOD2")]
        public string ERPHareketOzelKodu2 { get; set; }

        [MaxLength(25)]
        [Column("VARIANT_CODE")]
        public string VaryantKodu { get; set; }

        [MaxLength(51)]
        [Column("VARIANT_NAME")]
        public string VaryantAdi { get; set; }

        [Column("KONTROL")]
        public short Kontrol { get; set; }

        [Column("REZERVDURUM")]
        public short RezervDurum { get; set; }

        [Column("UINFO1")]
        public double? Uinfo1 { get; set; }

        [Column("UINFO2")]
        public double? Uinfo2 { get; set; }

        [Column("SBK")]
        public bool SevkiyatBilesenKontrol { get; set; }

        [Column("MasrafMerkeziId")]
        public int MasrafMerkeziId { get; set; }

        [Column("URUNGIRDITUR")]
        public GirdiTur GirdiTur { get; set; }

        [Column("EN")]
        public double En { get; set; }

        [Column("BOY")]
        public double Boy { get; set; }

        [Column("YUKSEKLIK")]
        public double Yukseklik { get; set; }

        [Column("EN_BIRIMID")]
        public int EnBirimId { get; set; }

        [Column("BOY_BIRIMID")]
        public int BoyBirimId { get; set; }

        [Column("YUKSEKLIK_BIRIMID")]
        public int YukseklikBirimId { get; set; }

        /// <summary>
        /// Navigation properties without Column attributes; by EF naming convention UretimId is the
        /// key that Uretim follows.
        /// </summary>
        public Uretim Uretim { get; set; }
        public HareketOzelKodu HareketOzelKod { get; set; }
        public List<RevizeIsEmriEkSarf> RevizeIsEmriEkSarflar { get; set; }
        public List<UretimSeriLot> UretimSeriLotlar { get; set; }

        public UretimSarf()
        {
            SarfKodu = string.Empty;
            SarfAciklamasi = string.Empty;
            SarfAciklamasi2 = string.Empty;
            SarfAciklamasi3 = string.Empty;
            Birim = string.Empty;
            Ambar = string.Empty;
            EkAciklama = string.Empty;
            ERPHareketOzelKodu = string.Empty;
            ERPHareketOzelKodu2 = string.Empty;
            VaryantKodu = string.Empty;
            VaryantAdi = string.Empty;

            // Empty lists rather than null, so child rows can be added straight away.
            RevizeIsEmriEkSarflar = new List<RevizeIsEmriEkSarf>();
            UretimSeriLotlar = new List<UretimSeriLot>();
        }

        /// <summary>
        /// Parses the first three characters of Ambar as a number, e.g. "005-A" gives 5. An Ambar
        /// shorter than three characters throws ArgumentOutOfRangeException, including the default
        /// empty value, and non-digit characters there throw FormatException.
        /// </summary>
        public short AmbarNoAl()
        {
            return short.Parse(Ambar.Substring(0, 3));
        }
    }
}
