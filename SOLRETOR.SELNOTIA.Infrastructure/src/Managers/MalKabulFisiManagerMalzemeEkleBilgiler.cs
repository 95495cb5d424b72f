namespace SOLRETOR.SELNOTIA.Infrastructure.Managers;

/// <summary>
/// Stok malzeme ekleme bilgilerinin tutan ve matching'te kullanılan class
/// </summary>
public class MalKabulFisiManagerMalzemeEkleBilgiler:MalKabulFisiManagerMalzemeCikarBilgiler
{
    /// <summary>
    /// Bu değere true değeri aktarılırsa mal kabul fişine eklenen malzeme her zaman yeni bir satıra eklenir.
    /// Normalde eklenen malzeme matching ve diğer işlemlerden arta kalan bir miktar ise mevcut mal kabul fişi satırı varsa bu satıra eklenir.
    /// Bu satır bulunmazsa veya YeniSatirOlustur değeri true ise yeni bir satıra eklenir.
    /// <para></para>
    /// Eklenen malzemenin etkileyeceği mal kabul fişi satırı değistirilirken ekleme işi bunu beladan bu değer true olarak aktarılır.
    /// </summary>
    public bool YeniSatirOlustur { get; set; }
}
