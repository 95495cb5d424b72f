/*
 * Models one line of a SevkiyatPlaniFisi alt grup as a persisted entity whose fields copy values
 * from the ERP columns named beside them. These cover product and unit, variant, quantities,
 * pricing and tax, ambar, tracking and sales person. Each line belongs to one
 * SevkiyatPlaniFisiAltGrup through FisAltGrubuId and owns the SeriLotlar, Kontroller and
 * Bilesenler lists, whose entries point back by SevkiyatPlaniFisSatiriId. The constructor gives
 * every reference-typed member a default, so a new instance meets its non-null declarations.
 * StokSatiriMi classifies the line by Tur alone.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models;

public class SevkiyatPlaniFisSatiri : KayitBilgisi
{
	public int Id { get; set; }
	/// <summary>
	/// Foreign key behind the FisAltGrubu navigation, which stays null on a new instance until it
	/// is loaded or assigned.
	/// </summary>
	public int FisAltGrubuId { get; set; }    // SevkiyatPlaniFisiAltGrup.Id
	/// <summary>
	/// Nullable, so a line can exist without a linked ERP order line.
	/// </summary>
	public int? SiparisSatiriERPId { get; set; } // ERP: UygulamaVeritabani.dbo.STOK_SIPARIS_STOK_HAREKETLERI.sth_Guid
    public bool FisAltSatiri { get; set; }    // Faturalanan irsaliye
    public short SiraNo { get; set; }         // ERP: UygulamaVeritabani.dbo.STOK_SEVK_TALEP_STOK_HAREKETLERI.sth_siparis_satir_no
    public SevkiyatPlaniFisSatiriTuru Tur { get; set; }
    public int UrunId { get; set; }           // ERP: UrunServer.dbo.STOKLAR.sto_Guid
    
    /// <summary>
    /// Required with AllowEmptyStrings rejects null but accepts an empty string, which matches the
    /// constructor default. MaxLength caps Kod at 25 characters, and the same pattern recurs on the
    /// other strings below.
    /// </summary>
    [Required(AllowEmptyStrings = true), MaxLength(25)] public string Kod { get; set; }                // ERP: UygulamaVeritabani.dbo.STOKLAR.sto_kod
	[Required(AllowEmptyStrings = true), MaxLength(51)] public string Aciklama { get; set; }           // ERP: UygulamaVeritabani.dbo.STOKLAR.sto_isim
	[Required(AllowEmptyStrings = true), MaxLength(201)] public string Aciklama2 { get; set; }          // ERP: UrunServer.dbo.STOK_ACIKLAMALARI.sac_Satir1
	[Required(AllowEmptyStrings = true), MaxLength(201)] public string Aciklama3 { get; set; }          // ERP: UrunServer.dbo.STOK_ACIKLAMALARI.sac_Satir2
	public int BirimSetiId { get; set; }                                                           // ERP: UygulamaVeritabani.dbo.PBIRIMSETLERI.Guid
	public int BirimId { get; set; }                                                               // ERP: UygulamaVeritabani.dbo.PBIRIMLER.Guid
	[Required(AllowEmptyStrings = true), MaxLength(11)] public string Birim { get; set; }              // ERP: UygulamaVeritabani.dbo.PBIRIMLER.Birim
	public double Carpan1 { get; set; }                       // ERP: UygulamaVeritabani.dbo.STOKLAR.sto_05041 (Ana Birim - Alt1 Birim dönüşüm çarpanı)
	public double Carpan2 { get; set; }                       // ERP: UygulamaVeritabani.dbo.STOKLAR.sto_05042 (Ana Birim - Alt2 Birim dönüşüm çarpanı)
    public MalzemeIzlemeTuru Izleme { get; set; }             // UrunId.Izleme
    public bool StokYeriTakibi { get; set; }                  // ERP: UygulamaVeritabani.dbo.STOK_HAREKETLERI.sth_stok_yeri_takibi
    public bool Varyantli { get; set; }                       // Varyant var/yok (UrunId.Varyantli)
    public int? VaryantId { get; set; }
	[Required(AllowEmptyStrings = true), MaxLength(25)] public string VaryantKodu { get; set; }        // ERP: UrunServer.dbo.VARYANTLAR.var_Kod
	/// <summary>
	/// Nothing in this class derives these quantity, weight and volume figures from one another;
	/// each is stored as given.
	/// </summary>
	public double Miktar { get; set; }
    public double PlanlamaMiktari { get; set; }
    public double SiparisMiktari { get; set; }
    public double SevkEdilenMiktar { get; set; }
    public double PlanlananAgirlik { get; set; }
    public double PlanlananHacim { get; set; }
    public double SevkEdilenHacim { get; set; }
    public double SevkEdilenAgirlik { get; set; }
    public double Oran { get; set; }

	#region Muhasebe Bilgileri
    public double BirimFiyat { get; set; }              // ERP: UygulamaVeritabani.dbo.STOK_HAREKETLERI.sth_tutar
    public double Tutar { get; set; }                   // ERP: UygulamaVeritabani.dbo.STOK_HAREKETLERI.sth_tutar
    public DovizTuru DovizTuru { get; set; }                 // ERP: UygulamaVeritabani.dbo.STOK_HAREKETLERI.sth_pl_ismi
	public double DovizKuru { get; set; }               // ERP: UygulamaVeritabani.dbo.STOK_HAREKETLERI.sth_alt_doviz_kuru
	/// <summary>
	/// Non-nullable, so a line whose rate date was never set keeps DateTime.MinValue rather than
	/// null.
	/// </summary>
	public DateTime DovizKuruTarihi { get; set; }      // ERP: UygulamaVeritabani.dbo.STOK_HAREKETLERI.sth_alt_doviz_kuru_degisim_tarihi
	public double DovizKuruRaporlama { get; set; }     // Raporlama Dovizi ile Islem Dovizi arasındaki kur
    public double BirimFiyatDoviz { get; set; }         // ERP: UygulamaVeritabani.dbo.STOK_HAREKETLERI.sth_alt_tutar
    public double TutarDoviz { get; set; }              // ERP: UygulamaVeritabani.dbo.STOK_HAREKETLERI.sth_alt_tutar
	public double DagitilanMaliyetTutari { get; set; } // ERP: UygulamaVeritabani.dbo.STOK_HAREKETLERI.sth_harcama_sth_tutar
	public double DagitilanIndirimTutari { get; set; } // ERP: UygulamaVeritabani.dbo.STOK_HAREKETLERI.sth_promosyon_sth_tutar
	public double KdvOrani { get; set; }          // ERP: UygulamaVeritabani.dbo.STOK_HAREKETLERI.sth_vergi_pntr
    public double KdvMatrahi { get; set; }        // ERP: UygulamaVeritabani.dbo.STOK_HAREKETLERI.sth_vergisiz_fiyat
    public double KdvMatrahiDoviz { get; set; }   // ERP: UygulamaVeritabani.dbo.STOK_HAREKETLERI.sth_alt_vergisiz_fiyat
    public double KdvTutari { get; set; }         // ERP: UygulamaVeritabani.dbo.STOK_HAREKETLERI.sth_vergi
    public double KdvTutariDoviz { get; set; }    // ERP: UygulamaVeritabani.dbo.STOK_HAREKETLERI.sth_alt_vergi
    public double NetTutar { get; set; }          // ERP: UygulamaVeritabani.dbo.STOK_HAREKETLERI.sth_tutar
    public double NetTutarDoviz { get; set; }     // ERP: UygulamaVeritabani.dbo.STOK_HAREKETLERI.sth_alt_tutar
    #endregion

    public short AmbarNo { get; set; }        // ERP: UygulamaVeritabani.dbo.AMBARLAR.amb_no
    /// <summary>
    /// Unlike most strings here, plain Required rejects an empty value. The empty default from the
    /// constructor must therefore be replaced with an actual ambar name before validation passes.
    /// </summary>
    [Required, MaxLength(51)] public string AmbarAdi { get; set; }                                      // ERP: UygulamaVeritabani.dbo.AMBARLAR.amb_ismi

	[Required(AllowEmptyStrings = true), MaxLength(24)] public string CikisIzlemeNumarasi { get; set; }             // ERP: UygulamaVeritabani.dbo.STOK_HAREKETLERI.sth_lot_no
	[Required(AllowEmptyStrings = true), MaxLength(16)] public string HareketOzelKodu { get; set; }                 // ERP: UygulamaVeritabani.dbo.STOK_HAREKETLERI.sth_special1
	[Required(AllowEmptyStrings = true), MaxLength(40)] public string HareketOzelKodu2 { get; set; }                // ERP: UygulamaVeritabani.dbo.STOK_HAREKETLERI.sth_special2
	[Required(AllowEmptyStrings = true), MaxLength(251)] public string SatirAciklamasi { get; set; }                // ERP: UygulamaVeritabani.dbo.STOK_HAREKETLERI.sth_aciklama

	public int? SatisElemaniId { get; set; }                  // ERP: UygulamaVeritabani.dbo.STOK_HAREKETLERI.sth_satici_idx
	[Required(AllowEmptyStrings = true), MaxLength(25)] public string SatisElemaniKodu { get; set; }

	/// <summary>
	/// Also plain Required, so the empty constructor default fails validation until a value is
	/// assigned.
	/// </summary>
	[Required, MaxLength(100)] public string Guid { get; set; }	// ERP: UygulamaVeritabani.dbo.STOK_HAREKETLERI.sth_guid

    // Navigation
    public SevkiyatPlaniFisiAltGrup FisAltGrubu { get; set; }
	/// <summary>
	/// These lists start empty in the constructor, so a new line can be added to or enumerated
	/// without null checks.
	/// </summary>
	public List<SevkiyatPlaniFisSatiriSeriLot> SeriLotlar { get; set; }
	public List<SevkiyatPlaniFisSatiriKontrol> Kontroller { get; set; }
	public List<SevkiyatPlaniFisSatiriBilesen> Bilesenler { get; set; }

	/// <summary>
	/// Sets each string to empty and each list to an empty collection. It marks FisAltGrubu with
	/// null! so the compiler accepts the non-nullable declaration.
	/// </summary>
	public SevkiyatPlaniFisSatiri() : base()
    {
        Kod = string.Empty;
        Aciklama = string.Empty;
        Aciklama2 = string.Empty;
        Aciklama3 = string.Empty;
        Birim = string.Empty;
        VaryantKodu = string.Empty;
        AmbarAdi = string.Empty;
		CikisIzlemeNumarasi = string.Empty;
		HareketOzelKodu = string.Empty;
		HareketOzelKodu2 = string.Empty;
		SatirAciklamasi = string.Empty;
		SatisElemaniKodu = string.Empty;
        Guid = string.Empty;

        // null! only silences the nullable warning. Reading FisAltGrubu on a fresh instance yields
        // null, and dereferencing it throws.
        FisAltGrubu = null!;
        SeriLotlar = [];
        Kontroller = [];
        Bilesenler = [];
    }

    /// <summary>
    /// Returns true when Tur has underlying value 0 or is Promosyon, and false for any other Tur.
    /// Because 0 is the enum default, a line whose Tur was never assigned also returns true, as
    /// does a line set to Promosyon.
    /// </summary>
    public bool StokSatiriMi()
    {
		return Tur is 0 or SevkiyatPlaniFisSatiriTuru.Promosyon;
	}
}
