/*
 * Flattens one MalzemeId with an Ozellik and a Deger, each given as an id, a code and a
 * description.
 */
namespace SOLRETOR.Logo.Views;

public class MalzemeOzellikDegeri
{
    public int MalzemeId { get; set; }

    public int OzellikId { get; set; }

    public string OzellikKod { get; set; }

    public string OzellikAciklama { get; set; }

    public int DegerId { get; set; }

    public string DegerKod { get; set; }

    public string DegerAciklama { get; set; }
}
