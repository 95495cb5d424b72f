/*
 * Maps a FORMTURU row: a named form group with a description, creator and editor stamps, an active
 * flag, and the exit and process quality-control forms that belong to it. EsitMi compares the
 * values a user can edit against another instance.
 */
#nullable disable
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models;

[Table("FORMTURU")]
public class KontrolFormGrubu
{
    /// <summary>
    /// The lists start empty so callers can add forms to a new group without null checks.
    /// </summary>
    public KontrolFormGrubu()
    {
        Ad = string.Empty;
        Aciklama = string.Empty;
        CikisKontrolFormlari = new List<CikisKontrolFormu>();
        ProsesKaliteKontrolFormlari = new List<ProsesKaliteKontrolFormu>();
    }

    [Column("ID")]
    public int Id { get; set; }

    [Column("FORMTURU"), Required, MaxLength(100)]
    public string Ad { get; set; }

    [Column("ACK"), Required, MaxLength(250)]
    public string Aciklama { get; set; }

    [Column("OLUSTURAN")]
    public int OlusturanId { get; set; }

    [Column("OLUS_TRH")]
    public DateTime OlusturmaTarihi { get; set; }

    [Column("DEGISTIREN")]
    public int? DegistirenId { get; set; }

    [Column("DEGIS_TRH")]
    public DateTime? DegistirmeTarihi { get; set; }

    [Column("AKTIF")]
    public bool Aktif { get; set; }

    public List<CikisKontrolFormu> CikisKontrolFormlari { get; set; }
    public List<ProsesKaliteKontrolFormu> ProsesKaliteKontrolFormlari { get; set; }

    /// <summary>
    /// Compares only Ad, Aciklama and Aktif, ignoring Id, the audit stamps and the form lists. Two
    /// groups with the same name, description and flag are therefore equal even with Ids 1 and 2. A
    /// null model throws a NullReferenceException.
    /// </summary>
    public bool EsitMi(KontrolFormGrubu model)
    {
        return
            Ad == model.Ad &&
            Aciklama == model.Aciklama &&
            Aktif == model.Aktif;
    }
}
