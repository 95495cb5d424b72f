/*
 * Process-wide concurrent map from an integer key to the latest token guid string.
 */
namespace SOLRETOR.SELNOTIA.API.Auth
{
	public static class JwtCache
	{
		public static readonly System.Collections.Concurrent.ConcurrentDictionary<int, string> UserLastTokenGuids = new System.Collections.Concurrent.ConcurrentDictionary<int, string>();
	}
}
