// Replaces part of the maker's PLC library: a button that DeviceMonitor's forms place.
using System.Windows.Forms;

namespace PLCLib
{
    /// <summary>フォーカスを取らないボタン</summary>
    public class UnselectButton : Button
    {
        public UnselectButton()
        {
            SetStyle(ControlStyles.Selectable, false);
        }
    }
}
