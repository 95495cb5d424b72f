/*
 * Command with text "getversiyon" and type License; the reply text is kept unchanged in Message.
 */
namespace SOLRETOR.Lisans.Client.Commands
{
	public class VersionCommand : SocketCommand
	{
		public string CommandText => "getversiyon";

		public CommandType CommandType => CommandType.License;

		public string Message { get; private set; }

		public  void OnReceiveMessage(string message)
		{
			Message = message;
		}
	}
}
