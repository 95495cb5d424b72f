/*
 * Holds an optional SayimEmri, a SayimFisleri list that starts empty, and a ToplamaGuncel flag.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.API.Models;

public class SayimEmriVeFisleriCevap
{
    public SayimEmri? Emir { get; set; }
    public List<SayimFisi> SayimFisleri { get; set; } = [];
    public bool ToplamaGuncel { get; set; }
}
