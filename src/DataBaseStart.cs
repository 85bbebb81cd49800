using System;
using System.ServiceProcess;

namespace TALRARIO
{
	public class DataBaseStart
	{
		/// <summary>
		/// DB起動するクラス
		/// </summary>
		/// <param name="instanceName">インスタンス名称</param>
		/// <param name="mode">起動モード</param>
		/// <returns></returns>
		public ServiceConstant.RETURN_SERVICE_VALUE startDataBase(String instanceName, ServiceConstant.MODE mode)
		{
			//////////////////////////
			//処理概要
			//	DB起動
			//////////////////////////

			//インスタンス名となる文字列
			String			instance	= ServiceConstant.DBM_DEF_INSTANCE;

			// The default instance keeps its own service name; a named one is MSSQL$ plus its name.
			if (instanceName != instance)
			{
				instance = String.Format(ServiceConstant.DBM_FMT_INSTANCE, instanceName);
			}

			try
			{
				//引数インスタンスで起動
				switch (mode)
				{
					//インスタンス再起動
					case ServiceConstant.MODE.REBOOT:
						using (ServiceController srvcon = new ServiceController(instance))
						{
							if (srvcon.Status != ServiceControllerStatus.Stopped)
							{
								srvcon.Stop();
							}
							// Each wait has its own 90 second limit, so a restart can take up to
							// about 180 seconds before failing.
							srvcon.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(ServiceConstant.DBM_WAIT_START));
							srvcon.Start();
							srvcon.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(ServiceConstant.DBM_WAIT_START));
						}
						break;
					//インスタンス起動
					case ServiceConstant.MODE.START:
						using (ServiceController srvcon = new ServiceController(instance))
						{
							// A stopping service is started once it has stopped; a starting
							// service is left as it is and still returns NORMAL.
							if (srvcon.Status == ServiceControllerStatus.StopPending)
							{
								srvcon.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(ServiceConstant.DBM_WAIT_START));
							}
							if (srvcon.Status == ServiceControllerStatus.Stopped)
							{
								srvcon.Start();
								srvcon.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(ServiceConstant.DBM_WAIT_START));
							}
						}
						break;
					//インスタンス停止
					case ServiceConstant.MODE.STOP:
						using (ServiceController srvcon = new ServiceController(instance))
						{
							if (srvcon.Status == ServiceControllerStatus.Running)
							{
								srvcon.Stop();
								srvcon.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(ServiceConstant.DBM_WAIT_START));
							}
						}
						break;
				}

				return ServiceConstant.RETURN_SERVICE_VALUE.NORMAL;
			}
			catch
			{
				// Any exception, including a wait timeout or an unknown service name, becomes
				// FAIL, and the cause is discarded.
				return ServiceConstant.RETURN_SERVICE_VALUE.FAIL;
			}
		}
	}
}
