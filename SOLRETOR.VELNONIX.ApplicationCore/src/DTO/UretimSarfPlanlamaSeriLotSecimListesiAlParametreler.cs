/*
 * Carries a UretimSarfId, a nullable UretimFisId and a list of UretimSeriLot rows. The constructor
 * starts the list empty, so it is never null on a new instance.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System.Collections.Generic;

namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    public class UretimSarfPlanlamaSeriLotSecimListesiAlParametreler
    {
        public int UretimSarfId { get; set; }
        public int? UretimFisId { get; set; }
        public List<UretimSeriLot> UretimSeriLotlar { get; set; }

        public UretimSarfPlanlamaSeriLotSecimListesiAlParametreler()
        {
            UretimSeriLotlar = new List<UretimSeriLot>();
        }
    }
}
