/*
 * Entity for table OZELLIK holding display settings (order, description, type, colour, permission
 * code, print flag) and an optional source mapping spread over seven Kaynak fields.
 * KaynakEslestirmesiVarMi and KaynakEslestirmeAciklamasi read that mapping, and
 * KaynakEslestirmesiniTemizle resets all seven fields together, so they should be treated as a
 * unit. EsitMi compares the editable values of two instances, and
 * OzellikDegerViewModelNesnesineCevir pairs the entity with a value string into an OzellikDegerDTO
 * whose Visible flag comes from the user's permission codes.
 */
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("OZELLIK")]
    public class Ozellik
    {

        #region Alanlari

        [Column("ID")]
        public int Id { get; set; }

        [Column("SIRALAMA")]
        public short Siralama { get; set; }

        [Required]
        [MaxLength(100)]
        [Column("ACK")]
        [Display(Name = "Açıklama")]
        public string Aciklama { get; set; }

        [Column("TUR")]
        public OzellikTur Tur { get; set; }

        [MaxLength(100)]
        [Column("VTEXT")]
        public string VTEXT { get; set; }

        [Column("VREF")]
        public int? VREF { get; set; }

        /// <summary>
        /// Olusturan and OlusturmaTarihi are non-nullable, while Degistiren and DegistirmeTarihi
        /// may stay null.
        /// </summary>
        [Column("OLUSTURAN")]
        public int Olusturan { get; set; }

        [Column("OLUS_TRH")]
        public DateTime OlusturmaTarihi { get; set; }

        [Column("DEGISTIREN")]
        public int? Degistiren { get; set; }

        [Column("DEGIS_TRH")]
        public DateTime? DegistirmeTarihi { get; set; }

        [Column("AKTIF")]
        public bool Aktif { get; set; }

        [MaxLength(50)]
        [Column("RENKKOD")]
        public string RenkKodu { get; set; }

        /// <summary>
        /// Matched against YetkiOzelKod.Kod in OzellikDegerViewModelNesnesineCevir; an empty value
        /// leaves the property visible to everyone.
        /// </summary>
        [MaxLength(50)]
        [Column("YETKI")]
        public string Yetki { get; set; }

        /// <summary>
        /// Nullable; the DTO conversion turns a null into 0.
        /// </summary>
        [Column("ARGB")]
        public int? ARGB { get; set; }

        [Column("YAZDIRMA")]
        public bool Yazdirma { get; set; }

        // --- Kaynak eşleştirmesi ---
        [Column("KaynakTuru")]
        public OzellikKaynakTuru KaynakTuru { get; set; }

        [Column("Kaynak")]
        public OzellikKaynak Kaynak { get; set; }

        [Column("KaynakVeriTuru")]
        public OzellikKaynakVeriTuru KaynakVeriTuru { get; set; }

        /// <summary>
        /// Not checked by KaynakEslestirmesiVarMi, but compared by EsitMi and reset to 0 by
        /// KaynakEslestirmesiniTemizle.
        /// </summary>
        [Column("KaynakModulNo")]
        public short KaynakModulNo { get; set; }

        /// <summary>
        /// Read only when KaynakTuru is Fis: 1 yields the "Satır: " prefix, any other value
        /// "Başlık: ".
        /// </summary>
        [Column("KaynakAlanSeviye")]
        public short KaynakAlanSeviye { get; set; }

        /// <summary>
        /// Must be above zero for KaynakEslestirmesiVarMi to report a mapping, even when the three
        /// enum fields are set.
        /// </summary>
        [Column("KaynakAlanNo")]
        public short KaynakAlanNo { get; set; }

        [MaxLength(100)]
        [Column("KaynakAlanAdi")]
        public string KaynakAlanAdi { get; set; }

        /// <summary>
        /// The constructor creates all three lists, so a new instance never has null collections.
        /// </summary>
        public List<OzellikSetOzelligi> OzellikSetiOzellikler { get; set; }
        public List<OzellikSecenegi> OzellikSecenekleri { get; set; }
        public List<OzellikDegerKayitlari> OzellikDegerKayitlari { get; set; }

        public Ozellik()
        {
            Aciklama            = string.Empty;
            VTEXT               = string.Empty;
            RenkKodu            = string.Empty;
            Yetki               = string.Empty;
            KaynakAlanAdi       = string.Empty;
            OzellikSetiOzellikler = new List<OzellikSetOzelligi>();
            OzellikSecenekleri    = new List<OzellikSecenegi>();
            OzellikDegerKayitlari = new List<OzellikDegerKayitlari>();
        }

        /// <summary>
        /// Compares order, description, type, value fields, flags, permission, colour code and all
        /// seven source fields; Id, ARGB, the creator/modifier columns and the lists are not
        /// compared. A null model throws.
        /// </summary>
        public bool EsitMi(Ozellik model)
        {
            return Siralama   == model.Siralama   &&
                   Aciklama   == model.Aciklama   &&
                   Tur        == model.Tur         &&
                   VTEXT      == model.VTEXT       &&
                   VREF       == model.VREF        &&
                   Aktif      == model.Aktif       &&
                   RenkKodu   == model.RenkKodu    &&
                   Yetki      == model.Yetki        &&
                   Yazdirma   == model.Yazdirma     &&
                   KaynakTuru    == model.KaynakTuru    &&
                   Kaynak        == model.Kaynak        &&
                   KaynakVeriTuru == model.KaynakVeriTuru &&
                   KaynakModulNo  == model.KaynakModulNo  &&
                   KaynakAlanSeviye == model.KaynakAlanSeviye &&
                   KaynakAlanNo   == model.KaynakAlanNo   &&
                   KaynakAlanAdi  == model.KaynakAlanAdi;
        }

        /// <summary>Bu özelliğin kaynak eşleştirmesi var mı?</summary>
        public bool KaynakEslestirmesiVarMi()
            => KaynakTuru != OzellikKaynakTuru.Yok
            && Kaynak     != OzellikKaynak.Yok
            && KaynakVeriTuru != OzellikKaynakVeriTuru.Yok
            && KaynakAlanNo > 0;

        /// <summary>Ekranda gösterilecek kısa açıklama: örn. "Operatör / Ad Soyad"</summary>
        public string KaynakEslestirmeAciklamasi()
        {
            // Without a full mapping the result is empty text; for example, KaynakAlanNo 0 gives
            // "" even when all three enums are set.
            if (!KaynakEslestirmesiVarMi()) return string.Empty;
            // Only document (Fis) sources get a level prefix; for Kart sources seviye stays empty.
            string seviye = KaynakTuru == OzellikKaynakTuru.Fis
                ? (KaynakAlanSeviye == 1 ? "Satır: " : "Başlık: ")
                : string.Empty;
            // For a Fis source with KaynakAlanSeviye 1 and KaynakAlanAdi "Miktar", the result is
            // the display text of Kaynak followed by " / Satır: Miktar".
            return $"{Kaynak.ToDisplayString()} / {seviye}{KaynakAlanAdi}";
        }

        /// <summary>
        /// Afterwards KaynakEslestirmesiVarMi returns false and KaynakEslestirmeAciklamasi returns
        /// empty text.
        /// </summary>
        public void KaynakEslestirmesiniTemizle()
        {
            KaynakTuru       = OzellikKaynakTuru.Yok;
            Kaynak           = OzellikKaynak.Yok;
            KaynakVeriTuru   = OzellikKaynakVeriTuru.Yok;
            KaynakModulNo    = 0;
            KaynakAlanSeviye = 0;
            KaynakAlanNo     = 0;
            KaynakAlanAdi    = string.Empty;
        }

        /// <summary>
        /// Copies Id, Aciklama and Tur, takes the value, module and module type from the caller,
        /// and derives ARGB and Visible; kullaniciYetkileri must not be null, because Count is read
        /// on it.
        /// </summary>
        public OzellikDegerDTO OzellikDegerViewModelNesnesineCevir(string deger, List<YetkiOzelKod> kullaniciYetkileri, OzellikModul modul, OzellikTurModul modulTur)
        {
            // Visible is true when the user has no permission codes at all or Yetki is empty;
            // otherwise it needs a matching Kod. For example, Yetki "X" with codes ["A"] gives
            // false, and with no codes it gives true.
            OzellikDegerDTO ozelliktipViewmodel = new OzellikDegerDTO()
            {
                Id = Id,
                Aciklama = Aciklama,
                Tur = Tur,
                ARGB = ARGB ?? 0,
                Deger = deger,
                Modul = modul,
                ModulTur = modulTur,
                Visible = kullaniciYetkileri.Count != 0 ? (string.IsNullOrEmpty(Yetki) ? true : kullaniciYetkileri.Any(x => x.Kod == Yetki)) : true,
            };
            return ozelliktipViewmodel;
        }


        #endregion
    }
}
