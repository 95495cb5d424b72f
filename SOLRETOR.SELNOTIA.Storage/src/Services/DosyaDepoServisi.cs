/*
 * Writes files into the file database and reads them back by id, both through the one
 * DosyaDepoDbContext it is given. KaydetAsync saves each file at once, and BulAsync reads
 * untracked copies.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.Storage.Data;
using SOLRETOR.SELNOTIA.Storage.Models;

namespace SOLRETOR.SELNOTIA.Storage.Services
{
    public class DosyaDepoServisi : IDosyaDepoServisi
    {
        private readonly DosyaDepoDbContext _dbContext;

        public DosyaDepoServisi(DosyaDepoDbContext dbContext)
        {
            _dbContext = dbContext;
        }

        /// <summary>
        /// Ids {3, 7} with only 3 stored give one file, and the query sets no order.
        /// </summary>
        public async Task<List<Dosya>> BulAsync(List<int> idler)
        {
            // Read without tracking: callers only copy the content out.
            return await _dbContext.Dosya
                .AsNoTracking()
                .Where(x => idler.Contains(x.Id))
                .ToListAsync();
        }

        public async Task<Dosya> KaydetAsync(string dosyaAdi, string icerikTuru, byte[] data, int kullaniciId)
        {
            // A null data throws here, before anything is saved.
            var dosya = new Dosya
            {
                DosyaAdi = dosyaAdi,
                IcerikTuru = icerikTuru,
                BoyutByte = data.LongLength,
                Data = data,
                OlusturanId = kullaniciId,
                // Local time, as KayitBilgisi stamps SELNOTIA records.
                OlusturmaTarihi = DateTime.Now,
            };

            _dbContext.Dosya.Add(dosya);
            await _dbContext.SaveChangesAsync();

            // Id now holds the value the database assigned.
            return dosya;
        }
    }
}
