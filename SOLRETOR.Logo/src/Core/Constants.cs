/*
 * Defines the bounds for firm numbers, 1 and 999, and for period numbers, 1 and 99.
 */
namespace SOLRETOR.Logo.Core
{
    public class Constants
    {
        public const short MIN_FIRM_NUMBER = 1;
        public const short MAX_FIRM_NUMBER = 999;

        public const short MIN_PERIOD_NUMBER = 1;
        public const short MAX_PERIOD_NUMBER = 99;
    }
}
