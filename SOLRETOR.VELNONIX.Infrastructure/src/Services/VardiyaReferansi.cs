using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure
{
    /// <summary>
    /// Reference to a general (GenelVardiya) or special (OzelVardiya) shift. Kod is "G" or "O"
    /// followed by the shift id, e.g. "G3" or "O12"; a work order keeps its shifts in VardiyaId as
    /// these codes joined with commas, and operator movements keep one code in VardiyaNo.
    /// </summary>
    public class VardiyaReferansi
    {
        private const string GenelOnEk = "G";
        private const string OzelOnEk = "O";
        private const char Ayirac = ',';

        public VardiyaTuru Tur { get; }

        public int Id { get; }

        public string Kod => (Tur == VardiyaTuru.Genel ? GenelOnEk : OzelOnEk) + Id;

        public VardiyaReferansi(VardiyaTuru tur, int id)
        {
            Tur = tur;
            Id = id;
        }

        public static VardiyaReferansi Genel(int id) => new VardiyaReferansi(VardiyaTuru.Genel, id);

        public static VardiyaReferansi Ozel(int id) => new VardiyaReferansi(VardiyaTuru.Ozel, id);

        /// <summary>
        /// Parses one code. Blank text, an unknown prefix or a non-positive id give false.
        /// </summary>
        public static bool Dene(string kod, out VardiyaReferansi referans)
        {
            referans = null;
            if (string.IsNullOrWhiteSpace(kod)) return false;

            kod = kod.Trim();
            VardiyaTuru tur;
            if (kod.StartsWith(GenelOnEk)) tur = VardiyaTuru.Genel;
            else if (kod.StartsWith(OzelOnEk)) tur = VardiyaTuru.Ozel;
            else return false;

            if (!int.TryParse(kod.Substring(1), out int id) || id <= 0) return false;

            referans = new VardiyaReferansi(tur, id);
            return true;
        }

        /// <summary>
        /// Splits a stored list of codes; codes that do not parse are skipped and repeats are kept
        /// once, in their first position.
        /// </summary>
        public static List<VardiyaReferansi> ListeyeCevir(string kodlar)
        {
            var liste = new List<VardiyaReferansi>();
            if (string.IsNullOrWhiteSpace(kodlar)) return liste;

            foreach (var kod in kodlar.Split(Ayirac))
            {
                if (Dene(kod, out var referans) && !liste.Any(x => x.Kod == referans.Kod))
                    liste.Add(referans);
            }
            return liste;
        }

        /// <summary>
        /// Joins references into the stored form; a null or empty list gives an empty string.
        /// </summary>
        public static string Birlestir(IEnumerable<VardiyaReferansi> referanslar)
        {
            if (referanslar == null) return string.Empty;
            return string.Join(Ayirac.ToString(), referanslar.Where(x => x != null).Select(x => x.Kod).Distinct());
        }
    }
}
