/*
 * Gathers a shipment plan's shortages for one warehouse: the short materials, any transfer slips
 * held as DepoTransferFisi models, and a flag telling whether slips were created; both lists start
 * empty.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.ApplicationCore.DTO;

public class SevkiyatPlaniEksikMalzemelerDto
{
    public int SevkiyatPlaniFisiId { get; set; }
    public string SevkiyatPlaniKodu { get; set; }
    public short AmbarNo { get; set; }
    public string AmbarAdi { get; set; }
    public bool DepoTransferFisleriOlusturuldu { get; set; }
    public List<DepoTransferFisi> DepoTransferFisleri { get; set; }
    public List<SevkiyatPlaniEksikMalzemeDto> Malzemeler { get; set; }

    public SevkiyatPlaniEksikMalzemelerDto()
    {
        SevkiyatPlaniKodu = string.Empty;
        AmbarAdi = string.Empty;
        DepoTransferFisleri = [];
        Malzemeler = [];
    }
}
