/*
 * Declares a check request carrying YazilimKodu and Versiyon, and a response that reports the
 * outcome as a ProgramLisansKontrolSonucu with an optional FirmaBilgisi and LisansBilgisi.
 */
using ProtoBuf;

namespace SOLRETOR.VALVIVEL.Client.Shared.Protos
{
    [ProtoContract]
    [LisansClientContract]
    public class ProgramLisansKontrolRequest : ProtoStream.IProtoRequest<ProgramLisansKontrolResponse>
    {
        [ProtoMember(1)]
        public string YazilimKodu { get; set; } = string.Empty;

        [ProtoMember(2)]
        public string Versiyon { get; set; } = string.Empty;
    }
    /// <summary>
    /// Backed by short and sent as its numeric value, so renumbering a member changes what peers
    /// read; a response whose Sonuc was never set arrives as Tanimsiz (0).
    /// </summary>
    public enum ProgramLisansKontrolSonucu : short
    {
        Tanimsiz = 0,
        LisansServisiKayitliDegil = 1,
        LisansBulunamadi = 2,
        LisansAktif = 3,
        LisansSuresiDolmus = 4,
        LisansKapali = 5
    }
    [ProtoContract]
    public class ProgramLisansKontrolResponse
    {
        [ProtoMember(1)]
        public ProgramLisansKontrolSonucu Sonuc { get; set; }

        [ProtoMember(2)]
        public FirmaBilgisi? Firma { get; set; }

        [ProtoMember(3)]
        public LisansBilgisi? Lisans { get; set; }
    }


}
