// Replaces part of the maker's PLC library: the keyboard query that DeviceMonitor calls.
using System.Windows.Forms;

namespace PLCLib
{
    public static class KeyState
    {
        /// <summary>Shiftキーが押されているか</summary>
        public static bool IsShift()
        {
            return (Control.ModifierKeys & Keys.Shift) == Keys.Shift;
        }
    }
}
