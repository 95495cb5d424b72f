/*
 * Maps KULLANICI user rows: login name, password and permission text columns, optional company and
 * period numbers, a work-area value, plus the user's settings and audit logs.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models;

[Table("KULLANICI")]
public class Kullanici
{
    /// <summary>
    /// Strings and both lists start empty, so a freshly built user holds no null text or
    /// collections.
    /// </summary>
    public Kullanici()
    {
        KullaniciAdi = string.Empty;
        Parola = string.Empty;
        Yetki = string.Empty;
        Ayarlar = new List<KullaniciAyar>();
        Logs = new List<AuditLog>();
    }

    [Column("ID")]
    public int Id { get; set; }

    [Column("KULLANICI"), MaxLength(100)]
    public string KullaniciAdi { get; set; }

    [Column("SIFRE"), MaxLength(100)]
    public string Parola { get; set; }

    [Column("YETKI"), MaxLength(500)]
    public string Yetki { get; set; }

    [Column("FIRMANO")]
    public short? FirmaNo { get; set; }

    [Column("DONEMNO")]
    public short? DonemNo { get; set; }

    /// <summary>
    /// Enum value stored in the CalismaAlani column.
    /// </summary>
    [Column("CalismaAlani")]
    public KullaniciCalismaAlani CalismaAlani { get; set; }

    public List<KullaniciAyar> Ayarlar { get; set; }

    public List<AuditLog> Logs { get; set; }
}
