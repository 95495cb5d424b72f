/*
 * Gathers the values for one product label: production, order, material, lot, customer, selected
 * component, package and print data. The constructor gives each string an empty value. Nullable
 * dates, quantities and ids stay null, so an unknown value stays distinguishable from zero. Klonla
 * returns a shallow copy, so one filled model can be duplicated and adjusted per label.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class MamulEtiketViewModel
    {
        /// <summary>
        /// These three ids are plain ints, so an unfilled model reports 0 for each rather than
        /// null.
        /// </summary>
        public int UretimMamulId { get; set; }

        public int UretimId { get; set; }

        public int MalzemeId { get; set; }

        public string UretimNo { get; set; }

        public string SiparisNo { get; set; }

        /// <summary>
        /// Both dates are nullable; null means no date was supplied, which stays distinct from
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? UretimTarih { get; set; }

        public DateTime? SonKullanimaTarih { get; set; }

        public string Barkod { get; set; }

        public string MamulBarkod { get; set; }

        public string MalzemeKod { get; set; }

        public string MalzemeAciklama { get; set; }

        public string Aciklama { get; set; }

        public string Aciklama2 { get; set; }

        public string Aciklama3 { get; set; }

        public string Birim { get; set; }

        public int? BirimId { get; set; }

        public string Ambar { get; set; }

        /// <summary>
        /// Nullable, so a label with no quantity stays distinct from one whose quantity is 0.
        /// </summary>
        public double? Miktar { get; set; }

        /// <summary>
        /// Nullable print count, so an unset count stays distinct from 0.
        /// </summary>
        public int? YazdirmaAdedi { get; set; }

        public string OzelKod { get; set; }

        public string OzelKod2 { get; set; }

        public string OzelKod3 { get; set; }

        public string OzelKod4 { get; set; }

        public string OzelKod5 { get; set; }

        /// <summary>
        /// Not nullable, unlike BirimId and GrupId, so a missing value here reads as 0.
        /// </summary>
        public int MamulMasrafMerkeziId { get; set; }

        /// <summary>
        /// The order fields from here down to the fourth order description form one block. Its
        /// three dates are nullable, and each of its strings starts empty.
        /// </summary>
        public string SolretorSiparisNo { get; set; }

        public DateTime? SolretorSiparisTarih { get; set; }

        public DateTime? SolretorSiparisTerminTarih { get; set; }

        public string SolretorSiparisProjeKod { get; set; }

        public string SolretorSiparisCari { get; set; }

        public string SolretorSiparisBelgeNo { get; set; }

        public string SolretorSiparisOzelKod { get; set; }

        public string SolretorSiparisOzelKod2 { get; set; }

        public string SolretorSiparisOzelKod3 { get; set; }

        public string SolretorSiparisAdres1 { get; set; }

        public string SolretorSiparisAdres2 { get; set; }

        public string SolretorSiparisUlke { get; set; }

        public string SolretorSiparisIl { get; set; }

        public string SolretorSiparisIlce { get; set; }

        public string SolretorSiparisBolgeEyalet { get; set; }

        public string SolretorSiparisAciklama { get; set; }

        public string SolretorSiparisAciklama2 { get; set; }

        public string SolretorSiparisAciklama3 { get; set; }

        public string SolretorSiparisAciklama4 { get; set; }

        /// <summary>
        /// The lot's expiry below is nullable and separate from SonKullanimaTarih above; nothing in
        /// this class keeps the two in step.
        /// </summary>
        public string SeriLotNo { get; set; }

        public DateTime? SeriLotSonKullanimTarih { get; set; }

        /// <summary>
        /// Ten numbered free-text slots, each started empty by the constructor.
        /// </summary>
        public string EtiketAciklama1 { get; set; }

        public string EtiketAciklama2 { get; set; }

        public string EtiketAciklama3 { get; set; }

        public string EtiketAciklama4 { get; set; }

        public string EtiketAciklama5 { get; set; }

        public string EtiketAciklama6 { get; set; }

        public string EtiketAciklama7 { get; set; }

        public string EtiketAciklama8 { get; set; }

        public string EtiketAciklama9 { get; set; }

        public string EtiketAciklama10 { get; set; }

        public string SiparisSatirAciklama { get; set; }

        public string EKAciklama { get; set; }

        /// <summary>
        /// Spelled as shown; anything that binds or serializes this property by name must use this
        /// exact spelling.
        /// </summary>
        public string MusteriSipraisNo { get; set; }

        public string UretimAciklama { get; set; }

        public string UretimAciklama2 { get; set; }

        public string UretimAciklama3 { get; set; }

        public string BirimBarkod { get; set; }

        public string BirimBarkod2 { get; set; }

        public string CariKod { get; set; }

        public string CariUnvan { get; set; }

        public string UretimOzelKod1 { get; set; }

        public string UretimOzelKod2 { get; set; }

        public string UretimOzelKod3 { get; set; }

        public string ReceteOzelKod1 { get; set; }

        public string ReceteOzelKod2 { get; set; }

        public string ReceteOzelKod3 { get; set; }

        /// <summary>
        /// Nullable, so "no group" stays distinct from group 0.
        /// </summary>
        public int? GrupId { get; set; }

        /// <summary>
        /// Defaults to false and is not derived from the SeciliBilesen fields below; it holds
        /// whatever the caller sets.
        /// </summary>
        public bool MamulBilesenVarMi { get; set; }

        /// <summary>
        /// The selected component block: the id, label design, sizes and quantity are nullable,
        /// while the texts start empty. With no component chosen, the numbers stay null and the
        /// texts stay blank.
        /// </summary>
        public int? SeciliBilesenId { get; set; }

        public EtiketTasarimTuru? SeciliBilesenEtiketTasarim { get; set; }

        public int? SeciliBilesenEtiketTasarimId { get; set; }

        public string SeciliBilesenBarkod { get; set; }

        public string SeciliBilesenKodu { get; set; }

        public string SeciliBilesenAdi { get; set; }

        public string SeciliBilesenPozNo { get; set; }

        public double? SeciliBilesenMiktar { get; set; }

        public string SeciliBilesenBirim { get; set; }

        public double? SeciliBilesenEn { get; set; }

        public double? SeciliBilesenBoy { get; set; }

        public double? SeciliBilesenDerinlik { get; set; }

        public double? SeciliBilesenKalinlik { get; set; }

        public string SeciliBilesenYon { get; set; }

        public string SeciliBilesenSekil { get; set; }

        public string SeciliBilesenOzellik { get; set; }

        public string SeciliBilesenStokKodu { get; set; }

        public string SeciliBilesenStokAdi { get; set; }

        /// <summary>
        /// Three more text slots, started empty like the other strings.
        /// </summary>
        public string HazirBarcodeBirim { get; set; }

        public string HazirMasrafMerkezi { get; set; }

        public string HazirUretimIzlemeNo { get; set; }

        /// <summary>
        /// A chosen lot, kept apart from SeriLotNo and SeriLotSonKullanimTarih above; its expiry
        /// and quantity are nullable.
        /// </summary>
        public string SeciliSeriLotNo { get; set; }

        public DateTime? SeciliSeriLotSonKullanim { get; set; }

        public string SeciliSeriLotAciklama { get; set; }

        public double? SeciliSeriLotMiktar { get; set; }

        /// <summary>
        /// The package code and type start empty, and the package quantity below is nullable.
        /// </summary>
        public string PaketKodu { get; set; }

        public string PaketTipi { get; set; }

        public double? PaketMiktari { get; set; }

        public string BenzersizKod { get; set; }

        /// <summary>
        /// Nullable, so "no package" stays distinct from package 0.
        /// </summary>
        public int? SeciliPaketId { get; set; }

        /// <summary>
        /// Not set by the constructor, so it starts at its type's default value.
        /// </summary>
        public EtiketYazdirmaTuru YazdirmaTuru { get; set; }

        /// <summary>
        /// Plain int, so 0 when unset.
        /// </summary>
        public int YazdirmaKayitId { get; set; }

        /// <summary>
        /// Assigns an empty string to each string property so none starts null, and leaves nullable
        /// and numeric members at their defaults. A new string property has to be added here as
        /// well, or it will start as null.
        /// </summary>
        public MamulEtiketViewModel()
        {
            UretimNo = string.Empty;
            SiparisNo = string.Empty;
            Barkod = string.Empty;
            MamulBarkod = string.Empty;
            MalzemeKod = string.Empty;
            MalzemeAciklama = string.Empty;
            Aciklama = string.Empty;
            Aciklama2 = string.Empty;
            Aciklama3 = string.Empty;
            Birim = string.Empty;
            Ambar = string.Empty;
            OzelKod = string.Empty;
            OzelKod2 = string.Empty;
            OzelKod3 = string.Empty;
            OzelKod4 = string.Empty;
            OzelKod5 = string.Empty;
            SolretorSiparisNo = string.Empty;
            SolretorSiparisProjeKod = string.Empty;
            SolretorSiparisCari = string.Empty;
            SolretorSiparisBelgeNo = string.Empty;
            SolretorSiparisOzelKod = string.Empty;
            SolretorSiparisOzelKod2 = string.Empty;
            SolretorSiparisOzelKod3 = string.Empty;
            SolretorSiparisAdres1 = string.Empty;
            SolretorSiparisAdres2 = string.Empty;
            SolretorSiparisUlke = string.Empty;
            SolretorSiparisIl = string.Empty;
            SolretorSiparisIlce = string.Empty;
            SolretorSiparisBolgeEyalet = string.Empty;
            SolretorSiparisAciklama = string.Empty;
            SolretorSiparisAciklama2 = string.Empty;
            SolretorSiparisAciklama3 = string.Empty;
            SolretorSiparisAciklama4 = string.Empty;
            SeriLotNo = string.Empty;
            EtiketAciklama1 = string.Empty;
            EtiketAciklama2 = string.Empty;
            EtiketAciklama3 = string.Empty;
            EtiketAciklama4 = string.Empty;
            EtiketAciklama5 = string.Empty;
            EtiketAciklama6 = string.Empty;
            EtiketAciklama7 = string.Empty;
            EtiketAciklama8 = string.Empty;
            EtiketAciklama9 = string.Empty;
            EtiketAciklama10 = string.Empty;
            SiparisSatirAciklama = string.Empty;
            EKAciklama = string.Empty;
            MusteriSipraisNo = string.Empty;
            UretimAciklama = string.Empty;
            UretimAciklama2 = string.Empty;
            UretimAciklama3 = string.Empty;
            BirimBarkod = string.Empty;
            BirimBarkod2 = string.Empty;
            CariKod = string.Empty;
            CariUnvan = string.Empty;
            UretimOzelKod1 = string.Empty;
            UretimOzelKod2 = string.Empty;
            UretimOzelKod3 = string.Empty;
            ReceteOzelKod1 = string.Empty;
            ReceteOzelKod2 = string.Empty;
            ReceteOzelKod3 = string.Empty;
            SeciliBilesenBarkod = string.Empty;
            SeciliBilesenKodu = string.Empty;
            SeciliBilesenAdi = string.Empty;
            SeciliBilesenPozNo = string.Empty;
            SeciliBilesenBirim = string.Empty;
            SeciliBilesenYon = string.Empty;
            SeciliBilesenSekil = string.Empty;
            SeciliBilesenOzellik = string.Empty;
            SeciliBilesenStokKodu = string.Empty;
            SeciliBilesenStokAdi = string.Empty;
            HazirBarcodeBirim = string.Empty;
            HazirMasrafMerkezi = string.Empty;
            HazirUretimIzlemeNo = string.Empty;
            SeciliSeriLotNo = string.Empty;
            SeciliSeriLotAciklama = string.Empty;
            PaketKodu = string.Empty;
            PaketTipi = string.Empty;
            BenzersizKod = string.Empty;
        }

        /// <summary>
        /// MemberwiseClone copies each field as-is into a new object. Strings are immutable, so
        /// reassigning a string or value-type property on the copy leaves the original alone:
        /// setting YazdirmaAdedi to 3 on the clone keeps the original's value. A mutable
        /// reference-type member would be shared by both objects.
        /// </summary>
        public MamulEtiketViewModel Klonla()
        {
            return (MamulEtiketViewModel)MemberwiseClone();
        }
    }
}
