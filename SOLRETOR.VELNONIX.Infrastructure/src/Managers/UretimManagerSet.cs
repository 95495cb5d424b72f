/*
 * Groups two managers built from the same unit of work, production DTO variable, firm number and
 * period number, so callers reach both through one object.
 */
using SOLRETOR.VELNONIX.ApplicationCore.DTO;

namespace SOLRETOR.VELNONIX.Infrastructure.Managers
{
    public class UretimManagerSet
    {
        public UretimKayitManager Kayit { get; }
        public UretimHesaplamaManager Hesaplama { get; }

        public UretimManagerSet(VELNONIXUnitOfWork velnonix, ref UretimDTO uretimDTO, int kullaniciId, short firmaNo, short donemNo)
        {
            // Only the record manager receives the user id.
            Kayit = new UretimKayitManager(velnonix, ref uretimDTO, kullaniciId, firmaNo, donemNo);
            Hesaplama = new UretimHesaplamaManager(velnonix, ref uretimDTO, firmaNo, donemNo);
        }
    }
}
