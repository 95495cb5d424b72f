namespace SOLRETOR.VALVIVEL.Client.Shared.Protos
{
    /// <summary>
    /// Marks the requests and notifications of the licence client's channel (LisansClientProto):
    /// each request gets a command method on LisansClientProtoClient and LisansClientProtoHandler.
    /// </summary>
    public class LisansClientContractAttribute : ProtoStream.ProtoContractAttribute
    {
    }
}
