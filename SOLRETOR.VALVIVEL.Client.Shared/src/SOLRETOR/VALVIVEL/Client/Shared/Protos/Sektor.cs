using ProtoBuf;

namespace SOLRETOR.VALVIVEL.Client.Shared.Protos
{
    /// <summary>
    /// Sektörleri Listele isteği.
    /// </summary>
    [ProtoContract]
    [LisansClientContract]
    public class SektorleriListeleRequest : ProtoStream.IProtoRequest<SektorleriListeleResponse>
    {
    }

    /// <summary>
    /// Sektörleri Listele cevabı.
    /// </summary>
    [ProtoContract]
    public class SektorleriListeleResponse
    {
        /// <summary>
        /// Empty list when no sectors are defined; never null after construction.
        /// </summary>
        [ProtoMember(1)]
        public List<SektorBilgisi> Sektorler { get; set; } = new();
    }

    /// <summary>
    /// Sektör Bilgisi öğesi.
    /// </summary>
    [ProtoContract]
    public class SektorBilgisi
    {
        /// <summary>
        /// Id is the key; Ad is for display only.
        /// </summary>
        [ProtoMember(1)]
        public int Id { get; set; }
        [ProtoMember(2)]
        public string Ad { get; set; } = string.Empty;
    }


}
