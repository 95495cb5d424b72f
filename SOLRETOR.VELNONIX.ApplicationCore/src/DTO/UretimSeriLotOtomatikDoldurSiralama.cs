/*
 * Ordering for auto-filling production serial/lot rows: by entry date or by expiry date.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    using SOLRETOR.VELNONIX.ApplicationCore.DTO;
    public enum UretimSeriLotOtomatikDoldurSiralama
    {
        GirisTarihi = 0,
        SonKullanmaTarihi,
    }

}
