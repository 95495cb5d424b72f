using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models;

/// <summary>
/// Kullanıcı - Button id ilişkisi Db'de "ISTYETKI" tablosu ile olsada bir Db Context "Set" edilemiyor.
/// </summary>

[Table("ISTYETKI")]
public class ISTYETKI
{
    /// <summary>
    /// An empty code keeps the non-null string default.
    /// </summary>
    public ISTYETKI()
    {
        ISTKOD = string.Empty;
    }


    /// <summary>
    /// ID is taken as the key by name; USERREF may be null, leaving the row without a user.
    /// </summary>
    [Column("ID")]
    public int ID { get; set; }

    /// <summary>
    /// ref id: KULLANICI.ID
    /// </summary>
    [Column("USERREF")]
    public int? USERREF { get; set; }

    /// <summary>
    /// ref id: ISTASYON.ISTKOD
    /// </summary>
    [MaxLength(50)]
    [Column("ISTKOD")]
    public string ISTKOD { get; set; }
}
