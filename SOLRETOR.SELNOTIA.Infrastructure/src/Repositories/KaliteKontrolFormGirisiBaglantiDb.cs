/*
 * Finds KaliteKontrolFormGirisiBaglanti links by the Id of the fiş they belong to, and marks a
 * link deleted for a later save. A link can point either at the fiş itself or at one of its lines,
 * so most lookups test both.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories
{
    public class KaliteKontrolFormGirisiBaglantiDb : Repository<KaliteKontrolFormGirisiBaglanti>
    {
        public KaliteKontrolFormGirisiBaglantiDb(SELNOTIADbContext dbContext) : base(dbContext)
        {
        }

        public List<KaliteKontrolFormGirisiBaglanti> MalKabulFisiIdIleBul(int malKabulFisiId)
        {
            // Matches links on the fiş directly and links on any of its lines through the line's
            // FisId, and returns both kinds in one list.
            return DbContext.KaliteKontrolFormGirisiBaglanti
                .Where(x => x.MalKabulFisiId == malKabulFisiId || x.MalKabulFisSatiri.FisId == malKabulFisiId)
                .ToList();
        }

        public List<KaliteKontrolFormGirisiBaglanti> MalCikisFisiIdIleBul(int malCikisFisiId)
        {
            return DbContext.KaliteKontrolFormGirisiBaglanti
                .Where(x => x.MalCikisFisiId == malCikisFisiId || x.MalCikisFisSatiri.FisId == malCikisFisiId)
                .ToList();
        }

        public List<KaliteKontrolFormGirisiBaglanti> DepoTransferFisiIdIleBul(int depoTransferFisiId)
        {
            return DbContext.KaliteKontrolFormGirisiBaglanti
                .Where(x =>
                    x.DepoTransferFisiId == depoTransferFisiId || x.DepoTransferFisSatiri.FisId == depoTransferFisiId)
                .ToList();
        }

        public List<KaliteKontrolFormGirisiBaglanti> SevkiyatPlaniFisiIdIleBul(int sevkiyatPlaniFisiId)
        {
            // Only the direct SevkiyatPlaniFisiId is checked here; no line-level link is tested.
            return DbContext.KaliteKontrolFormGirisiBaglanti
                .Where(x => x.SevkiyatPlaniFisiId == sevkiyatPlaniFisiId)
                .ToList();
        }

        public void Sil(KaliteKontrolFormGirisiBaglanti baglanti)
        {
            // Nothing is removed until the context saves.
            DbContext.Entry(baglanti).State = EntityState.Deleted;
        }
    }
}
