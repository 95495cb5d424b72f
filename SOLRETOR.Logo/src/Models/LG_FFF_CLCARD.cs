/*
 * Describes one table row that also serves as the JSON payload. Key, MaxLength and NotMapped
 * describe the table mapping: LOGICALREF is the key, and each mapped property becomes a column
 * named after the property, with its length capped by MaxLength. JsonPropertyName gives most
 * properties a different name in JSON, and the rest keep their C# name unless a naming policy is
 * configured. The four NotMapped properties hold related records that the mapping never loads or
 * saves, so code that needs them must fill them itself, and EFaturaMukellefiMi is the only
 * behavior, reading the ACCEPTEINV flag.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace SOLRETOR.Logo.Models
{
    /// <summary>
    /// ManipulatableModel is also the base of LG_FFF_DECARDS, so whatever it adds applies to both
    /// models.
    /// </summary>
    public class LG_FFF_CLCARD : ManipulatableModel
    {
        /// <summary>
        /// LOGICALREF identifies the row for the mapping; in JSON it is named "id", so JSON input
        /// must carry it under that name for it to be bound.
        /// </summary>
        [Key]
        [JsonPropertyName("id")]
        public int LOGICALREF { get; set; }
        [JsonPropertyName("aktif")]
        public ACTIVE ACTIVE { get; set; }
        [JsonPropertyName("tur")]
        public CLCARD_CARDTYPE CARDTYPE { get; set; }
        /// <summary>
        /// CODE is the only required property here. Required fails validation for null and, by
        /// default, for an empty or whitespace-only string, and MaxLength(17) fails it for anything
        /// longer than 17 characters.
        /// </summary>
        [Required]
        [MaxLength(17)]
        [JsonPropertyName("kod")]
        public string CODE { get; set; }
        [MaxLength(201)]
        [JsonPropertyName("unvan")]
        public string DEFINITION_ { get; set; }
        [MaxLength(201)]
        [JsonPropertyName("unvan2")]
        public string DEFINITION2 { get; set; }
        [MaxLength(11)]
        [JsonPropertyName("ozelKod")]
        public string SPECODE { get; set; }
        [MaxLength(11)]
        [JsonPropertyName("yetkiKodu")]
        public string CYPHCODE { get; set; }
        /// <summary>
        /// DISCRATE is a double, so rates are held in binary floating point and nothing here limits
        /// them to a range.
        /// </summary>
        [JsonPropertyName("indirimOrani")]
        public double DISCRATE { get; set; }
        [JsonPropertyName("indirimOraniTuru")]
        public short DISCTYPE { get; set; }
        /// <summary>
        /// PURCHBRWS through EXTACCESSFLAGS have no JsonPropertyName, so in JSON they keep their C#
        /// names, unlike the properties around them; DISTRICTCODE, DISTRICT, INSTEADOFDESP,
        /// LOWLEVELCODES1 and GUID do the same.
        /// </summary>
        public short PURCHBRWS { get; set; }
        public short SALESBRWS { get; set; }
        public short IMPBRWS { get; set; }
        public short EXPBRWS { get; set; }
        public short FINBRWS { get; set; }
        public int EXTACCESSFLAGS { get; set; }
        [MaxLength(11)]
        [JsonPropertyName("ozelKod2")]
        public string SPECODE2 { get; set; }
        [MaxLength(11)]
        [JsonPropertyName("ozelKod3")]
        public string SPECODE3 { get; set; }
        [MaxLength(11)]
        [JsonPropertyName("ozelKod4")]
        public string SPECODE4 { get; set; }
        [MaxLength(11)]
        [JsonPropertyName("ozelKod5")]
        public string SPECODE5 { get; set; }
        [MaxLength(201)]
        [JsonPropertyName("adres")]
        public string ADDR1 { get; set; }
        [MaxLength(201)]
        [JsonPropertyName("adres2")]
        public string ADDR2 { get; set; }
        /// <summary>
        /// Coordinates are kept as strings of up to 41 characters, so nothing here checks that they
        /// are numeric or in range.
        /// </summary>
        [MaxLength(41)]
        [JsonPropertyName("boylam")]
        public string LONGITUDE { get; set; }
        [MaxLength(41)]
        [JsonPropertyName("enlem")]
        public string LATITUTE { get; set; }
        [MaxLength(21)]
        [JsonPropertyName("il")]
        public string CITY { get; set; }
        [MaxLength(21)]
        [JsonPropertyName("ulke")]
        public string COUNTRY { get; set; }
        [MaxLength(11)]
        [JsonPropertyName("postaKodu")]
        public string POSTCODE { get; set; }
        [MaxLength(9)]
        [JsonPropertyName("tel1AlanKodu")]
        public string TELCODES1 { get; set; }
        [MaxLength(51)]
        [JsonPropertyName("tel")]
        public string TELNRS1 { get; set; }
        [MaxLength(9)]
        [JsonPropertyName("tel2AlanKodu")]
        public string TELCODES2 { get; set; }
        [MaxLength(51)]
        [JsonPropertyName("tel2")]
        public string TELNRS2 { get; set; }
        [MaxLength(9)]
        [JsonPropertyName("faxAlanKodu")]
        public string FAXCODE { get; set; }
        [MaxLength(51)]
        [JsonPropertyName("fax")]
        public string FAXNR { get; set; }
        [MaxLength(16)]
        [JsonPropertyName("vergiNo")]
        public string TAXNR { get; set; }
        [MaxLength(31)]
        [JsonPropertyName("vergiDairesi")]
        public string TAXOFFICE { get; set; }
        [MaxLength(21)]
        [JsonPropertyName("ilgili")]
        public string INCHARGE { get; set; }
        /// <summary>
        /// PAYMENTREF is stored as a plain integer, and the NotMapped OdemePlani below is not
        /// filled from it automatically.
        /// </summary>
        [JsonPropertyName("odemePlaniId")]
        public int PAYMENTREF { get; set; }
        [MaxLength(251)]
        [JsonPropertyName("email")]
        public string EMAILADDR { get; set; }
        [MaxLength(101)]
        [JsonPropertyName("web")]
        public string WEBADDR { get; set; }
        [MaxLength(31)]
        [JsonPropertyName("vergiDairesiKodu")]
        public string TAXOFFCODE { get; set; }
        [MaxLength(13)]
        [JsonPropertyName("ilceKodu")]
        public string TOWNCODE { get; set; }
        [MaxLength(51)]
        [JsonPropertyName("ilce")]
        public string TOWN { get; set; }
        [MaxLength(13)]
        public string DISTRICTCODE { get; set; }
        [MaxLength(51)]
        public string DISTRICT { get; set; }
        [MaxLength(13)]
        [JsonPropertyName("ilKodu")]
        public string CITYCODE { get; set; }
        [MaxLength(13)]
        [JsonPropertyName("ulkeKodu")]
        public string COUNTRYCODE { get; set; }
        [MaxLength(25)]
        [JsonPropertyName("eIsKodu")]
        public string LOGOID { get; set; }
        [MaxLength(16)]
        [JsonPropertyName("tc")]
        public string TCKNO { get; set; }
        [JsonPropertyName("sahisSirketiMi")]
        public short ISPERSCOMP { get; set; }
        [MaxLength(21)]
        [JsonPropertyName("ilgili2")]
        public string INCHARGE2 { get; set; }
        [MaxLength(21)]
        [JsonPropertyName("ilgili3")]
        public string INCHARGE3 { get; set; }
        [MaxLength(251)]
        [JsonPropertyName("email2")]
        public string EMAILADDR2 { get; set; }
        [MaxLength(251)]
        [JsonPropertyName("email3")]
        public string EMAILADDR3 { get; set; }
        [JsonPropertyName("eFaturaMukellefiMi")]
        public short ACCEPTEINV { get; set; }
        [JsonPropertyName("eFaturaSenaryo")]
        public INVOICE_PROFILEID PROFILEID { get; set; }
        [MaxLength(31)]
        [JsonPropertyName("ticariBilgilerAd")]
        public string NAME { get; set; }
        [MaxLength(31)]
        [JsonPropertyName("ticariBilgilerSoyad")]
        public string SURNAME { get; set; }
        public short INSTEADOFDESP { get; set; }
        [JsonPropertyName("anaSektorId")]
        public int SECTORMAINREF { get; set; }
        [JsonPropertyName("altSektorId")]
        public int SECTORSUBREF { get; set; }
        [JsonPropertyName("personelMasrafi")]
        public short PERSONELCOSTS { get; set; }
        [JsonPropertyName("eIrsaliyeMukellefiMi")]
        public short ACCEPTEDESP { get; set; }
        public int LOWLEVELCODES1 { get; set; }
        [JsonPropertyName("yabanciUyruklu")]
        public short ISFOREIGN { get; set; }
        [JsonPropertyName("cariSiparisYogunlugu")]
        public short CLORDFREQ { get; set; }
        [JsonPropertyName("faturaYazdirmaSayisi")]
        public short INVPRINTCNT { get; set; }
        [JsonPropertyName("depofisiOlusturmaDurumu")]
        public short CREATEWHFICHE { get; set; }
        [JsonPropertyName("eIrsaliyeSenaryo")]
        public STFICHE_PROFILEID PROFILEIDDESP { get; set; }
        [JsonPropertyName("sevkIrsaliyesiYazdirmaSayisi")]
        public short DISPPRINTCNT { get; set; }
        [JsonPropertyName("siparisFisiYazdirmaSayisi")]
        public short ORDPRINTCNT { get; set; }
        /// <summary>
        /// GUID is a string of up to 37 characters rather than System.Guid, so its format is not
        /// checked here.
        /// </summary>
        [MaxLength(37)]
        public string GUID { get; set; }
        /// <summary>
        /// NotMapped only keeps these out of the table mapping. System.Text.Json does not honor
        /// that attribute, so they are still written to and read from JSON under their C# names,
        /// and they are null unless code fills them.
        /// </summary>
        [NotMapped]
        public LG_FFF_PAYPLANS OdemePlani { get; set; }
        [NotMapped]
        public List<LG_FFF_SHIPINFO> SevkAdresleri { get; set; }
        [NotMapped]
        public List<LG_FFF_CRDACREF> MuhasebeHesaplari { get; set; }
        [NotMapped]
        public List<LG_FFF_SLSCLREL> SatisElemanlari { get; set; }

        /// <summary>
        /// Returns true only when ACCEPTEINV is exactly 1. A value of 0, 2, -1 or anything else
        /// gives false, so a flag stored as any value other than 1 counts as not set.
        /// </summary>
        public bool EFaturaMukellefiMi()
        {
            return ACCEPTEINV == 1;
        }
    }
}
