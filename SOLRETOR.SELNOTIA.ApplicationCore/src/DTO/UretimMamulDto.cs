/*
 * A flat data transfer object for one UretimMamulDto row, linked to its parent only through
 * UretimId. The constructor sets every string property to empty. Numeric, enum and bool properties
 * keep their type defaults: 0, the zero enum value and false. A few cost and currency fields are
 * nullable, so null can mean unset instead of 0. No property is computed from another.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.ApplicationCore.DTO
{
    public class UretimMamulDto
    {
        public int Id { get; set; }
        public MamulTuru Tur { get; set; }
        /// <summary>
        /// UretimId is a bare int, not checked against any UretimDto.Id.
        /// </summary>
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
        /// <summary>
        /// TamamlananMiktar and TamamlananOran are stored independently. Nothing here derives one
        /// from the other or from Miktar, so whoever fills them must keep them consistent.
        /// </summary>
        public double TamamlananMiktar { get; set; }
        public double TamamlananOran { get; set; }
        public double Maliyet { get; set; }
        public double MaliyetDoviz { get; set; }
        public double MaliyetDagitimOrani { get; set; }
        /// <summary>
        /// These four are nullable, unlike Maliyet and MaliyetDoviz, which default to 0 when unset.
        /// </summary>
        public double? MIKORAN { get; set; }
        public double? EkMaliyet { get; set; }
        public double? DovizKuru { get; set; }
        public short? DovizTuru { get; set; }
        public string Ambar { get; set; }
        public string EkAciklama { get; set; }
        public string ERPHareketOzelKodu { get; set; }
        public string ERPHareketOzelKodu2 { get; set; }
        public string VaryantKodu { get; set; }
        public string VaryantAdi { get; set; }
        /// <summary>
        /// Defaults to false when not assigned.
        /// </summary>
        public bool RotaTamamlamaZorunlulugu { get; set; }

        public UretimMamulDto()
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
        }
    }
}
