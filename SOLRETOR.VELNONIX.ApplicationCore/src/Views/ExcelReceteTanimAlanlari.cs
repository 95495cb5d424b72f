/*
 * Holds an int Sira with two strings, Tanim and Sutun; the constructor starts both strings as
 * empty rather than null.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class ExcelReceteTanimAlanlari
    {
        public int Sira { get; set; }
        public string Tanim { get; set; }
        public string Sutun { get; set; }

        public ExcelReceteTanimAlanlari()
        {
            Tanim = string.Empty;
            Sutun = string.Empty;
        }
    }
}
