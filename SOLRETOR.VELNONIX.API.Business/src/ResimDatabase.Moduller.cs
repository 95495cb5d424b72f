using SOLRETOR.VELNONIX.API.Core.Entity;
using SOLRETOR.VELNONIX.API.Core.MsSQL;

namespace SOLRETOR.VELNONIX.API.Business
{
    /// <summary>
    /// The per-module readers of ResimDatabase. Production orders, offers and recipes keep their
    /// pictures in the file database named in their own DOSYAVT column.
    /// </summary>
    public partial class ResimDatabase
    {
        /// <summary>
        /// Pictures of one record of the given types, read from this instance's database.
        /// </summary>
        public List<Resim> ToList(int referans, params DosyaTuru[] turler) => ToList(string.Empty, referans, turler, null);

        public List<Resim> UretimToList(int uretimId)
            => ToList(DosyaVeritabaniAl("URETIM", uretimId), uretimId, new[] { DosyaTuru.UretimMamul, DosyaTuru.UretimHammadde }, null);

        public List<Resim> TeklifToList(int teklifId)
            => ToList(DosyaVeritabaniAl("TEKLIF", teklifId), teklifId, new[] { DosyaTuru.TeklifMamul, DosyaTuru.TeklifHammadde }, null);

        public List<Resim> ReceteToList(int receteId)
            => ToList(DosyaVeritabaniAl("RECETE", receteId), receteId, new[] { DosyaTuru.ReceteMamul, DosyaTuru.ReceteHammadde }, null);

        /// <summary>
        /// Returns the DOSYAVT of the record, or null when the record is missing or names none, in
        /// which case ToList reads this instance's database.
        /// </summary>
        private string DosyaVeritabaniAl(string tablo, int id)
        {
            return Database.ExecuteScalar($"SELECT DOSYAVT FROM {tablo} WHERE ID = @id", new DbParameter("@id", id)) as string;
        }
    }
}
