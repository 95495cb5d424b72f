/*
 * Turns an XML user list reply into Kullanici objects, one for each child element of the root, and
 * replaces Kullanicilar with a new list on every call.
 */
using System.Collections.Generic;
using System.Xml;

namespace SOLRETOR.Lisans.Client.Commands
{
	public class UsersCommand : SocketCommand
	{
		public string CommandText => "KullaniciListesi";

		public CommandType CommandType => CommandType.License;

		public string Message { get; private set; }

		public List<Kullanici> Kullanicilar { get; set; }

		public void OnReceiveMessage(string message)
		{
			Message = message;
			Kullanicilar = new List<Kullanici>();
			var xml = new XmlDocument();
			xml.XmlResolver = null;
			xml.LoadXml(message);
			var firstNode = xml.DocumentElement.ChildNodes;
			foreach (XmlNode node in firstNode)
			{
				// Only ACIKLAMA and AKTIF are read. AKTIF is true only for the exact text "true",
				// and a missing element throws.
				var kullanici = new Kullanici
				{
					Aciklama = node.SelectSingleNode("ACIKLAMA").InnerText,
					Aktif = node.SelectSingleNode("AKTIF").InnerText == "true"
				};
				Kullanicilar.Add(kullanici);
			}
		}

		public class Kullanici
		{
			public string Aciklama { get; set; }

			public bool Aktif { get; set; }
		}
	}
}
