/*
 * Holds the outcome of an operation as a success flag and a message. The two factories set the
 * flag, so callers supply only the message.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
	public class IslemSonuc
	{
		public bool Basarili { get; set; }
		public string Mesaj { get; set; }
		public static IslemSonuc BasariliSonuc(string mesaj = "")
		{
			return new IslemSonuc { Basarili = true, Mesaj = mesaj };
		}

		public static IslemSonuc HataliSonuc(string mesaj)
		{
			return new IslemSonuc { Basarili = false, Mesaj = mesaj };
		}
	}
}
