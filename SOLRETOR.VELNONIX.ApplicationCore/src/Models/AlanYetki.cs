/*
 * Maps a COLUMNYETKI row to a column name and an AlanYetkiTuru kind; the name starts empty instead
 * of null.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models;

[Table("COLUMNYETKI")]
public class AlanYetki
{
    [Column("ID")]
    public int Id { get; set; }

    [Column("COLADI")]
    public string AlanAdi { get; set; }

    [Column("TURU")]
    public AlanYetkiTuru Tur { get; set; }

    public AlanYetki()
    {
        AlanAdi = string.Empty;
    }
}
