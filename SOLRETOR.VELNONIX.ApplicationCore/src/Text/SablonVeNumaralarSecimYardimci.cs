/*
 * Builds template choice lists and turns a chosen id back into display text, with id 0 standing
 * for the built-in default choice.
 */
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.ApplicationCore.Text
{
    /// <summary>
    /// Combobox doldurma için şablon seçenekleri.
    /// </summary>
    public static class SablonVeNumaralarSecimYardimci
    {
        public const int VarsayilanSablonId = 0;
        public const string VarsayilanSablonMetni = "Varsayılan";

        /// <summary>
        /// The default entry always comes first, followed by the given templates sorted by text; a
        /// null input gives a list holding only the default. Duplicate ids are kept as they are
        /// given.
        /// </summary>
        public static List<KeyValuePair<int, string>> SecenekleriOlustur(
            IEnumerable<KeyValuePair<int, string>> sablonlar)
        {
            List<KeyValuePair<int, string>> sonuc = new()
            {
                new KeyValuePair<int, string>(VarsayilanSablonId, VarsayilanSablonMetni)
            };

            if (sablonlar is not null)
            {
                foreach (KeyValuePair<int, string> sablon in sablonlar.OrderBy(x => x.Value))
                {
                    sonuc.Add(new KeyValuePair<int, string>(sablon.Key, sablon.Value));
                }
            }

            return sonuc;
        }

        /// <summary>
        /// Id 0 maps to the default text before any lookup. An id that is missing from the
        /// dictionary, or any id when no dictionary is given, falls back to its number as text,
        /// e.g. 42 gives "42".
        /// </summary>
        public static string IdIleMetinAl(
            int sablonId,
            IReadOnlyDictionary<int, string>? sablonAciklamalari)
        {
            if (sablonId == VarsayilanSablonId)
            {
                return VarsayilanSablonMetni;
            }

            if (sablonAciklamalari is not null && sablonAciklamalari.TryGetValue(sablonId, out string? metin))
            {
                return metin;
            }

            return sablonId.ToString();
        }
    }
}
