// Stand-in for the Windows service control manager: each service is a file named after the
// service in the folder services under the current folder, the file holding the service's status.
using System.IO;
using System.Threading;

namespace System.ServiceProcess
{
	/// <summary>
	/// Status of a service, with Windows' values
	/// </summary>
	public enum ServiceControllerStatus
	{
		Stopped = 1,
		StartPending,
		StopPending,
		Running
	}

	/// <summary>
	/// One service, read from and written to its file
	/// </summary>
	public class ServiceController : IDisposable
	{
		private readonly string path;

		public ServiceController(string name)
		{
			path = Path.Combine("services", name);
		}

		/// <summary>
		/// The status named in the file; no file means no such service
		/// </summary>
		public ServiceControllerStatus Status
		{
			get
			{
				if (!File.Exists(path))
				{
					throw new InvalidOperationException(path + " not found");
				}
				return Enum.Parse<ServiceControllerStatus>(File.ReadAllText(path).Trim());
			}
		}

		public void Start()
		{
			Change(ServiceControllerStatus.Stopped, ServiceControllerStatus.Running);
		}

		public void Stop()
		{
			Change(ServiceControllerStatus.Running, ServiceControllerStatus.Stopped);
		}

		/// <summary>
		/// Moves the service from one status to another, refusing any other status
		/// </summary>
		private void Change(ServiceControllerStatus from, ServiceControllerStatus to)
		{
			if (Status != from)
			{
				throw new InvalidOperationException(path + " is not " + from);
			}
			File.WriteAllText(path, to.ToString());
		}

		public void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout)
		{
			DateTime end = DateTime.UtcNow + timeout;
			while (Status != desiredStatus)
			{
				if (DateTime.UtcNow >= end)
				{
					throw new TimeoutException(path + " is not " + desiredStatus);
				}
				Thread.Sleep(250);
			}
		}

		public void Dispose()
		{
		}
	}
}
