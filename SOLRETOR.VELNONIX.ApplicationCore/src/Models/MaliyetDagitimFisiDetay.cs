/*
 * Maps one line of a cost distribution slip that points to a MasrafFisi. It stores the slip
 * amount, a ratio and a resulting amount as three independent columns, and nothing in this class
 * calculates or checks one from the others. Navigation properties reach both the parent slip and
 * the expense slip.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models;

[Table("MALIYETDAGITIMFISDETAY")]
public class MaliyetDagitimFisiDetay
{
    [Column("ID")]
    public int Id { get; set; }

    [Column("FISREF")]
    public int MaliyetDagitimFisiId { get; set; }

    [Column("MFISREF")]
    public int MasrafFisiId { get; set; }

    [Column("TARIH")]
    public DateTime Tarih { get; set; }

    [MaxLength(50)]
    [Column("KOD")]
    public string Kod { get; set; }

    [MaxLength(150)]
    [Column("ACK")]
    public string Aciklama { get; set; }

    /// <summary>
    /// Limited to 101 characters, one more than most code columns here.
    /// </summary>
    [MaxLength(101)]
    [Column("PROJEKODU")]
    public string ProjeKodu { get; set; }

    [Column("FISTUTARI")]
    public double FisTutari { get; set; }

    [Column("ORAN")]
    public double Oran { get; set; }

    [Column("TUTAR")]
    public double Tutar { get; set; }

    public MaliyetDagitimFisi MaliyetDagitimFisi { get; set; }
    public MasrafFisi MasrafFisi { get; set; }

    public MaliyetDagitimFisiDetay()
    {
        Kod = string.Empty;
        Aciklama = string.Empty;
        ProjeKodu = string.Empty;
    }
}
