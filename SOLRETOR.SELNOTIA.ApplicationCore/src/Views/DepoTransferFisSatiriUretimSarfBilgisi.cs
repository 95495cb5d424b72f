namespace SOLRETOR.SELNOTIA.ApplicationCore.Views;

/// <summary>
/// Links a warehouse transfer fiche line to the production consumption it supplies.
/// </summary>
public class DepoTransferFisSatiriUretimSarfBilgisi
{
    public int Id { get; set; }

    /// <summary>
    /// Kendisi ile ilişkili olan depo transfer fiş satırı
    /// </summary>
    public int DepoTransferFisSatiriId { get; set; }

    /// <summary>
    /// Depo transfer fiş id
    /// </summary>
    public int DepoTransferFisiId { get; set; }

    public string DepoTransferFisNo { get; set; } = string.Empty;

    /// <summary>
    /// Transferde sarf olarak kullanılacak üretim id
    /// </summary>
    public int UretimId { get; set; }

    /// <summary>
    /// Üretimle ilişkili olan üretim sarf id
    /// </summary>
    public int UretimSarfId { get; set; }

    public string UretimNo { get; set; } = string.Empty;

    /// <summary>
    /// Transfer miktarı
    /// </summary>
    public double Miktar { get; set; }


    /// <summary>
    /// Üretimden gelen sarf miktarı
    /// </summary>
    public double UretimSarfMiktari { get; set; }

    public DepoTransferFisSatiriUretimSarfBilgisi()
    {
    }
}
