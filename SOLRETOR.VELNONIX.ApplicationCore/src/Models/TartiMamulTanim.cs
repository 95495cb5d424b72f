/*
 * Maps a TARTIMAMULTANIM row that ties ReceteId, MamulErpId and OzellikSetId to SevkBirim, a set
 * of text columns and the Aktif, Islem and DegisebilirAyar flags, with creation and change stamps.
 * The constructor presets every string and the TARTIOZSECENEK list, so a new instance has no null
 * members. EsitMi compares two instances field by field and leaves out the key, audit and a few
 * descriptive columns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("TARTIMAMULTANIM")]
    public class TartiMamulTanim
    {
        public TartiMamulTanim()
        {
            SevkBirim = string.Empty;
            MamulKodu = string.Empty;
            OzellikSetAciklamasi = string.Empty;
            SevkTanim = string.Empty;
            Tartim = string.Empty;
            D2 = string.Empty;
            D3 = string.Empty;
            D4 = string.Empty;
            D5 = string.Empty;
            Tartim2 = string.Empty;
            D7 = string.Empty;
            D8 = string.Empty;
            D9 = string.Empty;
            D10 = string.Empty;
            UINFO1 = string.Empty;
            UINFO2 = string.Empty;
            ReceteKodu = string.Empty;
            ReceteAciklamasi = string.Empty;
            MamulAciklamasi = string.Empty;
            TartiOzellikSecenekleri = new List<TARTIOZSECENEK>();
        }

        [Column("ID")]
        public int Id { get; set; }

        [Column("RECETEID")]
        public int ReceteId { get; set; }

        [Column("MAMULID")]
        public int MamulErpId { get; set; }

        [Column("OZELLIKSETID")]
        public int OzellikSetId { get; set; }

        /// <summary>
        /// SevkBirim is the only string here marked [Required]. Its empty default still fails
        /// validation until a value is set.
        /// </summary>
        [Required, MaxLength(20)]
        [Column("SEVKBIRIM")]
        public string SevkBirim { get; set; }

        [Column("OLUSTURAN")]
        public int Olusturan { get; set; }

        /// <summary>
        /// OLUS_TRH and DEGIS_TRH map to OlusturanTarih and DegistirenTarih. The change pair is
        /// nullable, so a row may leave both null.
        /// </summary>
        [Column("OLUS_TRH")]
        public DateTime OlusturanTarih { get; set; }

        [Column("DEGISTIREN")]
        public int? Degistiren { get; set; }

        [Column("DEGIS_TRH")]
        public DateTime? DegistirenTarih { get; set; }

        [Column("AKTIF")]
        public bool Aktif { get; set; }

        /// <summary>
        /// MamulKodu and OzellikSetAciklamasi carry no MaxLength, unlike the string columns below
        /// them.
        /// </summary>
        [Column("MAMULKODU")]
        public string MamulKodu { get; set; }

        [Column("OZELLIKSETACK")]
        public string OzellikSetAciklamasi { get; set; }

        [Column("SEVKTANIM"), MaxLength(100)]
        public string SevkTanim { get; set; }

        [Column("TARTIM"), MaxLength(100)]
        public string Tartim { get; set; }

        [Column("D2"), MaxLength(100)]
        public string D2 { get; set; }

        [Column("D3"), MaxLength(100)]
        public string D3 { get; set; }

        [Column("D4"), MaxLength(100)]
        public string D4 { get; set; }

        [Column("D5"), MaxLength(100)]
        public string D5 { get; set; }

        [Column("TARTIM2"), MaxLength(100)]
        public string Tartim2 { get; set; }

        [Column("D7"), MaxLength(100)]
        public string D7 { get; set; }

        [Column("D8"), MaxLength(100)]
        public string D8 { get; set; }

        [Column("D9"), MaxLength(100)]
        public string D9 { get; set; }

        [Column("D10"), MaxLength(100)]
        public string D10 { get; set; }

        [Column("UINFO1"), MaxLength(100)]
        public string UINFO1 { get; set; }

        [Column("UINFO2"), MaxLength(100)]
        public string UINFO2 { get; set; }

        [Column("RECETEKODU"), MaxLength(100)]
        public string ReceteKodu { get; set; }

        [Column("RECETEACK"), MaxLength(100)]
        public string ReceteAciklamasi { get; set; }

        [Column("ISLEM")]
        public bool Islem { get; set; }

        [Column("DEGISEBILIRAYAR")]
        public bool DegisebilirAyar { get; set; }

        [Column("FIRMANO")]
        public Int16 FirmaNO { get; set; }

        [Column("MamulAciklamasi"), MaxLength(60)]
        public string MamulAciklamasi { get; set; }

        /// <summary>
        /// This is a public field rather than a property. It starts as an empty list, and EsitMi
        /// does not look at it.
        /// </summary>
        public List<TARTIOZSECENEK> TartiOzellikSecenekleri;

        /// <summary>
        /// Returns true only when every one of these matches: ReceteId, MamulErpId, OzellikSetId,
        /// the strings SevkBirim, MamulKodu, OzellikSetAciklamasi and SevkTanim through UINFO2, and
        /// the three flags. Id, the creation and change stamps, FirmaNO, ReceteKodu,
        /// ReceteAciklamasi, MamulAciklamasi and the option list are not compared. Strings use
        /// ordinal, case-sensitive ==, so "A" differs from "a" and null differs from empty.
        /// Example: two copies that differ only in Id and DegistirenTarih give true. A null model
        /// throws NullReferenceException, and Equals and GetHashCode are left unchanged.
        /// </summary>
        public bool EsitMi(TartiMamulTanim model)
        {
            return ReceteId == model.ReceteId
                && MamulErpId == model.MamulErpId
                && OzellikSetId == model.OzellikSetId
                && SevkBirim == model.SevkBirim
                && MamulKodu == model.MamulKodu
                && OzellikSetAciklamasi == model.OzellikSetAciklamasi
                && SevkTanim == model.SevkTanim
                && Tartim == model.Tartim
                && D2 == model.D2
                && D3 == model.D3
                && D4 == model.D4
                && D5 == model.D5
                && Tartim2 == model.Tartim2
                && D7 == model.D7
                && D8 == model.D8
                && D9 == model.D9
                && D10 == model.D10
                && UINFO1 == model.UINFO1
                && UINFO2 == model.UINFO2
                && Aktif == model.Aktif
                && Islem == model.Islem
                && DegisebilirAyar == model.DegisebilirAyar
                ;
        }
    }
}
