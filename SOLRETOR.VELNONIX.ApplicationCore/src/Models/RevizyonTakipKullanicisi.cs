namespace SOLRETOR.VELNONIX.ApplicationCore.Models;

using System.ComponentModel.DataAnnotations.Schema;

/// <summary>
/// <see cref="RevizyonTakipAyari"/> aktifken sadece özel izlenmesi istenen kullanıcılar.
/// </summary>
/// <inheritdoc />
[Table("RevizyonTakipKullanicilari")]
public class RevizyonTakipKullanicisi
{
    /// <summary>
    /// Kimlik.
    /// </summary>
    [Column("Id")]
    public int Id { get; set; }

    /// <summary>
    /// Ayar kimliği.
    /// </summary>
    [Column("RevizyonTakipAyarRef")]
    public int RevizyonTakipAyariId { get; set; }

    /// <summary>
    /// İzlenen kullanıcı.
    /// </summary>
    [Column("KullaniciRef")]
    public int KullaniciId { get; set; }

    /// <summary>
    /// Aktif olup olmadığı.
    /// </summary>
    [Column("Aktif")]
    public bool Aktif { get; set; }

    /// <inheritdoc />
    public RevizyonTakipKullanicisi()
    {
        // New tracked-user rows are active unless set otherwise. Rows are deactivated rather than
        // removed from the setting's list.
        this.Aktif = true;
    }
}
