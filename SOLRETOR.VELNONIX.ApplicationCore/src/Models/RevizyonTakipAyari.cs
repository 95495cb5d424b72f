namespace SOLRETOR.VELNONIX.ApplicationCore.Models;

using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

/// <summary>
/// Belirli kayıt türleri için revizyon takibini aktif eden,
/// gerekçe politikasını ve (gerekirse) izlenen kullanıcı listesini
/// tutan konfigürasyon modeli.
/// </summary>
/// <inheritdoc />
[Table("RevizyonTakipAyarlari")]
public class RevizyonTakipAyari
{
    /// <summary>
    /// Kimlik.
    /// </summary>
    [Column("Id")]
    public int Id { get; set; }

    /// <summary>
    /// Hangi kayıt türüne göre takip yapıldığı.
    /// </summary>
    [Column("KayitTuru")]
    public RevizyonKayitTuru KayitTuru { get; set; }

    /// <summary>
    /// İzlenme tipi: yalnız belirli kullanıcı/kullanıcılar veya
    /// tüm kullanıcılar.
    /// </summary>
    [Column("TakipBicimi")]
    public RevizyonTakipBicimi TakipBicimi { get; set; } = RevizyonTakipBicimi.TumKullanicilar;

    /// <summary>
    /// Gerekçe giriş politikası.
    /// </summary>
    [Column("GerekcePolitikasi")]
    public RevizyonGerekcePolitikasi GerekcePolitikasi { get; set; }

    /// <summary>
    /// Eğer <see cref="TakipBicimi"/> = <see cref="RevizyonTakipBicimi.BelirliKullanicilar"/> ise
    /// izlenen kullanıcılar. Diğer türlerde boş.
    /// </summary>
    public List<RevizyonTakipKullanicisi> Kullanicilar { get; set; } = new List<RevizyonTakipKullanicisi>();
}
