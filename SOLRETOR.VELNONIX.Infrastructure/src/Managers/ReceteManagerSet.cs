/*
 * Groups a recipe's save manager and calculation manager, building both from the same unit of
 * work, recipe, firm and period. Only the save manager receives the user id.
 */
using SOLRETOR.VELNONIX.ApplicationCore.DTO;

namespace SOLRETOR.VELNONIX.Infrastructure.Managers
{
    public class ReceteManagerSet
    {
        public ReceteKayitManager Kayit { get; }
        public ReceteHesaplamaManager Hesaplama { get; }
        public ReceteManagerSet(VELNONIXUnitOfWork velnonix, ref ReceteDTO receteDTO, int kullaniciId, short firmaNo, short donemNo)
        {
            Kayit = new ReceteKayitManager(velnonix, ref receteDTO, kullaniciId, firmaNo, donemNo);
            Hesaplama = new ReceteHesaplamaManager(velnonix, ref receteDTO, firmaNo, donemNo);
        }
    }
}
