/*
 * Request for shipment plan warehouse transfer slips, given as lines of material, source warehouse
 * number and quantity.
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore.DTO;

public class SevkiyatPlaniDepoTransferFisiOlusturIstek
{
    public List<SevkiyatPlaniDepoTransferFisiOlusturSatir> Satirlar { get; set; }

    public SevkiyatPlaniDepoTransferFisiOlusturIstek() => Satirlar = [];
}

public class SevkiyatPlaniDepoTransferFisiOlusturSatir
{
    public int MalzemeId { get; set; }
    public short CikisAmbarNo { get; set; }
    public double Miktar { get; set; }
}
