/*
 * Declares a contract of settable item details: three nullable ids plus a tracking number and two
 * special-code strings.
 */
namespace SOLRETOR.SELNOTIA.Infrastructure.Managers
{
    public interface IBarkodMalzemeBilgileri
    {
        int? VaryantId { get; set; }
        int? BirimId { get; set; }

        int? SeriLotId { get; set; }

        string MalzemeIzlemeNumarasi { get; set; }

        string HareketOzelKodu { get; set; }
        string HareketOzelKodu2 { get; set; }
    }
}
