/*
 * Holds the result of building a goods-in despatch: the required despatch record, and a map from
 * each slip serial/lot entry to the movement created for it. The constructor starts the map empty,
 * so it is not null unless it is reassigned.
 */
using System.Collections.Generic;
using SOLRETOR.Logo.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Converters
{
    public class MalKabulFisiIrsaliyeOlusturSonuc
    {
        public required LG_FFF_PP_STFICHE Irsaliye { get; set; }

        public Dictionary<MalKabulFisSatiriSeriLot, LG_FFF_PP_SLTRANS> MapMalKabulFisSatiriSeriLot { get; set; }

        public MalKabulFisiIrsaliyeOlusturSonuc()
        {
            MapMalKabulFisSatiriSeriLot = new Dictionary<MalKabulFisSatiriSeriLot, LG_FFF_PP_SLTRANS>();
        }
    }
}
