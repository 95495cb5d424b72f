/*
 * Pairs MalzemeId and a short AmbarNo with AmbarAdi and two independent stock doubles.
 */
namespace SOLRETOR.Logo.Views;

public class MalzemeAmbarStokMiktari
{
    public int MalzemeId { get; set; }

    public short AmbarNo { get; set; }

    public string AmbarAdi { get; set; }

    public double FiiliStokMiktari { get; set; }

    public double GercekStokMiktari { get; set; }
}
