/*
 * Maps table MALIYETDAGITIM. Each row records the amount a cost distribution slip assigns to one
 * production product within one production. It references the slip, production and product by id
 * and navigation.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models;

[Table("MALIYETDAGITIM")]
public class MaliyetDagitimUretimMamul
{
    [Column("ID")]
    public int Id { get; set; }

    [Column("MALREF")]
    public int MaliyetDagitimFisiId { get; set; }

    [Column("UREF")]
    public int UretimId { get; set; }

    [Column("MREF")]
    public int UretimMamulId { get; set; }

    [Column("TUTAR")]
    public double Tutar { get; set; }

    public MaliyetDagitimFisi MaliyetDagitimFisi { get; set; }
    public Uretim Uretim { get; set; }
    public UretimMamul UretimMamul { get; set; }
}
