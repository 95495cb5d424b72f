/*
 * Wraps a Satirlar list of SiparisSatirSilDto entries, created empty so callers can append.
 */
using System.Collections.Generic;

namespace SOLRETOR.Logo.DTO
{
    public class SiparisSatirlariSilDto
    {
        public List<SiparisSatirSilDto> Satirlar { get; set; }

        public SiparisSatirlariSilDto()
        {
            Satirlar = new List<SiparisSatirSilDto>();
        }
    }
}
