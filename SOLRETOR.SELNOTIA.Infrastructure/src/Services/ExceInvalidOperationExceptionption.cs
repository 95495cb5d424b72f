/*
 * Declares an internal serializable exception type whose three constructors hand an optional
 * message and inner exception straight to Exception.
 */
namespace SOLRETOR.SELNOTIA.Infrastructure.Services;

[Serializable]
internal class ExceInvalidOperationExceptionption : Exception
{
    public ExceInvalidOperationExceptionption()
    {
    }

    public ExceInvalidOperationExceptionption(string? message) : base(message)
    {
    }

    public ExceInvalidOperationExceptionption(string? message, Exception? innerException) : base(message, innerException)
    {
    }
}
