using System;

namespace SOLRETOR.VELNONIX.ApplicationCore.Utils
{
    /// <summary>
    /// Malzeme kimliği + varyant kodu birlikte tek varlık anlamına gelir.
    /// </summary>
    public static class MalzemeEslestirici
    {
        public static bool AyniMi(int malzemeId1, string varyantKodu1,
            int malzemeId2, string varyantKodu2)
        {
            // A null and an empty variant code count as the same; comparison is case-sensitive.
            return malzemeId1 == malzemeId2
                && string.Equals(varyantKodu1 ?? string.Empty, varyantKodu2 ?? string.Empty,
                    StringComparison.Ordinal);
        }
    }
}
