/*
 * Holds, as plain settable properties, the checked, enabled, visible and value state of a schedule
 * settings group: four schedule-type radio flags plus the combo boxes, date pickers and buttons
 * tied to them. No member has logic, so whoever fills the object must keep the radio flags and the
 * enabled flags consistent with each other.
 */
using System;
namespace TS_500PC.DisplayInterface
{
	internal class GrpScheduleRegistry
	{
		public bool RdoScheduleTypeWeeklyChecked{ get; set; }
		public bool CmbDayOfWeekWeeklyEnabled{ get; set; }
		public int CmbDayOfWeekWeeklyValue{ get; set; }
		public bool RdoScheduleTypeMonthlyChecked{ get; set; }
		public bool CmbWeekNumEnabled{ get; set; }
		public int CmbWeekNumValue{ get; set; }
		public bool CmbDayOfWeekMonthlyEnabled{ get; set; }
		public int CmbDayOfWeekMonthlyValue{ get; set; }
		public bool RdoScheduleTypeHolidayChecked{ get; set; }
		public bool BtnShowHolidayEditEnabled{ get; set; }
		public bool RdoScheduleTypeSpecificDateChecked{ get; set; }
		public bool CmbSpecificDateTypeEnabled{ get; set; }
		public int CmbSpecificDateTypeValue{ get; set; }
		/// <summary>
		/// Format and up-down flag are stored as given, and the From and To values are kept even
		/// while their pickers are disabled or hidden.
		/// </summary>
		public string DtpSpecificDateCustomFormat{ get; set; }
		public bool DtpSpecificDateShowUpDown{ get; set; }
		public bool DtpSpecificDateFromEnabled{ get; set; }
		public DateTime DtpSpecificDateFromValue{ get; set; }
		public bool DtpSpecificDateToVisible{ get; set; }
		public DateTime DtpSpecificDateToValue{ get; set; }
		public bool CmbPatternIdEnabled{ get; set; }
		public int CmbPatternIdValue{ get; set; }
		public bool BtnDeleteYearEnabled{ get; set; }
		public bool BtnUpdateYearEnabled{ get; set; }
		public bool BtnShowAllocatedDaysListEnabled{ get; set; }
	}
}
