/*
 * Decides whether a user has a given login permission. User id 1 is always allowed. For any other
 * user, the stored Yetki value is decrypted into a string of flags, and the permission's position
 * in that string is checked for the character "1".
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Security;

namespace SOLRETOR.VELNONIX.Infrastructure.Services
{
    public class GirisYetkiService
    {
        private readonly VELNONIXUnitOfWork _velnonix;
        private readonly ILogger<GirisYetkiService> _logger;
        private readonly CryptoManager _cryptoManager = new CryptoManager();

        public GirisYetkiService(VELNONIXUnitOfWork velnonix, ILoggerFactory loggerFactory)
        {
            _velnonix = velnonix;
            _logger = loggerFactory.CreateLogger<GirisYetkiService>();
        }

        public bool YetkiVarMi(GirisYetkileri girisyetki, int kullaniciId)
        {
            if (kullaniciId == 1)
                return true;

            var yetkiler = GetKullaniciYetkileri(kullaniciId);

            // Enum values start at position 1 in the flag string. A permission with value 3 is
            // read from index 2, and any position past the end of the string means no permission.
            var index = (int)girisyetki - 1;

            if (index >= yetkiler.Length)
                return false;

            return yetkiler.Substring(index, 1) == "1";
        }

        private string GetKullaniciYetkileri(int kullaniciId)
        {
            // The decrypt call gets both the stored Yetki value and the user's id.
            Kullanici user = _velnonix.KullaniciDb.IdIleBul(kullaniciId);

            //Kullanicy şifre çözülüyor
            return _cryptoManager.KullaniciBilgisiSifreCoz(user.Yetki, kullaniciId);
        }
    }
}
