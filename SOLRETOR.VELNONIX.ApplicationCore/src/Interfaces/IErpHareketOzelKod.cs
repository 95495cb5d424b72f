/*
 * Contract for objects carrying two ERP movement special code strings.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Interfaces
{
    using System;

    public interface IErpHareketOzelKod
    {
        String ERPHareketOzelKodu { get; set; }
        String ERPHareketOzelKodu2 { get; set; }
    }
}
