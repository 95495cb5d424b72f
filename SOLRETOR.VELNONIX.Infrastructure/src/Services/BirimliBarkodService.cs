using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Text;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Services
{
    public class BirimliBarkodService
    {
        private readonly VELNONIXUnitOfWork _velnonix;

        public BirimliBarkodService(VELNONIXUnitOfWork velnonix)
        {
            _velnonix = velnonix;
        }

        /// <summary>
        /// Birimli barkodun Agirlik alanındaki ondalık hane sayısını belirler.
        /// Barkod türü ERP (Logo) ise önce Logo'daki kayıtlı değere bakılır; Logo'da değer yoksa
        /// VELNONIX ayarı geri dönüş olarak kullanılır. Diğer durumlarda doğrudan VELNONIX ayarı kullanılır.
        /// </summary>
        public int OndalikHaneSayisiniBelirle(short firmaNo, int malzemeId, int birimId)
        {
            // The VELNONIX setting is always the fallback. Logo is consulted only when the barcode
            // type is ERP.
            int velnonixDeger = _velnonix.SistemAyarlari.BirimliBarkodOndalikHaneSayisi;
            if (_velnonix.SistemAyarlari.Barcodetype != ApplicationCore.Configuration.BarcodeType.Evet)
            {
                return velnonixDeger;
            }
            // A null from Logo, meaning no weighted barcode is defined there, falls back to the
            // VELNONIX setting.
            return LogoOndalikHaneSayisiniAl(firmaNo, malzemeId, birimId) ?? velnonixDeger;
        }

        /// <summary>
        /// Logo'da tanımlı bir birimli barkod varsa onun WBARCODESHIFT değerini (ikinci grubun kaç
        /// hane olduğu) döndürür. Önce UNITBARCODE'taki ek (çoklu) birimli barkodlara bakılır; orada
        /// yoksa ana birimli barkod (ITMUNITA.WBARCODE) kontrol edilir.
        /// </summary>
        public int? LogoOndalikHaneSayisiniAl(short firmaNo, int malzemeId, int birimId)
        {
            // Non-positive ids cannot match a Logo record, so the lookup is skipped and null is
            // returned.
            if (malzemeId <= 0 || birimId <= 0)
            {
                return null;
            }

            var ctx = _velnonix.ErpContext.GetFirmContext(firmaNo);

            var unitBarcode = ctx.UNITBARCODE
                .Bul(new BarkodFiltre
                {
                    MalzemeIdleri = { malzemeId },
                    BirimIdleri = { birimId },
                    Tur = UNITBARCODE_TYP.BirimliBarkod
                })
                .FirstOrDefault();
            // An extra weighted barcode in UNITBARCODE takes precedence over the unit's main
            // barcode.
            if (unitBarcode != null)
            {
                return unitBarcode.WBARCODESHIFT;
            }

            var itmUnita = ctx.ITMUNITA.MalzemeVeBirimIdIleBul(malzemeId, birimId);
            // WBARCODESHIFT is used only when a main weighted barcode is actually filled in.
            // Otherwise it would not describe any barcode.
            if (itmUnita != null && !string.IsNullOrWhiteSpace(itmUnita.WBARCODE))
            {
                return itmUnita.WBARCODESHIFT;
            }

            return null;
        }

        /// <summary>
        /// Birimli barkodun EAN-13 içindeki 5 haneli miktar/ağırlık parçasını, <see cref="OndalikHaneSayisiniBelirle"/>
        /// ile bulunan ondalık hane sayısına göre üretir.
        /// </summary>
        public string MiktarHanesiOlustur(double miktar, short firmaNo, int malzemeId, int birimId)
        {
            int ondalikHane = OndalikHaneSayisiniBelirle(firmaNo, malzemeId, birimId);
            return Barkod.BirimliBarkodMiktarHanesi(miktar, ondalikHane);
        }
    }
}
