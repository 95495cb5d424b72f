using ProtoBuf;

namespace SOLRETOR.VALVIVEL.Client.Shared.Protos
{
    /// <summary>
    /// Pushed by the service when the licences it holds for this client have changed.
    /// </summary>
    [ProtoContract]
    [LisansClientContract]
    public class LisanslarGuncellendiNotification : ProtoStream.IProtoNotification
    {
        [ProtoMember(1)]
        public List<LisansBilgisi> Lisanslar { get; set; } = new();
    }

    /// <summary>
    /// Pushed by the service when its own connection to the licence server goes up or down.
    /// </summary>
    [ProtoContract]
    [LisansClientContract]
    public class LisansSunucuBaglantiDurumuDegistiNotification : ProtoStream.IProtoNotification
    {
        [ProtoMember(1)]
        public bool Bagli { get; set; }
    }
}
