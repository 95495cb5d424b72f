/*
 * Stores three dimensions and a net weight as doubles, each paired with its own unit id, plus an
 * overall BirimId; nothing is converted here.
 */
namespace SOLRETOR.Logo.Views;

public class MalzemeOlculeri
{
    public int MalzemeId { get; set; }
    public int BirimId { get; set; }
    public double En { get; set; }
    public double Boy { get; set; }
    public double Yukseklik { get; set; }
    public int EnBirimId { get; set; }
    public int BoyBirimId { get; set; }
    public int YukseklikBirimId { get; set; }
    public double NetAgirlik { get; set; }
    public int NetAgirlikBirimId { get; set; }
}
