/*
 * Turns an XML module list reply into Modul objects, one for each child element of the root, and
 * replaces Moduller with a new list on every call.
 */
using System.Collections.Generic;
using System.Xml;

namespace SOLRETOR.Lisans.Client.Commands
{
	public class ModulesCommand : SocketCommand
	{
		public string CommandText => "ModulListesi";

		public CommandType CommandType => CommandType.License;

		public string Message { get; private set; }

		public List<Modul> Moduller { get; set; }

		public void OnReceiveMessage(string message)
		{
			Message = message;
			Moduller = new List<Modul>();
			var xml = new XmlDocument();
			xml.XmlResolver = null;
			xml.LoadXml(message);
			var firstNode = xml.DocumentElement.ChildNodes;
			foreach (XmlNode node in firstNode)
			{
				// NO must parse as an int or int.Parse throws. AKTIF counts as active only for the
				// exact text "true", so "True" or "1" give false.
				var modul = new Modul
				{
					No = int.Parse(node.SelectSingleNode("NO").InnerText),
					Aciklama = node.SelectSingleNode("ACIKLAMA").InnerText,
					Aktif = node.SelectSingleNode("AKTIF").InnerText == "true"
				};
				Moduller.Add(modul);
			}
		}

		public class Modul
		{
			public int No { get; set; }

			public string Aciklama { get; set; }

			public bool Aktif { get; set; }
		}
	}
}
