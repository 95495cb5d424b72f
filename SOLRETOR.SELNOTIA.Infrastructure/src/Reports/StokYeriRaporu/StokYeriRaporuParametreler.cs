/*
 * Carries the chosen stock location ids and a copy count, and Validate rejects an empty id list
 * before any lookup.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.StokYeriRaporu;

public class StokYeriRaporuParametreler
{
    public List<int> StokYeriIdler { get; set; } = [];
    /// <summary>
    /// The provider treats a value of zero or below as one.
    /// </summary>
    public int Adet { get; set; } = 1;

    public void Validate()
    {
        if (!StokYeriIdler.Any())
        {
            throw new InvalidOperationException("En az bir stok yeri seçilmelidir");
        }
    }
}
