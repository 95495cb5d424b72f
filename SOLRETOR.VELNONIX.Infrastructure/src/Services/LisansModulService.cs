/*
 * Answers licence and version queries: ProgramModulKontrol reads a per-module flag from the
 * LisansModul string, and VersionBilgileri reports the running program's file version.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System.Diagnostics;
using System.Reflection;
using static SOLRETOR.VELNONIX.ApplicationCore.Constants;

namespace SOLRETOR.VELNONIX.Infrastructure.Services
{
    public class LisansModulService
    {
        #region fields

        private readonly VELNONIXUnitOfWork _velnonix;
        private readonly ILogger<LisansModulService> _logger;

        #endregion

        #region constructors

        public LisansModulService(VELNONIXUnitOfWork velnonix,
                                  ILoggerFactory loggerFactory)
        {
            _velnonix = velnonix;
            _logger = loggerFactory.CreateLogger<LisansModulService>();
        }

        #endregion

        #region methods

        /// <summary>
        /// The enum value is a 1-based position in LisansModul, so a module with value 3 is enabled
        /// only when the third character is "1". A value below 1 or past the end of the string
        /// makes Substring throw ArgumentOutOfRangeException.
        /// </summary>
        public bool ProgramModulKontrol(ProgramModul modul)
        {
            ////burada modul değerine göre lisans string'inde kontrol edilecek

            var programModul = LisansModul.Substring((int)modul - 1, 1) == "1";
            return programModul;
        }

        public string VersionBilgileri()
        {
            // Falls back to the executing assembly when GetEntryAssembly returns null; FileVersion
            // is null when the file has no version resource.
            FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo((Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).Location);
            return versionInfo.FileVersion;

        }
        #endregion
    }
}
