/*
 * Command with text "getupdate" and type License; the reply text is kept unparsed in Message.
 */
namespace SOLRETOR.Lisans.Client.Commands
{
	public class UpdateCommand : SocketCommand
	{
		public string CommandText => "getupdate";

		public CommandType CommandType => CommandType.License;

		public string Message { get; private set; }

		public void OnReceiveMessage(string message)
		{
			Message = message;
		}
	}
}
