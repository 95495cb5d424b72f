namespace ProtoStream;

/// <summary>All RPC types (commands and events) must have this attribute.</summary>
[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, AllowMultiple = true)]
public abstract class ProtoContractAttribute : Attribute
{
    /// <summary>
    /// Sets the name of the method channel between client and server.
    /// </summary>
    public string? MethodName { get; set; }
}
