/*
 * Holds the finest level of allocation: one cost per slip, product, expense-slip line and expense.
 * No Column attributes are given, so column names follow the property names.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models;

[Table("MaliyetDagitimUretimMamulMasraf")]
public class MaliyetDagitimUretimMamulMasraf
{
    public int Id { get; set; }

    public int MaliyetDagitimFisiId { get; set; }

    public int UretimMamulId { get; set; }

    public int MasrafFisSatiriId { get; set; }

    public int MasrafId { get; set; }

    public double Maliyet { get; set; }

    public MaliyetDagitimFisi MaliyetDagitimFisi { get; set; }
    public UretimMamul UretimMamul { get; set; }
    public MasrafFisiDetay MasrafFisSatiri { get; set; }
    public Masraf Masraf { get; set; }
}
