/*
 * Parses an XML settings reply into a Settings object. OnReceiveMessage keeps the raw text in
 * Message and loads it into an XmlDocument. It then copies fourteen named elements, all as
 * strings, from the first child of the root into Ayarlar. Unlike the other commands, CommandText
 * is empty and CommandType is GetSettings.
 */
using System.Xml;

namespace SOLRETOR.Lisans.Client.Commands
{
	public class GetSettingsCommand : SocketCommand
	{
		public string CommandText => string.Empty;

		public CommandType CommandType => CommandType.GetSettings;

		public string Message { get; private set; }

		public Settings Ayarlar { get; private set; }

		public void OnReceiveMessage(string message)
		{
			Message = message;
			var xml = new XmlDocument();
			// With no resolver, external entities or DTDs referenced by the message are not
			// fetched while loading.
			xml.XmlResolver = null;
			xml.LoadXml(message);
			// Only the root's first child is read and any further children are ignored, so in
			// <R><A>..</A><B>..</B></R> only A supplies values.
			var firstNode = xml.DocumentElement.FirstChild;
			// Each lookup matches the element name exactly, case included. A missing element makes
			// SelectSingleNode return null, so InnerText throws and Ayarlar keeps its previous
			// value.
			Ayarlar = new Settings
			{
				SqlServer = firstNode.SelectSingleNode("SqlServer").InnerText,
				SqlUser = firstNode.SelectSingleNode("SqlUser").InnerText,
				SqlPassword = firstNode.SelectSingleNode("SqlPassword").InnerText,
				LogoDatabase = firstNode.SelectSingleNode("LogoDatabase").InnerText,
				LogoFirmaDatabase = firstNode.SelectSingleNode("LogoFirmaDatabase").InnerText,
				Firma = firstNode.SelectSingleNode("Firma").InnerText,
				Donem = firstNode.SelectSingleNode("Donem").InnerText,
				FirmaNo = firstNode.SelectSingleNode("FirmaNo").InnerText,
				DonemNo = firstNode.SelectSingleNode("DonemNo").InnerText,
				SolretorDatabase1 = firstNode.SelectSingleNode("SolretorDatabase1").InnerText,
				SolretorDatabase2 = firstNode.SelectSingleNode("SolretorDatabase2").InnerText,
				ObjectFlag = firstNode.SelectSingleNode("ObjectFlag").InnerText,
				ObjectUser = firstNode.SelectSingleNode("ObjectUser").InnerText,
				ObjectPassword = firstNode.SelectSingleNode("ObjectPassword").InnerText
			};
		}

		public class Settings
		{
			public string SqlServer { get; set; }

			public string SqlUser { get; set; }

			public string SqlPassword { get; set; }

			public string LogoDatabase { get; set; }

			public string LogoFirmaDatabase { get; set; }

			public string Firma { get; set; }

			public string Donem { get; set; }

			public string FirmaNo { get; set; }

			public string DonemNo { get; set; }

			public string SolretorDatabase1 { get; set; }

			public string SolretorDatabase2 { get; set; }

			public string ObjectFlag { get; set; }

			public string ObjectUser { get; set; }

			public string ObjectPassword { get; set; }
		}
	}
}
