/*
 * Carries one optional Aktif flag as a KaliteKontrolFormu query criterion.
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore.Filters;

public class KaliteKontrolFormuFiltre
{
    public bool? Aktif { get; set; }
}
