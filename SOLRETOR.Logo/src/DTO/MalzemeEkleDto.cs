/*
 * Carries one LG_FFF_ITEMS record with its LG_FFF_ITMUNITA rows. The constructor makes both
 * non-null, so callers can fill them directly.
 */
using SOLRETOR.Logo.Models;
using System.Collections.Generic;

namespace SOLRETOR.Logo.DTO
{
    public class MalzemeEkleDto
    {
        public LG_FFF_ITEMS Malzeme { get; set; }
        public List<LG_FFF_ITMUNITA> MalzemeBirimleri { get; set; }

        public MalzemeEkleDto()
        {
            Malzeme = new LG_FFF_ITEMS();
            MalzemeBirimleri = new List<LG_FFF_ITMUNITA>();
        }
    }
}
