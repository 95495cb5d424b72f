/*
 * Input for creating a transfer slip: the GirisAmbarNo and CikisAmbarNo values plus Satirlar
 * lines, each tying an UretimSarfId to a SarfId, BirimId and Miktar.
 */
using System.Collections.Generic;

namespace SOLRETOR.SELNOTIA.ApplicationCore.DTO
{
    public class UretimSarfDepoTransferFisiOlusturDto
    {
        public short GirisAmbarNo { get; set; }
        public short CikisAmbarNo { get; set; }
        public List<UretimSarfDepoTransferFisiOlusturSatirDto> Satirlar { get; set; }
    }

    public class UretimSarfDepoTransferFisiOlusturSatirDto
    {
        public int UretimSarfId { get; set; }
        public int SarfId { get; set; }
        /// <summary>
        /// Nullable, so a line may carry no variant.
        /// </summary>
        public int? VaryantId { get; set; }
        public int BirimId { get; set; }
        public double Miktar { get; set; }
    }
}
