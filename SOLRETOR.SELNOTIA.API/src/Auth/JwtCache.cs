namespace SOLRETOR.SELNOTIA.API.Auth
{
	public static class JwtCache
	{
		/// <summary>
		/// Keyed by int user id; each value is a token guid that SingleLoginHandler looks up.
		/// </summary>
		public static readonly Dictionary<int, string> UserLastTokenGuids = new Dictionary<int, string>();
	}
}
