/*
 * Screen model for sub-production breakdowns. AltUretimKirilimEkrani holds the breakdown list and
 * an optional AltUretimKirilimReceteSecimIstegi, which is null by default. That request names a
 * material and lists recipe options. AltUretimKirilimReceteSecim carries a Key and a chosen recipe
 * id. The shared Key property is the only field linking a selection to a request.
 */
using System.Collections.Generic;
using SOLRETOR.VELNONIX.ApplicationCore.DTO;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class AltUretimKirilimEkrani
    {
        /// <summary>
        /// Starts as null, unlike the list, which starts empty.
        /// </summary>
        public AltUretimKirilimReceteSecimIstegi SecimGerekli { get; set; }
        public List<AltUretimKirilimlariDTO> Kirilimlar { get; set; }
        public bool SarfMiktarinaGoreHesaplaniyor { get; set; }

        public AltUretimKirilimEkrani()
        {
            Kirilimlar = new List<AltUretimKirilimlariDTO>();
        }
    }

    public class AltUretimKirilimReceteSecimIstegi
    {
        public string Key { get; set; }
        public int MalzemeId { get; set; }
        public string MalzemeKodu { get; set; }
        public string MalzemeAciklamasi { get; set; }
        /// <summary>
        /// Starts empty, so it can be filled without a null check.
        /// </summary>
        public List<AltUretimKirilimReceteSecenegi> Receteler { get; set; }

        public AltUretimKirilimReceteSecimIstegi()
        {
            Key = string.Empty;
            MalzemeKodu = string.Empty;
            MalzemeAciklamasi = string.Empty;
            Receteler = new List<AltUretimKirilimReceteSecenegi>();
        }
    }

    public class AltUretimKirilimReceteSecenegi
    {
        public int ReceteId { get; set; }
        public string ReceteKodu { get; set; }
        public string ReceteAciklamasi { get; set; }

        public AltUretimKirilimReceteSecenegi()
        {
            ReceteKodu = string.Empty;
            ReceteAciklamasi = string.Empty;
        }
    }

    public class AltUretimKirilimReceteSecim
    {
        /// <summary>
        /// Starts empty; SecilenReceteId starts at zero.
        /// </summary>
        public string Key { get; set; }
        public int SecilenReceteId { get; set; }

        public AltUretimKirilimReceteSecim()
        {
            Key = string.Empty;
        }
    }
}
