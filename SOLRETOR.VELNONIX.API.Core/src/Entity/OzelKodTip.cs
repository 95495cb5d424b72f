namespace SOLRETOR.VELNONIX.API.Core.Entity
{
    /// <summary>
    /// Bu enum özel kod tanım kaydı ile ilgili işlemlerde hangi alana ait işlem
    /// gerçekleştirilmiş onu belirtmek için kullanılır.
    /// (Bkz: SOLRETOR.VELNONIX.API.Core.Entities.OzelKodTanim.Tip)
    /// </summary>
    public enum OzelKodTip : Int16
    {
        /// <summary>
        /// Sequential values starting at 1, not flags. The default 0 matches no member.
        /// </summary>
        OzelKod1 = 0x0001,
        OzelKod2 = 0x0002,
        OzelKod3 = 0x0003
    }
}
