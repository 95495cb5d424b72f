/*
 * Contract for types that carry an ERP database name plus firm and period numbers.
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore.Models;

public interface IFirmaDonem
{
    string ERPVeritabani { get; set; }
    short FirmaNo { get; set; }
    short DonemNo { get; set; }
}
