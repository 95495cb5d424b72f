namespace SOLRETOR.VELNONIX.API.Core;

/// <summary>
/// Derives from VELNONIXWebApiException, so handlers that catch that base type also catch
/// missing-record cases.
/// </summary>
public class RecordNotFoundException : VELNONIXWebApiException
{
    public RecordNotFoundException() { }
    public RecordNotFoundException(string message) : base(message) { }
}

public class VELNONIXWebApiException : Exception
{
    public VELNONIXWebApiException() { }
    public VELNONIXWebApiException(string message) : base(message) { }
    public VELNONIXWebApiException(string message, Exception innerException) : base(message, innerException) { }
}
