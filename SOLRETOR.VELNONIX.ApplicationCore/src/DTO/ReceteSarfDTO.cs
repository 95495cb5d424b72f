/*
 * Carries one consumption line of a recipe as a mutable object that implements IOlculuSatir. The
 * constructor sets every string property to an empty string, so none of them read as null after
 * construction. Nullable numbers, the ReceteDTO link and the enums keep their language defaults.
 * Its only behaviour is ReceteAciklamasiAl, which returns one of the three description fields
 * based on a configuration value.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Configuration;
using SOLRETOR.VELNONIX.ApplicationCore.Interfaces;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;

namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    public class ReceteSarfDTO : IOlculuSatir
    {
        public ReceteSarfDTO()
        {
            SarfKodu = string.Empty;
            SarfAciklamasi = string.Empty;
            SarfAciklamasi2 = string.Empty;
            SarfAciklamasi3 = string.Empty;            
            Birim = string.Empty;
            Ambar = string.Empty;
            EkAciklama = string.Empty;
            VaryantKodu = string.Empty;
            VaryantAdi = string.Empty;
            ReceteVarMi = string.Empty;
            SarfOperasyonTanimlari = string.Empty;
            HareketOzelKodu = string.Empty;
            MasrafMerkeziKod = string.Empty;
        }

        public int Id { get; set; }
        /// <summary>
        /// The recipe this line belongs to, held as an int here. UretimDTO.ReceteId is a string.
        /// </summary>
        public int ReceteId { get; set; }
        public short SiraNo { get; set; }
        public SarfTuru Tur { get; set; }

        public int SarfERPId { get; set; }
        public string SarfKodu { get; set; }
        public string SarfAciklamasi { get; set; }
        public string SarfAciklamasi2 { get; set; }
        public string SarfAciklamasi3 { get; set; }
        public MalzemeIzlemeTuru MalzemeIzlemeTuru { get; set; }
        public MalzemeTuru MalzemeTuru { get; set; }

        /// <summary>
        /// Both multipliers start at 0. Nothing in this class reads them or relates them to Miktar.
        /// </summary>
        public double Carpan1 { get; set; }
        public double Carpan2 { get; set; }

        public int BirimSetiId { get; set; }
        public int BirimId { get; set; }
        /// <summary>
        /// Text counterpart of BirimId. The two are set separately, and nothing here keeps them
        /// consistent.
        /// </summary>
        public string Birim { get; set; }

        public double Miktar { get; set; }
        /// <summary>
        /// FireOrani and FireMiktari are stored independently. This class does not derive either
        /// one from the other or from Miktar.
        /// </summary>
        public double FireOrani { get; set; }
        public double FireMiktari { get; set; }
        /// <summary>
        /// Starts at 1 instead of the default 0, so a freshly built line has a neutral multiplier
        /// until one is assigned.
        /// </summary>
        public double MasrafCarpani { get; set; } = 1;

        public SarfMaliyetTuru MaliyetTuru { get; set; }
        public double BirimMaliyet { get; set; }
        /// <summary>
        /// Nullable, unlike BirimMaliyet. Null means no foreign-currency figure was given, while
        /// the plain cost defaults to 0.
        /// </summary>
        public double? BirimMaliyetDoviz { get; set; }
        public double Maliyet { get; set; }
        public double? MaliyetDoviz { get; set; }

        /// <summary>
        /// Null until a currency is set. DovizKuru, by contrast, is non-nullable and defaults to 0.
        /// </summary>
        public short? DovizTuru { get; set; }
        public DateTime? DovizTarihi { get; set; }
        public double DovizKuru { get; set; }

        public MarkupTuru? MarkUp { get; set; }
        public double? MarkUpOrani { get; set; }

        public int? PaketMiktari { get; set; }
        public int? HareketOzelKodId { get; set; }
        public string Ambar { get; set; }
        public string EkAciklama { get; set; }
        public string VaryantKodu { get; set; }
        public string VaryantAdi { get; set; }
        public bool SevkiyatBilesenKontrol { get; set; }

        public int MasrafMerkeziId { get; set; }
        public GirdiTur GirdiTur { get; set; }

        /// <summary>
        /// Each dimension has its own unit id below, so En, Boy and Yukseklik can be in different
        /// units.
        /// </summary>
        public double En { get; set; }
        public double Boy { get; set; }
        public double Yukseklik { get; set; }

        public int EnBirimId { get; set; }
        public int BoyBirimId { get; set; }
        public int YukseklikBirimId { get; set; }
                
        /// <summary>
        /// The constructor does not set this link, so it is null unless assigned.
        /// </summary>
        public ReceteDTO ReceteDTO { get; set; }

        /// <summary>
        /// Held as a string, not a bool, and starts empty.
        /// </summary>
        public string ReceteVarMi { get; set; }
        public int AltReceteId { get; set; }
        public string SarfOperasyonTanimlari { get; set; }
        public short MasrafSabitMaliyet { get; set; }

        public string HareketOzelKodu { get; set; }
        public string MasrafMerkeziKod { get; set; }

        /// <summary>
        /// M2 dönüşüm fonksiyonu ile ürün birimi m2'a çevirilir
        /// </summary>
        public double BirimM2 { get; set; }

        /// <summary>
        /// Birim m2 * Miktar
        /// </summary>
        public double MiktarM2 { get; set; }

        /// <summary>
        /// Maps the requested field to a value. Aciklama2 returns SarfAciklamasi2 and Aciklama3
        /// returns SarfAciklamasi3. Aciklama, or any other value such as an undefined number cast
        /// to the enum, reaches the default branch and returns SarfAciklamasi.
        /// </summary>
        public string ReceteAciklamasiAl(VarsayilanReceteAciklamaAlani varsayilanReceteAciklamaAlani)
        {
            switch (varsayilanReceteAciklamaAlani)
            {
                case VarsayilanReceteAciklamaAlani.Aciklama2:
                    return this.SarfAciklamasi2;
                case VarsayilanReceteAciklamaAlani.Aciklama3:
                    return this.SarfAciklamasi3;
                case VarsayilanReceteAciklamaAlani.Aciklama:
                default:
                    return this.SarfAciklamasi;
            }
        }
    }
}
