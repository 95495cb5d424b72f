/*
 * Mode for opening the design form: get the report (0) or adjust the design (1).
 */
namespace SOLRETOR.VELNONIX.ApplicationCore
{
    public enum TasarimFormAcilmaModu
    {
        RaporAl,
        TasarimAyarla
    }
}
