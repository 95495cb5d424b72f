/*
 * Groups string constants that are inlined at compile time into any code that references them.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public static class VardiyaHareketTurleri
    {
        public const string Vardiya = "Vardiya";
        public const string Operator = "Operator";
        /// <summary>
        /// This value and the next contain non-ASCII letters, so comparisons need exact Unicode
        /// matches.
        /// </summary>
        public const string Giris = "Giriş";
        public const string Cikis = "Çıkış";
    }
}
