/*
 * Maps BOLUM rows, each with a description, card code, password and active flag, and BOLUMOPERATOR
 * rows that link a Bolum to operators. The link table's key is the pair of BOLUMID and OPRTID, so
 * a key value can hold a given operator at most once per Bolum.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models;

[Table("BOLUM")]
public class Bolum
{
    [Column("ID")]
    public int Id { get; set; }

    [Required]
    [MaxLength(50)]
    [Column("ACK")]
    public string Aciklama { get; set; }

    [Required]
    [MaxLength(64)]
    [Column("KARTKODU")]
    public string KartKodu { get; set; }

    [MaxLength(64)]
    [Column("PAROLA")]
    public string Parola { get; set; }

    [Column("AKTIF")]
    public bool Aktif { get; set; }

    public List<BolumOperator> BolumOperatorler { get; set; }

    public Bolum()
    {
        Aciklama = string.Empty;
        KartKodu = string.Empty;
        Parola = string.Empty;
        BolumOperatorler = new List<BolumOperator>();
    }
}

[Table("BOLUMOPERATOR")]
public class BolumOperator
{
    /// <summary>
    /// Together with OperatorNo this forms the link row's composite key.
    /// </summary>
    [Key]
    [Column("BOLUMID", Order = 1)]
    public int BolumId { get; set; }

    [Key]
    [Column("OPRTID", Order = 2)]
    public int OperatorNo { get; set; }

    public Bolum? Bolum { get; set; }

    public Operator? Operator { get; set; }
}
