namespace SOLRETOR.SELNOTIA.ApplicationCore.DTO;

/// <summary>
/// Stock for one material in one warehouse; with a real stock of 100 of which 70 is tracked,
/// IzlenmeyenMiktar is 30.
/// </summary>
public class MalzemeAmbarStokDurumuDto
{
    public short AmbarNo { get; set; }
    public string AmbarAdi { get; set; }
    public double? LogoFiiliStok { get; set; }
    public double? LogoGercekStok { get; set; }
    // SELNOTIA'de miktari bilinebilen parçaların toplaminin ilgili ambar ve malzeme için hesaplanip son miktari
    public double IzlenenMiktar { get; set; }
    // LogoGercekStok'un SELNOTIA'de miktari izlenebilen parçalarin toplami çikarilmasiyla kalani, SELNOTIA'de izlenmeyen parçalarin malzeme x ambar bazindaki toplami
    public double IzlenmeyenMiktar { get; set; }
    public List<MalzemeAmbarStokDurumuSatiriDto> Satirlar { get; set; }

    public MalzemeAmbarStokDurumuDto()
    {
        AmbarAdi = string.Empty;
        Satirlar = [];
    }
}
