/*
 * Maps the "start" reply to a LisansDurumu by its prefix, checked in this order: "1-", then "2-"
 * or "3-", then "4-", then "ok_"; anything else gives Tanimsiz.
 */
using System;

namespace SOLRETOR.Lisans.Client.Commands
{
	public class StartCommand : SocketCommand
	{
		public string CommandText => "start";

		public CommandType CommandType => CommandType.License;

		public string LisansNo { get; private set; }

		public LisansDurumu LisansDurumu { get; private set; }

		public string Message { get; private set; }

		public void OnReceiveMessage(string message)
		{
			Message = message;
			if (message.StartsWith("1-"))
				LisansDurumu = LisansDurumu.FirmaLisansiYok;
			else if (message.StartsWith("2-") || message.StartsWith("3-"))
				LisansDurumu = LisansDurumu.TerminalLisansiYok;
			else if (message.StartsWith("4-"))
				LisansDurumu = LisansDurumu.TerminalTanimliDegil;
			else if (message.StartsWith("ok_"))
			{
				// Takes the text between the first and second underscore, so "ok_1234" gives
				// "1234" and "ok_12_34" gives "12". LisansNo is set only on this path.
				this.LisansNo = message.Split('_')[1];
				LisansDurumu = LisansDurumu.Lisansli;
			}
			else
				LisansDurumu = LisansDurumu.Tanimsiz;
		}
	}
}
