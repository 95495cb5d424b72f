/*
 * Models a header for MalKabulFisSatiri lines that also links ERP orders through
 * MalKabulFisiERPSiparis and entries through KaliteKontrolFormGirisiBaglanti. It is scoped by
 * ERPVeritabani, FirmaNo and DonemNo. Besides Durum, it keeps a KaliteKontrolDurumu, a
 * SELNOTIAStokYeriKontrolTuru value, ERP processing fields, and Cari, Isyeri, Ambar, currency,
 * total, Surucu and Tasiyici fields, plus six GenelAciklama fields. The constructor sets each text
 * field to "" and creates the three lists, but leaves ERPVeritabani and FisNo null, and both must
 * be assigned before validation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class MalKabulFisi : KayitBilgisi, IFirmaDonem
    {
        public int Id { get; set; }
        [Required]
        [MaxLength(50)]
        public string ERPVeritabani { get; set; } = null!;
        public short FirmaNo { get; set; }
        public short DonemNo { get; set; }
        public MalKabulFisiDurumu Durum { get; set; }
        public KaliteKontrolDurumu KaliteKontrolDurumu { get; set; }
        public SELNOTIAStokYeriKontrolTuru SELNOTIAStokYeriKontrolTuru { get; set; }
        /// <summary>
        /// IrsaliyeERPId is nullable, so a header can carry no id, while ERPIrsaliyeNo keeps the
        /// constructor's "" (at most 17 characters).
        /// </summary>
        public bool ERPFisiIslendi { get; set; }
        public int? IrsaliyeERPId { get; set; }
        [Required(AllowEmptyStrings = true)]
        [MaxLength(17)]
        public string ERPIrsaliyeNo { get; set; }
        public bool EIrsaliye { get; set; }

        public DateTime FisTarihi { get; set; }

        /// <summary>
        /// Unlike BelgeNo and Aciklama, FisNo is Required without AllowEmptyStrings, so it must
        /// hold a non-empty value of at most 17 characters.
        /// </summary>
        [Required]
        [MaxLength(17)]
        public string FisNo { get; set; } = null!;

        [Required(AllowEmptyStrings = true)]
        [MaxLength(33)]
        public string BelgeNo { get; set; } = null!;

        [Required(AllowEmptyStrings = true)]
        [MaxLength(51)]
        public string Aciklama { get; set; } = null!;

        [Required(AllowEmptyStrings = true)]
        [MaxLength(10)]
        public string OzelKod { get; set; } = null!;

        /// <summary>
        /// CariId is a non-nullable int and is 0 on a new header until set. CariKod and CariUnvan
        /// are separate texts capped at 17 and 201 characters.
        /// </summary>
        public int CariId { get; set; }

        [Required(AllowEmptyStrings = true)]
        [MaxLength(17)]
        public string CariKod { get; set; } = null!;

        [Required(AllowEmptyStrings = true)]
        [MaxLength(201)]
        public string CariUnvan { get; set; } = null!;

        public short IsyeriNo { get; set; }

        /// <summary>
        /// IsyeriAdi and AmbarAdi are Required without AllowEmptyStrings, so the "" that the
        /// constructor assigns fails validation until names are set alongside IsyeriNo and AmbarNo.
        /// </summary>
        [Required]
        [MaxLength(61)]
        public string IsyeriAdi { get; set; } = null!;

        public short AmbarNo { get; set; }

        [Required]
        [MaxLength(51)]
        public string AmbarAdi { get; set; } = null!;

        public bool KdvDahil { get; set; }

        public DovizTuruGenel DovizTuruGenel { get; set; }

        public DovizTuruSatirlar DovizTuruSatirlar { get; set; }

        public DovizTuru DovizTuru { get; set; }

        public double DovizKuru { get; set; }

        public double DovizKuruRaporlama { get; set; }

        /// <summary>
        /// The totals come in two groups, unsuffixed values and Doviz-suffixed ones.
        /// ToplamEkIndirim has no Doviz counterpart. All of them are doubles that start at 0, and
        /// nothing in this class computes them from the lines or from DovizKuru.
        /// </summary>
        public double BrutTutar { get; set; }

        public double ToplamIndirim { get; set; }

        public double ToplamEkIndirim { get; set; }

        public double ToplamKdv { get; set; }

        public double NetTutar { get; set; }

        public double BrutTutarDoviz { get; set; }

        public double ToplamIndirimDoviz { get; set; }

        public double ToplamKdvDoviz { get; set; }

        public double NetTutarDoviz { get; set; }

        /// <summary>
        /// SurucuId and TasiyiciId are optional. The Surucu, Plaka, DorseNo and TasiyiciKodu texts
        /// are Required but may be empty, the same rules as the matching block in
        /// MalCikisYuklemeFisi.
        /// </summary>
        public int? SurucuId { get; set; }

        [Required(AllowEmptyStrings = true)]
        [MaxLength(16)]
        public string SurucuTCNo { get; set; } = null!;

        [Required(AllowEmptyStrings = true)]
        [MaxLength(31)]
        public string SurucuAd { get; set; } = null!;

        [Required(AllowEmptyStrings = true)]
        [MaxLength(31)]
        public string SurucuSoyad { get; set; } = null!;

        [Required(AllowEmptyStrings = true)]
        [MaxLength(31)]
        public string Plaka { get; set; } = null!;

        [Required(AllowEmptyStrings = true)]
        [MaxLength(51)]
        public string DorseNo { get; set; } = null!;

        public int? TasiyiciId { get; set; }

        [Required(AllowEmptyStrings = true)]
        [MaxLength(13)]
        public string TasiyiciKodu { get; set; } = null!;

        public MalKabulFisiIslem Islem { get; set; }

        /// <summary>
        /// The six GenelAciklama fields follow one rule: not null, empty allowed, at most 51
        /// characters. The constructor sets each one to "".
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [MaxLength(51)]
        public string GenelAciklama1 { get; set; } = null!;

        [Required(AllowEmptyStrings = true)]
        [MaxLength(51)]
        public string GenelAciklama2 { get; set; } = null!;

        [Required(AllowEmptyStrings = true)]
        [MaxLength(51)]
        public string GenelAciklama3 { get; set; } = null!;

        [Required(AllowEmptyStrings = true)]
        [MaxLength(51)]
        public string GenelAciklama4 { get; set; } = null!;

        [Required(AllowEmptyStrings = true)]
        [MaxLength(51)]
        public string GenelAciklama5 { get; set; } = null!;

        [Required(AllowEmptyStrings = true)]
        [MaxLength(51)]
        public string GenelAciklama6 { get; set; } = null!;

        /// <summary>
        /// Each optional id here, OdemeTahsilatPlaniId and SatisElemaniId, sits beside a Required
        /// code that may be empty. A code can therefore be stored while its id is null.
        /// </summary>
        public int? OdemeTahsilatPlaniId { get; set; }

        [Required(AllowEmptyStrings = true)]
        [MaxLength(17)]
        public string OdemeTahsilatPlaniKodu { get; set; } = null!;

        [Required(AllowEmptyStrings = true)]
        [MaxLength(17)]
        public string TicariIslemGrubuKodu { get; set; } = null!;

        public int? SatisElemaniId { get; set; }

        [Required(AllowEmptyStrings = true)]
        [MaxLength(25)]
        public string SatisElemaniKodu { get; set; } = null!;


        /// <summary>
        /// These lists have no property initializer; only the constructor creates them, each one
        /// empty, so they can be added to right after construction.
        /// </summary>
        public List<MalKabulFisSatiri> Satirlar { get; set; }
        public List<MalKabulFisiERPSiparis> Siparisler { get; set; }
        public List<KaliteKontrolFormGirisiBaglanti> KaliteKontrolGirisleri { get; set; }


        public MalKabulFisi()
        {
            ERPVeritabani = null!;
            FisNo = null!;
            ERPIrsaliyeNo = string.Empty;
            BelgeNo = string.Empty;
            Aciklama = string.Empty;
            OzelKod = string.Empty;
            CariKod = string.Empty;
            CariUnvan = string.Empty;
            IsyeriAdi = string.Empty;
            AmbarAdi = string.Empty;
            Aciklama = string.Empty;
            SurucuTCNo = string.Empty;
            SurucuAd = string.Empty;
            SurucuSoyad = string.Empty;
            Plaka = string.Empty;
            DorseNo = string.Empty;
            TasiyiciKodu = string.Empty;
            GenelAciklama1 = string.Empty;
            GenelAciklama2 = string.Empty;
            GenelAciklama3 = string.Empty;
            GenelAciklama4 = string.Empty;
            GenelAciklama5 = string.Empty;
            GenelAciklama6 = string.Empty;
            OdemeTahsilatPlaniKodu = string.Empty;
            TicariIslemGrubuKodu = string.Empty;
            SatisElemaniKodu = string.Empty;

            Satirlar = new List<MalKabulFisSatiri>();

            Siparisler = new List<MalKabulFisiERPSiparis>();

            KaliteKontrolGirisleri = new List<KaliteKontrolFormGirisiBaglanti>();
        }
    }
}
