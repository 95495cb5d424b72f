#nullable disable
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models;

/// <summary>
/// Ties a production record to a material movement, slip and slip line, with an optional planned or
/// produced lot.
/// </summary>
[Table("KabulSevk")]
public class KabulSevk
{
    public KabulSevk()
    {
    }

    public int Id { get; set; }

    /// <summary>
    /// ref id: URETIM.ID
    /// </summary>
    public int UretimId { get; set; }

    /// <summary>
    /// ref id: ISEMRIMALZEMEHAREKET.ID
    /// </summary>
    public int IsEmriMalzemeHareketiId { get; set; }

    /// <summary>
    /// ref id: URETIMFIS.ID
    /// </summary>
    public int UretimFisId { get; set; }

    /// <summary>
    /// ref id: URETIMFISSATIR.ID
    /// </summary>
    public int UretimFisSatiriId { get; set; }

    /// <summary>
    /// ref id: PlanlananSeriLot.Id int IX_KabulSevk_SeriLotPlanlananId
    /// </summary>
    public int? SeriLotPlanlananId { get; set; }

    /// <summary>
    /// Null when the quantity is not tied to a produced lot.
    /// </summary>
    public int? UretimSeriLotId { get; set; }

    /// <summary>
    /// Stored as double, so summed quantities can carry small rounding errors.
    /// </summary>
    public double Miktar { get; set; }

    public int OlusturanId { get; set; }

    public DateTime OlusturmaTarihi { get; set; }
}
