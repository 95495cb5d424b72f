/*
 * Value/text pair for a lookup list; Text starts empty and Value at 0.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class ParcaliUretimLookUpViewModel
    {
        public ParcaliUretimLookUpViewModel()
        {
            this.Text = string.Empty;
        }

        public int Value { get; set; }
        public string Text { get; set; }
    }
}
