/*
 * Static holder of program-wide settings: compile-time constants for the license service and
 * crypto key, and static fields that stay null or empty until other code assigns them.
 */
using System;

namespace SOLRETOR.VELNONIX.API.Core.Consts
{
    public class Settings
    {
        public static string WEB_HOOKS_LOG_FILE_NAME;

        public static string LISANS_SERVIS_URL = String.Empty;

        /// <summary>
        /// Const values are copied into each calling assembly at compile time, so changing one
        /// means rebuilding those assemblies.
        /// </summary>
        public const string USER_CRYPTO_KEY = "USER_CRYPTO_KEY_PLACEHOLDER";

        public const string LISANS_API_ANAHTAR = "LICENSE_API_KEY_PLACEHOLDER";

        public const string LISANS_SERVIS_URL_LOCAL = "http://192.168.1.99:55/Service1.asmx";


        public const string LISANS_SERVIS_URL_1 = "http://203.0.113.10:55/Service1.asmx";

        public const string LISANS_SERVIS_URL_2 = "http://203.0.113.11:55/Service1.asmx";

        public const string LISANS_SERVIS_PAROLA = "LICENSE_SERVICE_PASSWORD_PLACEHOLDER";

        public static string TOKEN_SECRET_KEY;

    }
}
