/*
 * Carries search criteria for production records: Ilk/Son date pairs for four dates, single and
 * multiple states, code and text fields, flags for related tables, work-order ids and a
 * trailing-records option. It holds values only and applies none of them itself. Because its list
 * properties start empty, a reader can test them with Any() straight after construction.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Configuration;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;
using System.Collections.Generic;

namespace SOLRETOR.VELNONIX.ApplicationCore.Filters
{
    public class UretimFiltre
    {
        public int? Id { get; set; }
        public List<int> Idler { get; set; }
        /// <summary>
        /// Each Ilk property is paired with the Son property of the same date, and either side may
        /// be left null on its own.
        /// </summary>
        public DateTime? KayitTarihiIlk { get; set; }
        public DateTime? KayitTarihiSon { get; set; }
        public DateTime? BaslangicTarihiIlk { get; set; }
        public DateTime? BaslangicTarihiSon { get; set; }
        public DateTime? BitisTarihiIlk { get; set; }
        public DateTime? BitisTarihiSon { get; set; }
        public DateTime? TerminTarihiIlk { get; set; }
        public DateTime? TerminTarihiSon { get; set; }
        /// <summary>
        /// Durum holds one state and Durumlar holds a list, so a single state and a set of states
        /// can be given separately.
        /// </summary>
        public UretimDurumu? Durum { get; set; }
        public VarsayilanUretimTuru? UretimTuru { get; set; }
        public List<UretimDurumu> Durumlar { get; set; }
        public string UretimNo { get; set; }
        public string UretimAciklamasi { get; set; }
        public string BelgeNo { get; set; }
        public string SiparisNo { get; set; }
        public string ProjeKodu { get; set; }
        public string DokumanIzlemeNo { get; set; }
        public string CariKod { get; set; }
        public string CariUnvan { get; set; }
        public string OzelKod1 { get; set; }
        public string OzelKod2 { get; set; }
        public string OzelKod3 { get; set; }
        public string AnaUretimNo { get; set; }
        public List<string> AnaUretimNolar { get; set; }
        public int? UstUretimId { get; set; }
        public int? SOLRETORProjeId { get; set; }
        public string MamulKodu { get; set; }
        public string MamulAciklamasi { get; set; }
        public string ReceteKodu { get; set; }
        public string ReceteAciklamasi { get; set; }
        public int? StatuId { get; set; }

        public List<UretimKontrolBirimi> KontrolBirimleri { get; set; }
        // Diğer Tablolar
        public bool? MamulleriDahilEt { get; set; }
        public bool? SarflariDahilEt { get; set; }
        public bool? IsEmirleriniDahilEt { get; set; }
        public bool? IsEmriMakineleriDahilEt { get; set; }
        public short? UretimAmbariNo { get; set; }
        public short? SarfSatiriAmbarNo { get; set; }
        /// <summary>
        /// SarfSatiriAmbarNo takes a single number and this list takes several, in the same short
        /// type.
        /// </summary>
        public List<short> SarfSatiriAmbarNolari { get; set; }
        public bool? ERPFisiIslendi { get; set; }
        public string Isyeri { get; set; }
        public string Fabrika { get; set; }
        public string UretimIzlemeNo { get; set; }
        public string MusteriSiparisNumarasi { get; set; }
        public string EkAciklama { get; set; }

        //Diğer
        public string DosyaVeritabani { get; set; }
        public bool? IhracatYapiliyorMu { get; set; }
        public int? MasrafMerkeziId { get; set; }
        public bool? TekliftenGelenler { get; set; }

        public UretimPlanlamaDurumu? PlanlamaDurumu { get; set; }

        public int? IsEmriRotaId { get; set; }
        public int? IsEmriOperasyonId { get; set; }
        public int? IsEmriIstasyonId { get; set; }
        public int? IsEmriMakineId { get; set; }
        public int? IsEmriOperatorNo { get; set; }

        #region IsEmriIstasyon
        public bool? IsEmriIstasyondaGoruntuleniyor { get; set; }
        #endregion


        /// <summary>
        /// SonKayitSayisi is nullable, so null means no count has been given.
        /// </summary>
        public int? SonKayitSayisi { get; set; }
        /// <summary>
        /// SonKayittanIlkKayda is a plain bool with a default of false, so unlike the nullable
        /// flags it cannot be left unset.
        /// </summary>
        public bool SonKayittanIlkKayda { get; set; } = false;

        /// <summary>
        /// Every list starts empty rather than null; a caller that assigns null to one of them
        /// brings the null back.
        /// </summary>
        public UretimFiltre()
        {
            this.Idler = new List<int>();

            this.Durumlar = new List<UretimDurumu>();

            this.AnaUretimNolar = new List<string>();

            this.KontrolBirimleri = new List<UretimKontrolBirimi>();

            this.SarfSatiriAmbarNolari = new List<short>();
        }
    }
}
