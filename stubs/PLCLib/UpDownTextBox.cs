// Replaces part of the maker's PLC library: a number box that DeviceMonitor's forms place.
using System.Windows.Forms;

namespace PLCLib
{
    /// <summary>上下キーで整数を1ずつ増減するテキストボックス</summary>
    public class UpDownTextBox : TextBox
    {
        public long IMinimum { get; set; }

        public long IMaximum { get; set; } = long.MaxValue;

        public ulong UMinimum { get; set; }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) && long.TryParse(Text, out long value))
            {
                value += e.KeyCode == Keys.Up ? 1 : -1;
                if (IMinimum <= value && value <= IMaximum)
                {
                    Text = value.ToString();
                    SelectionStart = Text.Length;
                }
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }
    }
}
