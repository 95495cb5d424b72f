/*
 * Declares a factory that creates a LogoContext for a given database name.
 */
using SOLRETOR.Logo;

namespace SOLRETOR.SELNOTIA.Infrastructure.Data
{
    public interface IERPContextFactory
    {
        LogoContext CreateLogoContext(string veritabaniAdi);
    }
}
