namespace SOLRETOR.VELNONIX.API.Core.Entity
{
    /// <summary>
    /// LOGO Malzeme Türü enum.
    /// </summary>
    public enum LogoMalzemeTuru : Int16
    {
        /// <summary>
        /// Dökümanda belirtilmiyormuş gibi gözükse de tanımsız olarak geçecek değer mevcut.
        /// </summary>
        Tanimsiz = 0x00,

        TicariMal = 0x01,

        KarmaKoli = 0x02,

        DepozitoluMal = 0x03,

        SabitKiymet = 0x04,

        /// <summary>
        /// Numbering jumps from 0x04 to 0x0A (10) and from 0x0D to 0x14 (20). Numbers in those gaps
        /// are not members.
        /// </summary>
        Hammadde = 0x0A,

        Yarimamul = 0x0B,

        Mamul = 0x0C,
        
        TüketimMali = 0x0D,

        GenelMalzemeSinifi = 0x14,

        TabloluMalzemeSinifi = 0x15
    }
}
