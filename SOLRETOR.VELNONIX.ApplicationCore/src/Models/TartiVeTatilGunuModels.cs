/*
 * Entity classes, mapped by data-annotation attributes to tables, for weighing properties,
 * property sets and their options, stored property values, scale socket endpoints, accepted
 * weighing results and holiday ranges. TartiOzellik and TartiOzellikSeti are joined through
 * TartiOzellikSetiOzellik, whose composite key pairs a set id with a property id, and
 * TARTIOZSECENEK rows point back to a TartiOzellik. Several classes expose EsitMi, which compares
 * only editable content and leaves out Id and audit columns, so two records that differ only in
 * who changed them and when count as equal. TartiOzellik can turn itself and a raw value string
 * into a TartiOzellikDegerDTO, and TatilGunu answers whether a date falls inside its range.
 * Constructors start text columns as empty strings rather than null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("TARTIOZELLIK")]
    public class TartiOzellik
    {
        /// <summary>
        /// Starts both relation lists empty so callers can add to them or enumerate them without a
        /// null check.
        /// </summary>
        public TartiOzellik()
        {
            Aciklama = string.Empty;
            VTEXT = string.Empty;

            this.TartiOzellikSetiOzellikler = new List<TartiOzellikSetiOzellik>();
            this.TartiOzellikSecenekleri = new List<TARTIOZSECENEK>();
        }

        [Column("ID")]
        public int Id { get; set; }

        [Column("SIRALAMA")]
        public Int16 Siralama { get; set; }

        /// <summary>
        /// Required without AllowEmptyStrings rejects an empty string, so the empty default from
        /// the constructor fails validation until a real description is set.
        /// </summary>
        [Column("ACK"), Required, MaxLength(100), Display(Name = "Açıklama")]
        public string Aciklama { get; set; }

        [Column("TUR")]
        public TartiOzellikTur Tur { get; set; }

        [Column("VTEXT"), MaxLength(100)]
        public string VTEXT { get; set; }

        [Column("VREF")]
        public int? VREF { get; set; }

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

        /// <summary>
        /// These are public fields, not properties, and both start empty from the constructor;
        /// TartiOzellikSecenekleri is what OzellikDegerViewModelNesnesineCevir hands to the DTO.
        /// </summary>
        public List<TartiOzellikSetiOzellik> TartiOzellikSetiOzellikler;
        public List<TARTIOZSECENEK> TartiOzellikSecenekleri;

        /// <summary>
        /// Id, creator, modifier and both dates are left out of the comparison. VREF uses Nullable
        /// Equals, so two nulls match and null against a value does not. A null model throws
        /// NullReferenceException on the first member access.
        /// </summary>
        public bool EsitMi(TartiOzellik model)
        {
            return Siralama == model.Siralama &&
                   Aciklama == model.Aciklama &&
                   Tur == model.Tur &&
                   VTEXT == model.VTEXT &&
                   VREF.Equals(model.VREF) &&
                   Aktif == model.Aktif;
        }

        /// <summary>
        /// The DTO receives the same option list reference, not a copy, so adding to or removing
        /// from Secenekler also changes this entity's list.
        /// </summary>
        public SOLRETOR.VELNONIX.ApplicationCore.DTO.TartiOzellikDegerDTO OzellikDegerViewModelNesnesineCevir(string deger)
        {
            return new SOLRETOR.VELNONIX.ApplicationCore.DTO.TartiOzellikDegerDTO
            {
                ID = this.Id,
                ACK = this.Aciklama,
                TUR = this.Tur,
                DEGER = deger,
                Secenekler = this.TartiOzellikSecenekleri
            };

        }
    }

    /// <summary>
    /// The key is MODUL, TUR and REF in that order. OZID and OZSETID are not part of it, so only
    /// one value row can exist for a given MODUL/TUR/REF triple, whichever property it belongs to.
    /// </summary>
    [Table("TARTIOZELLIKDEGER")]
    public class TARTIOZELLIKDEGER
    {
        [Key, Column("MODUL", Order = 1)]
        public Int16 MODUL { get; set; }

        [Key, Column("TUR", Order = 2)]
        public Int16 TUR { get; set; }

        [Key, Column("REF", Order = 3)]
        public int REF { get; set; }

        [Column("OZID")]
        public int OZID { get; set; }

        [Column("URETIMID")]
        public int URETIMID { get; set; }

        [Column("OPERASYONID")]
        public int? OPERASYONID { get; set; }

        [Column("OZSETID")]
        public int OZSETID { get; set; }

        /// <summary>
        /// Holds at most 50 characters, half the length allowed for property descriptions. Required
        /// rejects the empty default, just as it does for Aciklama above.
        /// </summary>
        [Column("OZDEGER"), Required, MaxLength(50)]
        public string OZDEGER { get; set; }

        [Column("OLUS_TRH")]
        public DateTime OLUS_TRH { get; set; }

        [Column("OLUSTURAN")]
        public int OLUSTURAN { get; set; }

        [Column("DEGISTIREN")]
        public int? DEGISTIREN { get; set; }

        [Column("DEGIS_TRH")]
        public DateTime? DEGIS_TRH { get; set; }

        public TARTIOZELLIKDEGER()
        {
            OZDEGER = string.Empty;
        }
    }

    [Table("TARTIOZSET")]
    public class TartiOzellikSeti
    {
        public TartiOzellikSeti()
        {
            Aciklama = string.Empty;

            this.OzellikSetiOzellikler = new List<TartiOzellikSetiOzellik>();
        }

        [Column("ID")]
        public int Id { get; set; }

        [Column("SETNO")]
        public Int16 SetNo { get; set; }

        [Column("ACK"), Required, MaxLength(100)]
        public string Aciklama { get; set; }

        [Column("OLUS_TRH")]
        public DateTime OlusturmaTarihi { get; set; }

        [Column("OLUSTURAN")]
        public int Olusturan { get; set; }

        [Column("DEGISTIREN")]
        public int? Degistiren { get; set; }

        [Column("DEGIS_TRH")]
        public DateTime? DegistirmeTarihi { get; set; }

        [Column("AKTIF")]
        public bool Aktif { get; set; }

        public List<TartiOzellikSetiOzellik> OzellikSetiOzellikler;

        /// <summary>
        /// Only SetNo, Aciklama and Aktif are compared. Adding a property to the set or removing
        /// one leaves the result unchanged, because OzellikSetiOzellikler is not inspected.
        /// </summary>
        public bool EsitMi(TartiOzellikSeti model)
        {
            return SetNo == model.SetNo &&
                   Aciklama == model.Aciklama &&
                   Aktif == model.Aktif;
        }

        /// <summary>
        /// Joins the set number and description with " - ", so SetNo 3 with Aciklama "Paket" gives
        /// "3 - Paket".
        /// </summary>
        public override string ToString()
        {
            string ret = "";
            ret = this.SetNo.ToString() + " - " + this.Aciklama;
            return ret;
        }
    }

    /// <summary>
    /// Join row between a property set and a property. The composite key (OzellikSetId, OzellikId)
    /// allows a property to appear in a given set only once.
    /// </summary>
    [Table("TARTIOZSETOZELLIK")]
    public class TartiOzellikSetiOzellik
    {
        [Key, Column("OZSETID", Order = 1)]
        public int OzellikSetId { get; set; }
        public TartiOzellikSeti TartiOzellikSeti;

        [Key, Column("OZID", Order = 2)]
        public int OzellikId { get; set; }
        public TartiOzellik TartiOzellik;

        [Column("OLUSTURAN")]
        public int Olusturan { get; set; }

        [Column("OLUS_TRH")]
        public DateTime OlusturmaTarihi { get; set; }
    }

    /// <summary>
    /// Selectable option of a property, reachable from it through
    /// TartiOzellik.TartiOzellikSecenekleri.
    /// </summary>
    [Table("TARTIOZSECENEK")]
    public class TARTIOZSECENEK
    {
        public TARTIOZSECENEK()
        {
            this.ACK = string.Empty;
        }

        [Column("ID")]
        public int ID { get; set; }

        [Column("OREF")]
        public int OREF { get; set; }

        [Column("ACK"), Required, MaxLength(100), Display(Name = "Açıklama")]
        public string ACK { get; set; }

        [Column("TUR")]
        public Int16 TUR { get; set; }

        [Column("OLUS_TRH")]
        public DateTime OLUS_TRH { get; set; }

        [Column("OLUSTURAN")]
        public int OLUSTURAN { get; set; }

        [Column("DEGISTIREN")]
        public int? DEGISTIREN { get; set; }

        [Column("DEGIS_TRH")]
        public DateTime? DEGIS_TRH { get; set; }

        [Column("AKTIF")]
        public bool AKTIF { get; set; }

        public TartiOzellik TartiOzellik;

        /// <summary>
        /// Only ACK and AKTIF are compared, so a change to OREF or TUR alone is not treated as an
        /// edit.
        /// </summary>
        public bool EsitMi(TARTIOZSECENEK model)
        {
            return ACK == model.ACK &&
                   AKTIF == model.AKTIF;
        }
    }

    /// <summary>
    /// Network endpoint of a scale. IpPort is stored as text, so apart from the 50-character limit
    /// nothing here checks that it holds a number.
    /// </summary>
    [Table("TARTISOCKETBILGI")]
    public class TartiSocketBilgi
    {
        public TartiSocketBilgi()
        {
            Aciklama = string.Empty;
            IpAdresi = string.Empty;
            IpPort = string.Empty;
        }

        [Column("ID")]
        public int Id { get; set; }

        [Column("ACK"), Required, MaxLength(50)]
        public string Aciklama { get; set; }

        [Column("IPADERS"), Required, MaxLength(50)]
        public string IpAdresi { get; set; }

        [Column("IPPORT"), Required, MaxLength(50)]
        public string IpPort { get; set; }

        [Column("TIP")]
        public TartiTuru Tip { get; set; }

        /// <summary>
        /// Compares every mapped column except Id.
        /// </summary>
        public bool EsitMi(TartiSocketBilgi model)
        {
            return Aciklama == model.Aciklama &&
                   IpAdresi == model.IpAdresi &&
                   IpPort == model.IpPort &&
                   Tip == model.Tip;
        }

        /// <summary>
        /// Gives the address first, then " - ", then the description.
        /// </summary>
        public override string ToString()
        {
            string ret = "";
            ret = this.IpAdresi + " - " + this.Aciklama;
            return ret;
        }
    }

    /// <summary>
    /// One accepted weighing, stored together with copies of product code and description, station
    /// and operation names next to their ids, the measured values and packaging details.
    /// </summary>
    [Table("TARTISONUCKABUL")]
    public class TartiSonucKabul
    {
        [Column("ID")]
        public int Id { get; set; }

        [Column("TARTIID")]
        public int? TartiId { get; set; }

        [Column("URETIMID")]
        public int UretimId { get; set; }

        /// <summary>
        /// Like UretimMamulId, Koli2Id, Koli2Adet, Koli2Agirlik, TekrarKontrolNo and TartimNo, this
        /// carries no Column attribute, so its column name depends on the mapping convention or
        /// configuration in use.
        /// </summary>
        public int IsEmriId { get; set; }

        public int UretimMamulId { get; set; }

        [Column("MAMULID")]
        public int MamulId { get; set; }

        [Column("MAMULKOD"), Required, MaxLength(25)]
        public string MamulKodu { get; set; }

        /// <summary>
        /// AllowEmptyStrings = true lets the constructor's empty default pass validation. MamulKodu
        /// above is Required without that option, so its empty default fails until a code is set.
        /// </summary>
        [Column("MAMULACK"), Required(AllowEmptyStrings = true), MaxLength(60)]
        public string MamulAciklamasi { get; set; }

        [Column("ISTASYON")]
        public int IstasyonId { get; set; }

        [Column("ISTASYONACK"), Required, MaxLength(100)]
        public string IstasyonAdi { get; set; }

        [Column("OPRASYON")]
        public int OperasyonId { get; set; }

        [Column("OPRASYONACK"), Required, MaxLength(100)]
        public string OperasyonAdi { get; set; }

        [Column("KULLANICI")]
        public int KullaniciId { get; set; }

        [Column("TARTIM")]
        public double TARTIM { get; set; }

        [Column("D2")]
        public double D2 { get; set; }

        [Column("D3")]
        public double D3 { get; set; }

        [Column("D4")]
        public double D4 { get; set; }

        [Column("SONUC")]
        public double SONUC { get; set; }

        [Column("TARTIM2")]
        public double TARTIM2 { get; set; }

        [Column("D7")]
        public double D7 { get; set; }

        [Column("D8")]
        public double D8 { get; set; }

        [Column("D9")]
        public double D9 { get; set; }

        [Column("SONUC2")]
        public double SONUC2 { get; set; }

        [Column("BOLUM"), MaxLength(50)]
        public string Bolum { get; set; }

        [Column("TARTIOPERATORNO")]
        public int? OperatorNo { get; set; }

        [Column("TARTIOPERATOR"), MaxLength(100)]
        public string OperatorAdi { get; set; }

        [Column("VARDIYA"), MaxLength(100)]
        public string Vardiya { get; set; }

        [Column("MAKINE"), MaxLength(100)]
        public string MakineKodu { get; set; }

        [Column("TARTIBILGILERI"), MaxLength(100)]
        public string EkBilgiler { get; set; }

        [Column("UINFO1")]
        public double UINFO1 { get; set; }

        [Column("UINFO2")]
        public double UINFO2 { get; set; }

        [Column("LOT_TARIHI")]
        public DateTime LotTarihi { get; set; }

        [Column("GROUPNO"), MaxLength(100)]
        public string GrupNo { get; set; }

        [Column("TARTIMTARIHI")]
        public DateTime TartimTarihi { get; set; }

        [Column("TARTIMSAATI"), MaxLength(25)]
        public string TartimSaati { get; set; }

        [Column("SONTUKETIMTARIHI")]
        public DateTime SonTuketimTarihi { get; set; }

        [Column("DURUM")]
        public bool Durum { get; set; }

        [Column("TYBY1")]
        public bool TYBY1 { get; set; }

        [Column("TYBY2")]
        public bool TYBY2 { get; set; }

        [Column("UBTID")]
        public int UrunBazliTakipNo { get; set; }

        [Column("KOLI")]
        public int Koli1Id { get; set; }

        [Column("KOLIADD")]
        public int Koli1Adet { get; set; }

        /// <summary>
        /// The property is named for the first box, but it maps to the TOPLAMTARTILANMIKTAR column,
        /// which is the name raw SQL must use.
        /// </summary>
        [Column("TOPLAMTARTILANMIKTAR")]
        public double Koli1Agirlik { get; set; }

        [Column("KE1")]
        public bool Koli1EtiketYazdirildi { get; set; }

        public int Koli2Id { get; set; }

        public int Koli2Adet { get; set; }

        public double Koli2Agirlik { get; set; }

        [Column("KE2")]
        public bool Koli2EtiketYazdirildi { get; set; }

        [Column("TARTIACIKLAMA1"), MaxLength(100),Required(AllowEmptyStrings =true)]
        public string Aciklama1 { get; set; }

        [Column("TARTIACIKLAMA2"), MaxLength(100),Required(AllowEmptyStrings =true)]
        public string Aciklama2 { get; set; }

        [MaxLength(100),Required(AllowEmptyStrings =true)]
        public string TekrarKontrolNo { get; set; }

        [MaxLength(100), Required(AllowEmptyStrings = true)]
        public string TartimNo { get; set; }

        /// <summary>
        /// Navigation references, none of them set by the constructor. Koli1 and Koli2 share the
        /// type TartiKoli, so they are told apart only by property name.
        /// </summary>
        public TartiSocketBilgi Tarti { get; set; }
        public Uretim Uretim { get; set; }
        public UretimMamul UretimMamul { get; set; }
        public IsEmri IsEmri { get; set; }
        public Istasyon Istasyon { get; set; }
        public Operasyon Operasyon { get; set; }
        public TartiKoli Koli1 { get; set; }
        public TartiKoli Koli2 { get; set; }

        /// <summary>
        /// Every string column starts empty. DateTime columns such as LotTarihi and
        /// SonTuketimTarihi stay at DateTime.MinValue until they are assigned.
        /// </summary>
        public TartiSonucKabul()
        {
            GrupNo = string.Empty;
            TartimSaati = string.Empty;
            MamulKodu = string.Empty;
            MamulAciklamasi = string.Empty;
            IstasyonAdi = string.Empty;
            OperasyonAdi = string.Empty;
            Bolum  = string.Empty;
            OperatorAdi = string.Empty;
            Vardiya = string.Empty;
            MakineKodu = string.Empty;
            EkBilgiler = string.Empty;
            Aciklama1 = string.Empty;
            Aciklama2 = string.Empty;
            TekrarKontrolNo = string.Empty;
            TartimNo = string.Empty;
        }
    }

    /// <summary>
    /// Holiday range tied to a VardiyaId, with start and end stored as full date-times.
    /// </summary>
    [Table("TATILGUNLERI")]
    public class TatilGunu
    {
        [Column("ID")]
        public int Id { get; set; }

        [Column("VARDIYAID")]
        public int VardiyaId { get; set; }

        [Column("ACK"), Required, MaxLength(510)]
        public string Aciklama { get; set; }

        [Column("BASLANGIC")]
        public DateTime Baslangic { get; set; }

        [Column("BITIS")]
        public DateTime Bitis { get; set; }

        public TatilGunu()
        {
            Aciklama = string.Empty;
        }

        /// <summary>
        /// Compares calendar days only, so a holiday that begins in the afternoon still covers the
        /// whole starting day. The loop steps one day at a time from the calendar day of Baslangic
        /// to the calendar day of Bitis. Example: Baslangic 10:00 on the 1st and Bitis 09:00 on the
        /// 3rd visit the 1st, the 2nd and the 3rd. When Bitis falls on an earlier calendar day than
        /// Baslangic, the result is always false.
        /// </summary>
        public bool TatilGunuMu(DateTime d)
        {
            // The loop makes one comparison per calendar day in the range, so for a range from the
            // 1st to the 30th of a month, a date outside it costs 30 comparisons before false is
            // returned.
            for (DateTime i = Baslangic.Date; i <= Bitis.Date; i = i.AddDays(1.0))
            {
                if (i.Date == d.Date)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
