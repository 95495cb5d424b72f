using SOLRETOR.SELNOTIA.Storage.Models;

namespace SOLRETOR.SELNOTIA.Storage.Services
{
    /// <summary>
    /// Stores files in the file database and reads them back by id.
    /// </summary>
    public interface IDosyaDepoServisi
    {
        /// <summary>
        /// Ids with no stored file are left out of the result.
        /// </summary>
        Task<List<Dosya>> BulAsync(List<int> idler);

        /// <summary>
        /// Saves at once and returns the file with the Id the database gave it.
        /// </summary>
        Task<Dosya> KaydetAsync(string dosyaAdi, string icerikTuru, byte[] data, int kullaniciId);
    }
}
