/*
 * Packaging operations contract returning products and consumption materials as view models, as
 * Paket objects or as defined-package contents; MalzemeleriAl takes a TanimliPaketV2ReferansTuru
 * instead of having fixed product or consumption variants.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Interfaces
{
    using SOLRETOR.VELNONIX.ApplicationCore.Models;
    using SOLRETOR.VELNONIX.ApplicationCore.Views;
    using System.Collections.Generic;

    public interface IPaketlemeIslemleri
    {
        List<PaketlemeMalzemeViewModel> MalzemeleriAl(TanimliPaketV2ReferansTuru tur);
        List<PaketlemeMalzemeViewModel> MamulleriAl();
        List<PaketlemeMalzemeViewModel> SarflariAl();
        List<Paket> MamulleriPaketOlarakAl();
        List<Paket> SarflariPaketOlarakAl();
        List<TanimliPaketV2Icerik> MamulleriIcerikOlarakAl();
        List<TanimliPaketV2Icerik> SarflariIcerikOlarakAl();
    }
}
