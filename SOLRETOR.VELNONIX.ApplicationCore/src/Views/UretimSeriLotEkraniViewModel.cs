/*
 * Holds the state of the Seri/Lot screen: mode flags, the Mamul, Sarf and Fire rows, two sources
 * of ISeriLotSatiri rows, and three URETIMFIS references. PlanlananKayitlarDuzenleniyor chooses
 * which source is being edited. The two methods return complementary sets, so together they always
 * cover SeriLotlar and PlanlananSeriLotlar.
 */
using System.Collections.Generic;
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class UretimSeriLotEkraniViewModel
    {
        // Ekran modu kontrolleri
        public bool InceleModunda { get; set; }
        /// <summary>
        /// When true, PlanlananSeriLotlar is the edited source; when false, SeriLotlar is.
        /// </summary>
        public bool PlanlananKayitlarDuzenleniyor { get; set; }

        // Ekranda gosterilen satirlar
        public List<UretimSeriLotEkraniMamulSatiri> Mamuller { get; set; } = new List<UretimSeriLotEkraniMamulSatiri>();
        public List<UretimSeriLotEkraniSarfSatiri> Sarflar { get; set; } = new List<UretimSeriLotEkraniSarfSatiri>();
        public List<UretimSeriLotEkraniSarfSatiri> Fireler { get; set; } = new List<UretimSeriLotEkraniSarfSatiri>();
        public List<UretimSeriLot> SeriLotlar { get; set; } = new List<UretimSeriLot>();
        public List<SeriLotPlanlanan> PlanlananSeriLotlar { get; set; } = new List<SeriLotPlanlanan>();

        /// <summary>
        /// These three references have no initializer and start null.
        /// </summary>
        public URETIMFIS UretimdenGirisSevkFisi { get; set; }
        public URETIMFIS SarfSevkFisi { get; set; }
        public URETIMFIS FireSevkFisi { get; set; }

        /// <summary>
        /// Copies into a new list, so adding to or removing from the result leaves the source lists
        /// unchanged, though the elements are the same objects. For example, with the flag true and
        /// two planned rows, it returns those two rows.
        /// </summary>
        public List<ISeriLotSatiri> DuzenlenenSatirlariAl()
        {
            var liste = new List<ISeriLotSatiri>();
            if (PlanlananKayitlarDuzenleniyor)
            {
                liste.AddRange(PlanlananSeriLotlar);
            }
            else
            {
                liste.AddRange(SeriLotlar);
            }
            return liste;
        }

        /// <summary>
        /// Mirrors the method above: with the flag false it returns PlanlananSeriLotlar, so
        /// flipping the flag swaps the two results.
        /// </summary>
        public List<ISeriLotSatiri> DuzenlenmeyenSatirlariAl()
        {
            var liste = new List<ISeriLotSatiri>();
            if (PlanlananKayitlarDuzenleniyor)
            {
                liste.AddRange(SeriLotlar);
            }
            else
            {
                liste.AddRange(PlanlananSeriLotlar);
            }
            return liste;
        }
    }
}
