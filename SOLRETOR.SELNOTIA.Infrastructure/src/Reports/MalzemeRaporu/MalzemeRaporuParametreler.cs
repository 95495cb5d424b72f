/*
 * Holds the inputs for a material report and checks them. Validate throws
 * InvalidOperationException when the ERP database name is blank, or when the company, period or
 * material id is zero or negative. Barkod and Adet are never checked, and the constructor starts
 * Adet at 1.
 */
namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.MalzemeRaporu;

public class MalzemeRaporuParametreler
{
    public string ERPVeritabani { get; set; }
    public short FirmaNo { get; set; }
    public short DonemNo { get; set; }
    public int MalzemeId { get; set; }
    public string Barkod { get; set; }
    public int Adet { get; set; }

    public MalzemeRaporuParametreler()
    {
        ERPVeritabani = string.Empty;
        Barkod = string.Empty;
        Adet = 1;
    }

    public void Validate()
    {
        if (string.IsNullOrWhiteSpace(ERPVeritabani))
        {
            throw new InvalidOperationException("ERP veritabanı gereklidir");
        }

        if (FirmaNo <= 0)
        {
            throw new InvalidOperationException("Firma no gereklidir");
        }

        if (DonemNo <= 0)
        {
            throw new InvalidOperationException("Dönem no gereklidir");
        }

        if (MalzemeId <= 0)
        {
            throw new InvalidOperationException("Malzeme seçilmelidir");
        }
    }
}
