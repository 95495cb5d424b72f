/*
 * Turns each filled filter field into one SQL condition fragment; KosullariAl returns these
 * fragments as a list and does not combine them.
 */
namespace SOLRETOR.VELNONIX.API.Core.Models
{
    public class LogoMalzemeBulFilterModel
    {
        public int? Id { get; set; }
        public string? Kod { get; set; }
        public string? Aciklama { get; set; }
        public string? OzelKod { get; set; }
        public string? OzelKod2 { get; set; }
        public string? OzelKod3 { get; set; }
        public string? OzelKod4 { get; set; }
        public string? OzelKod5 { get; set; }

        /// <summary>
        /// Fragments come out in field order: Id first, then Kod, Aciklama and OzelKod to OzelKod5.
        /// With no field set the list is empty.
        /// </summary>
        public List<string> KosullariAl()
        {
            var kosullar = new List<string>();

            // Because Id is nullable, a null, zero or negative value makes this comparison false,
            // so no LOGICALREF condition is added.
            if (Id > 0)
                kosullar.Add($"LOGICALREF = {Id}");

            // Blank text is skipped. Other text becomes a contains match; for example, Kod "AB'C"
            // gives CODE LIKE '%AB''C%'.
            if (!string.IsNullOrWhiteSpace(Kod))
                kosullar.Add($"CODE LIKE '%{Escape(Kod)}%'");

            if (!string.IsNullOrWhiteSpace(Aciklama))
                kosullar.Add($"NAME LIKE '%{Escape(Aciklama)}%'");

            if (!string.IsNullOrWhiteSpace(OzelKod))
                kosullar.Add($"SPECODE LIKE '%{Escape(OzelKod)}%'");

            if (!string.IsNullOrWhiteSpace(OzelKod2))
                kosullar.Add($"SPECODE2 LIKE '%{Escape(OzelKod2)}%'");

            if (!string.IsNullOrWhiteSpace(OzelKod3))
                kosullar.Add($"SPECODE3 LIKE '%{Escape(OzelKod3)}%'");

            if (!string.IsNullOrWhiteSpace(OzelKod4))
                kosullar.Add($"SPECODE4 LIKE '%{Escape(OzelKod4)}%'");

            if (!string.IsNullOrWhiteSpace(OzelKod5))
                kosullar.Add($"SPECODE5 LIKE '%{Escape(OzelKod5)}%'");

            return kosullar;
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside its SQL string literal.
        /// </summary>
        private string Escape(string text)
        {
            return text.Replace("'", "''");
        }
    }
}
