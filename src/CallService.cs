/*
 * Command-line entry that reads an instance name and a mode, then reboots, starts or stops that
 * database service and returns the outcome as the exit code.
 */
using System;
using System.ServiceProcess;

/////////////////////////////////////////////////////////////////////
//DBサービス起動検査結果取得方法
/////////////////////////////////////////////////////////////////////

namespace TALRARIO
{
	public class CallService
	{
		/// <summary>
		/// 引数より、起動情報取得
		/// </summary>
		/// <param name="args"></param>
		/// <returns></returns>
		static int Main(string[] args)
		{
			//////////////////////////
			//処理概要
			//	引数より、起動情報取得
			//////////////////////////

			//インスタンス名称
			string		instanceName	= args[0];

			//モード
			ServiceConstant.MODE	mode	= (ServiceConstant.MODE) Enum.Parse(typeof(ServiceConstant.MODE), args[1]);

			// Enum.Parse also accepts numbers such as "7" that name no mode, and this check
			// rejects them.
			if (!Enum.IsDefined(typeof(ServiceConstant.MODE), mode))
			{
				throw new ArgumentException(args[1]);
			}

			DataBaseStart dbs = new DataBaseStart();
			// The exit code is 0 for NORMAL and 3 for FAIL.
			return (int)dbs.startDataBase(instanceName, mode);
		}
	}
}
