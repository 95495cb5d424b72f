/*
 * Reads QR code template records from the shared database context and marks them for insert,
 * update or delete. The three marking methods only change the tracked state, so the changes reach
 * the database when SaveChanges is called on the same context.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories
{
    public class QRCodeSablonuDb : Repository<QRCodeSablonu>
    {
        public QRCodeSablonuDb(SELNOTIADbContext dbContext) : base(dbContext) { }

        public List<QRCodeSablonu> Listele()
        {
            return DbContext.QRCodeSablonu.ToList();
        }

        public QRCodeSablonu? IdIleBul(int id)
        {
            return DbContext.QRCodeSablonu.Where(x => x.Id == id).FirstOrDefault();
        }

        public List<QRCodeSablonu> RaporAdiIleListele(string raporAdi)
        {
            return DbContext.QRCodeSablonu.Where(x => x.RaporAdi == raporAdi).ToList();
        }

        /// <summary>
        /// Returns null when no template has this report name and number. If several match,
        /// FirstOrDefault returns whichever one the database yields first.
        /// </summary>
        public QRCodeSablonu? RaporAdiVeNoIleBul(string raporAdi, short no)
        {
            return DbContext.QRCodeSablonu.Where(x => x.RaporAdi == raporAdi && x.No == no).FirstOrDefault();
        }

        public void Ekle(QRCodeSablonu sablon)
        {
            DbContext.Entry(sablon).State = Microsoft.EntityFrameworkCore.EntityState.Added;
        }

        public void Guncelle(QRCodeSablonu sablon)
        {
            DbContext.Entry(sablon).State = Microsoft.EntityFrameworkCore.EntityState.Modified;
        }

        public void Sil(QRCodeSablonu sablon)
        {
            DbContext.Entry(sablon).State = Microsoft.EntityFrameworkCore.EntityState.Deleted;
        }
    }
}
