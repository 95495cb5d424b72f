/*
 * Describes one product row of a recipe: product identity and three description texts, quantity,
 * unit and cost values, dimension fields with unit ids, variant and cost-center data, a property
 * set and values, documents and a link back to the recipe. It implements IOlculuSatir and has no
 * derived properties; ReceteAciklamasiAl picks which description to return. The constructor sets
 * all twelve string properties to empty and creates OzellikDegerleri and Dokumanlar. It leaves
 * OzellikSeti and ReceteDTO null.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Configuration;
using SOLRETOR.VELNONIX.ApplicationCore.Interfaces;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System.Collections.Generic;

namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    public class ReceteMamulDTO : IOlculuSatir
    {
        public int Id { get; set; }
        public MamulTuru Tur { get; set; }
        public int ReceteId { get; set; } //Hangi reçeteye bağlı?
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
        public double Maliyet { get; set; }
        public double MaliyetDoviz { get; set; }
        public double MaliyetDagitimOrani { get; set; }
        public string Istasyon { get; set; }
        /// <summary>
        /// Nullable, like MiktarOran and PaketMiktari, so null means not set rather than zero.
        /// </summary>
        public int? IslemSira { get; set; }
        public string Ambar { get; set; }
        public double? MiktarOran { get; set; }
        /// <summary>
        /// En, Boy and Yukseklik each carry their own unit id. MiktarM2 and MiktarM3 are stored
        /// alongside them rather than computed, so changing a dimension does not update them.
        /// </summary>
        public double En { get; set; }
        public double Boy { get; set; }
        public double Yukseklik { get; set; }
        public int EnBirimId { get; set; }
        public int BoyBirimId { get; set; }
        public int YukseklikBirimId { get; set; }
        public double MiktarM2 { get; set; }
        public double MiktarM3 { get; set; }
        public int? PaketMiktari { get; set; }
        public string EkAciklama { get; set; }
        public string VaryantKodu { get; set; }
        public string VaryantAdi { get; set; }
        public bool RotaTamamlamaZorunluluk { get; set; }
        public int MasrafMerkeziId { get; set; }
        public double BirimMaliyet { get; set; }
        public double BirimMaliyetDoviz { get; set; }
        public double BirimM2 { get; set; }
        public string MasrafMerkeziKod { get; set; }
        /// <summary>
        /// Text rather than bool; the constructor starts it empty.
        /// </summary>
        public string MamulBilesenVarMi { get; set; }
        public OzellikSetiKayitlari OzellikSeti { get; set; }
        public List<OzellikDegerKayitlari> OzellikDegerleri { get; set; }
        public List<Dosya> Dokumanlar { get; set; }
        /// <summary>
        /// Points back to the owning recipe, whose MamullerDTO list can hold this row, so the two
        /// objects can reference each other. The constructor leaves it null.
        /// </summary>
        public ReceteDTO ReceteDTO { get; set; }



        public ReceteMamulDTO()
        {
            MamulKodu = string.Empty;
            MamulAciklamasi = string.Empty;
            MamulAciklamasi2 = string.Empty;
            MamulAciklamasi3 = string.Empty;
            Birim = string.Empty;
            Istasyon = string.Empty;
            Ambar = string.Empty;
            EkAciklama = string.Empty;
            VaryantKodu = string.Empty;
            VaryantAdi = string.Empty;
            MasrafMerkeziKod = string.Empty;
            MamulBilesenVarMi = string.Empty;
            OzellikDegerleri = new List<OzellikDegerKayitlari>();
            Dokumanlar = new List<Dosya>();
        }

        /// <summary>
        /// Aciklama2 returns MamulAciklamasi2 and Aciklama3 returns MamulAciklamasi3. Aciklama, or
        /// any other value including an undefined number cast to the enum, returns MamulAciklamasi.
        /// </summary>
        public string ReceteAciklamasiAl(VarsayilanReceteAciklamaAlani varsayilanReceteAciklamaAlani)
        {
            switch (varsayilanReceteAciklamaAlani)
            {
                case VarsayilanReceteAciklamaAlani.Aciklama:
                    return MamulAciklamasi;
                case VarsayilanReceteAciklamaAlani.Aciklama2:
                    return MamulAciklamasi2;
                case VarsayilanReceteAciklamaAlani.Aciklama3:
                    return MamulAciklamasi3;
                default:
                    return MamulAciklamasi;
            }
        }
    }
}
