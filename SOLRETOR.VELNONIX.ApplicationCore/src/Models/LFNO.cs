/*
 * Maps an LFNO row that records a document number as text of up to 50 characters for a production
 * id (UREF) and an UretimERPFisTuru value (FTIP). The constructor starts FisNo empty instead of
 * null.
 */
#nullable disable
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models;

[Table("LFNO")]
public class LFNO
{
    /// <summary>
    /// Boş LFNO objesi oluşturur.
    /// </summary>
    public LFNO()
    {
        FisNo = string.Empty;
    }

    [Column("ID")]
    public int Id { get; set; }

    [Column("UREF")]
    public int UretimId { get; set; }

    [Column("FTIP")]
    public UretimERPFisTuru FisTuru { get; set; }

    [Column("LFNO"), MaxLength(50)]
    public string FisNo { get; set; }
}
