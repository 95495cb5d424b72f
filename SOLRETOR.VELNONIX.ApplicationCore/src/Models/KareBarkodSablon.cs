/*
 * Maps KAREBARKODSABLON rows, each holding a description, a short number and template text.
 */
#nullable disable
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models;

[Table("KAREBARKODSABLON")]
public class KareBarkodSablon
{
    /// <summary>
    /// Both strings start empty, but Required without AllowEmptyStrings rejects empty text under
    /// data-annotation validation, so both must be filled before validating.
    /// </summary>
    public KareBarkodSablon()
    {
        Aciklama = string.Empty;
        Sablon = string.Empty;
    }

    [Column("ID")]
    public int Id { get; set; }

    [Column("ACK"), Required, MaxLength(500)]
    public string Aciklama { get; set; }

    [Column("NO")]
    public short No { get; set; }

    [Column("SABLON"), Required]
    public string Sablon { get; set; }
}
