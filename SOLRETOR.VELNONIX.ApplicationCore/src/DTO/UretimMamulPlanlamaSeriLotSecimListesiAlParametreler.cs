/*
 * Carries a UretimMamulId, a nullable UretimFisId and a list of UretimSeriLot rows. The
 * constructor starts the list empty, so it is never null on a new instance.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System.Collections.Generic;

namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    public class UretimMamulPlanlamaSeriLotSecimListesiAlParametreler
    {
        public int UretimMamulId { get; set; }
        public int? UretimFisId { get; set; }
        public List<UretimSeriLot> UretimSeriLotlar { get; set; }

        public UretimMamulPlanlamaSeriLotSecimListesiAlParametreler()
        {
            UretimSeriLotlar = new List<UretimSeriLot>();
        }
    }
}
