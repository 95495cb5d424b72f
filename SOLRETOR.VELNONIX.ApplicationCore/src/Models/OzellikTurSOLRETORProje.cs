namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    /// <summary>
    /// Has a single member at 0, so every default value is SOLRETORProje.
    /// </summary>
    public enum OzellikTurSOLRETORProje : short
    {
        SOLRETORProje = 0
    }
}
