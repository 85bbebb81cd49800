namespace TALRARIO
{
	/// <summary>
	/// Reordering either enum changes the exit codes and the numeric mode values that callers may
	/// pass.
	/// </summary>
	public class ServiceConstant
	{
		/// <summary>
		/// モード
		/// </summary>
		public enum MODE
		{
			/// <summary>
			/// DB再起動
			/// </summary>
			REBOOT,

			/// <summary>
			/// DB起動
			/// </summary>
			START,

			/// <summary>
			/// DB停止
			/// </summary>
			STOP
		}

		/// <summary>
		/// 復旧用
		/// </summary>
		public enum RETURN_SERVICE_VALUE
		{
			/// <summary>
			/// 正常
			/// </summary>
			NORMAL,

			/// <summary>
			/// 復旧
			/// </summary>
			RESTORATION,

			/// <summary>
			/// 停止
			/// </summary>
			STOP,

			/// <summary>
			/// 失敗
			/// </summary>
			FAIL
		};

		/// <summary>
		/// インスタンス名
		/// </summary>
		public const string			DBM_DEF_INSTANCE		= "MSSQLSERVER";

		/// <summary>
		/// インスタンス名
		/// </summary>
		public const string			DBM_FMT_INSTANCE		= "MSSQL${0}";

		/// <summary>
		/// WAIT設定（秒）
		/// </summary>
		public const int			DBM_WAIT_START			= 90;     //　タイムアウト
	}
}
