using DevExpress.XtraEditors;

namespace SOLRETOR.SELNOTIA.UI
{
    /// <summary>
    /// Message boxes the forms show to the user.
    /// </summary>
    public static class FormExtensions
    {
        public static void ShowWarning(this Form form, string mesaj)
        {
            XtraMessageBox.Show(mesaj, "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void ShowInfo(this Form form, string mesaj)
        {
            XtraMessageBox.Show(mesaj, "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// True only when the user answers Evet (Yes).
        /// </summary>
        public static bool AskQuestion(this Form form, string soru)
        {
            return XtraMessageBox.Show(soru, "Soru", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }
    }
}
