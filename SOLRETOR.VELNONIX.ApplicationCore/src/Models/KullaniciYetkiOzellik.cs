/*
 * Links a user to a YetkiOzelKod row through KULLANICIOZELLIK. The key is the user id plus the
 * KODID column, and both sides have navigations matched to those ids by name.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models;

[Table("KULLANICIOZELLIK")]
public class KullaniciYetkiOzellik
{
    /// <summary>
    /// ref id: KULLANICI.ID
    /// </summary>
    [Key]
    [Column("KULLANICIID", Order = 1)]
    public int KullaniciId { get; set; }

    /// <summary>
    /// ref id : YetkiOzelKod.Id
    /// </summary>
    [Key]
    [Column("KODID", Order = 2)]
    public int YetkiOzelKodId { get; set; }

    public Kullanici Kullanici { get; set; }
    public YetkiOzelKod YetkiOzelKod { get; set; }
}
