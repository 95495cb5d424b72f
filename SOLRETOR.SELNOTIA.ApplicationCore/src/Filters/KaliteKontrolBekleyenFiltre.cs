/*
 * Carries an optional FisTarihi range and KaliteKontrolDurumu as query criteria, and applies
 * nothing itself.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Filters;

public class KaliteKontrolBekleyenFiltre
{
    public DateTime? FisTarihiIlk { get; set; }
    public DateTime? FisTarihiSon { get; set; }
    public KaliteKontrolDurumu? KaliteKontrolDurumu { get; set; }
}
