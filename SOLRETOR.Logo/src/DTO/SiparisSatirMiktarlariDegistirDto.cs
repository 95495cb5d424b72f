/*
 * Wraps a Satirlar list of SiparisSatirMiktariDegistirDto entries. The constructor creates the
 * list empty, so it never starts null.
 */
using System.Collections.Generic;

namespace SOLRETOR.Logo.DTO
{
    public class SiparisSatirMiktarlariDegistirDto
    {
        public List<SiparisSatirMiktariDegistirDto> Satirlar { get; set; }

        public SiparisSatirMiktarlariDegistirDto()
        {
            Satirlar = new List<SiparisSatirMiktariDegistirDto>();
        }
    }
}
