/*
 * Records when the user last pressed a key or used the mouse, for an inactivity timeout.
 * LastCtrlTime inspects one window message, and for key and mouse messages it calls
 * UpdateLastCtrlTime, which stamps LastOperateTime and zeroes TimeOutCounter. All state is static
 * and shared by every caller, and switching OperateTimeOutEnable also zeroes the counter.
 */
using System.Windows.Forms;
using System;

namespace TS_500PC.SoundLogic
{
    //ショートカットキーや、キー操作などの最終操作を確認する
    public static class CLastOperateCheck
    {
        public const int WM_KEYDOWN = 0x0100;
        public const int WM_KEYUP = 0x0101;
        public const int WM_SYSKEYDOWN = 0x0104;
        public const int WM_SYSKEYUP = 0x0105;
        public const int MOUSEEVENTF_LEFTDOWN = 0x0002;
        public const int MOUSEEVENTF_LEFTUP = 0x0004;
        public const int WM_MOUSEMOVE = 0x0200;
        public const int WM_LBUTTONDOWN = 0x0201;
        public const int WM_LBUTTONUP = 0x0202;
        public const int WM_LBUTTONDBLCLK = 0x0203;
        public const int WM_RBUTTONDOWN = 0x0204;
        public const int WM_RBUTTONUP = 0x0205;
        public const int WM_RBUTTONDBLCLK = 0x0206;
        public const int WM_MBUTTONDOWN = 0x0207;
        public const int WM_MBUTTONUP = 0x0208;
        public const int WM_MBUTTONDBLCLK = 0x0209;
        public const int WM_MOUSEWHEEL = 0x020A;
        public const int WM_XBUTTONDOWN = 0x020B;
        public const int WM_XBUTTONUP = 0x020C;
        public const int WM_XBUTTONDBLCLK = 0x020D;
        public const int WM_MOUSEHWHEEL = 0x020E;
        public const int WM_COMMAND = 0x0111;

        private static bool _OperateTimeOutEnable = true;
        public static bool OperateTimeOutEnable
        {
            // Zeroing the counter before storing the flag means every enable or disable starts the
            // count over, even when the value does not change.
            set
            {
                TimeOutCounter = 0;
                _OperateTimeOutEnable = value;
            }
            get
            {
                return _OperateTimeOutEnable;
            }
        }
        /// <summary>
        /// Holds DateTime.MinValue until the first key or mouse message arrives.
        /// </summary>
        public static DateTime LastOperateTime;
        public const int OperateTimeOut = 600;  //10分
        public static int TimeOutCounter = 0;

        public static void LastCtrlTime(Message m)
        {
            // Messages not listed, WM_COMMAND among them, leave the time untouched. The key group
            // and the mouse group take the same action.
            switch (m.Msg)
            {
                case WM_KEYDOWN:
                case WM_KEYUP:
                case WM_SYSKEYDOWN:
                case WM_SYSKEYUP:
                    {
                        UpdateLastCtrlTime();
                        break;
                    }
                case WM_MOUSEMOVE:
                case WM_LBUTTONUP:
                case WM_LBUTTONDOWN:
                case WM_LBUTTONDBLCLK:
                case WM_RBUTTONDOWN:
                case WM_RBUTTONUP:
                case WM_RBUTTONDBLCLK:
                case WM_MBUTTONDOWN:
                case WM_MBUTTONUP:
                case WM_MBUTTONDBLCLK:
                case WM_MOUSEWHEEL:
                case WM_XBUTTONDOWN:
                case WM_XBUTTONUP:
                case WM_XBUTTONDBLCLK:
                case WM_MOUSEHWHEEL:
                    {
                        UpdateLastCtrlTime();
                        break;
                    }
            }
        }
        public static void UpdateLastCtrlTime()
        {
            // DateTime.Now gives local time.
            LastOperateTime = DateTime.Now;
            TimeOutCounter = 0;
        }
    }
}
