/*
 * Numbers report document kinds in pairs from 1 to 16. Each odd value is a document member, and
 * the even value after it is the matching FisReferansi member.
 */
namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.MalzemeStokYeriRaporlari
{
    public enum MalzemeStokYeriRaporuFisTuru
    {
        DepoTransferFisi = 1,
        DepoTransferFisReferansi = 2,

        MalKabulFisi = 3,
        MalKabulFisReferansi = 4,

        SevkiyatPlaniFisi = 5,
        SevkiyatPlaniFisReferansi = 6,

        MalCikisFisi = 7,
        MalCikisFisReferansi = 8,

        MalCikisHazirlikFisi = 9,
        MalCikisHazirlikFisReferansi = 10,

        MalCikisYuklemeFisi = 11,
        MalCikisYuklemeFisReferansi = 12,

        SatisIadeFisi = 13,
        SatisIadeFisReferansi = 14,

        SatinAlmaIadeFisi = 15,
        SatinAlmaIadeFisReferansi = 16
    }
}
