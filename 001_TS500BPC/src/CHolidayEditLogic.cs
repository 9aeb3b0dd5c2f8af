/*
 * Backs a holiday-editing screen. It reads holiday rows for a category from SQLite and turns each
 * into a grid row with full-width display text. It also adds, updates, deletes and copies holiday
 * rows, and reads or writes the compensation-day-off system setting. Each public method runs its
 * work inside one of the base class's try/catch wrappers around the shared CSqLite accessor. Each
 * builds a fresh CDbTable_Holiday or CDbTable_Setting on that accessor for the call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TS_500PC.Base;
using TS_500PC.Database;
using TS_500PC.Entities;
using TS_500PC.Share;
using TS_500PC.DisplayInterface;

namespace TS_500PC
{
	internal class CHolidayEditLogic : clsBase
	{
		#region 定数
		/// <summary>
		/// Width specifiers right-align the month in 2 characters and the day in 5, so the columns
		/// line up once the text is widened to full-width.
		/// </summary>
		private const string DATE_FORMAT_NORMAL = "{0,2}月{1,5}日";
		/// <summary>
		/// Variable-date layout: the month, then the week number, then the weekday name looked up
		/// in Const.DayOfWeekDictionary.
		/// </summary>
		private const string DATE_FORMAT_VARIABLE_DATE = "{0,2}月　第{1}{2}";
		/// <summary>
		/// Number of grid rows the display list is padded up to.
		/// </summary>
		private const int REGISTRABLE_COUNT_MAX = 25;
		#endregion

		#region インスタンス変数
		/// <summary>
		/// One accessor is created in the constructor and reused by every method.
		/// </summary>
		private CSqLite DbAccessor;
		#endregion

		#region メソッド

		/// <summary>
		/// 指定月日のフォーマット済み文字列取得
		/// </summary>
		/// <param name="month">月</param>
		/// <param name="day">日</param>
		private string ConvertToDisplayDate( int month, int day )
		{
			string text = null;

			// Day values accepted by Utility.IsVariableDate hold a week number and a weekday
			// rather than a calendar day, and Utility decodes both parts.
			if ( Utility.IsVariableDate( day ) )
			{
				text = string.Format( DATE_FORMAT_VARIABLE_DATE, month.ToString(), Utility.DayToWeekNum( day ).ToString(), Const.DayOfWeekDictionary[(DayOfWeekOrg)Utility.DayToDayOfWeek( day )] );
			}
			else
			{
				// Day 35 shows a fixed pair of day numbers chosen by month: month 3 gets 20、21,
				// and any other month gets 22、23.
				if ( day == 35 )
				{
					if ( month == 3 )
					{
						text = string.Format( DATE_FORMAT_NORMAL, month.ToString(), "20、21" );
					}
					else
					{
						text = string.Format( DATE_FORMAT_NORMAL, month.ToString(), "22、23" );
					}
				}
				else if ( day == 36 )
				{
					// Day 36 ignores the month and shows dashes in both fields.
					text = string.Format( DATE_FORMAT_NORMAL, "-", "-" );
				}
				else
				{
					// Example: month 5, day 3 gives " 5月    3日" before it is widened.
					text = string.Format( DATE_FORMAT_NORMAL, month.ToString(), day.ToString() );
				}
			}

			// 半角を全角へ変換
			return Microsoft.VisualBasic.Strings.StrConv( text, Microsoft.VisualBasic.VbStrConv.Wide, 0 );
		}
		#endregion

		#region パブリックメソッド
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CHolidayEditLogic()
		{
			DbAccessor = new CSqLite();
		}

		public List<DgvHoliday> GetDisplayHolidays( HolidayCategory category )
		{
			List<DgvHoliday> ret = new List<DgvHoliday>();

			DbReadMethodTryCatch( DbAccessor, () =>
			{
				CDbTable_Holiday dbHoliday = new CDbTable_Holiday( DbAccessor.Conn );
				// Rows are sorted by the stored month and day values, so variable dates fall
				// within their month by their encoded day number.
				ret = dbHoliday.Find( category )
					.Select( x => new DgvHoliday()
					{
						DisplayDate = ConvertToDisplayDate( x.Month, x.Day ),
						DisplayHolidayName = x.Name,
						Month = x.Month,
						Day = x.Day
					} )
					.OrderBy( x => x.Month )
					.ThenBy( x => x.Day )
					.ToList();


				// Adds blank rows until the list has 25 entries; a list that already has 25 or
				// more rows is returned unchanged.
				for ( int count = ret.Count; count < REGISTRABLE_COUNT_MAX; count++ )
				{
					ret.Add( new DgvHoliday() );
				}
			} );

			return ret;
		}

		/// <summary>
		/// 祭日追加
		/// </summary>
		/// <param name="target">登録対象</param>
		/// <returns></returns>
		public bool AddHoliday( T_HOLIDAY target )
		{
			bool ret = true;

			MethodTryCatch( () =>
			{
				// The connection is opened here because the duplicate check and the insert run in
				// one transaction on it.
				DbAccessor.Open();
				using ( var trans = DbAccessor.Conn.BeginTransaction() )
				{
					CDbTable_Holiday dbHoliday = new CDbTable_Holiday( DbAccessor.Conn );

					// An existing row with the same month and day blocks the insert, and the
					// method then returns false.
					if ( dbHoliday.Exist( target.Month, target.Day ) )
					{
						DbAccessor.Rollback();
						DbAccessor.Close( true );
						ret = false;
					}
					else
					{
						dbHoliday.Add( target );
						trans.Commit();
					}
				}
				DbAccessor.Close( true );
			} );

			return ret;
		}

		/// <summary>
		/// 祭日存在チェック
		/// </summary>
		/// <param name="target">存在チェック対象</param>
		/// <returns></returns>
		public bool Exist( T_HOLIDAY target )
		{
			bool ret = true;

			DbReadMethodTryCatch( DbAccessor, () =>
			{
				CDbTable_Holiday dbHoliday = new CDbTable_Holiday( DbAccessor.Conn );
				ret = dbHoliday.Exist( target.Month, target.Day );
			} );

			return ret;
		}

		/// <summary>
		/// 祭日更新
		/// </summary>
		/// <param name="original">更新前データ</param>
		/// <param name="target">更新データ</param>
		/// <returns></returns>
		public bool UpdateHoliday( T_HOLIDAY original, T_HOLIDAY target )
		{
			bool ret = true;

			DbWriteMethodTryCatch( DbAccessor, () =>
			{
				CDbTable_Holiday dbHoliday = new CDbTable_Holiday( DbAccessor.Conn );
				// An edit is applied as a delete of the original row followed by an add of the new
				// one, so a changed month or day is handled like any other change.
				dbHoliday.Delete( original );
				dbHoliday.Add( target );
			} );

			return ret;
		}

		/// <summary>
		/// 祭日削除
		/// </summary>
		/// <param name="target">対象データ</param>
		public void DeleteHoliday( T_HOLIDAY target )
		{
			DbWriteMethodTryCatch( DbAccessor, () =>
			{
				CDbTable_Holiday dbHoliday = new CDbTable_Holiday( DbAccessor.Conn );
				// A month of 0 becomes 13 before the delete, and this change also shows in the
				// caller's object.
				if( target.Month == 0 )
				{
					target.Month = 13;
				}
				dbHoliday.Delete( target );
			} );
		}
		
		/// <summary>
		/// 指定テーブルを別テーブルへコピー
		/// </summary>
		/// <param name="original">コピー元テーブル</param>
		/// <param name="update">更新テーブル</param>
		/// <returns></returns>
		public bool CopyTo( HolidayCategory original, HolidayCategory update )
		{
			bool ret = true;
			DbWriteMethodTryCatch( DbAccessor, () =>
			 {
				 CDbTable_Holiday dbHoliday = new CDbTable_Holiday( DbAccessor.Conn );
				 dbHoliday.CopyTo( original, update );
			 } );

			return ret;
		}

		/// <summary>
		/// 指定テーブルを初期祭日で上書き
		/// </summary>
		/// <param name="original">コピー元テーブル</param>
		/// <param name="update">更新テーブル</param>
		/// <returns></returns>
		public bool CopyFromFact( HolidayCategory original, HolidayCategory update )
		{
			bool ret = true;
			DbWriteMethodTryCatch( DbAccessor, () =>
			{
				CDbTable_Holiday dbHoliday = new CDbTable_Holiday( DbAccessor.Conn );
				dbHoliday.CopyFromFact( original, update );
			} );

			return ret;
		}

		/// <summary>
		/// 振替休日設定
		/// </summary>
		/// <param name="isUseCompensationDayOff">適用フラグ</param>
		/// <returns></returns>
		public bool ChangeCompensationDayOff( bool isUseCompensationDayOff )
		{
			bool ret = true;
			DbWriteMethodTryCatch( DbAccessor, () =>
			{
				CDbTable_Setting dbSetting = new CDbTable_Setting( DbAccessor );
				// The value is stored as the string "1" or "0" under section Base, key
				// HolidayInLieu, which is the key GetCompensationDayOff reads.
				dbSetting.WriteSystemSetting( "Base", "HolidayInLieu", isUseCompensationDayOff ? 1.ToString() : 0.ToString() );
			} );

			return ret;
		}

		/// <summary>
		/// 振替休日設定の取得
		/// </summary>
		/// <returns></returns>
		public bool GetCompensationDayOff()
		{
			bool ret = true;
			DbReadMethodTryCatch( DbAccessor, () =>
			 {
				 CDbTable_Setting dbSetting = new CDbTable_Setting( DbAccessor );
				 List<T_SETTING> settingList = new List<T_SETTING>();
				 // This result is overwritten on the next line, so only the contents of the read
				 // list decide the value.
				 ret = dbSetting.ReadSystemSetting( ref settingList, "Base", "HolidayInLieu" );

				 // Returns true only when at least one row exists and its first value is exactly
				 // "1"; no row gives false.
				 ret = ( settingList.Count > 0 ) && ( settingList[0].KeyValue == 1.ToString() );
			 } );
			return ret;
		}

		#endregion
	}
}
