/*
 * Describes one product line of a production record, with material identity, unit and quantities,
 * cost and currency fields, dimensions, ERP movement codes, variant and property data. It
 * implements IErpHareketOzelKod and IOlculuSatir, so code written against those interfaces can
 * take it. The constructor keeps strings non-null, starts the property-value list empty and sets
 * the currency fields to 0.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Interfaces;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System.Collections.Generic;

namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    public class UretimMamulDTO : IErpHareketOzelKod, IOlculuSatir
    {
        public int Id { get; set; }
        public MamulTuru Tur { get; set; }
        public int UretimId { get; set; }
        public short Durum { get; set; }
        public int MamulERPId { get; set; }
        public string MamulKodu { get; set; }
        public string MamulAciklamasi { get; set; }
        public string MamulAciklamasi2 { get; set; }
        public string MamulAciklamasi3 { get; set; }
        public double Carpan1 { get; set; }
        public double Carpan2 { get; set; }
        public MalzemeIzlemeTuru MalzemeIzlemeTuru { get; set; }
        public MalzemeTuru MalzemeTuru { get; set; }
        public int BirimSetiId { get; set; }
        public int BirimId { get; set; }
        public string Birim { get; set; }
        public double Miktar { get; set; }
        public double TamamlananMiktar { get; set; }
        public double TamamlananOran { get; set; }
        public double Maliyet { get; set; }
        public double MaliyetDoviz { get; set; }
        public double MaliyetDagitimOrani { get; set; }
        /// <summary>
        /// MiktarOran and EkMaliyet stay null on a new instance, unlike DovizKuru and DovizTuru,
        /// which the constructor sets to 0.
        /// </summary>
        public double? MiktarOran { get; set; }
        public double? EkMaliyet { get; set; }
        public double? DovizKuru { get; set; }
        public short? DovizTuru { get; set; }
        public int? IslemSira { get; set; }
        public string Ambar { get; set; }
        public string EkAciklama { get; set; }
        public double En { get; set; }
        public double Boy { get; set; }
        public double Yukseklik { get; set; }
        public int EnBirimId { get; set; }
        public int BoyBirimId { get; set; }
        public int YukseklikBirimId { get; set; }
        public double MiktarM2 { get; set; }
        public double MiktarM3 { get; set; }
        public int? PaketMiktari { get; set; }
        /// <summary>
        /// Uinfo1 and Uinfo2 are nullable and no constructor sets them, so they start null, while
        /// Carpan1 and Carpan2 start at 0.
        /// </summary>
        public double? Uinfo1 { get; set; }
        public double? Uinfo2 { get; set; }
        public string ERPHareketOzelKodu { get; set; }
        public string ERPHareketOzelKodu2 { get; set; }
        public string VaryantKodu { get; set; }
        public string VaryantAdi { get; set; }
        public short Kontrol { get; set; }
        public bool RotaTamamlamaZorunlulugu { get; set; }
        public int MasrafMerkeziId { get; set; }
        public double BirimMaliyet { get; set; }
        public double BirimMaliyetDoviz { get; set; }
        public string MasrafMerkeziKod { get; set; }
        /// <summary>
        /// Istasyon is the only string initialized inline rather than in the constructor. Both ways
        /// give an empty string.
        /// </summary>
        public string Istasyon { get; set; } = string.Empty;
        /// <summary>
        /// This is a string, not a bool, and it starts empty.
        /// </summary>
        public string MamulBilesenVarMi { get; set; }

        /// <summary>
        /// Every string of the class is set to empty here. DovizTuru and DovizKuru become 0 rather
        /// than null, so currency fields read as 0 until assigned.
        /// </summary>
        public UretimMamulDTO()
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
            MasrafMerkeziKod = string.Empty;
            MamulBilesenVarMi = string.Empty;
            OzellikDegerleri = new List<OzellikDegerKayitlari>();
            DovizTuru = 0;
            DovizKuru = 0;
        }
        /// <summary>
        /// OzellikSeti has no initializer and is not created in the constructor, so it is null on a
        /// new instance, while OzellikDegerleri is not.
        /// </summary>
        public OzellikSetiKayitlari OzellikSeti { get; set; }
        public List<OzellikDegerKayitlari> OzellikDegerleri { get; set; }
    }
}
