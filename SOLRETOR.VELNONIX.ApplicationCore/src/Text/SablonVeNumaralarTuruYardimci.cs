/*
 * Gives the heading text for each template kind, with a general heading for any other value,
 * including values outside the enum.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.ApplicationCore.Text;

public static class SablonVeNumaralarTuruYardimci
{
    public static string BaslikAl(SablonVeNumaralarTuru tur)
    {
        switch (tur)
        {
            case SablonVeNumaralarTuru.SeriLot:
                return "Seri/Lot Şablonları";
            case SablonVeNumaralarTuru.IzlemeNo:
                return "İzleme No Şablonları";
            case SablonVeNumaralarTuru.OzelVardiya:
                return "Özel Vardiya Şablonları";
            default:
                return "Şablon ve Numaralar";
        }
    }
}
