/*
 * Numbers each form tab, with NONE as the unset value.
 */
namespace TS_500PC.Share
{
    /// <summary>
    /// フォーム　タブ番号
    /// </summary>
    public enum TabForm
    {
        /// <summary>
        /// 初期値
        /// </summary>
        NONE = 0,
        /// <summary>
        /// Every value is written out and they run 1 to 21, so reordering members keeps each form's
        /// number; a new form needs an unused value.
        /// </summary>
        EXIT = 1,
        AUTO_DOWNLOAD = 2,
        BOSAI_SETTING = 3,
        COUNT_MONITOR = 4,
        EXPORT_IMPORT = 5,
        EMERGENCY = 6,
        FILE = 7,
        FILE_SELECT = 8,
        GROUP_ADD_LAYOUT = 9,
        GROUP_SELECT = 10,
        INITIAL_SELECT = 11,
        INITIAL_SETTING = 12,
        LINE_MONITOR = 13,
        LINE_SETTING = 14,
        MACHINE_SETTING = 15,
        MAIN_MENU = 16,
        MANUAL_DOWNLOAD = 17,
        PATTERN_LIST = 18,
        SCHEDULE_EDIT = 19,
        SEQURITY_SETTING = 20,
        USB_DOWNLOAD = 21
    }
}
