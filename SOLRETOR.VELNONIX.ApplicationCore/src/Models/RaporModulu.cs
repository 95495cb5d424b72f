/*
 * Report modules as short values. The numbers are explicit and spaced (8, 10–14, 20, 30–31 and so
 * on up to 100), so each module is identified by its value, not its position.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum RaporModulu : short
    {
        MamulEtiket = 8,
        Uretim = 10,
        UretimDetay = 11,
        SeriLot = 12,
        Paketleme = 13,
        KontrolForm = 14,
        Recete = 20,
        Teklif = 30,
        TeklifMail = 31,
        Maliyet = 40,
        MakineEkipman = 50,
        UretimTarti = 60,
        Siparis = 70,
        IsEmri = 80,
        ProsesKaliteKontrol = 100
    }
}
