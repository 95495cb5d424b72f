using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Managers;

/// <summary>
/// Fiş satırlarına malzeme eklenildiğinde oluşacak sonuc nesnesi
/// </summary>
public class SayimFisiManagerMalzemeEkleSonuc
{
	/// <summary>
	/// Eklenen veya miktarı değişen satır nesnesi
	/// </summary>
	public required SayimFisSatiri Satir { get; set; }

	/// <summary>
	/// Satır'ın Izlemeler nesnesindeki hangi index'e denk geliyor - Izlemesi olmayan malzemelerde null döner
	/// </summary>
	public int? IzlemeIndeksi { get; set; }
}
