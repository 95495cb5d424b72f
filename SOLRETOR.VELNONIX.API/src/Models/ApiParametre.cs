namespace SOLRETOR.VELNONIX.API.Models;

/// <summary>
/// Wraps a single value sent as a JSON body, for example { "deger": true }.
/// </summary>
public class ApiParametre<T>
{
    public T Deger { get; set; }
}
