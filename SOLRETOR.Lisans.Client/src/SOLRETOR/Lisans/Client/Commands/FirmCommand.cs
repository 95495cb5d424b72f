/*
 * Handles the "getfirma" reply of type License by keeping the raw message and a trimmed copy of
 * it.
 */
using System;

namespace SOLRETOR.Lisans.Client.Commands
{
	public class FirmCommand : SocketCommand
	{
		public string CommandText => "getfirma";

		public CommandType CommandType => CommandType.License;

		public string Message { get; private set; }

		public string FirmaAdi { get; private set; }

		public void OnReceiveMessage(string message)
		{
			Message = message;
			// Trim drops surrounding whitespace and line breaks, so "  ABC\r\n" becomes "ABC"; a
			// null message throws here.
			FirmaAdi = message.Trim();
		}
	}
}
