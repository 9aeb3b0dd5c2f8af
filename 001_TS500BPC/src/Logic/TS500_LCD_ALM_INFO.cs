/*
 * Holds one LCD alarm row: a decimal alarm code, a notes code, a display flag and the texts shown
 * in the PC all-alarms list and as notes.
 */
namespace TS_500PC.Logic
{
    public struct TS500_LCD_ALM_INFO
    {
        public uint alm_code;                    //アラームコード(10進)
        public uint notes_code;                  //備考コード
        public int disp;                         //表示する(1)/表示しない(0)
        public string pc_all_alm_message;        //PC全アラーム一覧で表示するメッセージ
        public string notes;                     //備考


        //コンストラクタ
        public TS500_LCD_ALM_INFO(uint col1, uint col2, int col3, string col4, string col5)
        {
            // Arguments col1 to col5 map in order onto the fields as declared.
            alm_code = col1;
            notes_code = col2;
            disp = col3;
            pc_all_alm_message = col4;
            notes = col5;
        }
    }
}
