using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models {
	/// <summary>
	/// REALMES İş Emirleri
	/// </summary>
	[Table("URTROY")]
	public class IsEmri {
		/// <summary>
		/// Id
		/// </summary>
		[Column("ID")]
		public int Id { get; set; }
		/// <summary>
		/// Üretim Id
		/// </summary>
		[Column("URTREF")]
		public int UretimId { get; set; }
		/// <summary>
		/// Rota Id
		/// </summary>
		[Column("ROTAID")]
		public int RotaId { get; set; }
		/// <summary>
		/// Rota No
		/// </summary>
		[Column("ROTANO")]
		public int RotaNo { get; set; }
		/// <summary>
		/// Rota Ad
		/// </summary>
		[MaxLength(100)]
		[Column("ROTA")]
		public string RotaAdi { get; set; }

		/// <summary>
		/// Operasyon Sırası
		/// </summary>
		[Column("OPRSSIRA")]
		public int OperasyonSirasi { get; set; }
		/// <summary>
		/// Operasyon Id
		/// </summary>
		[Column("OPRSID")]
		public int OperasyonId { get; set; }
		/// <summary>
		/// Operasyon No
		/// </summary>
		[Column("OPRSNO")]
		public int OperasyonNo { get; set; }
		/// <summary>
		/// Operasyon Ad
		/// </summary>
		[MaxLength(100)]
		[Column("OPRS")]
		public string OperasyonAdi { get; set; }
		/// <summary>
		/// Üretim Sekansı
		/// </summary>
		[Column("ISTSEC")]
		public short ISTSEC { get; set; }

		/// <summary>
		/// Istasyon Id
		/// </summary>
		[Column("ISTID")]
		public int IstasyonId { get; set; }
		/// <summary>
		/// Istasyon No
		/// </summary>
		[Column("ISTNO")]
		public int IstasyonNo { get; set; }
		/// <summary>
		/// Istasyon Ad
		/// </summary>
		[MaxLength(100)]
		[Column("IST")]
		public string IstasyonAdi { get; set; }

		/// <summary>
		/// İEDurum
		/// </summary>
		[Column("DRM")]
		public IsEmriDurumu Durum { get; set; }

		/// <summary>
		/// İEİstasyondaGoruntulenmeTuru
		/// </summary>
		[Column("START")]
		public IsEmriIstasyondaGoruntulenmeTuru IstasyondaGoruntulenmeTuru { get; set; }

		/// <summary>
		/// İEİstasyondaGoruntulenmeTarihi
		/// </summary>
		[Column("STARTDATE")]
		public DateTime IstasyondaGoruntulenmeTarihi { get; set; }

		/// <summary>
		/// Planlanan Süre (Saniye)
		/// </summary>
		[Column("SURE")]
		public int Sure { get; set; }
		/// <summary>
		/// Operasyon Toplanan Kayıt Referansı
		/// </summary>
		[Column("OPRTREF")]
		public int OPRTREF { get; set; }
		/// <summary>
		/// Operatör Listesi
		/// </summary>
		[Column("OPRTLST")]
		public string OperatorIdleri { get; set; }

		/// <summary>
		/// Satır Durumu
		/// </summary>
		[Column("ISLEM")]
		public IsEmriIslemTuru Islem { get; set; }
		/// <summary>
		/// Planlanan Süre Gün
		/// </summary>
		[Column("SUREGUN")]
		public int SureGun { get; set; }
		/// <summary>
		/// Planlanan Süre Saat
		/// </summary>
		[Column("SURESAAT")]
		public int SureSaat { get; set; }
		/// <summary>
		/// Planlanan Süre Dakika
		/// </summary>
		[Column("SUREDAKIKA")]
		public int SureDakika { get; set; }
		/// <summary>
		/// Planlanan Süre Saniye
		/// </summary>
		[Column("SURESANIYE")]
		public int SureSaniye { get; set; }
		/// <summary>
		/// Statü Id
		/// </summary>
		[Column("STATU")]
		public int? StatuId { get; set; }
		/// <summary>
		/// Başlangıç Tarihi
		/// </summary>
		[Column("BASLANGIC")]
		public DateTime BaslangicTarihi { get; set; }
		/// <summary>
		/// Bitiş Tarihi
		/// </summary>
		[Column("BITIS")]
		public DateTime BitisTarihi { get; set; }

		/// <summary>
		/// Tarif Referansı
		/// </summary>
		[Column("TARIFID")]
		public int? TarifId { get; set; }
		/// <summary>
		/// Üretim Tarifi
		/// </summary>
		[MaxLength(8000)]
		[Column("TARIF")]
		public string TarifIcerik { get; set; }
		/// <summary>
		/// Planlanan Vardiya
		/// </summary>
		[Column("VARID")]
		public string VardiyaId { get; set; }
		/// <summary>
		/// Üretim Planlama Durumu
		/// </summary>
		[Column("PlanlamaDurum")]
		public UretimPlanlamaDurumu PlanlamaDurumu { get; set; }
		/// <summary>
		/// Miktar Bağımlılık Durum Açıklaması
		/// </summary>
		[MaxLength(40)]
		[Column("MIKTARBAGILACK")]
		public string MiktarBagimlilikDurumAciklamasi { get; set; }

		/// <summary>
		/// Partner Vardiya Id
		/// </summary>
		[Column("PARTNERVM")]
		public short PARTNERVM { get; set; }
		/// <summary>
		/// Partner number is nullable, so a work order can exist without any partner assigned.
		/// </summary>
		[Column("PARTNERNO")]
		public int? PartnerNo { get; set; }
		/// <summary>
		/// Capped at 100 characters; the constructor starts it as an empty string rather than null.
		/// </summary>
		[MaxLength(100)]
		[Column("PARTNEROPRTAD")]
		public string PartnerOperatorAdi { get; set; }
		/// <summary>
		/// Stored as a short, not a bool, so the column can hold values other than 0 and 1.
		/// </summary>
		[Column("SURECDEVAMONAY")]
		public short SurecDevamOnay { get; set; }
		/// <summary>
		/// Not nullable, so a work order with no revision still holds a value, 0 by default.
		/// </summary>
		[Column("REVIZEREF")]
		public int RevizeReferansi { get; set; }
		/// <summary>
		/// Has no MaxLength, unlike the other text columns, so its length is set only by the
		/// database column.
		/// </summary>
		[Column("EXACK")]
		public string ExtraAciklama { get; set; }

		/// <summary>
		/// Kalite Kontrol Sonucu
		/// </summary>
		[Column("KALITEKONTROLSONUC")]
		public IsEmriKaliteKontrolSonucu KaliteKontrolSonuc { get; set; }

		/// <summary>
		/// Aktif Saat
		/// </summary>
		[Column("AktifSaat")]
		public int AktifSaat { get; set; }

		/// <summary>
		/// Aktif Dakika
		/// </summary>
		[Column("AktifDakika")]
		public int AktifDakika { get; set; }

		/// <summary>
		/// Aktif Saniye
		/// </summary>
		[Column("AktifSaniye")]
		public int AktifSaniye { get; set; }

		/// <summary>
		/// Pasif Saat
		/// </summary>
		[Column("PasifSaat")]
		public int PasifSaat { get; set; }

		/// <summary>
		/// Pasif Dakika
		/// </summary>
		[Column("PasifDakika")]
		public int PasifDakika { get; set; }

		/// <summary>
		/// Pasif Saniye
		/// </summary>
		[Column("PasifSaniye")]
		public int PasifSaniye { get; set; }

		/// <summary>
		/// Son Hareket Tarihi
		/// </summary>
		[Column("SonHareketTarihi")]
		public DateTime? SonHareketTarihi { get; set; }

		/// <summary>
		/// Navigation properties filled by the data layer; they stay null unless the query loads
		/// them, so check for null before use.
		/// </summary>
		public Uretim Uretim { get; set; }
		public Rota Rota { get; set; }
		public Istasyon Istasyon { get; set; }
		public Operasyon Operasyon { get; set; }
		public Tarif Tarif { get; set; }
		public Statu Statu { get; set; }
		/// <summary>
		/// The constructor starts the child lists empty, so code can add or loop over them without
		/// a null check.
		/// </summary>
		public List<IsEmriMakine> Makineler { get; set; }
		public List<IsEmriDurumHareketi> DurumHareketleri { get; set; }
		public List<IsEmriMalzemeHareketi> MalzemeHareketleri { get; set; }

		public List<ProsesKaliteKontrolFormGirisi> ProsesKaliteKontrolFormGirisleri { get; set; }

		/// <summary>
		/// Every string property starts empty instead of null, so string comparisons and
		/// concatenation need no null guard.
		/// </summary>
		public IsEmri() {
			OperatorIdleri = string.Empty;
			VardiyaId = string.Empty;
			MiktarBagimlilikDurumAciklamasi = string.Empty;
			PartnerOperatorAdi = string.Empty;
			RotaAdi = string.Empty;
			OperasyonAdi = string.Empty;
			IstasyonAdi = string.Empty;
			TarifIcerik = string.Empty;
			ExtraAciklama = string.Empty;

			Makineler = new List<IsEmriMakine>();
			DurumHareketleri = new List<IsEmriDurumHareketi>();
			MalzemeHareketleri = new List<IsEmriMalzemeHareketi>();
			ProsesKaliteKontrolFormGirisleri = new List<ProsesKaliteKontrolFormGirisi>();
		}

		/// <summary>
		/// Builds the planned time from the separate day, hour, minute and second columns, not from
		/// Sure. TimeSpan carries overflow up: 0 days, 25 hours, 70 minutes, 0 seconds gives 1 day
		/// 2:10:00.
		/// </summary>
		public TimeSpan PlanlananSureAl() {
			return new TimeSpan( SureGun, SureSaat, SureDakika, SureSaniye );
		}

		/// <summary>
		/// Parses the comma-separated operator list into ids. "3,,7" gives [3, 7], because the
		/// empty entry is dropped.
		/// </summary>
		public List<int> OperatorReferanslariniAl() {
			// An empty or blank list returns a single 0, not an empty list, so callers always get
			// at least one element.
			if( string.IsNullOrWhiteSpace( OperatorIdleri ) )
				return new int[ 1 ].ToList();

			// A non-numeric entry such as "3,x" makes Convert.ToInt32 throw a FormatException.
			// Entries with surrounding spaces, such as " 5", still parse.
			return OperatorIdleri.Split( new[] { ',' }, StringSplitOptions.RemoveEmptyEntries )
				.Where( x => !string.IsNullOrWhiteSpace( x ) )
				.Select( x => Convert.ToInt32( x ) )
				.ToList();
		}
	}
}
