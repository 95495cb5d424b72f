/*
 * Stores named setting values per user in KULLANICIAYAR. KullaniciId and ParametreAdi both carry
 * [Key], so together they identify one setting of one user. Kullanici is the owning user, whose
 * Ayarlar list holds these rows.
 */
#nullable disable

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models;

[Table("KULLANICIAYAR")]
public class KullaniciAyar
{
    public KullaniciAyar()
    {
        ParametreAdi = string.Empty;
        ParametreDegeri = string.Empty;
    }

    [Key]
    [Column("KULLANICIID")]
    public int KullaniciId { get; set; }

    [Key]
    [Column("PAD"), Required, MaxLength(255)]
    public string ParametreAdi { get; set; }

    [Column("DEGER"), Required, MaxLength(255)]
    public string ParametreDegeri { get; set; }

    public Kullanici Kullanici { get; set; }
}
