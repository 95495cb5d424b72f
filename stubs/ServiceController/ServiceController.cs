// Stand-in for System.ServiceProcess.ServiceController and ServiceControllerStatus (the Windows
// service manager), compiled into 010, 004 and 014 only when the build runs off Windows
// ('$(OS)' != 'Windows_NT'). Mono's ServiceController throws NotImplementedException from
// Refresh()/Status, and there is no Windows service manager under Linux. This one keeps each
// service's state in the process: a service starts out Stopped, Start() makes it Running and
// Stop() makes it Stopped again. No process is started or stopped.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;

namespace System.ServiceProcess
{
    public enum ServiceControllerStatus
    {
        Stopped = 1,
        StartPending = 2,
        StopPending = 3,
        Running = 4,
        ContinuePending = 5,
        PausePending = 6,
        Paused = 7
    }

    public class ServiceController : Component
    {
        private static readonly Dictionary<string, ServiceControllerStatus> _servisDurumlari = new Dictionary<string, ServiceControllerStatus>(StringComparer.OrdinalIgnoreCase);

        private readonly string _serviceName;
        private ServiceControllerStatus? _status;

        public ServiceController(string name)
        {
            _serviceName = name;
        }

        /// <summary>
        /// As on Windows, the state is read once and cached until Refresh().
        /// </summary>
        public ServiceControllerStatus Status
        {
            get
            {
                if (_status == null)
                {
                    _status = DurumOku();
                }

                return _status.Value;
            }
        }

        public void Refresh()
        {
            _status = null;
        }

        public void Start()
        {
            DurumYaz(ServiceControllerStatus.Running);
        }

        public void Stop()
        {
            DurumYaz(ServiceControllerStatus.Stopped);
        }

        /// <summary>
        /// As on Windows, throws System.ServiceProcess.TimeoutException when the state is not
        /// reached within the timeout.
        /// </summary>
        public void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout)
        {
            DateTime baslangic = DateTime.UtcNow;
            Refresh();
            while (Status != desiredStatus)
            {
                if (DateTime.UtcNow - baslangic > timeout)
                {
                    throw new TimeoutException("Time out has expired and the operation has not been completed.");
                }

                Thread.Sleep(250);
                Refresh();
            }
        }

        private ServiceControllerStatus DurumOku()
        {
            lock (_servisDurumlari)
            {
                ServiceControllerStatus durum;
                return _servisDurumlari.TryGetValue(_serviceName, out durum) ? durum : ServiceControllerStatus.Stopped;
            }
        }

        private void DurumYaz(ServiceControllerStatus durum)
        {
            lock (_servisDurumlari)
            {
                _servisDurumlari[_serviceName] = durum;
            }

            _status = null;
        }
    }

    public class TimeoutException : SystemException
    {
        public TimeoutException()
        {
        }

        public TimeoutException(string message) : base(message)
        {
        }

        public TimeoutException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
