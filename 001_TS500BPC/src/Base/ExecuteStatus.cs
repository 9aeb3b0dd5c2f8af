namespace TS_500PC.Base
{
	/// <summary>
	/// 外部アプリケーションの起動状態（ProgramBase.ExecuteOtherApplication の ExitCode）
	/// </summary>
	public enum ExecuteStatus : int
	{
		/// <summary>
		/// 起動した（終了を待たない起動）
		/// </summary>
		ExeBoot = ProgramBase.APP_EXIT_CODE_RETURN,
	}
}
