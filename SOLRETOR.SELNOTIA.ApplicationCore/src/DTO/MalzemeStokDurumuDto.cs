/*
 * Holds one material's stock picture: code, description, main unit, its ERP tracking type and a
 * per-warehouse breakdown list that starts empty.
 */
using SOLRETOR.Logo.Models;

namespace SOLRETOR.SELNOTIA.ApplicationCore.DTO;

public class MalzemeStokDurumuDto
{
    public int MalzemeId { get; set; }
    public string Kod { get; set; }
    public string Aciklama { get; set; }
    public string AnaBirim { get; set; }
    public ITEMS_TRACKTYPE Izleme { get; set; }
    public List<MalzemeAmbarStokDurumuDto> Ambarlar { get; set; }

    public MalzemeStokDurumuDto()
    {
        Kod = string.Empty;
        Aciklama = string.Empty;
        AnaBirim = string.Empty;
        Ambarlar = [];
    }
}
