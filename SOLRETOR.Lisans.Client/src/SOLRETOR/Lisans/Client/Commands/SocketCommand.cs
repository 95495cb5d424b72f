/*
 * Contract for a request run by LisansSocket: outgoing text plus reply handler.
 */
namespace SOLRETOR.Lisans.Client.Commands
{
    public interface SocketCommand
    {
        string CommandText { get; }

        void OnReceiveMessage(string message);
    }
}
