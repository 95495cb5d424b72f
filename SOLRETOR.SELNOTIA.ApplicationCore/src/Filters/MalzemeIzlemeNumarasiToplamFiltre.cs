namespace SOLRETOR.SELNOTIA.ApplicationCore.Filters;

/// <summary>
/// Malzeme izleme numarasları ambar ve lokasyona göre gruplanarak cari bakiye getirme işlemleri için kullanılır.
/// </summary>
public class MalzemeIzlemeNumarasiToplamFiltre
{
    public int MalzemeId { get; set; }

    public short AmbarNo { get; set; }

    public double HedefBirimCarpan1 { get; set; }

    public double HedefBirimCarpan2 { get; set; }

    public int? SELNOTIAStokYeriId { get; set; }

    /// <summary>
    /// Throws on the first rule that fails. AmbarNo 0 passes, while MalzemeId and both multipliers
    /// must be strictly positive.
    /// </summary>
    public void Validate()
    {
        if (MalzemeId <= 0)
        {
            throw new InvalidOperationException("MalzemeId gereklidir");
        }

        if (AmbarNo < 0)
        {
            throw new InvalidOperationException("AmbarNo eksi olamaz");
        }

        if (HedefBirimCarpan1 <= 0)
        {
            throw new InvalidOperationException("HedefBirimCarpan1 gereklidir");
        }

        if (HedefBirimCarpan2 <= 0)
        {
            throw new InvalidOperationException("HedefBirimCarpan2 gereklidir");
        }
    }

    /// <summary>
    /// Performs no checks; call Validate first, or MalzemeId 0 simply matches nothing.
    /// </summary>
    public IQueryable<Models.MalzemeIzlemeHareketi> Uygula(IQueryable<Models.MalzemeIzlemeHareketi> query)
    {
        // Movements without a tracking number are dropped so only numbered lots are totalled.
        query = query.Where(x => !string.IsNullOrWhiteSpace(x.IzlemeNumarasi));
        query = query.Where(x => x.MalzemeId == MalzemeId);
        query = query.Where(x => x.AmbarNo == AmbarNo);
        // A null SELNOTIAStokYeriId is compared too, so it asks for rows with no stock place rather
        // than all stock places.
        query = query.Where(x => x.SELNOTIAStokYeriId == SELNOTIAStokYeriId);

        return query;
    }
}
