/*
 * Exception that carries an approval code beside its message. Catch blocks can read OnayKodu.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore
{
    public class OnayGerekliException : VELNONIXException
    {
        public string OnayKodu { get; }

        public OnayGerekliException(string onayKodu, string message)
            : base(message)
        {
            OnayKodu = onayKodu;
        }
    }
}
