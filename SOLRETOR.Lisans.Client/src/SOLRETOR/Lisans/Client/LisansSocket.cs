/*
 * Wraps a WebSocket connection to the license service and runs commands one at a time, blocking
 * the caller until each reply arrives. Open connects and waits up to ConnectTimeout for the open
 * event. Run waits on a start gate, queues the command, sends its text and then waits on an end
 * gate. The message handler passes each reply to the oldest queued command and reopens both gates,
 * so replies are paired with commands purely by arrival order. Open must succeed before Run, since
 * the start gate is first set by the open event.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using SOLRETOR.Lisans.Client.Commands;
using WebSocketSharp;

namespace SOLRETOR.Lisans.Client
{
    public class LisansSocket : IDisposable
    {
        #region Fields

        private readonly string _host;
        private readonly AppOptions _options;

        private readonly Action<string> _onAction;
        
        private readonly WebSocket  _socket;
        private bool _connected;
        private readonly Queue<SocketCommand> _commands = new();
        /// <summary>
        /// Set by open or close, so Open stops waiting on either outcome.
        /// </summary>
        private readonly ManualResetEvent _mreConnect = new(false);
        /// <summary>
        /// Held open between commands; Run resets it so only one command is in flight.
        /// </summary>
        private readonly ManualResetEvent _mreStart = new(false);
        /// <summary>
        /// Set once a reply has been handled, releasing the caller blocked in Run.
        /// </summary>
        private readonly ManualResetEvent _mreEnd = new(false);
        
        #endregion

        #region Props
        
        public int ConnectTimeout { get; set; } = 10000;

        #endregion
        
        #region Constructors

        public LisansSocket(string host, AppOptions options, Action<string> onAction)
        {
            _host = host;
            _options = options;

            _onAction = onAction;

            _socket = new WebSocket(_host);
            _socket.OnOpen += Socket_OnOpen;
            _socket.OnMessage += Socket_OnMessage;
            _socket.OnError += Socket_OnError;
            _socket.OnClose += Socket_OnClose;
        }

        #endregion

        #region PublicMethods

        public void Open()
        {
            _socket.Connect();

            // Returns on timeout or on close; _connected tells which, because only the open
            // handler sets it.
            _mreConnect.WaitOne(ConnectTimeout);

            if (!_connected)
            {
                throw new LisansClientException($"Lisans servisi ile bağlantı yapılamadı. Timeout: {ConnectTimeout}");
            }
        }

        public void Run(SocketCommand command)
        {
            // Blocks until the connection has opened or the previous reply was handled.
            _mreStart.WaitOne();
            _mreStart.Reset();

            // Queued before sending so the reply handler finds the command even if the reply
            // arrives at once.
            _commands.Enqueue(command);

            SendData(command);

            // Run returns only after the reply handler has finished with this command, so its
            // result is ready.
            _mreEnd.WaitOne();
            _mreEnd.Reset();
        }

        #endregion

        #region PrivateMethods

        private void SendData(SocketCommand command)
        {
            _onAction?.Invoke($"SendData ({command.GetType().Name}): {command.CommandText}");

            _socket.Send(command.CommandText);
        }

        #endregion
        
        #region EventHandlers

        private void Socket_OnOpen(object sender, EventArgs e)
        {
            _onAction?.Invoke("Opened");

            _connected = true;
            _mreConnect.Set();
            _mreStart.Set();
        }

        private void Socket_OnMessage(object sender, MessageEventArgs e)
        {
            var data = e.Data;
            var currentCommand = _commands.Dequeue();

            _onAction?.Invoke($"DataReceived for ({currentCommand.CommandText}) {currentCommand.GetType().Name}");

            // Handler errors are only logged so the gates below are still set; otherwise Run would
            // wait forever.
            try
            {
                currentCommand.OnReceiveMessage(data);
            }
            catch (Exception ex)
            {
                _onAction?.Invoke($"Could not handle received message by command. Exception: " + ex.ToString());
            }

            _mreStart.Set();
            _mreEnd.Set();
        }
        
        private void Socket_OnClose(object sender, CloseEventArgs e)
        {
            _onAction?.Invoke($"Closed. Code: {e.Code}. Reason: {e.Reason}");

            // Releases Open early when the handshake fails; _connected stays false, so Open
            // throws.
            _mreConnect.Set();
        }
        
        private void Socket_OnError(object sender, ErrorEventArgs e)
        {
            _onAction?.Invoke($"Socket_Error: {e.Exception}");

            throw e.Exception;
        }

        #endregion

        public void Dispose()
        {
            _socket.Close();
        }
    }
}
