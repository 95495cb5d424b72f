/*
 * Checks and renumbers line sequence numbers. After sorting, the check expects exactly 1, 2, 3 and
 * so on, with no gaps or duplicates. The fix assigns that sequence in sorted order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Utils;

public static class SiraNoKontrolu
{
    public static (bool hataVar, string hataAciklama) SiraNoKontrolEt<T>(this IEnumerable<T> fis, Func<T, int> siraNoAl)
    {
        var liste = fis.OrderBy(siraNoAl).ToList();

        for (var i = 0; i < liste.Count; i++)
        {
            var beklenenSiraNo = i + 1;
            var mevcutSiraNo = siraNoAl(liste[i]);

            // E.g. numbers 1, 2, 4 fail at the third row and 1, 1, 2 at the second; an empty input
            // passes.
            if (mevcutSiraNo != beklenenSiraNo)
                return (true, $"{i + 1}. satır için beklenen satır numarası hatalı");
        }

        return (false, string.Empty);
    }

    public static void SiraNoDuzelt<T>(IEnumerable<T> fis, Func<T, int> siraNoAl, Action<T, int> siraNoAyarla)
    {
        var satirNo = 1;
        // OrderBy is stable, so rows with equal numbers keep their input order when renumbered.
        var liste = fis.OrderBy(siraNoAl).ToList();
        foreach (var item in liste)
        {
            siraNoAyarla(item, satirNo++);
        }
    }
}
