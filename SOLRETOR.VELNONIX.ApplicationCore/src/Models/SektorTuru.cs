/*
 * Industry sectors, declared without a base type, so the values are int rather than short like
 * most enums here. Members run 0–22 with no gaps, 0 (GENEL) is the default, and each Display name
 * holds the upper-case text shown for the sector.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum SektorTuru
    {
        [Display(Name = "GENEL")]
        GENEL = 0,
        [Display(Name = "AMBALAJ")]
        AMBALAJ = 1,
        [Display(Name = "CAM PORSELEN SERAMİK")]
        CamPorselenSeramik = 2,
        [Display(Name = "DERİ")]
        Deri = 3,
        [Display(Name = "ZEYTİNCİLİK")]
        Zeytincilik = 4,
        [Display(Name = "TAVUKÇULUK")]
        Tavukculuk = 5,
        [Display(Name = "KAPI MOBİLYA")]
        KapiMobilya = 6,
        [Display(Name = "TEKSTİL")]
        Tekstil = 7,
        [Display(Name = "KAĞIT ÜRÜNLERİ")]
        KagitUrunleri = 8,
        /// <summary>
        /// Display names are written exactly as given, so some contain underscores (BOYA_SANAYİ,
        /// MAKİNE_SANAYİ) instead of spaces, and any comparison must use that exact text.
        /// </summary>
        [Display(Name = "BOYA_SANAYİ")]
        BoyaSanayi = 9,
        [Display(Name = "PLASTİK KAUÇUK")]
        PlastikKaucuk = 10,
        [Display(Name = "ORMAN ÜRÜNLERİ")]
        OrmanUrunleri = 11,
        [Display(Name = "TAKI VE MÜCEVHERAT")]
        TakiVeMucevhrat = 12,
        [Display(Name = "SU VE MAMULLERİ")]
        SuVeMamuleri = 13,
        [Display(Name = "MAKİNE_SANAYİ")]
        MakineSanayi = 14,
        [Display(Name = "ASANSÖR İMALAT SANAYİ")]
        AsansorImalatSanayi = 15,
        [Display(Name = "TIBBİ MALZEME VE MEDİKAL ÜRÜNLERİ SANAYİ")]
        TibbiMalzemeVeMedikalUrunleriSanayi = 16,
        [Display(Name = "DAYANIKLI TÜKETİM MALLARI")]
        DayaniklikTuketimMallari = 17,
        [Display(Name = "ET VE ET ÜRÜNLERİ SANAYİ")]
        EtVeEtUrunleriSanayi = 18,
        [Display(Name = "SÜT VE SÜT ÜRÜNLERİ SANAYİ")]
        SutVeSutUrunleriSanayi = 19,
        [Display(Name = "REKLAM VE PROMOSYON ÜRÜNLERİ")]
        ReklamVePromosyonUrunleri = 20,
        [Display(Name = "DEMİR ÇELİK HAMMADDE")]
        DemirCelikHammadde = 21,
        /// <summary>
        /// MetalIsleme = 22 is the highest value. A new sector needs an explicit unused number,
        /// because C# accepts duplicate enum values without warning.
        /// </summary>
        [Display(Name = "METAL İŞLEME")]
        MetalIsleme = 22
		
    }
}
