using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models;

/// <summary>
/// Production field permission per user; user and field ids form the key, one row per pair.
/// </summary>
[Table("KULLANICIURETIM")]
public class KullaniciYetkiUretim
{
    /// <summary>
    /// ref id: KULLANICI.ID  int
    /// </summary>
    [Key]
    [Column("KULLANICIID", Order = 1)]
    public int KullaniciId { get; set; }

    /// <summary>
    /// ref id: AlanYetki.Id
    /// </summary>
    [Key]
    [Column("COLYETID", Order = 2)]
    public int AlanYetkiId { get; set; }

    public AlanYetki AlanYetki { get; set; }
}
