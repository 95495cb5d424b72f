using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models {
	/// <summary>
	/// REALMES İş Emri Durum Hareketleri
	/// </summary>
	[Table("OPRSHRKT")]
	public class IsEmriDurumHareketi {
		/// <summary>
		/// Id
		/// </summary>
		[Column("ID")]
		public int Id { get; set; }
		/// <summary>
		/// İşEmriId
		/// </summary>
		[Column("URTROYID")]
		public int IsEmriId { get; set; }
		/// <summary>
		/// Üretim Id
		/// </summary>
		[Column("URTREF")]
		public int UretimId { get; set; }
		/// <summary>
		/// Tarih
		/// </summary>
		[Column("TARIH")]
		public DateTime Tarih { get; set; }
		/// <summary>
		/// İşlem
		/// </summary>
		[Column("ISLEM")]
		public IsEmriDurumu Islem { get; set; }
		/// <summary>
		/// Açıklama
		/// </summary>
		[MaxLength(100)]
		[Column("ACK")]
		public string Aciklama { get; set; }
		/// <summary>
		/// Geçen Zaman Türü
		/// </summary>
		[Column("GECENZAMANTURU")]
		public OperasyonIslemGecenZamanTuru GecenZamanTuru { get; set; }
		/// <summary>
		/// Geçen Zaman
		/// </summary>
		[Column("SUREGUN")]
		public int SureGun { get; set; }
		/// <summary>
		/// Hour, minute and second parts of the elapsed time, stored in separate columns the same
		/// way as SureGun.
		/// </summary>
		[Column("SURESAAT")]
		public int SureSaat { get; set; }
		[Column("SUREDAKIKA")]
		public int SureDakika { get; set; }
		[Column("SURESANIYE")]
		public int SureSaniye { get; set; }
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
		/// Rota
		/// </summary>
		[MaxLength(100)]
		[Column("ROTA")]
		public string RotaAdi { get; set; }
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
		/// Operasyon
		/// </summary>
		[MaxLength(100)]
		[Column("OPRS")]
		public string OperasyonAdi { get; set; }
		/// <summary>
		/// Operasyon Sırası
		/// </summary>
		[Column("OPRSSIRA")]
		public int OperasyonSirasi { get; set; }
		/// <summary>
		/// İstasyon Id
		/// </summary>
		[Column("ISTID")]
		public int IstasyonId { get; set; }
		/// <summary>
		/// İstasyon No
		/// </summary>
		[Column("ISTNO")]
		public int IstasyonNo { get; set; }
		/// <summary>
		/// İstasyon
		/// </summary>
		[MaxLength(100)]
		[Column("IST")]
		public string IstasyonAdi { get; set; }
		/// <summary>
		/// Gerekçe
		/// </summary>
		[MaxLength(100)]
		[Column("GEREKCE")]
		public string Gerekce { get; set; }
		/// <summary>
		/// Gerekçe Değer
		/// </summary>
		[MaxLength(250)]
		[Column("GEREKCEDEGER")]
		public string GerekceDeger { get; set; }
		/// <summary>
		/// Kullanıcı Id
		/// </summary>
		[Column("KULREF")]
		public int KullaniciId { get; set; }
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
		/// Vardiya
		/// </summary>
		[Column("GVARDIYA")]
		public string GVARDIYA { get; set; }
		/// <summary>
		/// Satır Durumu
		/// </summary>
		[Column("ISLEMTUR")]
		public IsEmriIslemTuru IsEmriIslemTur { get; set; }

		/// <summary>
		/// Navigation properties stay null unless loaded with the record.
		/// </summary>
		public IsEmri IsEmri { get; set; }
		public Uretim Uretim { get; set; }
		public Rota Rota { get; set; }
		public Operasyon Operasyon { get; set; }
		public Istasyon Istasyon { get; set; }

		/// <summary>
		/// String fields start empty so that a new record never holds null text.
		/// </summary>
		public IsEmriDurumHareketi() {
			Aciklama = string.Empty;
			RotaAdi = string.Empty;
			OperasyonAdi = string.Empty;
			IstasyonAdi = string.Empty;
			Gerekce = string.Empty;
			GerekceDeger = string.Empty;
			OperatorIdleri = string.Empty;
			GVARDIYA = string.Empty;
		}

		/// <summary>
		/// Same parsing as IsEmri: a blank list yields a single 0, and a non-numeric entry throws a
		/// FormatException.
		/// </summary>
		public List<int> OperatorReferanslariniAl() {
			if( string.IsNullOrWhiteSpace( OperatorIdleri ) )
				return new int[ 1 ].ToList();

			return OperatorIdleri.Split( new[] { ',' }, StringSplitOptions.RemoveEmptyEntries )
				.Where( x => !string.IsNullOrWhiteSpace( x ) )
				.Select( x => Convert.ToInt32( x ) )
				.ToList();
		}
	}
}
