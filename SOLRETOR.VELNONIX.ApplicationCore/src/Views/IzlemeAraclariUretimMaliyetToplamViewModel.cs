/*
 * Groups cost rows for one UretimId into five lists: UretimToplam, Mamuller, Sarflar, Tuketimler
 * and MasrafLar. All five share the row type IzlemeAraclariUretimMaliyetViewModel, so one row
 * shape serves every section. The constructor creates all five lists empty, so each section can be
 * appended to or enumerated without a null check, and an empty list simply means no rows for that
 * section.
 */
using System.Collections.Generic;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class IzlemeAraclariUretimMaliyetToplamViewModel
    {
        public int UretimId { get; set; }
        public string UretimNo { get; set; }
        public string UretimAciklama { get; set; }
        public List<IzlemeAraclariUretimMaliyetViewModel> UretimToplam { get; set; }
        public List<IzlemeAraclariUretimMaliyetViewModel> Mamuller { get; set; }
        public List<IzlemeAraclariUretimMaliyetViewModel> Sarflar { get; set; }
        public List<IzlemeAraclariUretimMaliyetViewModel> Tuketimler { get; set; }
        public List<IzlemeAraclariUretimMaliyetViewModel> MasrafLar { get; set; }

        public IzlemeAraclariUretimMaliyetToplamViewModel()
        {
            UretimNo = string.Empty;
            UretimAciklama = string.Empty;
            UretimToplam = new List<IzlemeAraclariUretimMaliyetViewModel>();
            Mamuller = new List<IzlemeAraclariUretimMaliyetViewModel>();
            Sarflar = new List<IzlemeAraclariUretimMaliyetViewModel>();
            Tuketimler = new List<IzlemeAraclariUretimMaliyetViewModel>();
            MasrafLar = new List<IzlemeAraclariUretimMaliyetViewModel>();
        }
    }
}
