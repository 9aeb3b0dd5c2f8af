using System;

namespace TS_500PC.Base
{
    /// <summary>
    /// エラーメッセージの構造体
    /// </summary>
	public struct stErrorMes
	{
		/// <summary>メッセージのタイプ</summary>
		public string Type;
		/// <summary>エラーのメッセージ</summary>
		public string ErrorMes;
	}
}
